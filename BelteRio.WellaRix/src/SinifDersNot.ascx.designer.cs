public partial class DesktopModules_Izleme_SinifDersNot {

    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSiniflar;

    protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDDLSiniflar;

    protected global::BelteRio.Web.ToolboxControls.Component.bGrid grdOgrenciler;

}
