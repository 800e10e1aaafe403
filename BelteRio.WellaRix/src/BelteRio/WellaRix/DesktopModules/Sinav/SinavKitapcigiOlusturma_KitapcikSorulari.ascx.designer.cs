namespace BelteRio.WellaRix.DesktopModules.Sinav
{
    public partial class SinavKitapcigiOlusturma_KitapcikSorulari
    {
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblSinavKitapciklari;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblKitapcikAdi;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList ddlSinavKitapciklari;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divKitapcikSorulari;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid grdKitapcikSorulari;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton btnYukari;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton btnAsagi;
        protected global::BelteRio.Web.ToolboxControls.Component.bCheckBox bCheckbox_ZipFile;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSecenklerKaristirilsinMi;
        protected global::BelteRio.Web.ToolboxControls.Component.bCheckBox chkSeceneklerKaristirilsinMi;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblDipNot;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSoru;
        protected global::BelteRio.Web.ToolboxControls.Component.bLinkButton lnkKapat;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdSoruMetni;
        protected global::System.Web.UI.WebControls.Panel PanelCevapSiklariAltAlta;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdAltAlta1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapAltAlta1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdAltAlta2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapAltAlta2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdAltAlta3;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapAltAlta3;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdAltAlta4;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapAltAlta4;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdAltAlta5;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapAltAlta5;
        protected global::System.Web.UI.WebControls.Panel PanelCevapSiklariIkili;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdIkili1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapIkili1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdIkili2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapIkili2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdIkili3;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapIkili3;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdIkili4;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapIkili4;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdIkili5;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapIkili5;
        protected global::System.Web.UI.WebControls.Panel PanelCevapSiklariYanYana;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdYanYana1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapYanYana1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdYanYana2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapYanYana2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdYanYana3;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapYanYana3;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdYanYana4;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapYanYana4;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdYanYana5;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCevapYanYana5;
        protected global::System.Web.UI.WebControls.Panel PanelCevapSiklariSutunlu;
        protected global::System.Web.UI.WebControls.PlaceHolder sutunluPH;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel lblSoruKazanimlari;
        protected global::Telerik.WebControls.RadAjaxManager RAM;
    }
}
