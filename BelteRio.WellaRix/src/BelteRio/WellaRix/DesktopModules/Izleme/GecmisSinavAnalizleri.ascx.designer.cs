namespace BelteRio.WellaRix.DesktopModules.Izleme
{
    public partial class GecmisSinavAnalizleri
    {
        protected global::BelteRio.Web.ToolboxControls.Component.bPanel MainPanel;
        protected global::Telerik.WebControls.RadSplitter Radsplitter;
        protected global::Telerik.WebControls.RadPane radPaneTW;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div1;
        protected global::BelteRio.WellaRix.DesktopModules.Selectors.SinifSelector SS;
        protected global::Telerik.WebControls.RadPane radpaneSelectors;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSinavSelector;
        protected global::BelteRio.WellaRix.DesktopModules.Reports.OD.Selectors.SinavSelector SinavSelector;
        protected global::Telerik.WebControls.RadPane radPaneListe;
        protected global::BelteRio.Web.ToolboxControls.Component.bLinkButton blinkButton_Ogrenci;
        protected global::BelteRio.Web.ToolboxControls.Component.bLinkButton blinkButton_OgrenciDersPuan;
    }
}
