using BelteRio.Web.ToolboxControls.Component;

public partial class DesktopModules_Izleme_KisiselSinav
{
    protected bLabel BLabel1;
    protected bDropDownList sinavTuruDDL;
    protected bGrid BGrid1;
    protected bLabel aciklamaLbl;
}
