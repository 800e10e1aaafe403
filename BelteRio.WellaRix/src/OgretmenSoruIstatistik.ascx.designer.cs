public partial class DesktopModules_Reports_SB_OgretmenSoruIstatistik {
    
    /// <summary>
    /// pnlOgretmenSoruIStatistik control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Panel pnlOgretmenSoruIStatistik;
    
    /// <summary>
    /// actionBar control.
    /// </summary>
    protected global::BelteRio.Web.ToolboxControls.Component.bActionBar actionBar;
}
