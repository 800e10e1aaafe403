public partial class DesktopModules_Reports_KA_DerseGoreYillikPlan
{
    protected BelteRio.Web.ToolboxControls.Component.bLabel bLblSeviye;
    protected BelteRio.Web.ToolboxControls.Component.bDropDownList bDdlSeviye;
    protected BelteRio.Web.ToolboxControls.Component.bLabel bLblDers;
    protected BelteRio.Web.ToolboxControls.Component.bDropDownList bDdlDers;
    protected BelteRio.Web.ToolboxControls.Component.bActionBar bActBar;
    protected BelteRio.Web.ToolboxControls.Component.bTreeView tvOgretimProgrami;
}
