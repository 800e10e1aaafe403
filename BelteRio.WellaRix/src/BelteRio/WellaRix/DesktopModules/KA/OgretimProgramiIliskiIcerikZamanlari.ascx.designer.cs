namespace BelteRio.WellaRix.DesktopModules.KA
{
    public partial class OgretimProgramiIliskiIcerikZamanlari
    {
        protected global::BelteRio.Web.ToolboxControls.Component.bLoadingPanel pnlTabs;
        protected global::BelteRio.Web.ToolboxControls.Component.bTabStript dhTabs;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList ddlDersler;
        protected global::BelteRio.Web.ToolboxControls.Component.bTreeView tvOgretimProgrami;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid grdOgretimProgramiIliskiIcerikZamanlari;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel lblIcerik;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl soruDiv;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblIcerikZamanlari;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblAy;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblHafta;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSaat;
        protected global::Telerik.WebControls.RadAjaxManager ramIcerikZamanlari;
    }
}
