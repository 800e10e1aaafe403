namespace BelteRio.WellaRix.DesktopModules.Ogrenci
{
    public partial class OgrenciDersleri
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divOgrenciDersleri;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabel38;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_Sinav_Sinif;
        protected global::BelteRio.Web.ToolboxControls.Component.bLabel bLabelSinavTuru;
        protected global::BelteRio.Web.ToolboxControls.Component.bDropDownList bDropDownList_Sinavlar;
        protected global::BelteRio.Web.ToolboxControls.Component.bGrid C2;
    }
}
