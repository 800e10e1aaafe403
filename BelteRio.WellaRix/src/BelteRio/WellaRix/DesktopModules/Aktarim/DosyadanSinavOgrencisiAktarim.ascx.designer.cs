namespace BelteRio.WellaRix.DesktopModules.Aktarim
{
    public partial class DosyadanSinavOgrencisiAktarim
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl fsSinavOgrenciOkulSecimi;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel legendLabel;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSinavOgrenciOkulAdi;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList ddlSinavOgrenciOkulSecimi;
        protected global::System.Web.UI.WebControls.MultiView multiViewOgrenci;
        protected global::System.Web.UI.WebControls.View viewOgrenciDosya;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblAktarilacakOgrenciler;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel lblUpload;
        protected global::BelteRio.Web.ToolboxControls.Component.bUpload ogrenciDosya;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton btnDosyaAktar;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel lblOgrenciBilgileri;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid grdAktarilacakOgrenciler;
        protected global::System.Web.UI.WebControls.View viewSecilenOgrenciler;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSecilenOgrencilerMsg;
        protected global::BelteRio.Web.ToolboxControls.Component.bLegendLabel lblSecilenOgrenciler;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid grdSecilenSinavOgrencileri;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton btnGeri;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton btnIleri;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblUyariMsg;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblEgitimYiliBilgileriEksikMsg;
    }
}
