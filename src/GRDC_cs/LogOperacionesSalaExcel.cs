using System;

/// <summary>
/// Línea del log de operaciones de una sala exportada a Excel.
/// </summary>
public class LogOperacionesSalaExcel
{
    /// <summary>
    /// Its columns appear in the Log export as Fecha, Sala, Operacion.
    /// </summary>
    public DateTime Fecha { get; set; }

    public string Sala { get; set; }

    public string Operacion { get; set; }
}
