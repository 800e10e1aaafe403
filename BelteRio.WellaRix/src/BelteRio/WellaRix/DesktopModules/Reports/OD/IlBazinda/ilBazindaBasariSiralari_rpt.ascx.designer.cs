namespace BelteRio.WellaRix.DesktopModules.Reports.OD.IlBazinda
{
    public partial class ilBazindaBasariSiralari_rpt
    {
        protected global::BelteRio.Web.ToolboxControls.Component.bPanel MainPanel;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel bLegendLabel;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel blabel1;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_PuanTuru;
        protected global::BelteRio.Web.ToolboxControls.Component.bLinkButton bLinkButton_PuanBazinda;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel blabel2;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_SiralamaPuanBazinda;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel bLegendLabel1;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel blabel3;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_SinavDersleri;
        protected global::BelteRio.Web.ToolboxControls.Component.bLinkButton bLinkButton_DersBazinda;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel blabel4;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_SiralamaDersBazinda;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel bLegendLabel2;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel blabel5;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_PuanTuru_Dersler;
        protected global::BelteRio.Web.ToolboxControls.Component.bLinkButton bLinkButton_PuanTuru_Dersler;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel blabel6;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_SiralamaPuanBazinda_Dersler;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel bLegendLabel3;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel blabel7;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_OkulTurleri_PuanDerslerBazinda;
        protected global::BelteRio.Web.ToolboxControls.Component.bLinkButton bLinkButton_OkulTurleri_PuanDerslerBazinda;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel blabel8;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_Siralama_OkulTurleri_PuanDerslerBazinda;
    }
}
