public partial class SinavCevapAnahtari {
    
    protected global::System.Web.UI.WebControls.HiddenField soruGirisURL;
    
    protected global::System.Web.UI.WebControls.HiddenField soruKazanimURL;
    
    protected global::SinavTabs sinavTab;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bLoadingPanel loadingPanel;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bGrid C2;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel lblDosyadanCevapAnahtariYukleme;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel2;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bUpload cevapAnahtariUploader;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel3;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList ddlSinavOptikFormlari;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bButton btnCevapAnahtariYukle;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bHelpLabel lblCevapAnahtariYuklemeHelp;
    
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDosyadanSinavKonulariYukleme;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel BLegendLabel1;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel4;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bUpload BUploadSinavDosyasi;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bButton BButton_SinavCSVYukle;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bHelpLabel BHelpLabel1;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel bLinkButton_CsvOrnek;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bButton bButton_Liste;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bButton bButton_ListeOzet;
    
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDisaridanSinavKitapcigiYukleme;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel BLegendLabel2;
    
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trKitapcikA;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblKitapcikA;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bLinkButton lnkKitapcikA;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bUpload buKitapcikA;
    
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trKitapcikB;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblKitapcikB;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bLinkButton lnkKitapcikB;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bUpload buKitapcikB;
    
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trKitapcikC;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblKitapcikC;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bLinkButton lnkKitapcikC;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bUpload buKitapcikC;
    
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trKitapcikD;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblKitapcikD;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bLinkButton lnkKitapcikD;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bUpload buKitapcikD;
    
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trKitapciklariYukle;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bButton btnKitapciklariYukle;
    
    protected global::BelteRio.Web.ToolboxControls.Component.bWindow BWindow1;
    
    protected global::Telerik.WebControls.RadAjaxManager RAM;
}
