public partial class DesktopModules_Izleme_OgretmenBasari
{
    protected global::BelteRio.Web.ToolboxControls.Component.bGrid grdDersOgtBasariAll;
    protected global::BelteRio.Web.ToolboxControls.Component.bGrid grdOgretmenler;
}
