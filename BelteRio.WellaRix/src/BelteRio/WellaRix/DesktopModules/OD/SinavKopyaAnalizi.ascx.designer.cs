namespace BelteRio.WellaRix.DesktopModules.OD
{
    public partial class SinavKopyaAnalizi
    {
        protected BelteRio.Web.ToolboxControls.Component.bPanel bpanel;
        protected BelteRio.Web.ToolboxControls.Component.bLegendLabel bLegendLabelAciklama;
        protected global::DesktopModules_Reports_OD_SinifSelector sinifselector;
        protected BelteRio.Web.ToolboxControls.Component.bLabel blabelYanlisOrani;
        protected BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_YanlisOrani;
        protected BelteRio.Web.ToolboxControls.Component.bLabel blabel1;
        protected BelteRio.Web.ToolboxControls.Component.bCheckBox bcheckBox_MekanSiraKontrolu;
        protected BelteRio.Web.ToolboxControls.Component.bButton bButton_liste;
        protected BelteRio.Web.ToolboxControls.Component.bButton bButton_Print;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdbgridCtrl;
    }
}
