namespace BelteRio.WellaRix.DesktopModules.KA
{
    public partial class Icerik
    {
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel Baslik;
        protected global::BelteRio.Web.ToolboxControls.Component.Editor.bViever IcerikViever;
    }
}
