namespace BelteRio.WellaRix.DesktopModules.SinavYerleri
{
    public partial class OrtakSinavSecimi
    {
        protected global::BelteRio.Web.ToolboxControls.Component.bTreeView tvSinavlar;

        protected global::BelteRio.Web.ToolboxControls.Component.bActionBar actionBar;

        protected global::BelteRio.Web.ToolboxControls.Component.bHelpLabel bHelpLabel;
    }
}
