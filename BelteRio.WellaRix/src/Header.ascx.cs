/*
 * Header user control whose Baslik property reads and writes the title label's text directly, so
 * the title is stored nowhere but in that label.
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

public class admin_Header : System.Web.UI.UserControl
{
    protected bLabel lblBaslik;

    public string Baslik
    {
        get { return lblBaslik.Text; }
        set { lblBaslik.Text = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
