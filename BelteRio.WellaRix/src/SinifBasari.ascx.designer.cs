public partial class DesktopModules_Izleme_SinifBasari
{
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblSeviyeler;

    protected BelteRio.Web.ToolboxControls.Component.bDropDownList bDDLSeviyeler;

    protected BelteRio.Web.ToolboxControls.Component.bGrid grdSinifBasari;
}
