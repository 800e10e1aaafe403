/// <summary>
/// DesktopModules_SB_jgexEdit class.
/// </summary>
/// <remarks>
/// Auto-generated class.
/// </remarks>
public partial class DesktopModules_SB_jgexEdit {
    
    /// <summary>
    /// bActionBar control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bActionBar bActionBar;
}
