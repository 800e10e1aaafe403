namespace BelteRio.WellaRix.DesktopModules.Sinav
{
    public partial class SinavSabitleri
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMain;
        protected global::BelteRio.Web.ToolboxControls.Component.bTabStript tsSinavSabitleri;
        protected global::Telerik.WebControls.Tab tabSinavTurleri;
        protected global::Telerik.WebControls.Tab tabBolumSabitleri;
        protected global::Telerik.WebControls.Tab tabBolumKategorileri;
        protected global::Telerik.WebControls.Tab tabBolumKategoriCarpimKatsayilari;
        protected global::System.Web.UI.WebControls.MultiView mvSinavSabitleri;
        protected global::System.Web.UI.WebControls.View viewSinavTurleri;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid gridSinavTurleri;
        protected global::BelteRio.Web.ToolboxControls.Component.bActionBar bActionBarsinavTurleri;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl editDiv;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabelSinavTurAdi;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox bTextBoxSinavTurAdi;
        protected global::BelteRio.Web.ToolboxControls.Component.bRequiredFieldValidator bRequiredFieldValidator1;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel1;
        protected global::BelteRio.Web.ToolboxControls.Component.bTextBox bTextBoxSinavTurAciklamasi;
        protected global::BelteRio.Web.ToolboxControls.Component.bRequiredFieldValidator bRequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.HiddenField hiddenFieldSinavTurID;
        protected global::BelteRio.Web.ToolboxControls.Component.bActionBar bActionBar_defaultvalues_Detay;
        protected global::System.Web.UI.WebControls.View viewBolumSabitleri;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid gridBolumSabitleri;
        protected global::System.Web.UI.WebControls.View viewBolumKategorileri;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid gridBolumKategorileri;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton btnBolumKategoriKaydet;
        protected global::System.Web.UI.WebControls.View viewBolumKategoriCarpimKatsayilari;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblPuanTipi;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList ddlPuanTipleri;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid gridBolumKategoriCarpimKatsayilari;
        protected global::BelteRio.Web.ToolboxControls.Component.bButton btnBolumKategoriCarpimKatsayilariKaydet;
        protected global::BelteRio.Web.ToolboxControls.Component.bActionBar actionBarLeft;
        protected global::BelteRio.Web.ToolboxControls.Component.bActionBar actionBarRight;
        protected global::Telerik.WebControls.RadAjaxManager RAM;
    }
}
