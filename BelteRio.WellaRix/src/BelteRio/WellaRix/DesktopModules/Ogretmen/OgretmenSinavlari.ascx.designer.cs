namespace BelteRio.WellaRix.DesktopModules.Ogretmen
{
    public partial class OgretmenSinavlari
    {
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid bGrid_OgretmenSinavlari;
        protected global::System.Web.UI.WebControls.Image imgTamamlandi;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblTamamlandi;
        protected global::System.Web.UI.WebControls.Image imgBeklemede;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblBeklemede;
        protected global::System.Web.UI.WebControls.Image imgEtkin;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblEtkin;
    }
}
