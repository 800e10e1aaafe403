namespace BelteRio.WellaRix.DesktopModules.Ogrenci
{
    public partial class OgrenciIzlemeDers
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnSubTable;

        protected global::System.Web.UI.WebControls.HiddenField hdnSubTabstrip;

        protected global::System.Web.UI.WebControls.Panel bPanelSinif;
    }
}
