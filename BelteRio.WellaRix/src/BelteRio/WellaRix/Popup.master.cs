/*
 * Code-behind for the popup master page: it declares the content placeholder and the validation
 * panel, custom validator and summary that the markup holds, and its load handler does nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelteRio.GNL.Business;
using Telerik.WebControls;
using BelteRio.Web.ToolboxControls.Component;
using System.Web.UI.WebControls.Expressions;
using BelteRio.GNL.Enumeration;
namespace BelteRio.WellaRix
{
    public class Popup : baseLoader
    {
        protected PlaceHolder ContentPane;
        protected Panel ValidationPanel;
        protected bCustomValidator SystemValidator;
        protected bValidationSummary ValidationSummary;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
