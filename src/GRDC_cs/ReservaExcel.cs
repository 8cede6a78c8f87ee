using System;

/// <summary>
/// Fila de una reserva exportada a Excel.
/// </summary>
public class ReservaExcel
{
    public string Sala { get; set; }

    /// <summary>
    /// Reserva.aspx never stores a null Fecha; it rejects the entry first.
    /// </summary>
    public DateTime? Fecha { get; set; }
}
