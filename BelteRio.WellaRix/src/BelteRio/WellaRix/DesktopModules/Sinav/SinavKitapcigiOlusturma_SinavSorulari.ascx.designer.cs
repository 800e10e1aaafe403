namespace BelteRio.WellaRix.DesktopModules.Sinav
{
    public partial class SinavKitapcigiOlusturma_SinavSorulari
    {
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblSorular;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSinavDersBilgisi;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblSinavDersBilgisi;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSinavDersAdi;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtSinavDersAdi;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSinavDersSoruSayisi;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtSinavDersSoruSayiisi;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSinavDersKayitliSoruSayisi;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtSinavDersKayitliSoruSayisi;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSinavDersKaydedilmesiGerekenSoruSayisi;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtSinavDersKaydedilmesiGerekenSoruSayisi;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divUstKurumSoruArama;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel BLegendLabel2;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel4;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtUstKurumBilgisayarNo;
        protected global::BelteRio.Web.ToolboxControls.Component.bHelpLabel BHelpLabel1;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton btnUstKurumSoruArama;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div1;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel BLegendLabel1;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel3;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtSoruBilsayarNo;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel1;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox BTextBox_SoruOzelKodu;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel2;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList kullanimYeriDdl;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList uniteDdl;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList testDdl;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList soruNoDdl;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton bButton_SoruSec;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel bLabelUyari;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblDers;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList ddlDers;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divPuan;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel lblPuanDagitimi;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblToplamPuan;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtToplamPuan;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton btnPuanlariDagit;
        protected global::BelteRio.Web.ToolboxControls.Component.bLoadingPanel loadingSorular;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSorular;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid grdSorular;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton btnKaydet;
        protected global::BelteRio.Web.ToolboxControls.Component.bRadioButtonList rbSoruNumaralandirma;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblDipNot;
        protected global::BelteRio.Web.ToolboxControls.Component.bWindow BWindow;
    }
}
