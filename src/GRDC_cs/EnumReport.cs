namespace RALVAVEX_GRSalas.UI.EnumReport
{
    /// <summary>
    /// Informe que se exporta a Excel desde <code>Session["Report"]</code>.
    /// </summary>
    public enum Report
    {
        /// <summary>
        /// Reserva.aspx stores this value in Session["Report"] before redirecting to the export
        /// page.
        /// </summary>
        Reserva,
        Log
    }
}
