namespace BelteRio.WellaRix.DesktopModules.Reports.Sinav
{
    public partial class GrupYerlesimPlaniListesiRpt
    {
        protected global::DesktopModules_Reports_OD_SinifSelector SinifSelector;

        protected global::BelteRio.Web.ToolboxControls.Component.bActionBar actionBar;
    }
}
