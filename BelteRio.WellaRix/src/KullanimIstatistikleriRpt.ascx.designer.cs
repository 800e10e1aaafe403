public partial class DesktopModules_Reports_SB_KullanimIstatistikleriRpt
{
    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel lblKullaniciIstatistikleri;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblKomisyonUyesiSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtKomisyonUyesiSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSoruEklemeYetkisineSahipKullaniciSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtSoruEklemeYetkisineSahipKullaniciSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblKitapcikOlusturmaYetkisineSahipKullaniciSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtKitapcikOlusturmaYetkisineSahipKullaniciSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSoruBankasiKullaniminiDurduranKullaniciSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtSoruBankasiKullaniminiDurduranKullaniciSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblToplamKullaniciSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtToplamKullaniciSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel lblSoruIstatistikleri;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblOnayBekleyenSoruSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtOnayBekleyenSoruSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblOnaylananSoruSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtOnaylananSoruSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblIadeEdilenSoruSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtIadeEdilenSoruSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblBankadakiToplamSoruSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtBankadakiToplamSoruSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblHazirlananKitapcikSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtHazirlananKitapcikSayisi;
    protected global::BelteRio.Web.ToolboxControls.Component.bActionBar actionBar;
}
