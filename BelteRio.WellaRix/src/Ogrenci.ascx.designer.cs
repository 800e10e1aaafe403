public partial class DesktopModules_OD_Ogrenci {

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divOgrenciler;

    protected global::DesktopModules_Sinav_SinavOgrencileri SinavOgrencileri;

    protected global::System.Web.UI.WebControls.Panel pnlMain;

    protected global::BelteRio.Web.ToolboxControls.Component.bTabStript RadTabStrip1;

    protected global::Telerik.WebControls.RadMultiPage RadMultiPage1;

    protected global::Telerik.WebControls.PageView pvOgrenciBilgisi;

    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel bLegendLabel1;

    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblTcKimlikNo;

    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtTcKimlikNo;

    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblNo;

    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtNo;

    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblAdi;

    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtAdi;

    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblKitapcik;

    protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList ddlKitapcik;

    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSoyadi;

    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtSoyadi;

    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSinif;

    protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList ddlSinif;

    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblCinsiyet;

    protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList ddlCinsiyet;

    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel bLegendLabel2;

    protected global::BelteRio.Web.ToolboxControls.Component.bGrid grdOgrenciPuanSira;

    protected global::Telerik.WebControls.PageView pvOgrenciCevaplari;

    protected global::BelteRio.Web.ToolboxControls.Component.bLoadingPanel bLoadingPanel;

    protected global::Telerik.WebControls.RadAjaxManager RAM;

}
