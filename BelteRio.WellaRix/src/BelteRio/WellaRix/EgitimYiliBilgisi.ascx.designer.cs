namespace BelteRio.WellaRix
{
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Telerik.WebControls;
    using BelteRio.Web.ToolboxControls.Component;

    public partial class DesktopModules_Sabitler_EgitimYiliBilgisi
    {
        protected bLegendLabel BLabel2;
        protected bLabel lblEgitimYili;
        protected bDropDownList ddlEgitimYili;
        protected bLabel lblAktifDonem;
        protected bDropDownList ddlCalisilanAktifDonem;
        protected bLegendLabel lblBaslangicTarihi;
        protected bLabel lblBirinciDonem;
        protected bDateTimePicker dtpBirinciDonemBaslangic;
        protected bRequiredFieldValidator rfvBirinciDonemBaslangic;
        protected HtmlTableRow trikinciDonemBaslangic;
        protected bLabel lblIkinciDonem;
        protected bDateTimePicker dtpIkinciDonemBaslangic;
        protected bRequiredFieldValidator rfvIkinciDonemBaslangic;
        protected bLegendLabel BLabel1;
        protected bDateTimePicker dtpBirinciDonemBitis;
        protected bRequiredFieldValidator rfvBirinciDonemBitis;
        protected HtmlTableRow trikinciDonemBitis;
        protected bDateTimePicker dtpIkinciDonemBitis;
        protected bRequiredFieldValidator rfvIkinciDonemBitis;
        protected bLegendLabel lblHaftaSayisi;
        protected bTextBox txtBirinciDonemHaftaSayisi;
        protected bRequiredFieldValidator rfvBirinciDonemHaftaSayisi;
        protected HtmlTableRow trikinciDonemHaftaSayisi;
        protected bTextBox txtIkinciDonemHaftaSayisi;
        protected bRequiredFieldValidator rfvIkinciDonemHaftaSayisi;
        protected bActionBar actionBar;
        protected bTabStript dhTabs;
        protected bLoadingPanel loadingPanel;
        protected Panel grdPanel;
        protected bActionBar actionBarDersHavuzlari;
        protected bWindow BWindow;
        protected RadAjaxManager RAM;
    }
}
