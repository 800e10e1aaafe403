/*
 * Lists the signed-in user's question booklets in a grid and wires client actions onto each row.
 * The grid's columns are applied during OnInit, and its data is fetched on demand by user ID. Each
 * data row's Download and Edit link buttons get client script that carries that row's booklet ID.
 * Deleting reads the ID from the row that holds the clicked button, deletes it through the
 * business layer and rebinds; any exception is shown in a message box instead of propagating.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Telerik.WebControls;

using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SB.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business.Entities;
using BelteRio.KA.Business.Entities;
using BelteRio.Enumeration;

public partial class DesktopModules_SB_OgretmenSoruKitapciklari : BelteRio.GNL.Business.PortalModuleControl
{
    private static readonly BelteRio.SB.Data.SoruKitapciklariDAL SoruKitapciklariDAL = SoruKitapciklariBLL.DAL;
    #region EVENTS


    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        // Columns are applied in OnInit so they exist before Page_Load and before any grid event
        // of the request.
        grdOgretmenSoruKitapciklari.ApplyColumns();
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            actionBarOgretmenSoruKitapciklari.ButtonList.Add(BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Kapat);
        }
    }

    protected void grdOgretmenSoruKitapciklari_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        grdOgretmenSoruKitapciklari.DataSource = SoruKitapciklariBLL.Find_OgretmenSoruKitapciklari(base.currentUser.Kullanici.UserID);
    }
    protected void grdOgretmenSoruKitapciklari_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridItem item = e.Item;
        // Header, footer and other non-data items are skipped. The Edit script joins the booklet
        // ID to the resolved page URL with '&', so that URL is expected to already carry a query
        // string.
        if (item is GridDataItem)
        {
            (((GridDataItem)item)["Download"].FindControl("btnDownload") as bLinkButton).OnClientClick = "Download('" + ((GridDataItem)item)[SoruKitapciklariDAL.FIELD_SORUKITAPCIKID].Text + "');return false;";
            (((GridDataItem)item)["Edit"].FindControl("btnEdit") as bLinkButton).OnClientClick = "Edit('" + ResolveClientUrl(redirect.URL(Redirect.SoruBankasi.Menu_KitapcikSorulariKayit)) + "&" + SoruKitapciklariDAL.FIELD_SORUKITAPCIKID + '=' + ((GridDataItem)item)[SoruKitapciklariDAL.FIELD_SORUKITAPCIKID].Text + "');return false;";
        }
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // The button sits two levels below its grid row (cell, then row), so Parent.Parent is cast
        // to the row to read the booklet ID cell. Moving the button deeper in the template breaks
        // this cast.
        string sorukitapcikid = ((GridEditableItem)((LinkButton)sender).Parent.Parent)[SoruKitapciklariDAL.FIELD_SORUKITAPCIKID].Text;
        try
        {
            SoruKitapciklariBLL.Delete(sorukitapcikid);
            grdOgretmenSoruKitapciklari.Rebind();
        }
        catch (Exception ex)
        {
            // The grid is rebound only when the delete succeeds.
            new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);            
        }
    }

    #endregion
}
