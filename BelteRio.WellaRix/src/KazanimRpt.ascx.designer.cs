public partial class Reports_KazanimRpt
{
    protected BelteRio.Web.ToolboxControls.Component.bLabel bLblSeviye;
    protected BelteRio.Web.ToolboxControls.Component.bDropDownList bDdlSeviye;
    protected BelteRio.Web.ToolboxControls.Component.bLabel bLblDers;
    protected BelteRio.Web.ToolboxControls.Component.bDropDownList bDdlDers;
    protected BelteRio.Web.ToolboxControls.Component.bActionBar bActBar;
}
