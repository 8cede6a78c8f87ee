#pragma warning disable 1591

/// <summary>
/// mensajeError class.
/// </summary>
public class Includes_MensajeError : global::PageBase, global::System.Web.SessionState.IRequiresSessionState {
    
    /// <summary>
    /// Head1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    
    /// <summary>
    /// lblMensajeInformativo control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblMensajeInformativo;
    
    /// <summary>
    /// lblMensaje control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Label lblMensaje;
    
    /// <summary>
    /// btnCancelar control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnCancelar;
    
    /// <summary>
    /// form1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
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
    /// Determina que el texto que se colocara en el mensaje, llega cuando la pagina
    /// es abierta por parametros
    /// </summary>
    protected string TextoMensaje {
        // Null when the query string has no TextoMensaje key.
        get {
            return Request.QueryString.Get("TextoMensaje");
        }
    }
    
    /// <summary>
    /// Controla el evento inicial cuando la pagina esta em modo load
    /// Al iniciar esta pagina, es verificado si el mensaje
    /// con el texto del mensaje debe ser mostrado.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
        // This page derives from PageBase, so IDIOMA is set before this runs. Only the first
        // request shows the message. The entry stays in session, so later openings show it again
        // until a caller replaces it. With no entry, lblMensaje keeps its markup text.
        if (!Page.IsPostBack && Session["DESCRIP_ERROR"] != null) {
            // ToString accepts any object a caller stored; Reserva.aspx stores a string.
            string pText = Session["DESCRIP_ERROR"].ToString();
            if (!IsPostBack) {
                this.lblMensaje.Text = pText;
            }
        }
    }
}

#pragma warning restore 1591
