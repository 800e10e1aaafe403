/*
 * On first load, registers a startup script that opens SoruGirisi.aspx in a named 350×250 popup
 * with a menubar and resizing enabled.
 */
#region Using Directives

using System;
using System.Web.UI;

using BelteRio.GNL.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.Enumeration;

#endregion Using Directives

public partial class DesktopModules_SB_SoruGirisiOpener : PortalModuleControl
{
    protected void Page_Load(Object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            // "~" resolves to an app-rooted path, and the fixed window name makes repeated opens
            // reuse the same browser window.
            string scriptString = "var win = window.open ('" + this.Page.ResolveUrl("~/DesktopModules/SB/SoruGirisi.aspx") 
                                + "','SORUGIRISIWINDOW','menubar=1,resizable=1,width=350,height=250');";
            ClientScriptManager cs = Page.ClientScript;
            cs.RegisterStartupScript(this.GetType(), "SORUGIRISIWINDOW", scriptString, true);

        }
    }
}
