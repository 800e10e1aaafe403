namespace BelteRio.WellaRix.DesktopModules.KA
{
    public partial class OgretimProgramiAktarim
    {
        protected global::BelteRio.Web.ToolboxControls.Component.bLoadingPanel loadingMain;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMain;
        protected global::System.Web.UI.WebControls.MultiView multiView;
        protected global::System.Web.UI.WebControls.View viewKurumlar;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblKurumSecimi;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid grdKurumlar;
        protected global::System.Web.UI.WebControls.View viewDersler;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblDersSecimi;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblEgitimYili;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList ddlEgitimYili;
        protected global::BelteRio.Web.ToolboxControls.Component.bTabStript dhTabs;
        protected global::System.Web.UI.WebControls.Panel pnlDersHavuzu;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid grdDersHavuzu;
        protected global::System.Web.UI.WebControls.View viewSecilenDersler;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblSecilenDersler;
        protected global::BelteRio.Web.ToolboxControls.Component.bCheckBox chkSadeceDersHavuzlari;
        protected global::System.Web.UI.WebControls.Panel pnlSecilenDersler;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid grdSecilenDersler;
        protected global::System.Web.UI.WebControls.View viewIslemSonucu;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblIslemSonucu;
        protected global::System.Web.UI.WebControls.Panel pnlIslemSonucu;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid grdIslemSonucu;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton btnGeri;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblEgitimYiliBilgileriEksikMsg;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton btnIleri;
        protected global::Telerik.WebControls.RadAjaxManager ram;
        protected global::BelteRio.Web.ToolboxControls.Component.bCheckBox bcheckBoxSorulariAktar;
    }
}
