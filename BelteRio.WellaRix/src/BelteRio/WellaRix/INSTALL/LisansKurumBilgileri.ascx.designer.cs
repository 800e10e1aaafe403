namespace BelteRio.WellaRix.INSTALL
{
    public partial class LisansKurumBilgileri
    {
        protected global::BelteRio.Web.ToolboxControls.Component.bPanel BPanelKurumTipi;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel6;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel LegendLbl;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel ALRINIAKodu_Lbl;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox ALRINIAKodu_Txt;
        protected global::BelteRio.Web.ToolboxControls.Component.bRequiredFieldValidator bRequiredFieldValidator_AlriniaKodu;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel KurumAdi_Lbl;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox KurumAdi_Txt;
        protected global::BelteRio.Web.ToolboxControls.Component.bRequiredFieldValidator bRequiredFieldValidator1;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel AdminPassword_Lbl;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox AdminPassword_Txt;
        protected global::BelteRio.Web.ToolboxControls.Component.bRequiredFieldValidator bRequiredFieldValidator2;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel_LisansBilgi;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton BButtonCikis;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton btnSave;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLegendLabel_KurulumTipleri;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel1;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel3;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel4;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel5;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel_AdminSifresi;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdSifre;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel7;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox BTextBoxGonderilenSayilar;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox BTextBoxGelenSayilar1;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox BTextBoxGelenSayilar2;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox BTextBoxGelenSayilar3;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox BTextBoxGelenSayilar4;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton BButtonSifre;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel License_CrcError;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabelFenrarioAdres;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabelTarih;
    }
}
