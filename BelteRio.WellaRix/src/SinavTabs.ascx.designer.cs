public partial class SinavTabs
{
    protected global::BelteRio.Web.ToolboxControls.Component.bTabStript RadTabStrip1;
}
