/*
 * A web user control for managing commissions in the current user's school question bank. It shows
 * a master grid of commissions and two detail grids listing the members and the lessons of the
 * selected commission. The three grids are built in code on every request, while the action-bar
 * buttons and their client-side guards are added only on the first load. Selecting, creating or
 * editing a commission copies it into a KomisyonlarPRM stored in Session under
 * KomisyonlarPRM.SESSION_KEY and sends script that opens a window. An AJAX request to
 * RAM_AjaxRequest later rebinds the grids and re-selects the commission read back from that
 * session object.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;
using BelteRio.GNL.Business.Entities;
using BelteRio.SB.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.SNV.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.SB.Business;

public class DesktopModules_KomisyonDuzenle : PortalModuleControl
{
    #region Variables

    private const string HEADER_SIRA = "#";
    /// <summary>
    /// These keys are passed as the column header text to ColumnList.Add in the grid builders
    /// below.
    /// </summary>
    private const string HEADER_SORUBANKASI = "Komisyonlar_SoruBankasiAdi";
    private const string HEADER_KOMISYONADI = "Komisyonlar_KomsiyonAdi";
    private const string HEADER_KULLANICIADI = "Komisyonlar_KullaniciAdi";
    private const string HEADER_BRANSI = "Komisyonlar_Bransi";
    private const string HEADER_DERSADI = "Komisyonlar_DersAdi";
    private const string HEADER_SEVIYE = "Komisyonlar_Seviye"; 
    /// <summary>
    /// Serves as both the unique name and the data field of the row-number column; its text is
    /// written in each grid's ItemDataBound rather than read from data.
    /// </summary>
    private const string SIRA_VALUE = "Sira";

    protected bLegendLabel lblKomisyonlar;
    protected bLoadingPanel loadingKomisyonlar;
    protected System.Web.UI.WebControls.Panel pnlKomisyonlar;
    protected bLegendLabel lblKomisyonUyeleri;
    protected bLoadingPanel loadingKomisyonUyeleri;
    protected System.Web.UI.WebControls.Panel pnlKomisyonUyeleri;
    protected bActionBar actionBarUyeler;
    protected bLegendLabel lblKomisyonDersleri;
    protected bLoadingPanel loadingKomisyonDersleri;
    protected System.Web.UI.WebControls.Panel pnlKomisyonDersleri;
    protected bActionBar actionBarDersler;
    protected bActionBar actionBar;
    protected RadAjaxManager RAM;
    protected bWindow BWindow;

    /// <summary>
    /// The grids are created in code, not markup, so they must be recreated on every request before
    /// their state and events can be restored.
    /// </summary>
    private bGrid grdKomisyonlar;
    private bGrid grdKomisyonUyeleri;
    private bGrid grdKomisyonDersleri;

    private string KomisyonID
    {
        // The getter needs a value set earlier on this or a previous request; if ViewState has no
        // entry, ToString is called on null and throws NullReferenceException.
        get { return this.ViewState["KomisyonID"].ToString(); }
        set { this.ViewState["KomisyonID"] = value; }
    }

    #endregion

    #region Page Events

    /// <summary>
    /// Building the grids in OnInit, ahead of ViewState loading and postback events, lets their
    /// selection and handlers survive postbacks. The commission grid is created first because the
    /// detail grids' NeedDataSource handlers read grdKomisyonlar.SelectedIDs.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        CreateKomisyonlarGrid();
        CreateKomisyonUyeleriGrid();
        CreateKomisyonDersleriGrid();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The button setup below runs only on the initial, non-postback request.
        if (Page.IsPostBack) return;

        // Komisyonlar gridi ActionBar ayarlanıyor.
        actionBar.ButtonList.Add(ActionBarButtonType.New);
        // The add order fixes the indexes used below: 0 New, 1 Edit, 2 Delete, 3 Close.
        actionBar.ButtonList.Add(ActionBarButtonType.Edit);
        actionBar.ButtonList.Add(ActionBarButtonType.Delete);
        actionBar.ButtonList.Add(ActionBarButtonType.Close);
        bMessageBox MessageAlert = new bMessageBox(this);
        // Edit is blocked in the browser when the client grid object KomisyonlarGrid has no
        // selected row; the script shows a message and returns false so EditKomisyon never reads
        // an empty SelectedIDs.
        actionBar.ButtonList[1].ClientOnClick += "if(KomisyonlarGrid.MasterTableView.SelectedRows.length == 0)\n{ "
            + MessageAlert.getInformationMessage("Komisyonlar_KomisyonSecimiMsg") + " return false;}";
        // Delete uses the same empty-selection guard, and when a row is selected it also shows a
        // delete confirmation.
        actionBar.ButtonList[2].ClientOnClick += "if(KomisyonlarGrid.MasterTableView.SelectedRows.length == 0)\n{ "
            + MessageAlert.getInformationMessage("Komisyonlar_KomisyonSecimiMsg") + " return false;}"
            + "else{" + MessageAlert.getConfirmMessage("Silme_Msg", "Silme_Hdr") + "}";

        // Uyeler gridi ActionBar ayarlanıyor.
        actionBarUyeler.ButtonList.Add(ActionBarButtonType.New);
        // Member indexes are 0 New and 1 Delete.
        actionBarUyeler.ButtonList.Add(ActionBarButtonType.Delete);
        // Adding a member requires a commission to be selected in the master grid, because
        // NewKomisyonUye reads grdKomisyonlar.SelectedIDs[0].
        actionBarUyeler.ButtonList[0].ClientOnClick += "if(KomisyonlarGrid.MasterTableView.SelectedRows.length == 0)\n{ "
            + MessageAlert.getInformationMessage("Komisyonlar_KomisyonSecimiMsg") + " return false;}";
        // Deleting a member checks the member grid instead, since DeleteKomisyonUye reads the
        // selected member id.
        actionBarUyeler.ButtonList[1].ClientOnClick += "if(KomisyonUyeleriGrid.MasterTableView.SelectedRows.length == 0)\n{ "
            + MessageAlert.getInformationMessage("Komisyonlar_KomisyonUyeleriSecimiMsg") + " return false;}"
            + "else{" + MessageAlert.getConfirmMessage("Silme_Msg", "Silme_Hdr") + "}";

        // Dersler gridi ActionBar ayarlanıyor.
        actionBarDersler.ButtonList.Add(ActionBarButtonType.New);
        actionBarDersler.ButtonList.Add(ActionBarButtonType.Delete);
        // Lesson New is guarded by the master grid's selection, for the same reason as the member
        // New button.
        actionBarDersler.ButtonList[0].ClientOnClick += "if(KomisyonlarGrid.MasterTableView.SelectedRows.length == 0)\n{ "
            + MessageAlert.getInformationMessage("Komisyonlar_KomisyonSecimiMsg") + " return false;}";
        // Lesson Delete checks the lesson grid's own selection, then asks for confirmation.
        actionBarDersler.ButtonList[1].ClientOnClick += "if(KomisyonDersleriGrid.MasterTableView.SelectedRows.length == 0)\n{ "
            + MessageAlert.getInformationMessage("Komisyonlar_KomisyonDersleriSecimiMsg") + " return false;}"
            + "else{" + MessageAlert.getConfirmMessage("Silme_Msg", "Silme_Hdr") + "}";


    }

    #endregion

    #region Control Events

    /// <summary>
    /// Routes commission-bar clicks; Close redirects to the home page URL and any other button type
    /// does nothing.
    /// </summary>
    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Close:
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
            case ActionBarButtonType.New:
                NewKomisyon();
                break;
            case ActionBarButtonType.Edit:
                EditKomisyon();
                break;
            case ActionBarButtonType.Delete:
                DeleteKomisyon();
                break;
        }
    }

    /// <summary>
    /// Only New and Delete are handled, which matches the two buttons added to this bar.
    /// </summary>
    protected void actionBarUyeler_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.New:
                NewKomisyonUye();
                break;
            case ActionBarButtonType.Delete:
                DeleteKomisyonUye();
                break;
        }
    }
    
    protected void actionBarDersler_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {           
            case ActionBarButtonType.New:
                NewKomisyonDers();
                break;            
            case ActionBarButtonType.Delete:
                DeleteKomisyonDers();
                break;
        }
    }
    
    #endregion

    #region Komisyonlar Grid

    private void CreateKomisyonlarGrid()
    {
        grdKomisyonlar = new bGrid();

        grdKomisyonlar.ID = "GRD_KMS";
        grdKomisyonlar.MasterTableView.ID = "MV_GRD_KMS";
        grdKomisyonlar.Width = Unit.Percentage(100);
        grdKomisyonlar.MasterTableView.Width = Unit.Percentage(100);
        // A row click posts back to the server, which is what triggers
        // grdKomisyonlar_SelectedIndexChanged.
        grdKomisyonlar.ClientSettings.EnablePostBackOnRowClick = true;
        grdKomisyonlar.ClientSettings.Selecting.AllowRowSelect = true;
        grdKomisyonlar.AllowMultiRowSelection = false;
        grdKomisyonlar.ClientSettings.ClientEvents.OnGridCreated = "GridCreated";
        grdKomisyonlar.EnableAJAX = false;

        grdKomisyonlar.ColumnList.Clear();
        // The id column gives SelectedIDs (via SelectedIDUniqueName) and SetSelect a cell to read
        // the commission id from.
        grdKomisyonlar.ColumnList.Add(bGridColumnType.String, "", "", KomisyonBLL.DAL.FIELD_KOMISYON_ID, KomisyonBLL.DAL.FIELD_KOMISYON_ID, true, false);
        grdKomisyonlar.ColumnList.Add(bGridColumnType.String, "#", "", SIRA_VALUE, SIRA_VALUE, true, Unit.Percentage(10));
        grdKomisyonlar.ColumnList.Add(bGridColumnType.String, HEADER_KOMISYONADI, "", KomisyonBLL.DAL.FIELD_KOMISYONADI, KomisyonBLL.DAL.FIELD_KOMISYONADI, true, Unit.Percentage(50));
        grdKomisyonlar.ColumnList.Add(bGridColumnType.String, HEADER_SORUBANKASI, "", OkulSoruBankasiBLL.DAL.FIELD_BANKAADI, OkulSoruBankasiBLL.DAL.FIELD_BANKAADI, true, Unit.Percentage(40));
        grdKomisyonlar.ApplyColumns();

        // SelectedIDs returns values taken from this column; with single-row selection, index 0 is
        // the selected commission.
        grdKomisyonlar.SelectedIDUniqueName = KomisyonBLL.DAL.FIELD_KOMISYON_ID;

        grdKomisyonlar.NeedDataSource += new GridNeedDataSourceEventHandler(grdKomisyonlar_NeedDataSource);
        grdKomisyonlar.ItemDataBound += new GridItemEventHandler(grdKomisyonlar_ItemDataBound);
        grdKomisyonlar.SelectedIndexChanged += new EventHandler(grdKomisyonlar_SelectedIndexChanged);

        pnlKomisyonlar.Controls.Clear();
        pnlKomisyonlar.Controls.Add(grdKomisyonlar);
    }

    protected void grdKomisyonlar_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        // Lists only the commissions whose question bank is the current user's OkulSoruBankaID.
        grdKomisyonlar.DataSource = KomisyonBLL.Find_BySoruBankaID(currentUser.OkulSoruBankaID);
    }

    protected void grdKomisyonlar_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridItem gridItem = e.Item;
        // Each data row gets Items.Count + 1, one more than the number of items the grid holds at
        // bind time; for example, with two items already held, the row shows 3.
        if (gridItem is GridDataItem)
        {
            ((GridDataItem)gridItem)[SIRA_VALUE].Text = (grdKomisyonlar.Items.Count + 1).ToString();
        }
    }

    protected void grdKomisyonlar_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Fails if SelectedIDs is empty; it runs on a row-click postback, where a row is selected.
        KomisyonID = grdKomisyonlar.SelectedIDs[0].ToString();


        KomisyonBLL tmpKomisyonBLL = new KomisyonBLL();
        // The record is reloaded through KomisyonBLL.Get, and only its id, bank id and name are
        // copied into the session object.
        tmpKomisyonBLL.ConvertToEntity(KomisyonBLL.Get(KomisyonID));
        KomisyonlarPRM Komisyon = new KomisyonlarPRM();
        Komisyon.KomisyonID = tmpKomisyonBLL.KomisyonID;
        Komisyon.OkulSoruBankaID = tmpKomisyonBLL.OkulSoruBankaID;
        Komisyon.KomisyonAdi = tmpKomisyonBLL.KomisyonAdi;

        // The session object is what RAM_AjaxRequest later uses to re-select this commission after
        // rebinding.
        Session[KomisyonlarPRM.SESSION_KEY] = Komisyon;
        // Asks the browser to run refreshDersUye after the response arrives.
        this.RAM.ResponseScripts.Add("refreshDersUye();");
    }

    #endregion

    #region Komisyon Uyeleri Grid

    private void CreateKomisyonUyeleriGrid()
    {
        grdKomisyonUyeleri = new bGrid();

        grdKomisyonUyeleri.ID = "GRD_KMSUY";
        grdKomisyonUyeleri.MasterTableView.ID = "MV_GRD_KMSUY";
        grdKomisyonUyeleri.Width = Unit.Percentage(100);
        grdKomisyonUyeleri.MasterTableView.Width = Unit.Percentage(100);

        grdKomisyonUyeleri.ColumnList.Add(bGridColumnType.String, "", "", KomisyonUyeBLL.DAL.FIELD_KOMISYONUYE_ID, KomisyonUyeBLL.DAL.FIELD_KOMISYONUYE_ID, true, false);
        grdKomisyonUyeleri.ColumnList.Add(bGridColumnType.String, "#", "", SIRA_VALUE, SIRA_VALUE, true, Unit.Percentage(10));
        grdKomisyonUyeleri.ColumnList.Add(bGridColumnType.String, HEADER_KULLANICIADI, "", PortalUsersBLL.DAL.FIELD_USERNAME, PortalUsersBLL.DAL.FIELD_USERNAME, true, Unit.Percentage(45));
        grdKomisyonUyeleri.ColumnList.Add(bGridColumnType.String, HEADER_BRANSI, "", BransBLL.DAL.FIELD_BRANSADI, BransBLL.DAL.FIELD_BRANSADI, true, Unit.Percentage(45));
        // The member id column feeds SelectedIDs, which DeleteKomisyonUye reads.
        grdKomisyonUyeleri.SelectedIDUniqueName = KomisyonUyeBLL.DAL.FIELD_KOMISYONUYE_ID;
        grdKomisyonUyeleri.ApplyColumns();

        grdKomisyonUyeleri.ClientSettings.Selecting.AllowRowSelect = true;
        grdKomisyonUyeleri.AllowMultiRowSelection = false;
        grdKomisyonUyeleri.ClientSettings.ClientEvents.OnGridCreated = "KU_GridCreated";
        grdKomisyonUyeleri.ItemDataBound += new GridItemEventHandler(grdKomisyonUyeleri_ItemDataBound);
        grdKomisyonUyeleri.NeedDataSource += new GridNeedDataSourceEventHandler(grdKomisyonUyeleri_NeedDataSource);

        pnlKomisyonUyeleri.Controls.Clear();
        pnlKomisyonUyeleri.Controls.Add(grdKomisyonUyeleri);

    }

    protected void grdKomisyonUyeleri_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        // The member grid follows the master selection; with nothing selected, an empty string is
        // passed to FindByKomisyonID. As a side effect, the ViewState KomisyonID is overwritten
        // either way.
        if (grdKomisyonlar.SelectedIDs.Count > 0)
        {
            KomisyonID = grdKomisyonlar.SelectedIDs[0].ToString();
        }
        else
        {
            KomisyonID = string.Empty;
        }

        KomisyonUyeBLL uyebll = new KomisyonUyeBLL();

        // FindByKomisyonID is an instance method here, unlike the static finders used for the
        // other grids.
        grdKomisyonUyeleri.DataSource = uyebll.FindByKomisyonID(KomisyonID);
    }

    protected void grdKomisyonUyeleri_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridItem gridItem = e.Item;
        if (gridItem is GridDataItem)
        {
            ((GridDataItem)gridItem)[SIRA_VALUE].Text = (grdKomisyonUyeleri.Items.Count + 1).ToString();
        }
    }

    #endregion

    #region Komisyon Dersleri Grid

    private void CreateKomisyonDersleriGrid()
    {
        grdKomisyonDersleri = new bGrid();

        grdKomisyonDersleri.ID = "GRD_KMSDRS";
        grdKomisyonDersleri.MasterTableView.ID = "MV_GRD_KMSDRS";
        grdKomisyonDersleri.Width = Unit.Percentage(100);
        grdKomisyonDersleri.MasterTableView.Width = Unit.Percentage(100);

        grdKomisyonDersleri.ColumnList.Add(bGridColumnType.String, "", "", KomisyonDersleriBLL.DAL.FIELD_KOMISYONDERSID, KomisyonDersleriBLL.DAL.FIELD_KOMISYONDERSID, true, false);
        grdKomisyonDersleri.ColumnList.Add(bGridColumnType.String, "#", "", SIRA_VALUE, SIRA_VALUE, true, Unit.Percentage(10));
        grdKomisyonDersleri.ColumnList.Add(bGridColumnType.String, HEADER_DERSADI, "", DersBLL.DAL.FIELD_DERSADI, DersBLL.DAL.FIELD_DERSADI, true, Unit.Percentage(60));
        grdKomisyonDersleri.ColumnList.Add(bGridColumnType.String, HEADER_SEVIYE, "", SeviyeBLL.DAL.FIELD_SEVIYE_ACIKLAMA, SeviyeBLL.DAL.FIELD_SEVIYE_ACIKLAMA, true, Unit.Percentage(30));
        // The lesson id column feeds SelectedIDs, which DeleteKomisyonDers reads.
        grdKomisyonDersleri.SelectedIDUniqueName = KomisyonDersleriBLL.DAL.FIELD_KOMISYONDERSID;
        grdKomisyonDersleri.ApplyColumns();

        grdKomisyonDersleri.ClientSettings.Selecting.AllowRowSelect = true;
        grdKomisyonDersleri.AllowMultiRowSelection = false;
        grdKomisyonDersleri.ClientSettings.ClientEvents.OnGridCreated = "KD_GridCreated";
        grdKomisyonDersleri.NeedDataSource += new GridNeedDataSourceEventHandler(grdKomisyonDersleri_NeedDataSource);
        grdKomisyonDersleri.ItemDataBound += new GridItemEventHandler(grdKomisyonDersleri_ItemDataBound);

        pnlKomisyonDersleri.Controls.Clear();
        pnlKomisyonDersleri.Controls.Add(grdKomisyonDersleri);

    }

    protected void grdKomisyonDersleri_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        // Follows the same master-selection rule as the member grid: the first selected commission
        // id, or an empty string when nothing is selected.
        if (grdKomisyonlar.SelectedIDs.Count > 0)
        {
            KomisyonID = grdKomisyonlar.SelectedIDs[0].ToString();
        }
        else
        {
            KomisyonID = string.Empty;
        }
        
        grdKomisyonDersleri.DataSource = KomisyonDersleriBLL.Find_ByKomisyonID(KomisyonID);
    }

    protected void grdKomisyonDersleri_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridItem gridItem = e.Item;
        if (gridItem is GridDataItem)
        {
            ((GridDataItem)gridItem)[SIRA_VALUE].Text = (grdKomisyonDersleri.Items.Count + 1).ToString();
        }
    }

    #endregion

    #region RAM

    protected void RAM_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // An empty argument, or the text "undefined", rebinds all three grids.
        if (e.Argument == string.Empty || e.Argument == "undefined")
        {
            grdKomisyonlar.Rebind();
            // Re-selecting from the session commission must happen before the detail grids rebind,
            // because their NeedDataSource handlers read grdKomisyonlar.SelectedIDs. If the
            // session entry is missing, the cast yields null and reading KomisyonID throws.
            SetSelect(grdKomisyonlar, KomisyonBLL.DAL.FIELD_KOMISYON_ID, ((KomisyonlarPRM)Session[KomisyonlarPRM.SESSION_KEY]).KomisyonID);
            grdKomisyonUyeleri.Rebind();
            grdKomisyonDersleri.Rebind();
            return;
        }


        // "Ders" refreshes the lesson grid, "Uye" the member grid and "DersUye" both; the master
        // grid is rebound and re-selected in every case. Any other argument changes nothing.
        switch (e.Argument)
        {
            case ("Ders"):
                grdKomisyonlar.Rebind();
                SetSelect(grdKomisyonlar, KomisyonBLL.DAL.FIELD_KOMISYON_ID, ((KomisyonlarPRM)Session[KomisyonlarPRM.SESSION_KEY]).KomisyonID);
                grdKomisyonDersleri.Rebind();                
                break;
            case ("Uye"):
                grdKomisyonlar.Rebind();
                SetSelect(grdKomisyonlar, KomisyonBLL.DAL.FIELD_KOMISYON_ID, ((KomisyonlarPRM)Session[KomisyonlarPRM.SESSION_KEY]).KomisyonID);
                grdKomisyonUyeleri.Rebind();
                break;
            case ("DersUye"):
                grdKomisyonlar.Rebind();
                SetSelect(grdKomisyonlar, KomisyonBLL.DAL.FIELD_KOMISYON_ID, ((KomisyonlarPRM)Session[KomisyonlarPRM.SESSION_KEY]).KomisyonID);
                grdKomisyonDersleri.Rebind();
                grdKomisyonUyeleri.Rebind();
                break;

        }

    }

    #endregion

    #region Methods

    /// <summary>
    /// Gridde uygun kayıdı seçer.
    /// </summary>
    /// <param name="grid">Grid</param>
    /// <param name="field">Value field</param>
    /// <param name="value">Value</param>
    private static void SetSelect(bGrid grid, string field, string value)
    {
        // Compares each item's cell text in the given column with value as plain strings. Every
        // matching row is selected, not only the first; if nothing matches, no row is selected.
        for (int i = 0; i < grid.Items.Count; i++)
        {
            if (grid.Items[i][field].Text == value)
            {
                grid.Items[i].Selected = true;
            }
        }
    }


    /// <summary>
    /// Like SelectedIndexChanged, this loads the selected commission into the session object, then
    /// opens the commission window so it can edit that record.
    /// </summary>
    private void EditKomisyon()
    {
        KomisyonID = grdKomisyonlar.SelectedIDs[0].ToString();

        KomisyonBLL tmpKomisyonBLL = new KomisyonBLL();
        tmpKomisyonBLL.ConvertToEntity(KomisyonBLL.Get(KomisyonID));
        KomisyonlarPRM Komisyon = new KomisyonlarPRM();
        Komisyon.KomisyonID = tmpKomisyonBLL.KomisyonID;
        Komisyon.OkulSoruBankaID = tmpKomisyonBLL.OkulSoruBankaID;
        Komisyon.KomisyonAdi = tmpKomisyonBLL.KomisyonAdi;

        Session[KomisyonlarPRM.SESSION_KEY] = Komisyon;
        // NewKomisyon opens the same window URL; the two cases differ only in the session object,
        // which carries an existing id here and an empty one there.
        string scriptString = "showWindow('" + redirect.URLbWindow(Redirect.SoruBankasi.Menu_KomisyonEkleme) + "');";
        this.RAM.ResponseScripts.Add(scriptString);
    }

    private void NewKomisyon()
    {
        KomisyonlarPRM Komisyon = new KomisyonlarPRM();
        // An empty KomisyonID and KomisyonAdi, together with the current user's bank id, describe
        // a commission that does not exist yet.
        Komisyon.KomisyonID = string.Empty;
        Komisyon.OkulSoruBankaID = currentUser.OkulSoruBankaID;
        Komisyon.KomisyonAdi = string.Empty;

        Session[KomisyonlarPRM.SESSION_KEY] = Komisyon;
        string scriptString = "showWindow('" + redirect.URLbWindow(Redirect.SoruBankasi.Menu_KomisyonEkleme) + "');";
        this.RAM.ResponseScripts.Add(scriptString);
    }

    /// <summary>
    /// Any error, including an empty selection, is caught and shown to the user as a client-side
    /// information message built from ExceptionManager.
    /// </summary>
    private void DeleteKomisyon()
    {
        try
        {
            KomisyonID = grdKomisyonlar.SelectedIDs[0].ToString();
			
		
            KomisyonBLL.Delete( KomisyonID );

            // The detail grids are rebound after the master, so their NeedDataSource sees the
            // master's selection after the deletion.
            grdKomisyonlar.Rebind();
            grdKomisyonDersleri.Rebind();
            grdKomisyonUyeleri.Rebind();
        }
        catch (System.Exception ex)
        {
            this.RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
        }
    }

    private void NewKomisyonDers()
    {
        KomisyonID = grdKomisyonlar.SelectedIDs[0].ToString();

        KomisyonBLL tmpKomisyonBLL = new KomisyonBLL();
        tmpKomisyonBLL.ConvertToEntity(KomisyonBLL.Get(KomisyonID));
        KomisyonlarPRM Komisyon = new KomisyonlarPRM();
        Komisyon.KomisyonID = tmpKomisyonBLL.KomisyonID;
        Komisyon.OkulSoruBankaID = tmpKomisyonBLL.OkulSoruBankaID;
        Komisyon.KomisyonAdi = tmpKomisyonBLL.KomisyonAdi;

        Session[KomisyonlarPRM.SESSION_KEY] = Komisyon;
        string scriptString = "showWindow('" + redirect.URLbWindow(Redirect.SoruBankasi.Menu_KomisyonDersEkleme) + "');";
        this.RAM.ResponseScripts.Add(scriptString);
    }

    private void DeleteKomisyonDers()
    {
        try
        {
            // The id comes from the lesson grid's own selection, not from the commission.
            string id = grdKomisyonDersleri.SelectedIDs[0].ToString();

            KomisyonDersleriBLL tmpKomisyonDersleriBLL = new KomisyonDersleriBLL();
            // Only the lesson grid is rebound afterwards; the member grid is left as it was.
            tmpKomisyonDersleriBLL.Delete(id);

            grdKomisyonDersleri.Rebind();
        }
        catch (System.Exception ex)
        {
            this.RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
        }
    }

    /// <summary>
    /// Same session preparation as NewKomisyonDers, but it opens the member window through
    /// showWindowForOgretmen instead of showWindow.
    /// </summary>
    private void NewKomisyonUye()
    {
        KomisyonID = grdKomisyonlar.SelectedIDs[0].ToString();

        KomisyonBLL tmpKomisyonBLL = new KomisyonBLL();
        tmpKomisyonBLL.ConvertToEntity(KomisyonBLL.Get(KomisyonID));
        KomisyonlarPRM Komisyon = new KomisyonlarPRM();
        Komisyon.KomisyonID = tmpKomisyonBLL.KomisyonID;
        Komisyon.OkulSoruBankaID = tmpKomisyonBLL.OkulSoruBankaID;
        Komisyon.KomisyonAdi = tmpKomisyonBLL.KomisyonAdi;

        Session[KomisyonlarPRM.SESSION_KEY] = Komisyon;
        string scriptString = "showWindowForOgretmen('" + redirect.URLbWindow(Redirect.SoruBankasi.Menu_KomisyonUyeEkleme) + "');";
        this.RAM.ResponseScripts.Add(scriptString);
    }

    private void DeleteKomisyonUye()
    {
        try
        {
            // A member is deactivated by setting IsAktif to false and saving, rather than being
            // deleted outright.
            KomisyonUyeBLL uyebll = new KomisyonUyeBLL();
            uyebll.Get(grdKomisyonUyeleri.SelectedIDs[0].ToString());

            uyebll.IsAktif = false;

            // Saving the member and calling UpdateForDeletedKomisyonUyeId for the same member id
            // share one transaction, so both are committed or both are rolled back.
            using (System.Data.Common.DbTransaction trans = KomisyonUyeBLL.DAL.GetTransaction())
            {
                try
                {
                    uyebll.Save(trans);
                    new SoruOnaylariBLL().UpdateForDeletedKomisyonUyeId(grdKomisyonUyeleri.SelectedIDs[0].ToString(), trans);
                    trans.Commit();
                    // The grid is rebound only after the commit has succeeded.
                    grdKomisyonUyeleri.Rebind();

                }
                catch (Exception exp)
                {
                    trans.Rollback();
                    // The exception is rethrown so the outer catch shows it as an information
                    // message.
                    throw exp;
                }
            }


        }
        catch (System.Exception ex)
        {
            this.RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
        }
    }

    #endregion


}
