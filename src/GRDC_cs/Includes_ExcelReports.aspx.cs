#pragma warning disable 1591

/// <summary>
/// ExcelReport class.
/// </summary>
public class ExcelReport : global::System.Web.UI.Page, global::System.Web.SessionState.IRequiresSessionState {
    
    /// <summary>
    /// Session key filled by the calling page. Includes_ExcelReservas uses the same text, so either
    /// page reads the same entry.
    /// </summary>
    public const string EXPORT_TO_EXCEL_DS = "__dataToExportToExcel__";
    
    /// <summary>
    /// grdExcelReport control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DataGrid grdExcelReport;
    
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
            // Removed once bound, so reloading the page shows an empty grid instead of the same
            // data again.
            if (Session[EXPORT_TO_EXCEL_DS] != null) {
                this.grdExcelReport.DataSource = Session[EXPORT_TO_EXCEL_DS];
                this.grdExcelReport.DataBind();
                // Clear up our session used to pass arguments from our parent to this pop-up window.
                Session.Remove(EXPORT_TO_EXCEL_DS);
            }
            // Clear drops any earlier output. The grid's HTML is rendered after Page_Load, so it
            // reaches the client under the Excel content type set here.
            Response.Clear();
            Response.Buffer = true;
            Response.ContentType = "application/vnd.ms-excel";
            Response.ContentEncoding = System.Text.Encoding.Default;
            Response.Charset = "";
            Response.Flush();
        }
    }
}

#pragma warning restore 1591
