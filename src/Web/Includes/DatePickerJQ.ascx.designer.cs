public partial class Includes_DatePickerJQ
{
    /// <summary>
    /// fecha control.
    /// </summary>
    protected global::System.Web.UI.WebControls.TextBox fecha;
}
