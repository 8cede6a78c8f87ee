/*
 * Wraps a date text box in a user control that reads the session language, sets the thread
 * culture, and writes client script variables so the browser-side date picker and key handlers use
 * a matching day/month order. InitializeCulture picks a culture pattern, FormatosFecha turns it
 * into a .NET format string, and PutJavascript and AñadirVariableFechaJavascript publish these
 * values during Page_Load. The Fecha property converts in both directions: its getter rebuilds
 * loosely typed text into a full date and parses it, and its setter formats a value into the box.
 * Page_Load must run InitializeCulture before FormatosFecha because the latter reads the pattern
 * the former stores.
 */
using System;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Threading;

public partial class Includes_DatePickerJQ : System.Web.UI.UserControl
{

    /// <summary>
    /// Holds a path template until Page_Load replaces {0} with the language prefix and resolves it
    /// to a client URL, so after Page_Load it holds the resolved URL rather than the template.
    /// </summary>
    protected string RegionalScript = "~/Includes/JS/Jquery/jquery.ui.datepicker-{0}.js";

    /// <summary>
    /// Guarda el formato de la fecha original
    /// </summary>
    private string formatoFecha = "dd/MM/yyyy";

    /// <summary>
    /// Guarda el formato de la fecha para el datePicker
    /// </summary>
    private string formatoFechaDTPicker = "dd/MM/yyyy";

    /// <summary>
    /// Holds a .NET format string (capital MM, since lowercase mm means minutes in .NET) chosen by
    /// FormatosFecha; it is written into client script and copied into formatoFechaDTPicker.
    /// </summary>
    private string formatoJScript = "dd/MM/yyyy";

    /// <summary>
    /// Holds a lowercase day/month order chosen by InitializeCulture; the Fecha getter compares it
    /// lowercased and it is published to the page as the script variable formatoFecha.
    /// </summary>
    private string formatoFechaJScript = "dd/MM/yyyy";

    #region Propiedades del CustomProfile

    /// <summary>
    /// Siempre es conveniente tener una referencia tipada al control
    /// Profile, pues de lo contrario nuestro código se ve "feo" y lleno
    /// de conversiones innecesarias
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        // The direct cast throws InvalidCastException if the context profile is of another type.
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }


    /// <summary>
    /// Casts the running application object to the compiled global.asax class so its members can be
    /// reached without a cast at each use.
    /// </summary>
    protected ASP.global_asax ApplicationInstance {
        get {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }
    #endregion

    /// <summary>
    /// Passes through to the inner text box and keeps no state of its own.
    /// </summary>
    public bool Enabled
    {
        get
        {
            return fecha.Enabled;
        }
        set
        {
            fecha.Enabled = value;
        }
    }

    public short TabIndex
    {
        get
        {
            return fecha.TabIndex;
        }
        set
        {
            fecha.TabIndex = value;
        }
    }

    /// <summary>
    /// A plain field that is not kept across postbacks, so it must be set from markup or code on
    /// every request before Page_Load writes it into the client handlers.
    /// </summary>
    private bool _autofecha;
    [System.ComponentModel.Category("Comportamiento")]
    [System.ComponentModel.Description("Autoformatear fecha")]
    public bool AutoFecha
    {
        get
        {
            return _autofecha;
        }
        set
        {
            _autofecha = value;
        }
    }

    /// <summary>
    /// Holds the last parsed or assigned value; the getter overwrites it on every read of non-empty
    /// text.
    /// </summary>
    private DateTime? _fecha;
    [System.ComponentModel.Bindable(true, System.ComponentModel.BindingDirection.TwoWay)]
    public DateTime? Fecha
    {
        // Calls InitializeCulture first so the order check and DateTime parsing below both use the
        // session language.
        get
        {
            //si la fecha es distinta de string.empty autoformateamos la misma
            // sino pasamos a retornar el _fecha que almacena el valor de la fecha.
            InitializeCulture();
            if (fecha.Text != string.Empty)
            {
                DateTime tempFecha;
                // The text length selects how the entry is completed; every branch rewrites the
                // box text, so the normalised form is what renders back to the user.
                Int32 FechaLongitud = this.fecha.Text.Length;
                switch (FechaLongitud)
                {
                    // Six characters are either d/m/yy with single-digit fields (slashes at
                    // positions 1 and 3) or six digits with no separators.
                    case 6:
                        string tempCadena = this.fecha.Text;
                        if (tempCadena.Substring(1, 1) == "/" & tempCadena.Substring(3, 1) == "/")
                        {//Introdujo fecha con el separador
                            if (formatoFechaJScript.ToLower() == "mm/dd/yyyy")
                            {//formato me.-dia-año
                                // Pads each single-digit field with a leading zero and keeps the
                                // fields in the order typed, so "d/m/yy" becomes "0d/0m/" plus a
                                // four-digit year.
                                string tempStr1 = "0" + this.fecha.Text.Substring(0, 1);
                                string tempStr2 = "0" + this.fecha.Text.Substring(2, 1);
                                string tempStr3 = this.fecha.Text.Substring(4, 2);
                                // Prefixes the first two digits of the current year, so a typed
                                // year of 24 becomes 2024 whenever the current year lies between
                                // 2000 and 2099.
                                tempStr3 = DateTime.Now.Year.ToString().Substring(0, 2) + tempStr3;
                                this.fecha.Text = tempStr1 + "/" + tempStr2 + "/" + tempStr3;
                            }
                            else
                            {//formato dia-me.-año
                                string tempStr1 = "0" + this.fecha.Text.Substring(0, 1);
                                string tempStr2 = "0" + this.fecha.Text.Substring(2, 1);
                                string tempStr3 = this.fecha.Text.Substring(4, 2);
                                tempStr3 = DateTime.Now.Year.ToString().Substring(0, 2) + tempStr3;
                                this.fecha.Text = tempStr1 + "/" + tempStr2 + "/" + tempStr3;
                            }


                        }
                        else
                        {//Introdujo fecha sin el separador

                            if (formatoFechaJScript.ToLower() == "mm/dd/yyyy")
                            {
                                // Splits six digits into pairs at offsets 0, 2 and 4 and inserts
                                // slashes between them.
                                string tempStr1 = this.fecha.Text.Substring(0, 2);
                                string tempStr2 = this.fecha.Text.Substring(2, 2);
                                string tempStr3 = this.fecha.Text.Substring(4, 2);
                                tempStr3 = DateTime.Now.Year.ToString().Substring(0, 2) + tempStr3;
                                this.fecha.Text = tempStr1 + "/" + tempStr2 + "/" + tempStr3;
                            }
                            else
                            {
                                string tempStr1 = this.fecha.Text.Substring(0, 2);
                                string tempStr2 = this.fecha.Text.Substring(2, 2);
                                string tempStr3 = this.fecha.Text.Substring(4, 2);
                                tempStr3 = DateTime.Now.Year.ToString().Substring(0, 2) + tempStr3;
                                this.fecha.Text = tempStr1 + "/" + tempStr2 + "/" + tempStr3;
                            }


                        }
                        // Both the check and the parse use the thread culture, so whether the
                        // first field is read as day or month depends on the session language; an
                        // unparseable result empties the box and yields null.
                        if (DateTime.TryParse(this.fecha.Text, out tempFecha))
                        {
                            _fecha = DateTime.Parse(this.fecha.Text);
                        }
                        else
                        {
                            this.fecha.Text = string.Empty;
                            _fecha = null;
                        }
                        break;
                    // Eight characters are taken as two-digit fields at offsets 0, 3 and 6; the
                    // characters at offsets 2 and 5 are not checked and are replaced by slashes.
                    case 8:
                        if (formatoFechaJScript.ToLower() == "mm/dd/yyyy")
                        {//mm/dd/yyyy

                            string tempStr1 = this.fecha.Text.Substring(0, 2);
                            string tempStr2 = this.fecha.Text.Substring(3, 2);
                            string tempStr3 = this.fecha.Text.Substring(6, 2);
                            tempStr3 = DateTime.Now.Year.ToString().Substring(0, 2) + tempStr3;
                            this.fecha.Text = tempStr1 + "/" + tempStr2 + "/" + tempStr3;

                        }
                        else
                        {
                            string tempStr1 = this.fecha.Text.Substring(0, 2);
                            string tempStr2 = this.fecha.Text.Substring(3, 2);
                            string tempStr3 = this.fecha.Text.Substring(6, 2);
                            tempStr3 = DateTime.Now.Year.ToString().Substring(0, 2) + tempStr3;
                            this.fecha.Text = tempStr1 + "/" + tempStr2 + "/" + tempStr3;
                        }
                        if (DateTime.TryParse(this.fecha.Text, out tempFecha))
                        {
                            _fecha = DateTime.Parse(this.fecha.Text);
                        }
                        else
                        {
                            this.fecha.Text = string.Empty;
                            _fecha = null;
                        }
                        break;
                    // Ten characters already carry a four-digit year, so only the separators at
                    // offsets 2 and 5 are rewritten.
                    case 10:
                        if (formatoFechaJScript.ToLower() == "mm/dd/yyyy")
                        {//mm/dd/yyyy
                            string tempStr1 = this.fecha.Text.Substring(0, 2);
                            string tempStr2 = this.fecha.Text.Substring(3, 2);
                            string tempStr3 = this.fecha.Text.Substring(6, 4);
                            this.fecha.Text = tempStr1 + "/" + tempStr2 + "/" + tempStr3;

                        }
                        else
                        {
                            string tempStr1 = this.fecha.Text.Substring(0, 2);
                            string tempStr2 = this.fecha.Text.Substring(3, 2);
                            string tempStr3 = this.fecha.Text.Substring(6, 4);
                            this.fecha.Text = tempStr1 + "/" + tempStr2 + "/" + tempStr3;
                        }
                        if (DateTime.TryParse(this.fecha.Text, out tempFecha))
                        {
                            _fecha = DateTime.Parse(this.fecha.Text);
                        }
                        else
                        {
                            this.fecha.Text = string.Empty;
                            _fecha = null;
                        }
                        break;

                    // Any other length, such as 7 or 9, is discarded rather than parsed.
                    default:
                        this.fecha.Text = string.Empty;
                        _fecha = null;
                        break;
                }
                // Every read of non-empty text moves input focus to the box.
                fecha.Focus();
                return _fecha;
            }
            else
            {
                // An empty box returns null without clearing the cached value.
                return null;
            }
        }
        set
        {
            _fecha = value;
            if (_fecha != null)
            {
                try
                {
                    InitializeCulture();
                    // Uses the specific culture's short pattern here; InitializeCulture derived
                    // its pattern from the UI culture.
                    formatoFecha = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
                    FormatosFecha();
                    // In a .NET custom format each "/" prints the culture's date separator, so the
                    // output uses that separator rather than always a slash.
                    fecha.Text = ((DateTime)_fecha).ToString(formatoFechaDTPicker);
                }
                catch
                {
                    // Any formatting or culture failure leaves the box blank instead of throwing.
                    fecha.Text = "";
                }

            }
            else
            {
                fecha.Text = "";
            }
        }
    }
    /// <summary>
    /// Devuelve el textbox
    /// </summary>
    public System.Web.UI.WebControls.TextBox TextBoxResultado
    {
        get
        {
            return fecha;
        }
    }


    protected void InitializeCulture()
    {

        // Seeds the session language from the IdiomaPorDefecto app setting on first use; Page_Load
        // later depends on this key existing.
        if (Session["IDIOMA"] == null) Session.Add("IDIOMA", System.Configuration.ConfigurationManager.AppSettings["IdiomaPorDefecto"].ToString());
        // CreateSpecificCulture accepts a neutral name such as "es" and yields a specific culture
        // that can format dates, while the UI culture takes the name as given.
        Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["IDIOMA"].ToString());
        Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["IDIOMA"].ToString());

        formatoFecha = System.Threading.Thread.CurrentThread.CurrentUICulture.DateTimeFormat.ShortDatePattern;


        // The listed month-first patterns map to "mm/dd/yyyy"; every other pattern falls to
        // day-first.
        switch (formatoFecha)
        {
            case "M/d/yyyy":
                formatoFechaJScript = "mm/dd/yyyy";
                break;
            case "M/d/yy":
                formatoFechaJScript = "mm/dd/yyyy";
                break;
            case "MM/dd/yy":
                formatoFechaJScript = "mm/dd/yyyy";
                break;
            case "MM/d/yy":
                formatoFechaJScript = "mm/dd/yyyy";
                break;
            case "M/dd/yy":
                formatoFechaJScript = "mm/dd/yyyy";
                break;


            default: formatoFechaJScript = "dd/mm/yyyy"; break;
        }
        System.Text.StringBuilder sbScript = new System.Text.StringBuilder();
        System.IO.StringWriter strScript = new System.IO.StringWriter(sbScript);
        strScript.WriteLine("<script>");
        strScript.WriteLine("var formatoFecha = '" + formatoFechaJScript + "';");
        strScript.WriteLine("</script>");
        // The key is fixed, so only the first registration on a page is emitted and later
        // instances or repeated calls in the same request add nothing.
        if (!Page.ClientScript.IsClientScriptBlockRegistered("ScriptCultured"))
            Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "ScriptCultured", strScript.ToString());
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        InitializeCulture();

        // Keeps only the text before the first hyphen, so a session value of "es-ES" selects the
        // file ending in "-es.js".
        RegionalScript = Page.ResolveClientUrl(string.Format(RegionalScript, Session["IDIOMA"].ToString().Split('-')[0]));

        // Must follow InitializeCulture and precede PutJavascript, which emits the format chosen
        // here.
        FormatosFecha();
        PutJavascript();
        AñadirVariableFechaJavascript();
        // The lowercase "true" or "false" is inserted as a script boolean literal in the handler
        // call.
        fecha.Attributes.Add("onkeydown", "KeyFecha(event," + AutoFecha.ToString().ToLower() + " );");
        fecha.Attributes.Add("onkeypress", "KeyFecha(event," + AutoFecha.ToString().ToLower() + " );");
    }

    /// <summary>
    /// Four month-first short patterns give "MM/dd/yyyy" and anything else gives "dd/MM/yyyy"; the
    /// result also becomes the setter's output format.
    /// </summary>
    private void FormatosFecha()
    {
        switch (formatoFecha)
        {
            case "M/d/yyyy":
                formatoJScript = "MM/dd/yyyy";
                break;
            case "MM/dd/yyyy":
                formatoJScript = "MM/dd/yyyy";
                break;
            case "MM/d/yy":
                formatoJScript = "MM/dd/yyyy";
                break;
            case "M/dd/yy":
                formatoJScript = "MM/dd/yyyy";
                break;
            default: formatoJScript = "dd/MM/yyyy"; break;
        }

        formatoFechaDTPicker = formatoJScript;
    }

    #region métodos privados
    /// <summary>
    ///  Añado una variable Javascript que contiene el identificador del control
    ///  de forma que sea único y pueda ser utilizado por los métodos Javascript de la página.
    /// </summary>
    private void AñadirVariableFechaJavascript()
    {
        System.Text.StringBuilder sbScript = new System.Text.StringBuilder();
        System.IO.StringWriter strScript = new System.IO.StringWriter(sbScript);
        // UniqueID plus the suffix gives each control instance its own variable name and
        // registration key, so several pickers on one page do not overwrite each other.
        string uniqueName = this.fecha.UniqueID;
        uniqueName += "fecha";
        strScript.WriteLine("<script>");
        // The flag is emitted as a quoted string, not as a boolean.
        strScript.WriteLine("var " + uniqueName + " = '" + AutoFecha.ToString().ToLower() + "';");
        strScript.WriteLine("");
        strScript.WriteLine("</script>");
        if (!Page.ClientScript.IsClientScriptBlockRegistered(uniqueName))
            Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), uniqueName, strScript.ToString());
    }

    /// <summary>
    /// Registers one page-wide script under a fixed key, so the first control's format wins when
    /// several are present.
    /// </summary>
    private void PutJavascript()
    {
        System.Text.StringBuilder sbScript = new System.Text.StringBuilder();
        System.IO.StringWriter strScript = new System.IO.StringWriter(sbScript);
        strScript.WriteLine("<script>");
        // Declares the variable first so the assignment function below has a global variable to
        // update.
        strScript.WriteLine("var formatoFechaDTPicker = '" + formatoJScript + "';");
        //Función auxiliar para asignarle valor desde el código detrás
        strScript.WriteLine("function formatoFecha(e)  ");
        strScript.WriteLine("{");
        strScript.WriteLine("  formatoFechaDTPicker=e;");
        strScript.WriteLine("}");
        // Calls the setter immediately with the same value, and other script can call it again to
        // change the format at run time.
        strScript.WriteLine("formatoFecha('" + formatoJScript + "');");
        strScript.WriteLine("");
        strScript.WriteLine("</script>");
        if (!Page.ClientScript.IsClientScriptBlockRegistered("ScriptFechas"))
            Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "ScriptFechas", strScript.ToString());

    }
    #endregion
}
