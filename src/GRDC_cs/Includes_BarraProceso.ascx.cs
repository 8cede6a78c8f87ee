#pragma warning disable 1591

/// <summary>
/// barraProceso class.
/// </summary>
public class Includes_BarraProceso : global::System.Web.UI.UserControl {
    
    /// <summary>
    /// UpdateProgress1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    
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
    /// Propiedad que determina si se visualizará el progreso a uno u otro lado
    /// de la pagina.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(true)]
    [global::System.ComponentModel.BrowsableAttribute(true)]
    [global::System.ComponentModel.CategoryAttribute("Comportamiento")]
    public bool DynamicLayout {
        // Passes straight through to UpdateProgress1. True removes the bar from the layout while
        // it is hidden; false keeps its space reserved.
        get {
            return this.UpdateProgress1.DynamicLayout;
        }
        set {
            this.UpdateProgress1.DynamicLayout = value;
        }
    }
    
    /// <summary>
    /// Propiedad que identifica el <code>UpdatePanel</code> al cual le estaremos mostranto los mensajes de la barra.
    /// </summary>
    [global::System.ComponentModel.CategoryAttribute("Comportamiento")]
    [global::System.ComponentModel.BrowsableAttribute(true)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string AssociatedUpdatePanelID {
        // Empty makes UpdateProgress1 show for an asynchronous postback from any UpdatePanel;
        // otherwise it shows only for the panel with this ID.
        get {
            return this.UpdateProgress1.AssociatedUpdatePanelID;
        }
        set {
            this.UpdateProgress1.AssociatedUpdatePanelID = value;
        }
    }

    /// <summary>
    /// Milliseconds an asynchronous postback must last before the bar appears; with 100, a 60 ms
    /// postback shows nothing. DefaultValueAttribute only informs the designer and sets no value.
    /// </summary>
    [global::System.ComponentModel.BrowsableAttribute(true)]
    [global::System.ComponentModel.CategoryAttribute("Comportamiento")]
    [global::System.ComponentModel.DefaultValueAttribute(100)]
    public int DisplayAfter {
        get {
            return this.UpdateProgress1.DisplayAfter;
        }
        set {
            this.UpdateProgress1.DisplayAfter = value;
        }
    }
}

#pragma warning restore 1591
