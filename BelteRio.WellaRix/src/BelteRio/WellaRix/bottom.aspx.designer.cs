namespace BelteRio.WellaRix
{
    public partial class bottom
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
