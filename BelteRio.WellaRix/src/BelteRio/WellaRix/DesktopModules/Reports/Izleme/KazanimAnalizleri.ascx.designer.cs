namespace BelteRio.WellaRix.DesktopModules.Reports.Izleme
{
    public partial class KazanimAnalizleri
    {
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel bLegendLabel1;
        protected global::System.Web.UI.WebControls.Panel pnlKonuSecimi;
        protected global::DesktopModules_SB_KonuSecimi konuSecimi;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel bLegendLabel2;
        protected global::DesktopModules_Reports_OD_SinifSelector SinifSelector;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton BButton_KazanimListesi;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel blabel1;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton BButton1;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel blabel2;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton BButton2;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel blabel3;
    }
}
