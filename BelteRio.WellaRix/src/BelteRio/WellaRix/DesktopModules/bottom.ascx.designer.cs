namespace BelteRio.WellaRix.DesktopModules
{
    public partial class bottom
    {
        protected System.Web.UI.HtmlControls.HtmlTable aaaa;
        protected System.Web.UI.WebControls.Label headerLbl;
        protected System.Web.UI.WebControls.Label userLbl;
        protected System.Web.UI.WebControls.Literal literalWebServiceMsg;
        protected BelteRio.Web.ToolboxControls.Component.bLabel lblVersionDescription;
    }
}
