using System;
using System.Configuration;

/// <summary>
/// Página base del sitio: deja en la sesión el idioma por defecto
/// antes de que se carguen los controles de la página.
/// </summary>
public class PageBase : System.Web.UI.Page
{
    protected override void OnPreInit(EventArgs e)
    {
        // Set before base.OnPreInit, so later stages and Includes_Toolbar find IDIOMA. The
        // IdiomaPorDefecto app setting must exist.
        if (Session["IDIOMA"] == null) Session.Add("IDIOMA", ConfigurationManager.AppSettings["IdiomaPorDefecto"].ToString());
        base.OnPreInit(e);
    }
}
