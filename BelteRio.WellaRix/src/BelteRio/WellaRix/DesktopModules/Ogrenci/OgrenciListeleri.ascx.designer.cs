namespace BelteRio.WellaRix.DesktopModules.Ogrenci
{
    public partial class OgrenciListeleri
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divOnlineSinav;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel bLegendLabel_Ogrenci;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSinavKategorileri;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList ddlSinavKategorileri;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSinavDersi;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList ddlSinavDersleri;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblKullandigiSure;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtKullandigiSure;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSinavaKatilan;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtSinavaKatilan;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblDogruCevap;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtDogruCevap;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSinavTarihi;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtSinavTarihi;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblYanlisCevap;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtYanlisCevap;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSoruSayisi;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtSoruSayisi;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblBosBirakilan;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtBosBirakilan;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSuresi;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtSuresi;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid grdOgrenciPuanSira;
        protected global::DesktopModules_Sinav_SinavBilgisiViewer SinavViewer;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trListeler;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel bLegendLabel1;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel1;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton bButton_Liste1;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel2;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel3;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton bButton1;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel4;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel5;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton bButton2;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_KarneTipi;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel6;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblGecmisSinavAnaliz;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton btnGecmisSinavAnaliz;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblGecmisSinavAnalizAciklama;
    }
}
