/*
 * ASP.NET page with no behaviour of its own: the constructor hooks Init to a handler that calls an
 * empty InitializeComponent.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Xml.XPath;
using System.Resources;

namespace BelteRio.Portal
{
    public class AccessDeniedPage : Page
    {
        public AccessDeniedPage()
        {
            // On a Page, the Page property refers to this same instance, so the handler runs on
            // this page's own Init event.
            this.Page.Init += new EventHandler(Page_Init);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // Required to initialize the page
            InitializeComponent();
        }

        private void InitializeComponent()
        {

        }
    }
}
