/*
 * Lets the user pick one DersHavuzu row from a grid filtered by the Seviye dropdown and save it to
 * the commission held in KomisyonPRM. The grid is built in OnInit on every request, so the
 * dynamically added control and its events exist before postback data is processed. On first load
 * the Save and Cancel buttons are added, the commission parameter is copied from Session into
 * ViewState, and the dropdown is filled. Changing the dropdown rebinds the grid, and Save stores
 * the first selected grid ID under the commission's ID.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BelteRio.Enumeration;
using BelteRio.SB.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using Telerik.WebControls;

public class DesktopModules_Components_KomisyonDersEkleme : BelteRio.GNL.Business.PortalModuleControl
{
    const string HEADER_SIRA = "#";
    const string HEADER_DERS = "DersHavuzuSecimi_DersAdi";
    const string HEADER_SEVIYE = "DersHavuzuSecimi_Seviye";
    const string SIRA_VALUE = "Sira";

    protected bLabel lblSeviye;
    protected bDropDownList ddlSeviye;
    protected bLoadingPanel loadingDersHavuzlari;
    protected Panel pnlDersHavuzlari;
    protected bActionBar actionBar;
    protected RadAjaxManager RAM;
    private bGrid grdDersHavuzlari;

    #region Properties

    /// <summary>
    /// Kept in ViewState so the value read from Session on first load stays available on later
    /// postbacks of this control.
    /// </summary>
    KomisyonlarPRM KomisyonPRM
    {
        get
        {
            return (KomisyonlarPRM)ViewState[KomisyonlarPRM.SESSION_KEY];
        }
        set { ViewState[KomisyonlarPRM.SESSION_KEY] = value; }
    }
    #endregion

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // Creating the grid here rather than in Page_Load recreates it before view state and
        // postback events are handled, so selection and NeedDataSource keep working.
        CreateDersHavuzlariGrid();

    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            actionBar.ButtonList.Add(ActionBarButtonType.Save);
            actionBar.ButtonList.Add(ActionBarButtonType.Cancel);

            bMessageBox msgbox = new bMessageBox(this);

            // ButtonList[0] is Save because it was added first; this script stops the postback
            // when no grid row is selected, showing the message instead.
            actionBar.ButtonList[0].ClientOnClick = "if(GridDersler.MasterTableView.SelectedRows.length == 0) \n" +
                "{ " + msgbox.getInformationMessage("KomisyonDersEkleme_DersSecimiMsg") + " return false;}";
            actionBar.ButtonList[1].ClientOnClick = "radCloseWindow();";
            // Session is read only on the first request; postbacks use the ViewState copy.
            KomisyonPRM = (KomisyonlarPRM)Session[KomisyonlarPRM.SESSION_KEY];
            loadOkulSeviyeleri();

        }
    }
    #region Actionbar
    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {

            case ActionBarButtonType.Save:
                saveKomisyonDers();
                break;
            case ActionBarButtonType.Cancel:
                // Cancel needs no server work because its client script closes the window.
                break;
        }
    }
    #endregion

    #region Ddl seviye
    protected void ddlSeviye_SelectedIndexChanged(object sender, EventArgs e)
    {
        grdDersHavuzlari.Rebind();
    }
    #endregion


    #region Private Methodlar
    private void loadOkulSeviyeleri()
    {
        ddlSeviye.Items.Clear();
        ddlSeviye.DataValueField = SeviyeBLL.DAL.FIELD_SEVIYE_ID;
        ddlSeviye.DataTextField = SeviyeBLL.DAL.FIELD_SEVIYE_ACIKLAMA;
        ddlSeviye.DataSource = OkulSeviyeleriBLL.Find_ByOkulIDEgitimYiliID(currentUser.RealOkulID, currentUser.EgitimYili);
        ddlSeviye.DataBind();
        // Selecting the first item gives NeedDataSource a level to query with; with no items
        // SelectedIndex stays -1 and the grid gets no data source.
        if (ddlSeviye.Items.Count > 0)
        {
            ddlSeviye.SelectedIndex = 0;
        }
    }
    #endregion

    #region Telerik.grid
    private void CreateDersHavuzlariGrid()
    {
        grdDersHavuzlari = new bGrid();
        grdDersHavuzlari.Width = Unit.Percentage(100);
        grdDersHavuzlari.MasterTableView.Width = Unit.Percentage(100);

        grdDersHavuzlari.ColumnList.Add(bGridColumnType.BoundColumn, "", "", DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID, DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID, true, false);
        grdDersHavuzlari.ColumnList.Add(bGridColumnType.BoundColumn, HEADER_SIRA, "", SIRA_VALUE, SIRA_VALUE, true, Unit.Percentage(15));
        grdDersHavuzlari.ColumnList.Add(bGridColumnType.BoundColumn, HEADER_DERS, "", DersBLL.DAL.FIELD_DERSADI, DersBLL.DAL.FIELD_DERSADI, true, Unit.Percentage(60));
        grdDersHavuzlari.ColumnList.Add(bGridColumnType.BoundColumn, HEADER_SEVIYE, "", SeviyeBLL.DAL.FIELD_SEVIYE_ACIKLAMA, SeviyeBLL.DAL.FIELD_SEVIYE_ACIKLAMA, true, Unit.Percentage(25));
        // Makes SelectedIDs hold the DERSHAVUZUID values of the chosen rows, which
        // saveKomisyonDers reads.
        grdDersHavuzlari.SelectedIDUniqueName = DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID;
        grdDersHavuzlari.ApplyColumns();
        grdDersHavuzlari.ClientSettings.Selecting.AllowRowSelect = true;
        // Only one row can be selected, so the save step reads just index 0.
        grdDersHavuzlari.AllowMultiRowSelection = false;

        grdDersHavuzlari.ClientSettings.ClientEvents.OnGridCreated = "GridCreated";
        grdDersHavuzlari.NeedDataSource += new GridNeedDataSourceEventHandler(grdDersHavuzlari_NeedDataSource);

        pnlDersHavuzlari.Controls.Clear();
        pnlDersHavuzlari.Controls.Add(grdDersHavuzlari);
    }
    protected void grdDersHavuzlari_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        // Guards the empty-dropdown case; otherwise the selected value is parsed as an int and
        // cast to Seviyeler, together with the current user's school, year and active question
        // bank.
        if (ddlSeviye.SelectedIndex >= 0)
        {
            grdDersHavuzlari.DataSource = DersHavuzlariBLL.FindForKomisyonDersleri(currentUser.RealOkulID, currentUser.EgitimYili,
                (Seviyeler)Convert.ToInt32(ddlSeviye.SelectedValue), currentUser.AktifSoruBankaID);
        }
    }
    protected void grdDersHavuzlari_ItemDataBound(object sender, GridItemEventArgs e)
    {
         
    }
    private void saveKomisyonDers()
    {
        // Depends on the client-side check having ensured a row is selected, since it reads
        // SelectedIDs[0] and the commission ID from the ViewState copy.
        KomisyonDersleriBLL bll = new KomisyonDersleriBLL(string.Empty, KomisyonPRM.KomisyonID, grdDersHavuzlari.SelectedIDs[0].ToString());
        bll.Save();
    }
    #endregion
}
