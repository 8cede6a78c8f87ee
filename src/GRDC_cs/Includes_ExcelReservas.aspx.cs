#pragma warning disable 1591

/// <summary>
/// ExcelReservas class.
/// </summary>
public class Includes_ExcelReservas : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState {
    
    /// <summary>
    /// Must keep the same text as ExcelReport.EXPORT_TO_EXCEL_DS and as the key the caller fills.
    /// </summary>
    public const string EXPORT_TO_EXCEL_DS = "__dataToExportToExcel__";
    
    /// <summary>
    /// Profile property.
    /// </summary>
    protected new global::System.Web.Profile.DefaultProfile Profile {
        get {
            return (global::System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }
    
    /// <summary>
    /// ApplicationInstance property.
    /// </summary>
    protected global::ASP.global_asax ApplicationInstance {
        get {
            return (global::ASP.global_asax)this.Context.ApplicationInstance;
        }
    }
    
    /// <summary>
    /// Recibe los datos a ser mostrado en excel via sesión.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
        if (!Page.IsPostBack) {
            // Starts empty, so a missing session entry still goes through the export.
            System.Collections.Generic.List<ReservaExcel> reservas = new System.Collections.Generic.List<ReservaExcel>();
            if (Session[EXPORT_TO_EXCEL_DS] != null) {
                // The entry must be a List<ReservaExcel>; any other type throws
                // InvalidCastException. It is removed so a reload does not export it again.
                reservas = (System.Collections.Generic.List<ReservaExcel>)Session[EXPORT_TO_EXCEL_DS];
                // Clear up our session used to pass arguments from our parent to this pop-up window.
                Session.Remove(EXPORT_TO_EXCEL_DS);
            }
            this.ExportToSpreadsheet(Converter<ReservaExcel>.Convert(reservas), "Reservas");
        }
    }
    
    /// <summary>
    /// Metodo que exporta el datatable a excel.
    /// </summary>
    /// <param name="DT">DataTable a Exportar</param>
    /// <param name="name">Nombre del archivo final.</param>
    protected void ExportToSpreadsheet(System.Data.DataTable DT, string name) {
        // Limpiamos el buffer de la respuesta.
        Response.Clear();
        // Declaramos el tipo de contenido.
        Response.AddHeader("Content-Disposition", string.Concat("attachment;filename=", name, ".xls"));
        Response.Charset = System.Text.Encoding.UTF8.EncodingName;
        Response.ContentType = "application/vnd.ms-excel";
        // The body is written as UTF-16; Navegador in the tests decodes downloads the same way.
        Response.ContentEncoding = System.Text.Encoding.Unicode;
        // imprimimos el header de la tabla
        // para tener titulos en nuestras columnas.
        string tab = "";
        // A tab goes before every name but the first: columns Sala and Fecha give "Sala\tFecha\n".
        foreach (System.Data.DataColumn dc in DT.Columns) {
            Response.Write(tab + dc.ColumnName);
            tab = "\t";
        }
        Response.Write("\n");
        // imprimimos los datos de la tabla.
        foreach (System.Data.DataRow dr in DT.Rows) {
            tab = "";
            for (int i = 0; i < DT.Columns.Count; i++) {
                // DataRow fields are never null; DBNull prints as an empty cell.
                Response.Write(tab + dr[i].ToString());
                tab = "\t";
            }
            Response.Write("\n");
        }
        // Enviamos la respuesta.
        Response.Flush();
    }
}

#pragma warning restore 1591
