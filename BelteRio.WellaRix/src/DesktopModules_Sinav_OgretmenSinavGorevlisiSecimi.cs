/*
 * Lists the teachers of the current user's institution who are not yet exam staff, in a grid built
 * in code, and gives the exam-staff role to the teacher selected when Add is pressed. The grid is
 * rebuilt in OnInit on every request. NeedDataSource supplies its rows and ItemDataBound numbers
 * them. A client-side check stops Add when no row is selected. saveUserRole loads the selected
 * user and their person record, attaches a role entry, and saves everything through GorevlilerBLL.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Telerik.WebControls;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Enumeration;
using BelteRio.SB.Business.Entities;

public class DesktopModules_Sinav_OgretmenSinavGorevlisiSecimi : PortalModuleControl
{
    #region CONSTS

    /// <summary>
    /// Unique name and data field of the row-number column, used to find that cell in
    /// ItemDataBound.
    /// </summary>
    private const string SIRA_VALUE = "Sira";
    
    private const string HEADER_SIRA = "#";
    private const string HEADER_TCKIMLIKNO = "OgretmenSinavGorevlisiSecimi_TCKimlikNo";
    private const string HEADER_KULLANICIADI = "OgretmenSinavGorevlisiSecimi_KullaniciAdi";
    private const string HEADER_ADI = "OgretmenSinavGorevlisiSecimi_Adi";
    private const string HEADER_SOYADI = "OgretmenSinavGorevlisiSecimi_Soyadi";
    private const string HEADER_EPOSTA = "OgretmenSinavGorevlisiSecimi_EPosta";

    #endregion

    #region INITS

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // The grid is not declared in markup, so it is re-added on every request, postbacks
        // included, before its state and events are processed.
        createOgretmenlerGrid();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Page.IsPostBack) return;
        actionBar.ButtonList.Add(BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Add, "OgretmenSinavGorevlisiSecimi_Ekle");
        actionBar.ButtonList.Add(BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Close);
        bMessageBox _msgBox = new bMessageBox(this);
        // SelectedRowsCount is page script; returning false there stops the postback when no row
        // is selected.
        actionBar.ButtonList[0].ClientOnClick = "if(SelectedRowsCount() == 0)\n{" + _msgBox.getInformationMessage("OgretmenSinavGorevlisiSecimi_OgretmenSecimiMsg") + " return false;}";
        // Close reloads the parent page before closing, so the parent shows the updated staff.
        actionBar.ButtonList[1].ClientOnClick = "radRefreshParentPage();radCloseWindow();";
        // Rebind makes the grid raise NeedDataSource for the first load.
        grdOgretmenler.Rebind();
    }

    #endregion

    #region FORM EVENTS

    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Add:
                saveUserRole();
                break;
            // Close does no server work; its client script closes the window.
            case BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Close:
                break;
        }
    }

    protected void grdOgretmenler_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (!(e.Item is GridDataItem)) return;

        GridDataItem item = (GridDataItem)e.Item;
        // Numbers a row as the current Items.Count plus one, so a row bound while the grid already
        // holds two items is labeled 3.
        item[SIRA_VALUE].Text = (grdOgretmenler.Items.Count + 1).ToString();
    }

    protected void grdOgretmenler_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        // Filtered by the current user's KurumID, so only that institution's teachers appear.
        grdOgretmenler.DataSource = new OgretmenBLL().Find_NotSinavGorevlisi(currentUser.KurumID);
    }


    #endregion
    
    #region MANAGEMENT

    private void createOgretmenlerGrid()
    {
        grdOgretmenler = new bGrid();
        // Fixed IDs let the rebuilt grid match its posted-back state on each request.
        grdOgretmenler.ID = "GRD_GRV";
        grdOgretmenler.MasterTableView.ID = "GRD_GRV_MTV";

        grdOgretmenler.Width = Unit.Percentage(98);
        grdOgretmenler.MasterTableView.Width = Unit.Percentage(100);
        grdOgretmenler.AllowSorting = false;

        grdOgretmenler.ColumnList.Add(bGridColumnType.bGridBoundColumn, HEADER_SIRA, SIRA_VALUE, "", SIRA_VALUE, true, Unit.Percentage(8));
        grdOgretmenler.ColumnList.Add(bGridColumnType.bGridBoundColumn, HEADER_KULLANICIADI, "", PortalUsersBLL.DAL.FIELD_USERNAME, PortalUsersBLL.DAL.FIELD_USERNAME, true, Unit.Percentage(16));
        grdOgretmenler.ColumnList.Add(bGridColumnType.bGridBoundColumn, HEADER_TCKIMLIKNO,"", KisilerBLL.DAL.FIELD_TCKIMLIKNO, KisilerBLL.DAL.FIELD_TCKIMLIKNO, true, Unit.Percentage(14));
        grdOgretmenler.ColumnList.Add(bGridColumnType.bGridBoundColumn, HEADER_ADI, "", KisilerBLL.DAL.FIELD_ADI, KisilerBLL.DAL.FIELD_ADI, true, Unit.Percentage(24));
        grdOgretmenler.ColumnList.Add(bGridColumnType.bGridBoundColumn, HEADER_SOYADI, "", KisilerBLL.DAL.FIELD_SOYADI, KisilerBLL.DAL.FIELD_SOYADI, true, Unit.Percentage(20));
        grdOgretmenler.ColumnList.Add(bGridColumnType.bGridBoundColumn, HEADER_EPOSTA, "", KisilerBLL.DAL.FIELD_EPOSTA, KisilerBLL.DAL.FIELD_EPOSTA, true, Unit.Percentage(18));
        // The UserID column holds the key that SelectedIDs returns to saveUserRole.
        grdOgretmenler.ColumnList.Add(bGridColumnType.bGridBoundColumn, "", "", PortalUsersBLL.DAL.FIELD_USERID, PortalUsersBLL.DAL.FIELD_USERID, true, false);
        grdOgretmenler.SelectedIDUniqueName = PortalUsersBLL.DAL.FIELD_USERID;

        grdOgretmenler.ApplyColumns();
        
        // GridCreated is a client-side function that the grid calls once it is created in the
        // browser.
        grdOgretmenler.ClientSettings.ClientEvents.OnGridCreated = "GridCreated";
        grdOgretmenler.ItemDataBound += new GridItemEventHandler(grdOgretmenler_ItemDataBound);
        grdOgretmenler.NeedDataSource += new GridNeedDataSourceEventHandler(grdOgretmenler_NeedDataSource);

        // Clearing first leaves the panel holding only this grid.
        pnlOgretmenler.Controls.Clear();
        pnlOgretmenler.Controls.Add(grdOgretmenler);
    }

    private void saveUserRole()
    {
        PortalUsersBLL _users = new PortalUsersBLL();
        // Only the first selected ID is used; with no selection the index throws, which the client
        // check on Add normally prevents.
        _users.ConvertToEntity(PortalUsersBLL.Get(grdOgretmenler.SelectedIDs[0].ToString()));

        KisilerBLL _kisiler = new KisilerBLL();
        // The person record is found through the user's KisiID.
        _kisiler.ConvertToEntity(_kisiler.Get(_users.KisiID));

        PortalRolesBLL _roller = new PortalRolesBLL();
        // The role ID is the numeric value of Roller.SinavGorevlisi.
        _roller.RoleID = Convert.ToInt32(Roller.SinavGorevlisi);
        _roller.Selected = true;
        _roller.UserID = _users.UserID;
        _roller.UserRoleID = string.Empty;

        GorevlilerBLL _gorevli = new GorevlilerBLL();
        _gorevli.KisilerBLL = _kisiler;
        _gorevli.PortalRolesBLL.UserPortalRoles.Add(_roller);
        _gorevli.PortalUsersBLL = _users;
        // One save call persists the person, the user and the attached role entry together.
        _gorevli.save();
    }


    #endregion
    
    #region DESIGNER DEF.

    /// <summary>
    /// pnlOgretmenler control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Panel pnlOgretmenler;

    /// <summary>
    /// actionBar control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::BelteRio.Web.ToolboxControls.Component.bActionBar actionBar;

    /// <summary>
    /// RAM control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::Telerik.WebControls.RadAjaxManager RAM;
    /// <summary>
    /// Not declared in markup; createOgretmenlerGrid assigns it on each request.
    /// </summary>
    bGrid grdOgretmenler;

    #endregion
}
