public partial class DesktopModules_KA_ModelEkleme
{
    protected global::Telerik.WebControls.RadAjaxManager RAM;
    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel BLegendLabel1;
    protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList ddlModelSec;
    protected global::BelteRio.Web.ToolboxControls.Component.bLoadingPanel loadingPanelDuzeyler;
    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel BLegendLabel2;
    protected global::BelteRio.Web.ToolboxControls.Component.bListBox ltbDuzeyler;
    protected global::System.Web.UI.WebControls.ImageButton ibtnModeldenCikar;
    protected global::System.Web.UI.WebControls.ImageButton ibtnModeleEkle;
    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel BLegendLabel3;
    protected global::Telerik.WebControls.RadTreeView rTreeViewYeniModelDuzeyleri;
    protected global::System.Web.UI.WebControls.ImageButton ibtnYukari;
    protected global::System.Web.UI.WebControls.ImageButton ibtnAsagi;
    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel BLegendLabel4;
    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtDuzeyEkle;
    protected global::BelteRio.Web.ToolboxControls.Component.bButton btnYeniDuzeyEkle;
    protected global::BelteRio.Web.ToolboxControls.Component.bButton btnYeniModel;
    protected global::BelteRio.Web.ToolboxControls.Component.bButton bBtnTamam;
    protected global::BelteRio.Web.ToolboxControls.Component.bButton bBtnIptal;
    protected global::BelteRio.Web.ToolboxControls.Component.bLiteral BLiteral1;
}
