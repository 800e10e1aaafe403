/*
 * Shows one question read-only, with its metadata and a paged history grid. On the first request,
 * Page_Load takes the question id from the "sid" query string and keeps it in view state. It then
 * loads the question into the embedded display control and fills the correct-answer, exam-type,
 * code, discrimination and difficulty fields from the business objects. The history grid is built
 * in OnInit on every request, and its NeedDataSource handler reads SoruID back from view state.
 * Paging postbacks therefore depend on the id stored during the first load.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;

using Telerik.WebControls;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;

public class DesktopModules_SB_SoruViewer : PortalModuleControl
{
    protected Panel pnlSoru;
    protected DesktopModules_SB_SoruGoster SoruGoster;
    protected bLabel bLabel18;
    protected bLabel bLabelBilgisayarNo;
    protected bLabel bLabel6;
    protected bCheckBox bCheckBoxSoruAktif;
    protected bLabel bLabel16;
    protected bCheckBox bcheckBox_YGS;
    protected bCheckBox bcheckBox_LYS;
    protected bCheckBox bcheckBox_SBS;
    protected bCheckBox bcheckBox_Diger;
    protected bLabel bLabel12;
    protected bDropDownList BDropDownList_SoruDogruCevaplari;
    protected bLabel bLabel7;
    protected bTextBox bTextBoxSoruOzelKodu;
    protected bLabel bLabel14;
    protected bTextBox bTextBox_AyirtEtmeGuclugu;
    protected bLabel bLabel13;
    protected bDropDownList BDropDownList_ZorlukDereceleri;
    protected Panel pnlSoruYasamDongusu;
    protected bActionBar actionBar;
    protected HiddenField hdnCokluOrtamURL;
    protected bWindow BWindow2;
    private bGrid grdSoruYasamDongusu;

    /// <summary>
    /// Kept in ViewState so the id survives postbacks. Before Page_Load's first request stores it,
    /// ViewState["SoruID"] is null and the ToString call throws a NullReferenceException.
    /// </summary>
    private string SoruID
    {
        get
        {
            return ViewState["SoruID"].ToString();
        }
        set
        {
            ViewState["SoruID"] = value;
        }
    }

    #region Initialization Methods


    #region Page Events


    /// <summary>
    /// The grid is created here, before view state is loaded, so this dynamically added control
    /// exists on postbacks and can restore its state and raise its events.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        grdSoruYasamDongusu_Create();

    }

    protected void Page_Load(object sender, EventArgs e)
    {

        if (!Page.IsPostBack)
        {
            hdnCokluOrtamURL.Value = redirect.URLbWindow(Redirect.SoruBankasi.Menu_CokluOrtamGostericisi);

            actionBar.ButtonList.Add(ActionBarButtonType.Custom, "SoruViewer_CokluOrtamGoser");
            actionBar.ButtonList.Add(ActionBarButtonType.Close);

            // A request without "sid" makes ToString run on null and throw, so this page requires
            // that query parameter.
            SoruID = Request.QueryString["sid"].ToString();

            // JavaScriptStringEncode escapes quotes in the id so it can sit inside the
            // single-quoted script literal. Indices 0 and 1 follow the order of the two Add calls
            // above.
            actionBar.ButtonList[0].ClientOnClick = "redirectCokluOrtam('" + HttpUtility.JavaScriptStringEncode(SoruID) + "');return false;";
            actionBar.ButtonList[1].ClientOnClick = "closeWindow();return false;";

            // The display control gets the id before load() is called. Its soruTuru and DogruCevap
            // are read further down, so they are only meaningful after this load.
            this.SoruGoster.Enabled = false;
            this.SoruGoster.SoruID = SoruID;
            this.SoruGoster.load();


            // The enum source is set here, before the selected difficulty value is assigned
            // further down.
            BDropDownList_ZorlukDereceleri.DataSourceEnum = typeof(ZorlukDereceleri);

            SorularBLL SoruBLL = new SorularBLL();
            SoruBLL.GetByID(SoruID);
            // The answer list has to be built for this question's type before the correct answer
            // is selected in it further down.
            loadCevaplarbDropDownList(SoruBLL.SoruTuru);
            bLabelBilgisayarNo.Text = SoruBLL.BilgisayarNo.ToString();

            bCheckBoxSoruAktif.Checked = SoruBLL.IsAktif;


            // Each row's exam type id is cast to SoruSinavTuru and ticks the matching checkbox.
            // Values matching no case are ignored, and duplicate rows just tick the same box
            // again.
            DataSet ds = new SoruSinavTurleriBLL().Find(SoruID);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];

                switch ((SoruSinavTuru)dr[SoruSinavTurleriBLL.DAL.FIELD_SINAVTURID])
                {
                    case SoruSinavTuru.Diger:
                        bcheckBox_Diger.Checked = true;
                        break;
                    case SoruSinavTuru.LYS:
                        bcheckBox_LYS.Checked = true;
                        break;
                    case SoruSinavTuru.SBS:
                        bcheckBox_SBS.Checked = true;
                        break;
                    case SoruSinavTuru.YGS:
                        bcheckBox_YGS.Checked = true;
                        break;
                }
            }



            // Only multiple-choice and true/false questions preselect a stored correct answer.
            // Short-answer questions leave the list at its default.
            if (SoruGoster.soruTuru == SoruTurleri.CoktanSecmeli || SoruGoster.soruTuru == SoruTurleri.DogruYanlis)
            {

                BDropDownList_SoruDogruCevaplari.SelectedValueInt32 = (int)SoruGoster.DogruCevap;

            }


            bTextBoxSoruOzelKodu.Text = SoruBLL.SoruKodu;

            bTextBox_AyirtEtmeGuclugu.Text = SoruBLL.AyirtEtmeGuclugu.ToString();




            // The stored difficulty is cast to int and passed through ZorlukDerecesiConverter to
            // get the ZorlukDereceleri value that the dropdown lists.
            BDropDownList_ZorlukDereceleri.SelectedValueInt32 = (int)ZorlukDerecesiConverter.GetZorlukDerecesi((int)SoruBLL.ZorlukDerecesi);

            // Rebind makes the grid raise NeedDataSource, which loads the history for SoruID.
            grdSoruYasamDongusu.Rebind();
        }
    }

    #endregion




    /// <summary>
    /// Chooses the answer category by question type, setting EnumCategory before
    /// DataSourceEnumCategory. For multiple choice the category also depends on the user:
    /// OkulGrup.ORTAOKUL gets the Ortaokul level and every other group gets Lise. Types with no
    /// case leave the dropdown unchanged.
    /// </summary>
    private void loadCevaplarbDropDownList(SoruTurleri soruturu)
    {

        switch (soruturu)
        {
            case SoruTurleri.CoktanSecmeli:
                BDropDownList_SoruDogruCevaplari.EnumCategory = base.currentUser.OkulGrubu == BelteRio.GNL.Enumeration.OkulGrup.ORTAOKUL ? ResourceManager.GetEnumCategory(typeof(BelteRio.GNL.Enumeration.Seviyeler), BelteRio.GNL.Enumeration.Seviyeler.Ortaokul) : ResourceManager.GetEnumCategory(typeof(BelteRio.GNL.Enumeration.Seviyeler), BelteRio.GNL.Enumeration.Seviyeler.Lise);
                BDropDownList_SoruDogruCevaplari.DataSourceEnumCategory = typeof(SoruDogruCevaplari);

                break;
            case SoruTurleri.DogruYanlis:
                BDropDownList_SoruDogruCevaplari.EnumCategory = ResourceManager.GetEnumCategory(typeof(SoruDogruCevaplari), SoruDogruCevaplari.DogruYanlis);
                BDropDownList_SoruDogruCevaplari.DataSourceEnumCategory = typeof(SoruDogruCevaplari);
                break;
            case SoruTurleri.KisaCevap:
                BDropDownList_SoruDogruCevaplari.EnumCategory = ResourceManager.GetEnumCategory(typeof(SoruDogruCevaplari), SoruDogruCevaplari.KisaCevap);
                BDropDownList_SoruDogruCevaplari.DataSourceEnumCategory = typeof(SoruDogruCevaplari);
                break;


        }
    }



    #region Control Creation Methods

    /// <summary>
    /// Builds a non-AJAX grid showing 15 rows per page with four columns, whose widths add up to
    /// 10+20+40+30 = 100 percent. ApplyColumns must follow the column additions.
    /// </summary>
    void grdSoruYasamDongusu_Create()
    {
        grdSoruYasamDongusu = new bGrid();

        grdSoruYasamDongusu.Width = Unit.Percentage(100);
        grdSoruYasamDongusu.MasterTableView.Width = Unit.Percentage(100);
        grdSoruYasamDongusu.MasterTableView.ID = "SYD_MT";
        grdSoruYasamDongusu.ID = "SYD";
        grdSoruYasamDongusu.AllowMultiRowSelection = false;
        grdSoruYasamDongusu.ClientSettings.Selecting.AllowRowSelect = true;
        grdSoruYasamDongusu.EnableAJAX = false;
        grdSoruYasamDongusu.AllowPaging = true;
        grdSoruYasamDongusu.PageSize = 15;

        grdSoruYasamDongusu.ColumnList.Add(bGridColumnType.PlainText, ResourceManager.GetString("SoruYasamDongusu_Tarih"), "", SoruYasamDongusuBLL.DAL.FIELD_TARIH,
            SoruYasamDongusuBLL.DAL.FIELD_TARIH, true,
            Unit.Percentage(10), HorizontalAlign.Center);

        grdSoruYasamDongusu.ColumnList.Add(bGridColumnType.PlainText, ResourceManager.GetString("SoruYasamDongusu_Durum"), "", SoruYasamDongusuBLL.DAL.SP_FIELD_DURUM,
            SoruYasamDongusuBLL.DAL.SP_FIELD_DURUM, true,
            Unit.Percentage(20), HorizontalAlign.Center);


        grdSoruYasamDongusu.ColumnList.Add(bGridColumnType.PlainText, ResourceManager.GetString("SoruYasamDongusu_Aciklama"), "", SoruYasamDongusuBLL.DAL.FIELD_ACIKLAMA,
            SoruYasamDongusuBLL.DAL.FIELD_ACIKLAMA, true,
            Unit.Percentage(40), HorizontalAlign.Center);

        grdSoruYasamDongusu.ColumnList.Add(bGridColumnType.PlainText, ResourceManager.GetString("SoruYasamDongusu_SoruKullanimYeri"), "", SoruYasamDongusuBLL.DAL.SP_FIELD_SORUKULLANIMYERI,
            SoruYasamDongusuBLL.DAL.SP_FIELD_SORUKULLANIMYERI, true,
            Unit.Percentage(30), HorizontalAlign.Left);

        grdSoruYasamDongusu.ApplyColumns();
        grdSoruYasamDongusu.MasterTableView.AllowCustomSorting = false;
        grdSoruYasamDongusu.NeedDataSource += new GridNeedDataSourceEventHandler(grdSoruYasamDongusu_NeedDataSource);
        grdSoruYasamDongusu.ItemDataBound += new GridItemEventHandler(grdSoruYasamDongusu_ItemDataBound);

        // The panel is cleared first so that it ends up holding only this single grid.
        pnlSoruYasamDongusu.Controls.Clear();
        pnlSoruYasamDongusu.Controls.Add(grdSoruYasamDongusu);
    }
    /// <summary>
    /// Reformats each data row's date cell as a short date.
    /// </summary>
    void grdSoruYasamDongusu_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridItem item = e.Item as GridItem;
        if (item is GridDataItem)
        {
            GridDataItem dataItem = (GridDataItem)item;

            // The text is HTML-decoded and trimmed, so a cell holding only an encoded space counts
            // as empty and is skipped instead of being passed to Convert.ToDateTime.
            if (Server.HtmlDecode(dataItem[SoruYasamDongusuBLL.DAL.FIELD_TARIH].Text).Trim() != "")
            {
                // Parsing and formatting both use the current culture.
                dataItem[SoruYasamDongusuBLL.DAL.FIELD_TARIH].Text =
                   Convert.ToDateTime(dataItem[SoruYasamDongusuBLL.DAL.FIELD_TARIH].Text).ToShortDateString();

            }

        }
    }
    #endregion

    #endregion
    #region Load Data Methods

    /// <summary>
    /// The grid calls this whenever it needs rows, on Rebind and on paging, so SoruID must already
    /// be in view state by then.
    /// </summary>
    protected void grdSoruYasamDongusu_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        grdSoruYasamDongusu.DataSource = SoruYasamDongusuBLL.Find(SoruID);
    }
    #endregion

}
