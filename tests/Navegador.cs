using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// Una sesión del sitio servido en GRSALAS_URL: sigue las redirecciones, guarda la cookie de sesión
/// y hace los postbacks de la última página con sus campos ocultos.
/// </summary>
public sealed class Navegador
{
    private readonly HttpClient cliente = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
    {
        // GRSALAS_URL overrides the local default address.
        BaseAddress = new Uri(Environment.GetEnvironmentVariable("GRSALAS_URL") ?? "http://127.0.0.1:8090/")
    };

    public HttpResponseMessage Respuesta;

    public string Html;

    public string Abrir(string ruta)
    {
        return this.Leer(this.cliente.GetAsync(ruta).Result);
    }

    public string PostBack(Dictionary<string, string> campos)
    {
        // Only matches hidden inputs written with type, name, id and value in that order. The
        // given fields override or add to them.
        var formulario = Regex.Matches(this.Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
        foreach (var campo in campos) formulario[campo.Key] = campo.Value;
        // Posts back to the URI of the last response, which after redirects is the final page.
        return this.Leer(this.cliente.PostAsync(this.Respuesta.RequestMessage.RequestUri, new FormUrlEncodedContent(formulario)).Result);
    }

    /// <summary>
    /// Nombre del archivo que la página descarga, o null.
    /// </summary>
    public string Archivo
    {
        get
        {
            IEnumerable<string> valores;
            // Takes the text after the last '=': "attachment;filename=Reservas.xls" gives
            // Reservas.xls.
            return this.Respuesta.Content.Headers.TryGetValues("Content-Disposition", out valores)
                ? valores.First().Split('=').Last() : null;
        }
    }

    /// <summary>
    /// Las celdas de las tablas de la página.
    /// </summary>
    public List<string> Celdas
    {
        // Matches only td cells with no attributes and no inner tags.
        get { return Regex.Matches(this.Html, "<td>([^<]*)</td>").Select(m => m.Groups[1].Value).ToList(); }
    }

    private string Leer(HttpResponseMessage respuesta)
    {
        // Any non-success status fails the test at once.
        Xunit.Assert.True(respuesta.IsSuccessStatusCode, respuesta.RequestMessage.RequestUri + ": " + respuesta.StatusCode);
        this.Respuesta = respuesta;
        byte[] contenido = respuesta.Content.ReadAsByteArrayAsync().Result;
        // Las exportaciones a Excel se escriben en UTF-16.
        this.Html = (this.Archivo != null ? Encoding.Unicode : Encoding.UTF8).GetString(contenido);
        return this.Html;
    }
}
