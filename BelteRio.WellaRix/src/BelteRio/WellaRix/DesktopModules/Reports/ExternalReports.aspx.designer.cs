namespace BelteRio.WellaRix.DesktopModules.Reports
{
    public partial class ExternalReports
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
