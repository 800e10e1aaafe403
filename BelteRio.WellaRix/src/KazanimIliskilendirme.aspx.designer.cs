public partial class DesktopModules_KA_KazanimSecimi
{
    protected BelteRio.Web.ToolboxControls.Component.bTextBox txtAranacakKelime;
    protected BelteRio.Web.ToolboxControls.Component.bButton btnAra;
    protected BelteRio.Web.ToolboxControls.Component.bGrid grdKazanimlar;
    protected System.Web.UI.HtmlControls.HtmlGenericControl divSure;
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblSure;
    protected BelteRio.Web.ToolboxControls.Component.bTextBox txtSure;
    protected BelteRio.Web.ToolboxControls.Component.bActionBar actionBar;
    protected System.Web.UI.HtmlControls.HtmlGenericControl divDuzenleme;
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblKazanimKodu;
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblKazanim;
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblBeceri;
    protected BelteRio.Web.ToolboxControls.Component.bTextBox txtKazanimKodu;
    protected BelteRio.Web.ToolboxControls.Component.bTextBox txtKazanim;
    protected BelteRio.Web.ToolboxControls.Component.bTextBox txtBeceri;
    protected BelteRio.Web.ToolboxControls.Component.bButton btnKaydet;
    protected Telerik.WebControls.RadAjaxManager RAM;
}
