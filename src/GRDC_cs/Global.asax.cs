namespace ASP
{
    /// <summary>
    /// Aplicación del sitio GRSalas: el tipo de <code>ApplicationInstance</code> de las páginas y controles.
    /// </summary>
    public class global_asax : System.Web.HttpApplication
    {
    }
}
