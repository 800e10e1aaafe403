/*
 * On first load, adds a close button to the action bar and sets its client click to call the page
 * script radCloseNoReloadWindow.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using BelteRio.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;

public partial class DesktopModules_SB_jgexEdit : PortalModuleControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            this.bActionBar.ButtonList.Add(BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Kapat);
            // Index 0 refers to the Kapat button only while it is the first button in the list.
            this.bActionBar.ButtonList[0].ClientOnClick = "return radCloseNoReloadWindow();";            
        }
    }
}
