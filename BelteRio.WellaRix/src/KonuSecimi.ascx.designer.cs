/// <summary>
/// DesktopModules_SB_KonuSecimi class.
/// </summary>
/// <remarks>
/// Auto-generated class.
/// </remarks>
public partial class DesktopModules_SB_KonuSecimi {
    
    /// <summary>
    /// wndKonuSecimi control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bWindow wndKonuSecimi;
    
    /// <summary>
    /// hdnDugumID control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnDugumID;
    
    /// <summary>
    /// lblSeviye control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSeviye;
    
    /// <summary>
    /// ddlSeviye control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList ddlSeviye;
    
    /// <summary>
    /// btnSeviyeGoster control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bButton btnSeviyeGoster;
    
    /// <summary>
    /// lblDersAdi control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblDersAdi;
    
    /// <summary>
    /// ddlOkulDersleri control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList ddlOkulDersleri;
    
    /// <summary>
    /// btnOkulDersGoster control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bButton btnOkulDersGoster;
    
    /// <summary>
    /// lblOgretmenOkulDersleri control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblOgretmenOkulDersleri;
    
    /// <summary>
    /// cblDersler control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bCheckBoxList cblDersler;
    
    /// <summary>
    /// btnSeciliDerslerGoster control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bButton btnSeciliDerslerGoster;
    
    /// <summary>
    /// TK control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bTreeView TK;
    
    /// <summary>
    /// bActionBar control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bActionBar bActionBar;
}
