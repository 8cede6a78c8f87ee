using System;
using System.Web.UI.WebControls;

#pragma warning disable 1591

/// <summary>
/// Toolbar class.
/// </summary>
public class Includes_Toolbar : global::System.Web.UI.UserControl {
    
    /// <summary>
    /// btnNuevo control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.ImageButton btnNuevo;
    
    /// <summary>
    /// LnkNuevo control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton LnkNuevo;
    
    /// <summary>
    /// ctlNuevo control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ctlNuevo;
    
    /// <summary>
    /// btnBuscar control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.ImageButton btnBuscar;
    
    /// <summary>
    /// lnkBuscar control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton lnkBuscar;
    
    /// <summary>
    /// ctlBuscar control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ctlBuscar;
    
    /// <summary>
    /// btnGuardar control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.ImageButton btnGuardar;
    
    /// <summary>
    /// lnkGuardar control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton lnkGuardar;
    
    /// <summary>
    /// ctlGuardar control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ctlGuardar;
    
    /// <summary>
    /// btnEliminar control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.ImageButton btnEliminar;
    
    /// <summary>
    /// lnkEliminar control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton lnkEliminar;
    
    /// <summary>
    /// ctlEliminar control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ctlEliminar;
    
    /// <summary>
    /// btnImprimir control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.ImageButton btnImprimir;
    
    /// <summary>
    /// lnkImprimir control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton lnkImprimir;
    
    /// <summary>
    /// ctlImprimir control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ctlImprimir;
    
    /// <summary>
    /// btnExcel control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.ImageButton btnExcel;
    
    /// <summary>
    /// lnkExcel control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton lnkExcel;
    
    /// <summary>
    /// ctlExcel control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ctlExcel;
    
    /// <summary>
    /// btnSalir control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.ImageButton btnSalir;
    
    /// <summary>
    /// lnkSalir control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton lnkSalir;
    
    /// <summary>
    /// ctlSalir control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ctlSalir;
    
    /// <summary>
    /// btnNuevaReserva control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.ImageButton btnNuevaReserva;
    
    /// <summary>
    /// lnkNuevaReserva control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.LinkButton lnkNuevaReserva;
    
    /// <summary>
    /// ctlNuevaReserva control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ctlNuevaReserva;
    
    /// <summary>
    /// lblTitulo control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblTitulo;
    
    /// <summary>
    /// imbAyuda control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.ImageButton imbAyuda;
    
    /// <summary>
    /// ctlAyuda control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ctlAyuda;

    /// <summary>
    /// Help file name under ayuda/&lt;IDIOMA&gt;/. Page_Load reads it on the first request only.
    /// </summary>
    private string _FileAyuda;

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
        // The cast throws InvalidCastException unless the application class is ASP.global_asax.
        get {
            return (global::ASP.global_asax)this.Context.ApplicationInstance;
        }
    }
    
    /// <summary>
    /// Page_Load event.
    /// </summary>
    /// <param name="sender">Sender object for onLoad event</param>
    /// <param name="e">Event arguments for onLoad event</param>
    protected void Page_Load(object sender, System.EventArgs e) {
        if (!IsPostBack) {
            // Returning the confirm result cancels the click when the user declines, so no
            // postback happens and Eliminar_Click is not raised. Added only on the first request;
            // WebControl attributes persist in view state across postbacks.
            this.btnEliminar.Attributes.Add("onclick", "return confirm('"
                            + Convert.ToString(GetGlobalResourceObject("Resource", "ConfirmarEliminacion")) + "')");

            // Same prompt on the link, so both ways to delete ask first.
            this.lnkEliminar.Attributes.Add("onclick", "return confirm('"
                            + Convert.ToString(GetGlobalResourceObject("Resource", "ConfirmarEliminacion")) + "')");
            string wtop = "(screen.availHeight - 650) / 2;";
            string wleft = "(screen.availWidth - 900) / 2;";
            // Requires Session["IDIOMA"]. PageBase sets it in OnPreInit, so a host page that does
            // not derive from PageBase must set it itself.
            string _lenguaje = Session["IDIOMA"].ToString();
            // Help opens ayuda/<IDIOMA>/<FileAyuda> relative to the current page. For example,
            // IDIOMA "es" and FileAyuda "salas.htm" open ayuda/es/salas.htm. FileAyuda must be set
            // before this control's Load, in markup or in the page's Page_Load, because the URL is
            // fixed on the first request.
            imbAyuda.Attributes.Add("onclick", "window.open('ayuda/"
                        + _lenguaje + "/" + _FileAyuda
                        + "', 'Ayuda', 'titlebar=yes,status=yes, resizable=yes,scrollbars=yes,top="
                        + wtop + ",left=" + wleft
                        + ", menubar=yes, height=550px,width=700px,target=_blank')");

        }
    }

    /// <summary>
    /// Stored in lblTitulo, whose Text is kept in view state across postbacks.
    /// </summary>
    public string Titulo {
        get { return lblTitulo.Text; }
        set { lblTitulo.Text = value; }
    }

    public string FileAyuda {
        get { return _FileAyuda; }
        // Any value other than the empty string shows imbAyuda. The setter never hides it, so
        // hiding is left to the markup.
        set {
            _FileAyuda = value;
            if (_FileAyuda != string.Empty) {
                imbAyuda.Visible = true;
            }
        }
    }

    /// <summary>
    /// Each flag toggles the ctl container element rather than the button or link themselves. A
    /// control with Visible false is not rendered.
    /// </summary>
    public bool Nuevo {
        get { return ctlNuevo.Visible; }
        set { ctlNuevo.Visible = value; }
    }

    public bool Buscar {
        get { return ctlBuscar.Visible; }
        set { ctlBuscar.Visible = value; }
    }

    public bool Guardar {
        get { return ctlGuardar.Visible; }
        set { ctlGuardar.Visible = value; }
    }

    public bool Eliminar {
        get { return ctlEliminar.Visible; }
        set { ctlEliminar.Visible = value; }
    }

    public bool Imprimir {
        get { return ctlImprimir.Visible; }
        set { ctlImprimir.Visible = value; }
    }

    public bool ExportarExcel {
        get { return ctlExcel.Visible; }
        set { ctlExcel.Visible = value; }
    }

    public LinkButton LinkSalir {
        get { return lnkSalir; }
        set { lnkSalir = value; }
    }

    /// <summary>
    /// The image button and the link of an action raise the same event, with the toolbar as sender.
    /// A page therefore handles each action once and cannot tell which one was clicked.
    /// </summary>
    public event EventHandler Nuevo_Click;
    public event EventHandler Buscar_Click;
    public event EventHandler Guardar_Click;
    public event EventHandler Eliminar_Click;
    public event EventHandler Excel_Click;
    public event EventHandler Salir_Click;
    public event EventHandler Imprimir_Click;

    /// <summary>
    /// These expose the inner controls so a page can change them directly, for example to disable
    /// saving.
    /// </summary>
    public ImageButton BotonGuardar {
        get { return btnGuardar; }
    }

    public ImageButton BotonEliminar {
        get { return btnEliminar; }
    }

    public LinkButton LinkEliminar {
        get { return lnkEliminar; }
    }

    public ImageButton BotonSalir {
        get { return btnSalir; }
        set { btnSalir = value; }
    }

    public LinkButton LinkGuardar {
        get { return lnkGuardar; }
        set { lnkGuardar = value; }
    }

    public ImageButton BotonReservar {
        get { return btnNuevaReserva; }
    }

    public LinkButton LinkReservar {
        get { return lnkNuevaReserva; }
        set { lnkNuevaReserva = value; }
    }


    /// <summary>
    /// GENERAR LOS EVENTOS DE CLIC PARA LOS TOOLTIPS
    /// </summary>
    protected void btnNuevo_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
        // Events are invoked directly. A page that shows an action must attach a handler to its
        // event before the click is processed.
        this.Nuevo_Click(this, e);
    }
    protected void btnBuscar_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
        this.Buscar_Click(this, e);
    }
    protected void btnGuardar_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
        this.Guardar_Click(this, e);
    }
    protected void btnEliminar_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
        this.Eliminar_Click(this, e);
    }
    protected void btnSalir_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
        this.Salir_Click(this, e);
    }
    /// <summary>
    /// The export is left to the page; Reserva.aspx answers by redirecting to the export page.
    /// </summary>
    protected void btnExcel_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
        this.Excel_Click(this, e);
    }
    protected void btnImprimir_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
        this.Imprimir_Click(this, e);
    }

    /// <summary>
    /// Links pass plain EventArgs, while image buttons pass ImageClickEventArgs with the click
    /// point. Handlers should treat e as EventArgs.
    /// </summary>
    protected void LnkNuevo_Click(object sender, EventArgs e) {
        this.Nuevo_Click(this, e);
    }

    protected void lnkBuscar_Click(object sender, EventArgs e) {
        this.Buscar_Click(this, e);
    }

    protected void lnkGuardar_Click(object sender, EventArgs e) {
        this.Guardar_Click(this, e);
    }

    protected void lnkEliminar_Click(object sender, EventArgs e) {
        this.Eliminar_Click(this, e);
    }

    protected void lnkSalir_Click(object sender, EventArgs e) {
        this.Salir_Click(this, e);
    }

    protected void lnkExcel_Click(object sender, EventArgs e) {
        this.Excel_Click(this, e);
    }

    protected void lnkImprimir_Click(object sender, EventArgs e) {
        this.Imprimir_Click(this, e);
    }

    /// <summary>
    /// Goes straight to Reserva.aspx instead of raising an event, so pages cannot intercept a new
    /// reservation. Redirect with false does not end the request; the rest of the page cycle still
    /// runs. The path is relative to the current page's folder.
    /// </summary>
    protected void btnNuevaReserva_Click(object sender, System.Web.UI.ImageClickEventArgs e) {
        Response.Redirect("Reserva.aspx",false);
    }

    protected void lnkNuevaReserva_Click(object sender, EventArgs e) {
        Response.Redirect("Reserva.aspx", false);
    }
}

#pragma warning restore 1591
