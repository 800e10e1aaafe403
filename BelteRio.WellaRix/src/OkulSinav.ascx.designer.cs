public partial class DesktopModules_Izleme_OkulSinav
{
    protected BelteRio.Web.ToolboxControls.Component.bLabel BLabel1;

    protected BelteRio.Web.ToolboxControls.Component.bDropDownList sinavTuruDDL;

    protected BelteRio.Web.ToolboxControls.Component.bGrid BGrid1;

    protected BelteRio.Web.ToolboxControls.Component.bLabel aciklamaLbl;
}
