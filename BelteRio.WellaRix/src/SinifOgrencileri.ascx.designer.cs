public partial class DesktopModules_Sinav_SinifOgrencileri
{
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trSearch;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblAramaKriteri;
    protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList ddlAramaKriteri;
    protected global::BelteRio.Web.ToolboxControls.Component.bButton btnAra;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel lblArananDeger;
    protected global::BelteRio.Web.ToolboxControls.Component.bTextBox txtArananDeger;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel1;
    protected global::BelteRio.Web.ToolboxControls.Component.bCheckBox bCheckBox_SadeceAktifOgrenciler;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel3;
    protected global::BelteRio.Web.ToolboxControls.Component.bCheckBox bCheckBox_AltKurumlar;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trSinif;
    protected global::BelteRio.Web.ToolboxControls.Component.bLabel BLabel2;
    protected global::BelteRio.Web.ToolboxControls.Component.bCheckBox bCheckBox_SinifSadeceActifOgrenciler;
    protected global::System.Web.UI.WebControls.Panel pnlOgrenciler;
    protected global::BelteRio.Web.ToolboxControls.Component.bActionBar actionBar;
    protected global::Telerik.WebControls.RadAjaxManager RAM;
}
