/*
 * Lets the user pick topics from the tree inside the embedded topic-selection control and moves on
 * to a question-selection page. On first load the control is set to show checkboxes and only
 * filled topics, and the action bar gets an add and a cancel button. Add collects the values of
 * checked leaf nodes into session, then redirects. Cancel returns to the home page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.GNL.Business;
using System.Collections;
using BelteRio.GNL.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SB.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.OD.Business.Entities;

public partial class DesktopModules_SB_KitapcikKonulariSecimi : PortalModuleControl
{
    protected DesktopModules_SB_KonuSecimi konuSecimi;
    protected bActionBar actionBarKitapcikKonulariSecimi;
    #region Event Handlers
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        this.EnableServerSideViewState = true;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request, so postbacks keep the configured control and
        // buttons.
        if (!Page.IsPostBack)
        {
            konuSecimi.ActionBarAdd = false;
            konuSecimi.CheckBoxAdd = true;
            konuSecimi.IsShowOnlyFilledKonu = true;
            actionBarKitapcikKonulariSecimi.ButtonList.Add(ActionBarButtonType.stnd_Ekle, ResourceManager.GetString("KitapcikKonulariSecimi_ActionBarKonu"));
            actionBarKitapcikKonulariSecimi.ButtonList.Add(ActionBarButtonType.stnd_Iptal);
        }
    }

    protected void actionBarKitapcikKonulariSecimi_ActionBarClick(ActionBarEventArgs e)
    {
        // Two button types run the same selection step, but only stnd_Ekle is added to this action
        // bar.
        switch (e.Button.Type)
        {
            case ActionBarButtonType.stnd_EkleVeSayfayaGit:
                {
                    FindCheckedNodes();                    
                    break;
                }                            
            case ActionBarButtonType.stnd_Ekle:
                {
                    FindCheckedNodes();
                    break;
                }               
            case ActionBarButtonType.stnd_Iptal:
                {                   
                    // Passing false lets the request finish instead of ending the response at this
                    // call.
                    Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default), false);                  
                    break;
                }
        }
    }

    #endregion Event Handlers    

    #region Methods   

    private void FindCheckedNodes()
    {
        // Depends on the child control id "TK" inside the topic-selection control.
        bTreeView tk = (bTreeView)konuSecimi.FindControl("TK");

        // With nothing checked, session is left unchanged and the page stays put.
        if (tk.CheckedNodes.Count > 0)
        {
            ArrayList listeKonuKodu = new ArrayList();
            foreach (Telerik.WebControls.RadTreeNode childnode in tk.CheckedNodes)
            {
                // Keeps only leaf nodes: a checked parent with two checked children contributes
                // just the two children's values.
                if (childnode.Nodes.Count==0)
                {
                    listeKonuKodu.Add(childnode.Value);
                }
            }

            // Stored under the key defined by SoruKitapciklariBLL, replacing any earlier
            // selection.
            Session[SoruKitapciklariBLL.SESSION_KEY_SECILI_KONULAR] = listeKonuKodu;
            
            string url = redirect.URL(Redirect.SoruBankasi.Menu_KitapcikSorulariSecimi);
            Response.Redirect(url);
        }
    }
    #endregion
}
