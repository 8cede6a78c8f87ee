/*
 * Drives Reserva.aspx by postbacks through Navegador. Pulsar sends the date and room fields and
 * fires one toolbar button, either as a link through __EVENTTARGET or as an image button through
 * its .x/.y coordinates. The tests then read the grid cells, the downloaded file or the final URL.
 * Each test opens a new Navegador, so its session starts with an empty list that grows across its
 * own postbacks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Xunit;

/// <summary>
/// Reserva.aspx, la página de inicio, con la barra de herramientas, el selector de fecha y la barra de proceso.
/// </summary>
public class ReservaTests
{
    /// <summary>
    /// La_ayuda passes "/" to load the site's default page.
    /// </summary>
    private static Navegador Abrir(string ruta = "Reserva.aspx")
    {
        var navegador = new Navegador();
        navegador.Abrir(ruta);
        return navegador;
    }

    /// <summary>
    /// Pulsa un botón de la barra: su enlace, o con imagen su botón de imagen.
    /// </summary>
    private static string Pulsar(Navegador navegador, string enlace, string imagen = null, string fecha = "", string sala = "")
    {
        // Both fields are posted on every click and are empty by default, so buttons other than
        // Guardar receive blank fields.
        var campos = new Dictionary<string, string> { ["dtpFecha$fecha"] = fecha, ["txtSala"] = sala };
        // A link postback is recognised by __EVENTTARGET "Toolbar1$lnkX". An image button is
        // recognised by its name.x and name.y fields, which the chained assignment sets together.
        if (imagen == null) campos["__EVENTTARGET"] = "Toolbar1$" + enlace;
        else campos["Toolbar1$" + imagen + ".x"] = campos["Toolbar1$" + imagen + ".y"] = "1";
        return navegador.PostBack(campos);
    }

    [Fact]
    public void Guardar_lee_la_fecha_en_todos_sus_formatos_con_el_dia_primero()
    {
        var navegador = Abrir();
        // With the day first, "010226", "1/2/26" and "01/02/26" all become 1 February 2026, shown
        // as 01/02/2026.
        Pulsar(navegador, "lnkGuardar", fecha: "010226", sala: "A");
        Pulsar(navegador, "lnkGuardar", fecha: "1/2/26", sala: "B");
        Pulsar(navegador, "lnkGuardar", fecha: "01/02/26", sala: "C");
        Pulsar(navegador, null, "btnGuardar", "15/03/2026", "D");
        Assert.Equal(new[] { "A", "01/02/2026", "B", "01/02/2026", "C", "01/02/2026", "D", "15/03/2026" }, navegador.Celdas);
    }

    [Fact]
    public void Guardar_lee_el_mes_primero_cuando_el_idioma_es_en_US()
    {
        // Setting the idioma to en-US loads the English datepicker script and reads the month
        // first. The same date comes back unpadded, as 3/15/2026.
        var navegador = Abrir("Llamador.aspx?idioma=en-US&destino=Reserva.aspx");
        Assert.Contains("jquery.ui.datepicker-en.js", navegador.Html);
        Pulsar(navegador, "lnkGuardar", fecha: "03/15/2026", sala: "A");
        Assert.Equal(new[] { "A", "3/15/2026" }, navegador.Celdas);
    }

    [Theory]
    [InlineData("01/02/26")]
    [InlineData("xx")]
    public void Fijar_Fecha_muestra_el_valor_dado_aunque_la_caja_tenga_texto(string texto)
    {
        // The date is given in ISO form. The value set on the control replaces any existing text,
        // whether that text is a valid date or not.
        var html = Abrir("Llamador.aspx?fecha=2026-03-15&texto=" + texto).Html;
        Assert.Matches("<input type=\"text\" value=\"15/03/2026\"[^>]* id=\"dtpFecha_fecha\"", html);
    }

    [Theory]
    [InlineData("")]
    [InlineData("31/02/2026")]
    public void Guardar_sin_fecha_valida_termina_en_MensajeError(string fecha)
    {
        var navegador = Abrir();
        Pulsar(navegador, "lnkGuardar", fecha: fecha, sala: "A");
        Assert.EndsWith("/Includes/MensajeError.aspx", navegador.Respuesta.RequestMessage.RequestUri.AbsolutePath);
        Assert.Contains("<span id=\"lblMensaje\">La fecha de la reserva no es válida.</span>", navegador.Html);
    }

    [Fact]
    public void Excel_descarga_las_reservas_guardadas()
    {
        var navegador = Abrir();
        Pulsar(navegador, "lnkGuardar", fecha: "15/03/2026", sala: "Sala 1");
        // No fields are needed here: the reservation saved on the previous postback is still in
        // the session.
        Pulsar(navegador, "lnkExcel");
        Assert.Equal("Reservas.xls", navegador.Archivo);
        Assert.StartsWith("Sala\tFecha\nSala 1\t", navegador.Html);
    }

    [Fact]
    public void Eliminar_pide_confirmacion_y_vacia_la_lista()
    {
        var navegador = Abrir();
        // The confirm only runs in a browser. Posting btnEliminar directly reaches the server
        // handler.
        Assert.Contains("onclick=\"return confirm(&#39;¿Está seguro de que desea eliminar los datos?&#39;)", navegador.Html);
        Pulsar(navegador, "lnkGuardar", fecha: "15/03/2026", sala: "A");
        Assert.NotEmpty(navegador.Celdas);
        Pulsar(navegador, null, "btnEliminar");
        Assert.Empty(navegador.Celdas);
    }

    [Fact]
    public void Salir_termina_la_sesion_y_vuelve_a_Reserva()
    {
        var navegador = Abrir();
        Pulsar(navegador, "lnkGuardar", fecha: "15/03/2026", sala: "A");
        Pulsar(navegador, "lnkSalir");
        // HttpClient follows the redirect with a GET. The grid is empty because the session is
        // new.
        Assert.Equal(HttpMethod.Get, navegador.Respuesta.RequestMessage.Method);
        Assert.Empty(navegador.Celdas);
    }

    [Fact]
    public void Nueva_reserva_redirige_a_Reserva()
    {
        var navegador = Abrir();
        Pulsar(navegador, "lnkNuevaReserva");
        Assert.Equal(HttpMethod.Get, navegador.Respuesta.RequestMessage.Method);
        Assert.EndsWith("/Reserva.aspx", navegador.Respuesta.RequestMessage.RequestUri.AbsolutePath);
    }

    [Fact]
    public void La_ayuda_abre_el_archivo_del_idioma_de_la_sesion()
    {
        var navegador = Abrir("/");
        // A fresh session gets the es-ES help path, and that file is served.
        Assert.Contains("window.open(&#39;ayuda/es-ES/Reserva.htm&#39;", navegador.Html);
        Assert.Contains("<h1>Reserva</h1>", new Navegador().Abrir("ayuda/es-ES/Reserva.htm"));
    }

    [Fact]
    public void La_pagina_muestra_solo_los_botones_pedidos_y_enlaza_la_barra_de_proceso()
    {
        var html = Abrir().Html;
        Assert.Contains("<span id=\"Toolbar1_lblTitulo\">Reserva</span>", html);
        // Only these buttons are rendered, each with the id Toolbar1_ctl plus the button name.
        foreach (var boton in new[] { "Guardar", "Eliminar", "Excel", "Salir", "NuevaReserva" })
            Assert.Contains("id=\"Toolbar1_ctl" + boton + "\"", html);
        foreach (var boton in new[] { "Nuevo", "Buscar", "Imprimir" })
            Assert.DoesNotContain("Toolbar1_ctl" + boton + "\"", html);
        // The progress bar is tied to UpdatePanel1 and appears after 200 ms.
        Assert.Contains("{\"associatedUpdatePanelId\":\"UpdatePanel1\",\"displayAfter\":200", html);
        Assert.Contains("regional.es", new Navegador().Abrir("Includes/JS/Jquery/jquery.ui.datepicker-es.js"));
    }
}
