namespace BelteRio.WellaRix.DesktopModules
{
    public partial class redirectaspx
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
