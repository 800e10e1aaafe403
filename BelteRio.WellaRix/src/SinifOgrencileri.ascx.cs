/*
 * Shows the students of one class in a grid and lets the user search, add, edit, delete and print
 * them. The grid is built in code during init, so it exists on every request. It fills itself
 * through the NeedDataSource handler from the class id kept in view state. The search button
 * instead binds people search results straight to the same grid. The action bar buttons redirect
 * to other pages with the class and level ids in the query string, delete the first selected
 * student, or run a report for the class.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using Telerik.WebControls;
using Microsoft.Reporting.WebForms;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.Web.ToolboxControls.Component;

public partial class DesktopModules_Sinav_SinifOgrencileri : PortalModuleControl
{
    /// <summary>
    /// Static, so one instance of each data-access object is shared by every request; only their
    /// field-name constants are read here.
    /// </summary>
    private static readonly BelteRio.GNL.Data.SiniflarDAL SiniflarDAL = SiniflarBLL.DAL;
    private static readonly BelteRio.GNL.Data.OgrencilerDAL OgrencilerDAL = OgrencilerBLL.DAL;
    private static readonly BelteRio.GNL.Data.KisilerDAL KisilerDAL = KisilerBLL.DAL;
    private static readonly BelteRio.GNL.Data.PortalUsersDAL PortalUsersDAL = PortalUsersBLL.DAL;
    #region Properties
    /// <summary>
    /// Class id held in view state, so it survives postbacks after the query string has set it; it
    /// returns an empty string when it was never set.
    /// </summary>
    private string SinifId
    {
        get
        {
            if (this.ViewState["SinifId"] == null)
                return string.Empty;
            else
                return this.ViewState["SinifId"].ToString();
        }
        set
        {
            this.ViewState["SinifId"] = value;
        }
    }
    /// <summary>
    /// School level id held in view state like SinifId; it is only passed on in the NEW and BACK
    /// redirect URLs.
    /// </summary>
    private string OkulSeviyeId
    {
        get
        {
            if (this.ViewState["OkulSeviyeId"] == null)
                return string.Empty;
            else
                return this.ViewState["OkulSeviyeId"].ToString();
        }
        set
        {
            this.ViewState["OkulSeviyeId"] = value;
        }
    }
    #endregion

    #region Constant Values
    /// <summary>
    /// Kisi Gridi Ici Değişkenler
    /// </summary>
    private const string SiraValue = "Sira";
    private const string HeaderSira = "#";
    private const string HeaderSinifkodu = "SinifOgrencileri_SinifKodu";
    private const string HeaderOkulAdi = "SinifOgrencileri_Kurum";
    private const string HeaderOgrencino = "SinifOgrencileri_OgrenciNo";
    private const string HeaderAdi = "SinifOgrencileri_Adi";
    private const string HeaderSoyadi = "SinifOgrencileri_Soyadi";
    private const string HeaderTCKimlikNo = "SinifOgrencileri_TCKimlikNo";
    private const string HeaderCepTelefonu = "SinifOgrencileri_CepTelefonu";
    private const string HeaderSifre = "SinifOgrencileri_Sifre";
    #endregion

    #region Controls
    /// <summary>
    /// Created in CreateOgrencilerGrid, not in markup, so it has to be rebuilt on every request
    /// before view state and postback events are processed.
    /// </summary>
    private bGrid grdOgrenciler;
    #endregion

    /// <summary>
    /// Building the grid here, before load, lets ASP.NET restore its view state and raise its
    /// events for the dynamically added control.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        CreateOgrencilerGrid();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // A class id in the query string switches the page to class mode: the search row is hidden
        // and the class row with its active-only checkbox is shown.
        if (Request.QueryString["sid"] != null)
        {
            this.SinifId = Request.QueryString["sid"];
            this.trSearch.Visible = false;
            this.trSinif.Style[HtmlTextWriterStyle.Display] = "block";
        }

        if (Request.QueryString["osid"] != null)
        {
            this.OkulSeviyeId = Request.QueryString["osid"];
        }

        // The buttons are rebuilt on each load, and the indexes used below depend on this order: 0
        // NEW, 1 EDIT, 2 PRINT, 3 DELETE, 4 BACK.
        this.actionBar.ButtonList.Clear();
        this.actionBar.ButtonList.Add(ActionBarButtonType.NEW);
        this.actionBar.ButtonList.Add(ActionBarButtonType.EDIT);
        this.actionBar.ButtonList.Add(ActionBarButtonType.PRINT);
        this.actionBar.ButtonList.Add(ActionBarButtonType.DELETE);
        this.actionBar.ButtonList.Add(ActionBarButtonType.BACK);


        bMessageBox mb = new bMessageBox(this);
        // Client script stops EDIT with an information message when no row is selected, so the
        // server handler can read SelectedIDs[0].
        this.actionBar.ButtonList[1].ClientOnClick = "if(SelectedRowsCount() == 0)\n" +
                                                     "{" + mb.getInformationMessage("SinifOgrencileri_OgrenciSecimiMsg") + " return false;}";

        // DELETE needs a selected row, then asks the user for confirmation before posting back.
        this.actionBar.ButtonList[3].ClientOnClick = "if(SelectedRowsCount() == 0)\n" +
                                                     "{" + mb.getInformationMessage("SinifOgrencileri_OgrenciSecimiMsg") + " return false;}" +
                                                        "else{" + mb.getConfirmMessage("SinifOgrencileri_OgrenciSilmeMsg", "SinifOgrencileri_OgrenciSilmeTtl") + "}";

        // The first request fills the search criteria list from the enum and loads the class list
        // through NeedDataSource.
        if (!Page.IsPostBack)
        {
            this.ddlAramaKriteri.DataSourceEnum = typeof(KisiAramaKriterleri);
            this.grdOgrenciler.Rebind();
        }

    }

    /// <summary>
    /// Toggling the active-only filter rebinds through NeedDataSource, which reloads the class list
    /// and replaces any search results shown.
    /// </summary>
    protected void bCheckBox_SinifSadeceActifOgrenciler_CheckedChanged(object sender, EventArgs e)
    {
        this.grdOgrenciler.Rebind();
    }

    #region Methods

    private void CreateOgrencilerGrid()
    {
        grdOgrenciler = new bGrid();
        grdOgrenciler.ID = "GRD_OGR";
        grdOgrenciler.MasterTableView.ID = "GRD_OGR_MTV";
        grdOgrenciler.Width = Unit.Percentage(99);
        grdOgrenciler.MasterTableView.Width = Unit.Percentage(100);
        grdOgrenciler.MasterTableView.AllowPaging = false;
        grdOgrenciler.AllowSorting = false;
        grdOgrenciler.AllowPaging = false;

        // These first two columns are hidden and carry each row's level and class ids, which the
        // EDIT handler reads from the selected row.
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.BoundColumnWebEdit, string.Empty, string.Empty, SiniflarDAL.FIELD_OKULSEVIYEID, SiniflarDAL.FIELD_OKULSEVIYEID, false);
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.BoundColumnWebEdit, string.Empty, string.Empty, SiniflarDAL.FIELD_SINIFID, SiniflarDAL.FIELD_SINIFID, false);
        // The row number column has no data field; GrdOgrencilerItemDataBound fills it.
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.BoundColumnWebEdit, HeaderSira, SiraValue, string.Empty, SiraValue, true, Unit.Percentage(4));
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.BoundColumnWebEdit, HeaderOkulAdi, string.Empty, OkulBLL.DAL.FIELD_OKULADI, OkulBLL.DAL.FIELD_OKULADI, true, Unit.Percentage(17));
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.BoundColumnWebEdit, HeaderSinifkodu, string.Empty, SiniflarDAL.FIELD_SINIFKODU, SiniflarDAL.FIELD_SINIFKODU, true, Unit.Percentage(5));
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.BoundColumnWebEdit, HeaderOgrencino, string.Empty, OgrencilerDAL.FIELD_OGRENCINUMARASI, OgrencilerDAL.FIELD_OGRENCINUMARASI, true, Unit.Percentage(5));
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.BoundColumnWebEdit, HeaderAdi, string.Empty, KisilerDAL.FIELD_ADI, KisilerDAL.FIELD_ADI, true, Unit.Percentage(20));
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.BoundColumnWebEdit, HeaderSoyadi, string.Empty, KisilerDAL.FIELD_SOYADI, KisilerDAL.FIELD_SOYADI, true, Unit.Percentage(15));
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.BoundColumnWebEdit, HeaderTCKimlikNo, string.Empty, KisilerDAL.FIELD_TCKIMLIKNO, KisilerDAL.FIELD_TCKIMLIKNO, true, Unit.Percentage(10));
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.BoundColumnWebEdit, HeaderCepTelefonu, string.Empty, KisilerDAL.FIELD_CEPTELEFONU, KisilerDAL.FIELD_CEPTELEFONU, true, Unit.Percentage(10));
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.BoundColumnWebEdit, HeaderSifre, string.Empty, PortalUsersDAL.FIELD_PASSWORD, PortalUsersDAL.FIELD_PASSWORD, true, Unit.Percentage(10));
        // The student id column is the selection key; SelectedIDs returns values from this column.
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.BoundColumnWebEdit, string.Empty, string.Empty, OgrencilerDAL.FIELD_OGRENCIID, OgrencilerDAL.FIELD_OGRENCIID, true, false);

        this.grdOgrenciler.SelectedIDUniqueName = OgrencilerDAL.FIELD_OGRENCIID;

        this.grdOgrenciler.ApplyColumns();

        this.grdOgrenciler.ClientSettings.ClientEvents.OnGridCreated = "GridCreated";
        this.grdOgrenciler.NeedDataSource += new GridNeedDataSourceEventHandler(GrdOgrencilerNeedDataSource);
        this.grdOgrenciler.ItemDataBound += new GridItemEventHandler(GrdOgrencilerItemDataBound); 

        this.pnlOgrenciler.Controls.Clear();
        this.pnlOgrenciler.Controls.Add(grdOgrenciler);
    }

    /// <summary>
    /// Loads students of the class in SinifId, limited to active students when the checkbox is
    /// ticked; with no class id, the empty string is passed on as it is.
    /// </summary>
    protected void GrdOgrencilerNeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        grdOgrenciler.DataSource = new OgrencilerBLL().FindBySinifID(SinifId,this.bCheckBox_SinifSadeceActifOgrenciler.Checked);
    }
    /// <summary>
    /// Header, footer and other non-data items are skipped, because only data rows have the cells
    /// written below.
    /// </summary>
    protected void GrdOgrencilerItemDataBound(object sender, GridItemEventArgs e)
    {
        if (!(e.Item is GridDataItem))
            return;

        GridDataItem dataItem = (GridDataItem)e.Item;

        // The row number comes from the grid's item count at bind time plus one.
        dataItem[SiraValue].Text = (this.grdOgrenciler.Items.Count + 1).ToString();
        string sifre = Server.HtmlDecode(dataItem[PortalUsersDAL.FIELD_PASSWORD].Text).Trim();
        if (sifre != "")
        {
            string decodeSifre = PortalSecurity.Decrypt(sifre);
            dataItem[PortalUsersDAL.FIELD_PASSWORD].Text = decodeSifre;
        }
    }

    /// <summary>
    /// EDIT builds its URL from the first selected row: the student id plus that row's hidden level
    /// and class id cells. NEW sends an empty student id with the page's own level and class ids.
    /// </summary>
    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.NEW:
                Response.Redirect(redirect.URL(Redirect.Sinavlar.Menu_SinavYonetimi_OgrenciTanimlari) + "&oid=" + string.Empty + "&osid=" + this.OkulSeviyeId + "&sid=" + this.SinifId);
                break;
            case ActionBarButtonType.EDIT:
                Response.Redirect(redirect.URL(Redirect.Sinavlar.Menu_SinavYonetimi_OgrenciTanimlari) + "&oid=" + this.grdOgrenciler.SelectedIDs[0] + "&osid=" + ((GridDataItem)this.grdOgrenciler.SelectedItems[0])[SiniflarDAL.FIELD_OKULSEVIYEID].Text + "&sid=" + ((GridDataItem)this.grdOgrenciler.SelectedItems[0])[SiniflarDAL.FIELD_SINIFID].Text);
                break;
            case ActionBarButtonType.DELETE:
                DeleteOgrenci();
                break;
            case ActionBarButtonType.BACK:
                Response.Redirect(redirect.URL(Redirect.Sinavlar.Menu_SinavYonetimi_SinifTanimlari) + "&sid=" +  this.SinifId + "&osid=" + this.OkulSeviyeId);
                break;
            case ActionBarButtonType.PRINT:
                PrintSinif();
                break;
        }
    }

    /// <summary>
    /// Only the first selected id is deleted. On success the grid reloads the class list; on
    /// failure the exception text is shown in a client message box and the grid stays as it was.
    /// </summary>
    private void DeleteOgrenci() 
    {
        try
        {
            OgrencilerBLL ogrencilerBLL = new OgrencilerBLL();
            ogrencilerBLL.Delete(this.grdOgrenciler.SelectedIDs[0].ToString());
            grdOgrenciler.Rebind();
        }
        catch (Exception ex)
        {
            bMessageBox mb = new bMessageBox(this);
            RAM.ResponseScripts.Add(mb.getInformationMessage(new ExceptionManager(ex).Message));
            return;
        }
    }
    #endregion

    /// <summary>
    /// Blank or whitespace-only search text does nothing. Otherwise people are searched as students
    /// within the current user's institution and education year, using the chosen criterion and the
    /// two checkbox filters.
    /// </summary>
    protected void btnAra_Click(object sender, EventArgs e)
    {
        if (this.txtArananDeger.Text.Trim() == string.Empty)
            return;

        DataSet ds = new KisilerBLL().Find(KisiAramaTipleri.Ogrenci, (KisiAramaKriterleri)this.ddlAramaKriteri.SelectedValueInt32, this.txtArananDeger.Text, base.currentUser.RealKurumID, base.currentUser.EgitimYili, this.bCheckBox_SadeceAktifOgrenciler.Checked, this.bCheckBox_AltKurumlar.Checked);
        // A result with no tables is swapped for an empty list, so the grid binds and shows no
        // rows instead of failing on the DataSet.
        if(ds.Tables.Count == 0)
            grdOgrenciler.DataSource = new ArrayList();
        else
            grdOgrenciler.DataSource = ds;
        // Binding directly bypasses NeedDataSource, so these results stay only until the next
        // Rebind.
        grdOgrenciler.DataBind();
    }

    /// <summary>
    /// Runs the class list report with two parameters: the class id from view state and the current
    /// user's school name.
    /// </summary>
    private void PrintSinif()
    {
        ReportParameters rprm = new ReportParameters();
        rprm.ReportPath = "/BelteRio.SNV.Reports/SinifListesi";

        ReportParameter[] Parameters = new ReportParameter[2];
        Parameters[0] = new ReportParameter(SiniflarDAL.FIELD_SINIFID, SinifId);
        Parameters[1] = new ReportParameter("OkulAdi", base.currentUser.OkulAdi);

        rprm.RptParameters = Parameters;

        ReportManager rm = new ReportManager(Page, rprm);
        rm.Execute();
    }
}
