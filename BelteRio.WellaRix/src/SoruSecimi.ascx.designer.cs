/// <summary>
/// DesktopModules_SB_SoruOnayi_SoruSecimi class.
/// </summary>
/// <remarks>
/// Auto-generated class.
/// </remarks>
public partial class DesktopModules_SB_SoruOnayi_SoruSecimi {
    
    /// <summary>
    /// BWindow control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bWindow BWindow;
    
    /// <summary>
    /// hdnSoruOnayURL control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.HiddenField hdnSoruOnayURL;
    
    /// <summary>
    /// loadingSorular control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bLoadingPanel loadingSorular;
    
    /// <summary>
    /// pnlSorular control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Panel pnlSorular;
    
    /// <summary>
    /// RAM control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::Telerik.WebControls.RadAjaxManager RAM;
}
