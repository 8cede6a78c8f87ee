<%@ Page Language="C#" %>
<%@ Register Src="~/Includes/DatePickerJQ.ascx" TagPrefix="uc" TagName="DatePickerJQ" %>
<%-- Página de llamada de las pruebas: llena la sesión como lo hacen las páginas del sitio y redirige a ?destino=;
     con ?fecha= da ese valor a Fecha del selector cuando su caja ya tiene ?texto=, como en un postback. --%>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request["idioma"] != null) Session["IDIOMA"] = Request["idioma"];
        if (Request["fecha"] != null)
        {
            dtpFecha.TextBoxResultado.Text = Request["texto"];
            dtpFecha.Fecha = DateTime.Parse(Request["fecha"], System.Globalization.CultureInfo.InvariantCulture);
            return;
        }
        if (Request["error"] != null) Session["DESCRIP_ERROR"] = Request["error"];
        if (Request["report"] == "Log")
        {
            Session["Report"] = RALVAVEX_GRSalas.UI.EnumReport.Report.Log;
            Session["__dataToExportToExcel__"] = new System.Collections.Generic.List<LogOperacionesSalaExcel> {
                new LogOperacionesSalaExcel { Fecha = new DateTime(2026, 2, 1), Sala = "Sala 1", Operacion = "Alta" },
                new LogOperacionesSalaExcel { Fecha = new DateTime(2026, 3, 15), Sala = "Sala 2", Operacion = "Baja" } };
        }
        else if (Request["report"] != null)
        {
            Session["Report"] = RALVAVEX_GRSalas.UI.EnumReport.Report.Reserva;
            Session["__dataToExportToExcel__"] = new System.Collections.Generic.List<ReservaExcel> {
                new ReservaExcel { Sala = "Sala 1", Fecha = new DateTime(2026, 2, 1) },
                new ReservaExcel { Sala = "Sala 2", Fecha = new DateTime(2026, 3, 15) } };
        }
        Response.Redirect(Request["destino"]);
    }
</script>
<form runat="server"><uc:DatePickerJQ ID="dtpFecha" runat="server" /></form>
