/*
 * On first load, checks whether the user's active exam belongs to the user's own school; if it
 * doesn't, it swaps the distribution panel for a notice panel, and otherwise it fills the action
 * bar with a confirm-guarded deploy button and a close button. Action bar clicks are then
 * dispatched by button type.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Enumeration;
using OD = BelteRio.OD.Business.Entities;

public class DesktopModules_SinavYerleri_SinavOgrenciYerDagitim : PortalModuleControl
{
    protected HtmlGenericControl divDagit;
    protected bCheckBox chkTumOkullaraDagit;
    protected bActionBar action;
    protected HtmlGenericControl divIslemYapamaz;
    protected bLabel lblIslemYapamaz;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Page.IsPostBack)
            return;

        // Setup continues only when the notice panel's inline display is exactly "none"; an unset
        // value is null, which also differs from "none" and ends setup here.
        if (divIslemYapamaz.Style["display"] != "none")
            return;

        SinavlarBLL sinav = new SinavlarBLL();
        sinav.Get(currentUser.AktifSinavID);
        if (sinav.OkulID != currentUser.OkulID)
        {
            divDagit.Style.Clear();
            divDagit.Style.Add("display", "none");
            divIslemYapamaz.Style.Clear();
            divIslemYapamaz.Style.Add("display", "block");
            return;
        }

        action.Add( ActionBarButtonType.Deploy, "SinavOgrenciYerDagitim_Dagit");

        // Index 0 is the deploy button only because it was added first, so keep this order when
        // adding buttons.
        action.ButtonList[0].ClientOnClick = new bMessageBox(this).getConfirmMessage("SinavOgrenciYerDagitim_ConfirmMsgBody", "SinavOgrenciYerDagitim_ConfirmMsgTitle", MessageBoxType.CONFIRM);

        action.Add(ActionBarButtonType.Close);
        // Lets close post back without running page validators.
        action.ButtonList[1].CausesValidation = false;
    }
    
    protected void action_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Deploy:
                deploy();
                break;
            case ActionBarButtonType.Close:
                // Any close click leaves the page for the main page.
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
        }

    }
    
    private void deploy()
    {
       
    }
}
