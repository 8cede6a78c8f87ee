/*
 * Keeps a per-session list of reservations and shows it in the grid. The toolbar handlers add to
 * the list, clear it, hand it to the Excel export page through the session, or end the session.
 * Every handler reaches the list through Reservas, so all postbacks of one session share the same
 * list. Each change to the list is followed by MostrarReservas, which rebinds the grid.
 */
using System;
using System.Collections.Generic;
using RALVAVEX_GRSalas.UI.EnumReport;

/// <summary>
/// Página de inicio del sitio: guarda reservas con la barra de herramientas,
/// el selector de fecha y la barra de proceso de los Includes.
/// </summary>
public class Reserva : PageBase
{
    protected Includes_Toolbar Toolbar1;

    protected Includes_DatePickerJQ dtpFecha;

    protected System.Web.UI.WebControls.TextBox txtSala;

    protected System.Web.UI.WebControls.GridView grdReservas;

    /// <summary>
    /// Reservas guardadas en esta sesión.
    /// </summary>
    private List<ReservaExcel> Reservas
    {
        get
        {
            // A first request, or the first one after Session.Abandon, gets a new empty list.
            // Later calls return that same list object, so Add and Clear change what the session
            // holds.
            if (Session["Reservas"] == null) Session["Reservas"] = new List<ReservaExcel>();
            return (List<ReservaExcel>)Session["Reservas"];
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The grid is bound only on the first GET. On postbacks the handlers rebind it after they
        // change the list.
        if (!IsPostBack) this.MostrarReservas();
    }

    protected void Toolbar1_Guardar_Click(object sender, EventArgs e)
    {
        DateTime? fechaReserva = this.dtpFecha.Fecha;
        // Redirect with false does not end the response, so the return is what keeps an invalid
        // date out of the list.
        if (fechaReserva == null)
        {
            Session["DESCRIP_ERROR"] = "La fecha de la reserva no es válida.";
            Response.Redirect("Includes/MensajeError.aspx", false);
            return;
        }
        this.Reservas.Add(new ReservaExcel { Sala = this.txtSala.Text, Fecha = fechaReserva });
        this.MostrarReservas();
    }

    protected void Toolbar1_Eliminar_Click(object sender, EventArgs e)
    {
        this.Reservas.Clear();
        this.MostrarReservas();
    }

    protected void Toolbar1_Excel_Click(object sender, EventArgs e)
    {
        // Both keys are set before the redirect: the export page gets the rows from one key and
        // the report kind from Session["Report"].
        Session[Includes_ExcelTable.EXPORT_TO_EXCEL_DS] = this.Reservas;
        Session["Report"] = Report.Reserva;
        Response.Redirect("Includes/ExcelTable.aspx", false);
    }

    protected void Toolbar1_Salir_Click(object sender, EventArgs e)
    {
        // The redirect starts a new session, so the reloaded page shows an empty list.
        Session.Abandon();
        Response.Redirect("Reserva.aspx", false);
    }

    private void MostrarReservas()
    {
        this.grdReservas.DataSource = this.Reservas;
        this.grdReservas.DataBind();
    }
}
