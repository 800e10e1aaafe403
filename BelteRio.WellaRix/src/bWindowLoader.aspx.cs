/*
 * Web page that, on initialization, titles itself with a localized string for pageTitle and shows
 * its content panel.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;


public class bWindowLoader : baseLoader
{
    protected HtmlTitle title;
    protected BelteRio.Web.ToolboxControls.Component.bWindow BWindow1;
    protected HtmlForm form1;
    protected Panel ContentPane;

    public bWindowLoader()
    {
        // Wiring Page_Init here means the title is set during Init, before Load runs.
        this.Page.Init += new EventHandler(Page_Init);
    }

    protected void Page_Init(Object sender, EventArgs e)
    {

        // A lookup that returns the key itself counts as not found, so the Menu set wins and the
        // Resource set is the fallback.
        if (BelteRio.GNL.Business.ResourceManager.GetString(this.pageTitle, "Menu") != this.pageTitle)
            this.title.Text = BelteRio.GNL.Business.ResourceManager.GetString(this.pageTitle, "Menu");
        else this.title.Text = BelteRio.GNL.Business.ResourceManager.GetString(this.pageTitle, "Resource");

        this.ContentPane.Visible = true;
    }

    protected void Page_Load(Object sender, EventArgs e)
    {
      
    }
}
