/*
 * Code-behind for the bottom page; it inherits from MainPage, and its load handler does nothing on
 * any request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.GNL.Business;

namespace BelteRio.WellaRix
{
    public partial class bottom : MainPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
