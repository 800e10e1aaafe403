/// <summary>
/// DesktopModules_SB_OgretmenSoruKitapciklari class.
/// </summary>
/// <remarks>
/// Auto-generated class.
/// </remarks>
public partial class DesktopModules_SB_OgretmenSoruKitapciklari {
    
    /// <summary>
    /// BWindow1 control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bWindow BWindow1;
    
    /// <summary>
    /// grdOgretmenSoruKitapciklari control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bGrid grdOgretmenSoruKitapciklari;
    
    /// <summary>
    /// actionBarOgretmenSoruKitapciklari control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bActionBar actionBarOgretmenSoruKitapciklari;
}
