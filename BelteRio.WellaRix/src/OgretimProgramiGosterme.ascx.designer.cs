public partial class DesktopModules_KA_OgretimProgramiGosterme
{
    protected global::BelteRio.Web.ToolboxControls.Component.bPanel bPnlPlanGoster;
    protected global::Telerik.WebControls.RadTreeView rTreeViewPlanGoster;
    protected global::BelteRio.Web.ToolboxControls.Component.bButton bBtnKapat;
}
