namespace BelteRio.WellaRix.DesktopModules.Ogrenci
{
    public partial class OgrenciSinavlari
    {
        protected global::BelteRio.Web.ToolboxControls.Component.bWindow bWindow;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divOgrenciSinavlari;

        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel38;

        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_Sinav_Sinif;

        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabelSinavTuru;

        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_Sinavlar;

        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel1;

        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_SinavBilgiTuru;

        protected global::BelteRio.Web.ToolboxControls.Component.bGrid C2;

        protected global::BelteRio.Web.ToolboxControls.Component.bLinkButton btnSinavDetay;

        protected global::BelteRio.Web.ToolboxControls.Component.bGrid CD;
    }
}
