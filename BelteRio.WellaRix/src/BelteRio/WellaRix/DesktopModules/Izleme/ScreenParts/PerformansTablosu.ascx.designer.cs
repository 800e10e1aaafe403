namespace BelteRio.WellaRix.DesktopModules.Izleme.ScreenParts
{
    public partial class PerformansTablosu
    {
        protected global::BelteRio.Web.ToolboxControls.Component.bPanel degerlendirmePnl;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid BGrid1;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel aciklamaLbl;
    }
}
