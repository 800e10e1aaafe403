namespace BelteRio.WellaRix.DesktopModules.Components
{
    public partial class ReadImage
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
