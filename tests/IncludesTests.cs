/*
 * Calls each Includes page through Llamador.aspx. The query names the report or error message and
 * the destination page, in the way the site's pages fill the session before calling them. The
 * tests then check the downloaded file name, the tab-separated lines or the grid cells. Each test
 * uses its own Navegador, and with it its own cookies and session.
 */
using System.Linq;
using Xunit;

/// <summary>
/// Las páginas de Includes, llamadas tras llenar la sesión como lo hacen las páginas del sitio (Llamador.aspx).
/// </summary>
public class IncludesTests
{
    /// <summary>
    /// The query is appended unchanged, so callers must URL-encode it, as in error=Sala%20ocupada.
    /// </summary>
    private static Navegador Llamar(string consulta)
    {
        var navegador = new Navegador();
        navegador.Abrir("Llamador.aspx?" + consulta);
        return navegador;
    }

    [Fact]
    public void ExcelTable_descarga_las_reservas_con_una_columna_por_propiedad()
    {
        var navegador = Llamar("report=Reserva&destino=Includes/ExcelTable.aspx");
        Assert.Equal("Reservas.xls", navegador.Archivo);
        // TrimEnd stops a trailing newline from adding an empty last element. The three lines are
        // the header and two reservations.
        var lineas = navegador.Html.TrimEnd('\n').Split('\n');
        Assert.Equal(3, lineas.Length);
        Assert.Equal("Sala\tFecha", lineas[0]);
        Assert.StartsWith("Sala 1\t", lineas[1]);
        Assert.StartsWith("Sala 2\t", lineas[2]);
    }

    [Fact]
    public void ExcelTable_descarga_el_log_de_operaciones()
    {
        var navegador = Llamar("report=Log&destino=Includes/ExcelTable.aspx");
        Assert.Equal("Log_operaciones_salas.xls", navegador.Archivo);
        var lineas = navegador.Html.TrimEnd('\n').Split('\n');
        Assert.Equal(new[] { "Fecha\tSala\tOperacion" }, lineas.Take(1));
        // The Fecha column comes first and its text is left unchecked: cutting at the first tab
        // turns "<date>\tSala 1\tAlta" into "Sala 1\tAlta".
        Assert.Equal(new[] { "Sala 1\tAlta", "Sala 2\tBaja" }, lineas.Skip(1).Select(l => l.Substring(l.IndexOf('\t') + 1)));
    }

    [Fact]
    public void ExcelReports_muestra_el_origen_de_datos_en_la_rejilla_como_excel()
    {
        var navegador = Llamar("report=Reserva&destino=Includes/ExcelReports.aspx");
        Assert.Equal("application/vnd.ms-excel", navegador.Respuesta.Content.Headers.ContentType.MediaType);
        Assert.Contains("id=\"grdExcelReport\"", navegador.Html);
        // Celdas matches only <td> cells, so the headers Sala and Fecha appear ahead of the first
        // row.
        Assert.Equal(new[] { "Sala", "Fecha", "Sala 1" }, navegador.Celdas.Take(3));
        Assert.Contains("Sala 2", navegador.Celdas);
    }

    [Fact]
    public void ExcelReservas_descarga_la_lista_de_reservas()
    {
        var navegador = Llamar("report=Reserva&destino=Includes/ExcelReservas.aspx");
        Assert.Equal("Reservas.xls", navegador.Archivo);
        var lineas = navegador.Html.TrimEnd('\n').Split('\n');
        Assert.Equal("Sala\tFecha", lineas[0]);
        Assert.Equal(new[] { "Sala 1", "Sala 2" }, lineas.Skip(1).Select(l => l.Split('\t')[0]));
    }

    [Fact]
    public void MensajeError_muestra_el_mensaje_de_la_sesion()
    {
        // The message travels URL-encoded in the query. The page shows it in lblMensaje, and its
        // button closes the window.
        var navegador = Llamar("error=Sala%20ocupada&destino=Includes/MensajeError.aspx");
        Assert.Contains("<span id=\"lblMensaje\">Sala ocupada</span>", navegador.Html);
        Assert.Contains("onclick=\"window.close();\"", navegador.Html);
    }
}
