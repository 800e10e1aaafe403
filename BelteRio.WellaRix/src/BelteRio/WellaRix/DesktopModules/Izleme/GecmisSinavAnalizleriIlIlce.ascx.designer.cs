namespace BelteRio.WellaRix.DesktopModules.Izleme
{
    public partial class GecmisSinavAnalizleriIlIlce
    {
        protected global::BelteRio.Web.ToolboxControls.Component.bPanel MainPanel;

        protected global::Telerik.WebControls.RadSplitter Radsplitter;

        protected global::Telerik.WebControls.RadPane radpaneSelectors;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSinavSelector;

        protected global::BelteRio.WellaRix.DesktopModules.Reports.OD.Selectors.SinavSelector SinavSelector;

        protected global::Telerik.WebControls.RadPane radPaneListe;

        protected global::BelteRio.Web.ToolboxControls.Component.bLabel blabel17;

        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_IlceListeleri_IlceAdi;

        protected global::BelteRio.Web.ToolboxControls.Component.bLabel blabel1;

        protected global::BelteRio.Web.ToolboxControls.Component.bLinkButton blinkButton_Ders;

        protected global::BelteRio.Web.ToolboxControls.Component.bLinkButton blinkButton_SinavDers;
    }
}
