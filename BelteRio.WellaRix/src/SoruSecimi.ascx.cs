/*
 * Shows questions awaiting approval in a grid built entirely in code, where one question can fill
 * several consecutive rows, one per committee member. On first load the signed-in user's committee
 * member IDs are saved in view state. The grid is rebuilt in every OnInit and filled for the
 * user's school and user ID. As each row binds, the saved list decides whether its approve link
 * and checkbox are usable. Repeated cells of the same question are blanked, using SoruId and
 * SoruSayisi kept in view state, and an Ajax request simply rebinds the grid.
 */
using Telerik.WebControls;
using System;
using System.Collections;

using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Data;

using BelteRio.SB.Business.Entities;
using BelteRio.GNL.Business.Entities;
using BelteRio.SB.Enumeration;
using BelteRio.GNL.Enumeration;
using BelteRio.Enumeration;

public partial class DesktopModules_SB_SoruOnayi_SoruSecimi : PortalModuleControl
{
    /// <summary>
    /// These are used only for their field-name constants, which key the grid columns and the row
    /// cell lookups.
    /// </summary>
    private static readonly BelteRio.SB.Data.KomisyonUyeDAL KomisyonUyeDAL = KomisyonUyeBLL.DAL;
    private static readonly BelteRio.SB.Data.SorularDAL SorularDAL = SorularBLL.DAL;
    private static readonly BelteRio.GNL.Data.KisilerDAL KisilerDAL = KisilerBLL.DAL;
    private static readonly BelteRio.GNL.Data.DersDAL DersDAL = DersBLL.DAL;
    #region CONSTANTS

    private const string HEADER_SIRA = "#";
    private const string HEADER_ADI = "SoruOnayi_SoruSecimi_Adi";
    private const string HEADER_SOYADI = "SoruOnayi_SoruSecimi_Soyadi";
    private const string HEADER_DERSADI = "SoruOnayi_SoruSecimi_DersAdi";
    private const string HEADER_GONDERILMETARIHI = "SoruOnayi_SoruSecimi_GonderilmeTarihi";
    private const string HEADER_KOMISYONUYELERI = "SoruOnayi_SoruSecimi_KomisyonUyeleri";
    private const string HEADER_ONAY = "SoruOnayi_SoruSecimi_Onay";

    /// <summary>
    /// These serve as column names and data fields; row binding looks cells up with the same
    /// strings, so the two places must stay in step.
    /// </summary>
    private const string SIRA_VALUE = "Sira";
    private const string ONAY_VALUE = "Onay";
    private const string KOMISYONUYEADI_VALUE = "KomisyonUyeAdi";
    private const string KOMISYONUYESOYADI_VALUE = "KomisyonUyeSoyadi";



    #endregion

    #region PROPS

    /// <summary>
    /// When nothing is stored, the getter returns a new empty list, so items added to it are lost
    /// unless the list is assigned back through the setter.
    /// </summary>
    private ArrayList KomisyonUyeList
    {
        get
        {
            if (ViewState["KomisyonUyeList"] == null)
                return new ArrayList();
            else
                return (ArrayList)ViewState["KomisyonUyeList"];
        }
        set { ViewState["KomisyonUyeList"] = value; }
    }

    /// <summary>
    /// Created anew by CreateSorularGrid in every OnInit rather than declared in markup, so every
    /// use depends on OnInit having run.
    /// </summary>
    private bGrid grdSorular;
    /// <summary>
    /// Holds the question ID of the previously bound row; the next row compares against it to
    /// detect that it continues the same question.
    /// </summary>
    private string SoruId
    {
        get
        {
            if (ViewState["SoruId"] == null)
                return string.Empty;
            else
                return ViewState["SoruId"].ToString();
        }
        set { ViewState["SoruId"] = value; }
    }
    /// <summary>
    /// Counts the distinct questions seen while binding, rising by one each time a row starts a new
    /// question.
    /// </summary>
    private int SoruSayisi
    {
        get
        {
            if (ViewState["SoruSayisi"] == null)
                return 0;
            else
                return Convert.ToInt32(ViewState["SoruSayisi"].ToString());
        }
        set { ViewState["SoruSayisi"] = value; }
    }

    #endregion

    #region EVENTS

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        // A control added in code must be recreated on every request, postbacks included, and
        // early enough for its view state and events to attach.
        CreateSorularGrid();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything below runs only on the first load; the values it sets survive postbacks
        // through view state.
        if (Page.IsPostBack)
            return;
        
        // Places the approval window URL in a hidden field where page script can read it.
        hdnSoruOnayURL.Value = redirect.URLbWindow(Redirect.SoruBankasi.taslakCozumGonder);

        SoruSayisi = 0;
        SoruId = string.Empty;

        KomisyonUyeBLL bllKomisyonUye = new KomisyonUyeBLL();

        DataSet dsKomisyonUye = bllKomisyonUye.FindByUserID(base.currentUser.Kullanici.UserID);
        // If the query returns no tables, the list is never set and the getter yields an empty
        // list, so no row counts as the user's own.
        if (dsKomisyonUye.Tables.Count > 0)
        {
            ArrayList koyUyeLst = new ArrayList();
            for (int j = 0; j < dsKomisyonUye.Tables[0].Rows.Count; j++)
            {
                // IDs are saved as strings so they can be compared directly with cell text in
                // IsIlList.
                koyUyeLst.Add(dsKomisyonUye.Tables[0].Rows[j][KomisyonUyeDAL.FIELD_KOMISYONUYE_ID].ToString());
            }

            KomisyonUyeList = koyUyeLst;
        }
    }

    protected void RAM_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // Rebinding raises NeedDataSource, so the rows and their approval states are reloaded.
        grdSorular.Rebind();
    }

    #region GRID

    private void CreateSorularGrid()
    {
        grdSorular = new bGrid();
        grdSorular.ID = "GRD_SR";
        grdSorular.MasterTableView.ID = "MV_GRD_SR";

        //Grid Settings
        grdSorular.Width = Unit.Percentage(100);
        grdSorular.MasterTableView.Width = Unit.Percentage(100);
        grdSorular.ClientSettings.Selecting.AllowRowSelect = true;
        grdSorular.AllowMultiRowSelection = false;

        //Grid Features
        grdSorular.GroupingEnabled = true;
        grdSorular.AllowPaging = true;
        grdSorular.PageSize = 20;

        //Headers
        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, HEADER_SIRA, "", SIRA_VALUE, SIRA_VALUE, true, Unit.Percentage(6));
        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, HEADER_ADI, "", KisilerDAL.FIELD_ADI, KisilerDAL.FIELD_ADI, true, Unit.Percentage(8));
        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, HEADER_SOYADI, "", KisilerDAL.FIELD_SOYADI, KisilerDAL.FIELD_SOYADI, true, Unit.Percentage(8));
        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, ResourceManager.GetString("SoruGiris_BilgisayarNo"), "", SorularDAL.FIELD_BILGISAYARNO, SorularDAL.FIELD_BILGISAYARNO, true, Unit.Percentage(8));
        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, HEADER_DERSADI, "", "FullDugumName", DersDAL.FIELD_DERSADI, true, Unit.Percentage(16));
        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, HEADER_GONDERILMETARIHI, "", SorularDAL.FIELD_SORUTARIHI, SorularDAL.FIELD_SORUTARIHI, true, Unit.Percentage(12));
        // The name header keys are reused for the committee member columns; the header groups
        // added below set these apart.
        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, HEADER_ADI, "", KOMISYONUYEADI_VALUE, KOMISYONUYEADI_VALUE, true, Unit.Percentage(16));
        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, HEADER_SOYADI, "", KOMISYONUYESOYADI_VALUE, KOMISYONUYESOYADI_VALUE, true, Unit.Percentage(13));

        // This hidden column supplies the isOnaylandi flag that row binding parses as a boolean.
        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, "", "", "isOnaylandi", "isOnaylandi", true, false);

        // A template column whose cells ColumnTemplate fills with the checkbox and the approve
        // link.
        grdSorular.ColumnList.Add(bGridColumnType.GridTemplateColumn, HEADER_ONAY, "", ONAY_VALUE, true, Unit.Percentage(12), new ColumnTemplate());    

        //Hidden Columns
        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, "", "", KomisyonUyeDAL.FIELD_KOMISYONUYE_ID, KomisyonUyeDAL.FIELD_KOMISYONUYE_ID, true, false);
        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, "", "", SorularDAL.FIELD_SORUID, SorularDAL.FIELD_SORUID, true, false);
        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, "", "", SorularDAL.FIELD_SORUDURUMID, SorularDAL.FIELD_SORUDURUMID, false, false);

        // Called only after every column has been added.
        grdSorular.ApplyColumns();

        grdSorular.ClientSettings.ClientEvents.OnGridCreated = "GridCreated";

        // Adds header groups spanning five and then three columns; the second group is titled with
        // the committee members key.
        grdSorular.HeaderColumnList.Add("", 5);
        grdSorular.HeaderColumnList.Add(HEADER_KOMISYONUYELERI, 3);

        grdSorular.SelectedIDUniqueName = SorularDAL.FIELD_SORUID;

        // Handlers are attached on every request because the grid instance is new each time.
        grdSorular.NeedDataSource +=new GridNeedDataSourceEventHandler(GrdSorularNeedDataSource);
        grdSorular.ItemDataBound += new GridItemEventHandler(GrdSorularItemDataBound);

        // The panel is cleared first so it holds only this request's grid.
        this.pnlSorular.Controls.Clear();
        this.pnlSorular.Controls.Add(grdSorular);
    }

    protected void GrdSorularNeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        SorularBLL bllSorular = new SorularBLL();

        // Rows are limited to the user's RealOkulID and user ID.
        grdSorular.DataSource = bllSorular.find_ForOnayBekleyenSorularByOkuIDUserID(base.currentUser.RealOkulID, base.currentUser.Kullanici.UserID);
    }

    protected void GrdSorularItemDataBound(object sender, GridItemEventArgs e)
    {
        GridItem item = e.Item;

        if (!(item is GridDataItem))
            return;

        // While Items holds no rows yet, the tracking is reset, so a SoruId left in view state by
        // an earlier bind cannot blank this row.
        if (grdSorular.Items.Count == 0)
        {
            SoruId = string.Empty;
            SoruSayisi = 0;
        }

        ((GridDataItem)item)[SorularDAL.FIELD_SORUTARIHI].Text = Convert.ToDateTime(((GridDataItem)item)[SorularDAL.FIELD_SORUTARIHI].Text).ToShortDateString();

        (((GridDataItem)item)[ONAY_VALUE].FindControl("lnkButton") as bLinkButton).Attributes.Add(SorularDAL.FIELD_SORUID, ((GridDataItem)item)[SorularDAL.FIELD_SORUID].Text);
        (((GridDataItem)item)[ONAY_VALUE].FindControl("lnkButton") as bLinkButton).Attributes.Add(KomisyonUyeDAL.FIELD_KOMISYONUYE_ID, ((GridDataItem)item)[KomisyonUyeDAL.FIELD_KOMISYONUYE_ID].Text);

        // Rows whose committee member is one of the user's own memberships can show the approve
        // link. On every other row the link is hidden and the checkbox only mirrors the approval
        // state.
        if (IsIlList(((GridDataItem)item)[KomisyonUyeDAL.FIELD_KOMISYONUYE_ID].Text))
        {
            // If the row is not yet approved, the checkbox is hidden and the link stays. If it is
            // approved, the checkbox is checked and disabled and the link is hidden.
            if (!Convert.ToBoolean(((GridDataItem)item)["isOnaylandi"].Text))
            {
                ((GridDataItem)item)[ONAY_VALUE].FindControl("chkBox").Visible = false;
            }
            else
            {
                (((GridDataItem)item)[ONAY_VALUE].FindControl("chkBox") as bCheckBox).Checked = true;
                (((GridDataItem)item)[ONAY_VALUE].FindControl("chkBox") as bCheckBox).Enabled = false;

                ((GridDataItem)item)[ONAY_VALUE].FindControl("lnkButton").Visible = false;
            }

            // A status of 2 overrides the branch above: the checkbox is shown disabled and the
            // link is hidden, whatever isOnaylandi holds. Convert.ToInt16 throws if the cell text
            // is not numeric.
            if (Convert.ToInt16(((GridDataItem)item)["SoruDurumID"].Text) == 2)
            {
                (((GridDataItem)item)[ONAY_VALUE].FindControl("chkBox") as bCheckBox).Enabled = false;
                ((GridDataItem)item)[ONAY_VALUE].FindControl("chkBox").Visible = true;
                ((GridDataItem)item)[ONAY_VALUE].FindControl("lnkButton").Visible = false;
            }
        }
        else
        {
            if (!Convert.ToBoolean(((GridDataItem)item)["isOnaylandi"].Text))
            {
                (((GridDataItem)item)[ONAY_VALUE].FindControl("chkBox") as bCheckBox).Checked = false;
                (((GridDataItem)item)[ONAY_VALUE].FindControl("chkBox") as bCheckBox).Enabled = false;
            }
            else
            {
                (((GridDataItem)item)[ONAY_VALUE].FindControl("chkBox") as bCheckBox).Checked = true;
                (((GridDataItem)item)[ONAY_VALUE].FindControl("chkBox") as bCheckBox).Enabled = false;
            }

            ((GridDataItem)item)[ONAY_VALUE].FindControl("lnkButton").Visible = false;
        }

        // Example: rows for questions A, A, B bind as follows. A starts a question, so SoruSayisi
        // becomes 1. The second A has its row number, name, course and date cells blanked. B
        // starts a new question, so SoruSayisi becomes 2. Only consecutive rows collapse this way,
        // so rows of one question must arrive next to each other.
        if (SoruId == ((GridDataItem)item)[SorularDAL.FIELD_SORUID].Text)
        {
            ((GridDataItem)item)[SIRA_VALUE].Text = string.Empty;
            ((GridDataItem)item)[KisilerDAL.FIELD_ADI].Text = string.Empty;
            ((GridDataItem)item)[KisilerDAL.FIELD_SOYADI].Text = string.Empty;
            ((GridDataItem)item)[DersDAL.FIELD_DERSADI].Text = string.Empty;
            ((GridDataItem)item)[SorularDAL.FIELD_SORUTARIHI].Text = string.Empty;
        }
        else
            SoruSayisi++;

        // SoruId is updated after every row so the next row compares against this one.
        SoruId = ((GridDataItem)item)[SorularDAL.FIELD_SORUID].Text;
    }

    #endregion

    /// <summary>
    /// Case-insensitive linear search that returns false for an empty list. Each use of
    /// KomisyonUyeList inside the loop reads view state again through the getter.
    /// </summary>
    private bool IsIlList(string komisyonUyeId)
    {
        bool isExists = false;

        for (int i = 0; i < KomisyonUyeList.Count; i++)
        {
            if (komisyonUyeId.ToLower() == KomisyonUyeList[i].ToString().ToLower())
            {
                isExists = true;
                break;
            }
        }

        return isExists;
    }

    #endregion

    #region COLUMNTEMPLATE
    
    /// <summary>
    /// Builds each Onay cell with controls whose IDs, chkBox and lnkButton, are the ones row
    /// binding passes to FindControl. Renaming either ID breaks those lookups.
    /// </summary>
    [Serializable]
    public class ColumnTemplate : ITemplate
    {
        public ColumnTemplate(){}
        void ITemplate.InstantiateIn(System.Web.UI.Control container)
        {
            bCheckBox _chkBox = new bCheckBox();
            _chkBox.ID = "chkBox";

            container.Controls.Add(_chkBox);

            bLinkButton _lnkButton = new bLinkButton();
            _lnkButton.ID = "lnkButton";

            _lnkButton.Text = "SoruOnayi_SoruSecimi_Onayla";
            _lnkButton.Font.Italic = true;
            _lnkButton.Font.Underline = true;
            _lnkButton.ForeColor = System.Drawing.Color.Blue;
            _lnkButton.CssClass = "uibutton";

            // The client handler receives the link itself plus the two attribute names that row
            // binding sets on it, with the question ID and the committee member ID as their
            // values.
            _lnkButton.OnClientClick = "redirectOnay(this ,'"+SorularDAL.FIELD_SORUID+"', '"+KomisyonUyeDAL.FIELD_KOMISYONUYE_ID+"' );return false;";

            container.Controls.Add(_lnkButton);
        }
    }

    #endregion
}
