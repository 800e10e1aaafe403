/*
 * Shows the users of the current user's institution in a grid and lets the operator pick one to
 * edit. On every request the grid's columns are rebuilt and its data-source and row-binding
 * handlers are attached. On the first load only, the action bar gets its buttons, with client-side
 * checks that stop edit and detail when no row is selected. Edit saves the first selected user ID
 * in session under a fixed key and redirects to the user details page, while exit goes to the home
 * page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;

public class DesktopModules_Sabitler_KullaniciSecimi : PortalModuleControl
{
    private const string HeaderSira = "#";
    private const string HeaderKullaniciadi = "KullaniciSecimi_KullaniciAdi";
    private const string HeaderAktif = "KullaniciSecimi_Aktif";
    private const string HeaderYetkiseviyesi = "KullaniciSecimi_YetkSeviyesi";
    private const string TextTemp = "_Temp";
    private const string SiraValue = "Sira";
    private const string SelectedUser = "SelectedUser";

    #region Fields.

    protected bGrid grdKullanicilar;
    protected bActionBar actionBar;

    #endregion Fields.

    #region MetotlarKullaniciSecimi

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs before the postback check because event subscriptions made with += are not kept
        // between requests, so the grid must be rebuilt and rewired each time.
        CreateKullaniciGrid();

        if (Page.IsPostBack) return;

        actionBar.ButtonList.Add(ActionBarButtonType.EditSelected);
        actionBar.ButtonList.Add(ActionBarButtonType.Detail);
        actionBar.ButtonList.Add(ActionBarButtonType.Exit);
        bMessageBox InformationMessageBoxs = new bMessageBox(this);
        // Index 0 is EditSelected and index 1 is Detail, following the order of the Add calls
        // above. When no row is selected, the script shows the message and returns false, which
        // cancels the click.
        actionBar.ButtonList[0].ClientOnClick =
            ("if(BGrid.MasterTableView.SelectedRows.length == 0)\n{ " +
             InformationMessageBoxs.getInformationMessage("Sabitler_KullaniciSecimi_InfMess_Mesage") + " return false; }");
        actionBar.ButtonList[1].ClientOnClick =
            ("if(BGrid.MasterTableView.SelectedRows.length == 0)\n{ " +
             InformationMessageBoxs.getInformationMessage("Sabitler_KullaniciSecimi_InfMess_Mesage") + " return false; }");
    }

    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.EditSelected:
                // Only the first selected ID is stored, and the client check above keeps this
                // branch from running with an empty selection.
                Session[SelectedUser] = grdKullanicilar.SelectedIDs[0].ToString();
                Response.Redirect(redirect.URL(Redirect.Sabitler.Menu_KullaniciBilgileri));
                break;

            case ActionBarButtonType.Exit:
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;

            case ActionBarButtonType.Detail:
                break;
        }
    }

    #endregion MetotlarKullaniciSecimi

    #region MetotlarGridKullanicilar

    private void CreateKullaniciGrid()
    {
        grdKullanicilar.Width = Unit.Percentage(100);

        grdKullanicilar.ColumnList.Clear();
        // The row-number column has no data field, and its text is filled in for each row in
        // GrdKullanicilarItemDataBound.
        grdKullanicilar.ColumnList.Add(bGridColumnType.Label, HeaderSira, SiraValue, "", SiraValue, true, Unit.Percentage(10));
        grdKullanicilar.ColumnList.Add(bGridColumnType.Label, HeaderKullaniciadi, "", PortalUsersBLL.DAL.FIELD_USERNAME,
                                       PortalUsersBLL.DAL.FIELD_USERNAME, true, Unit.Percentage(35));
        grdKullanicilar.ColumnList.Add(bGridColumnType.CheckBox, HeaderAktif, "", PortalUsersBLL.DAL.FIELD_ISACTIVE,
                                       PortalUsersBLL.DAL.FIELD_ISACTIVE, true, Unit.Percentage(15));
        grdKullanicilar.ColumnList.Add(bGridColumnType.Label, HeaderYetkiseviyesi, "", PortalUsersBLL.DAL.FIELD_KULLANICITURUACIKLAMA,
                                       PortalUsersBLL.DAL.FIELD_KULLANICITURUACIKLAMA, true, Unit.Percentage(40));
        // The user ID column provides the key named in SelectedIDUniqueName. The next column binds
        // the active flag again under a name ending in the _Temp suffix, so its text can be read
        // back when each row is bound.
        grdKullanicilar.ColumnList.Add(bGridColumnType.Label, "", "", PortalUsersBLL.DAL.FIELD_USERID, PortalUsersBLL.DAL.FIELD_USERID, true, false);
        grdKullanicilar.ColumnList.Add(bGridColumnType.Label, "", "", PortalUsersBLL.DAL.FIELD_ISACTIVE, PortalUsersBLL.DAL.FIELD_ISACTIVE + TextTemp, true,
                                       false);
        grdKullanicilar.ApplyColumns();

        grdKullanicilar.SelectedIDUniqueName = PortalUsersBLL.DAL.FIELD_USERID;

        grdKullanicilar.NeedDataSource += GrdOkullarNeedDataSource;
        grdKullanicilar.ItemDataBound += GrdKullanicilarItemDataBound;
    }

    protected void GrdOkullarNeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        // Queried again whenever the grid requests data, filtered by the logged-in user's
        // institution ID.
        grdKullanicilar.DataSource = PortalUsersBLL.Find_ByKurumID(currentUser.KurumID);
    }

    protected void GrdKullanicilarItemDataBound(object sender, GridItemEventArgs e)
    {
        GridItem item = e.Item;
        // Header and footer items are skipped. The row number is the grid's item count at bind
        // time plus one, so with 4 items already present the row shows 5. The checkbox state comes
        // from Convert.ToBoolean on the _Temp cell text, so "True" checks it, and text that is not
        // a boolean string throws a FormatException.
        if (item is GridDataItem)
        {
            ((GridDataItem) item)[SiraValue].Text = (grdKullanicilar.Items.Count + 1).ToString();
            ((bCheckBox) ((GridDataItem) item)[PortalUsersBLL.DAL.FIELD_ISACTIVE].FindControl("checkBox")).Checked =
                Convert.ToBoolean(((GridDataItem) item)[PortalUsersBLL.DAL.FIELD_ISACTIVE + TextTemp].Text);
        }
    }

    #endregion MetotlarGridKullanicilar
}
