/*
 * Lets the user pick a location from a tree filled by BinalarBLL.FindByKurumID for the current
 * user's RealKurumID, then hands the chosen node's value to client script. The tree and the action
 * bar are built only on the first request. On confirm, the selected node must carry a hidden type
 * of 3; otherwise an information message is shown instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using BelteRio.Web.ToolboxControls.Component;

using BelteRio.GNL.Business;
using BelteRio.SNV.Business;
using BelteRio.SNV.Business.Entities;

using Telerik.WebControls;

public partial class DesktopModules_Sinav_MekanSecimi : PortalModuleControl
{
    protected bActionBar actionBar;
    protected bTreeView tvBinalar;
    protected RadAjaxManager RAM;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Page.IsPostBack)
            return;

        loadBinalar();

        actionBar.ButtonList.Add(ActionBarButtonType.Onayla, "MekanSecimi_Sec");
        actionBar.ButtonList.Add(ActionBarButtonType.Kapat);
        // Index 1 is the close button added just above, and it closes the window on the client.
        actionBar.ButtonList[1].ClientOnClick = "radCloseWindow();";
    }
    
    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Onayla:
                // A missing selection short-circuits before FindControl runs, so both no selection
                // and a node whose hdnTIP value isn't 3 get the message.
                if (tvBinalar.SelectedNode == null || Convert.ToInt32(((HiddenField)tvBinalar.SelectedNode.FindControl("hdnTIP")).Value) != 3)
                {
                    RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage("MekanSecimi_MekanSecimiMsg"));
                }
                else
                {
                    // Sends the selected node's value, which is its ID column through
                    // DataValueField, to the client function MekanSec.
                    RAM.ResponseScripts.Add("MekanSec('" + tvBinalar.SelectedNode.Value + "');");
                }
                break;
        }
    }

    private void loadBinalar()
    {
        BinalarBLL BLL = new BinalarBLL();

        // Rows are linked to their parents through ParentID, so the tree builds its nesting from a
        // flat result.
        tvBinalar.DataSource = BLL.FindByKurumID(currentUser.RealKurumID);
        tvBinalar.DataFieldID = "ID";
        tvBinalar.DataFieldParentID = "ParentID";
        tvBinalar.DataValueField = "ID";
        tvBinalar.DataBind();
    }
}
