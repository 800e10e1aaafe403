/*
 * Shows, for each commission member of the user's school, how many questions they approved,
 * returned, left pending and handled in total. The data appears in a grid, and an action bar opens
 * a matching server report. OnInit builds the grid in code on every request, wires its
 * NeedDataSource and ItemDataBound handlers and places it in a panel. The grid then requests its
 * rows by school ID and writes a running row number into each one. The action bar gets Statistics
 * and Cancel buttons on the first request. Its click handler redirects home or calls
 * raporGoruntule, which passes the school ID and a localized header to ReportManager.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using System.Web.UI.HtmlControls;
using Telerik.WebControls;


public class DesktopModules_Reports_SB_KomisyonSoruIstatistik : PortalModuleControl
{
    #region HeaderConstant

    private const string HEADER_SIRA = "#";
    private const string HEADER_ADI = "KomisyonSoruIstatistik_Adi";
    private const string HEADER_SOYADI = "KomisyonSoruIstatistik_Soyadi";
    private const string HEADER_KOMISYONADI = "KomisyonSoruIstatistik_KomisyonAdi";
    private const string HEADER_ONAYLADIGISORUSAYISI = "KomisyonSoruIstatistik_OnayladigiSoruSayisi";
    private const string HEADER_IADEETTIGISORUSAYISI = "KomisyonSoruIstatistik_IadeEttigiSoruSayisi";
    private const string HEADER_BEKLEYENSORUSAYISI = "KomisyonSoruIstatistik_BekleyenSoruSayisi";
    private const string HEADER_TOPLAMSORUSAYISI = "KomisyonSoruIstatistik_ToplamSoruSayisi";

    #endregion

    #region ColumnConstant

    /// <summary>
    /// Unique name of the row-number column. ItemDataBound finds the cell by this name, so the two
    /// must stay equal.
    /// </summary>
    private const string SIRA_VALUE = "Sira";

    #endregion

    #region Grid

    private bGrid grdKomisyonSoruIstatistikleri;

    #endregion

    #region Controls

    protected System.Web.UI.WebControls.Panel pnlKomisyonSoruIStatistik;
    protected bActionBar actionBar;

    #endregion


    /// <summary>
    /// The grid is created in code, so it has to be rebuilt on every request, postbacks included,
    /// before view state and postback events are processed. Doing it in OnInit rather than
    /// Page_Load keeps paging and data events working.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        createKomisyonSoruIstatistikleriGrid();
    }

    #region Page Behaviors

    protected void Page_Load(object sender, EventArgs e)
    {
        // The Statistics and Cancel buttons are added only on the first request.
        if (!Page.IsPostBack)
        {
            actionBar.ButtonList.Add(ActionBarButtonType.Statistics);
            actionBar.ButtonList.Add(ActionBarButtonType.Cancel);
        }
    }

    protected void actionBar_Click(ActionBarEventArgs e)
    {
        // Button types other than Cancel and Statistics match no case and are ignored.
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Cancel:
                // Cancel leaves the module for the home page's default URL.
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
            case ActionBarButtonType.Statistics:
                raporGoruntule();
                break;
        }
    }

    #endregion

    /// <summary>
    /// Komisyon Soru Ýstatistik Grid'i oluþturuyor.
    /// </summary>
    private void createKomisyonSoruIstatistikleriGrid()
    {
        #region Grid Settings

        grdKomisyonSoruIstatistikleri = new bGrid();
        grdKomisyonSoruIstatistikleri.ID = "GRD_OSI";
        grdKomisyonSoruIstatistikleri.MasterTableView.ID = "MV_GRD_OSI";
        grdKomisyonSoruIstatistikleri.Width = Unit.Percentage(100);
        grdKomisyonSoruIstatistikleri.MasterTableView.Width = Unit.Percentage(100);
        grdKomisyonSoruIstatistikleri.ClientSettings.Selecting.AllowRowSelect = false;
        // Shows 15 rows per page out of the set returned by NeedDataSource.
        grdKomisyonSoruIstatistikleri.PageSize = 15;
        #endregion

        #region Columns

        // Hidden Columns Start
        grdKomisyonSoruIstatistikleri.ColumnList.Add(bGridColumnType.Label, "",
                                     "", KomisyonUyeBLL.DAL.FIELD_KOMISYONUYE_ID,
                                     KomisyonUyeBLL.DAL.FIELD_KOMISYONUYE_ID, true,
                                     false); //  ID GRD_OSI satýrý Hidden edildi

        // The hidden column added just before binds the commission member ID under the same unique
        // name that SelectedIDUniqueName points to. This Sira column follows it, and its text is
        // always replaced in ItemDataBound, so the data source's own Sira value is never shown.
        grdKomisyonSoruIstatistikleri.ColumnList.Add(bGridColumnType.Label, HEADER_SIRA,
                             "", SIRA_VALUE, SIRA_VALUE, true,
                             Unit.Percentage(5)); // Sýra

        // The commission name comes before the member's first and last name, and the four count
        // columns follow them.
        grdKomisyonSoruIstatistikleri.ColumnList.Add(bGridColumnType.Label, HEADER_KOMISYONADI,
                             "", KomisyonBLL.DAL.FIELD_KOMISYONADI,
                             KomisyonBLL.DAL.FIELD_KOMISYONADI, true,
                             Unit.Percentage(13));

        grdKomisyonSoruIstatistikleri.ColumnList.Add(bGridColumnType.Label, HEADER_ADI,
                                     "", KisilerBLL.DAL.FIELD_ADI,
                                     KisilerBLL.DAL.FIELD_ADI, true,
                                     Unit.Percentage(15));

        grdKomisyonSoruIstatistikleri.ColumnList.Add(bGridColumnType.Label, HEADER_SOYADI,
                                     "", KisilerBLL.DAL.FIELD_SOYADI,
                                     KisilerBLL.DAL.FIELD_SOYADI, true,
                                     Unit.Percentage(12));

        grdKomisyonSoruIstatistikleri.ColumnList.Add(bGridColumnType.Label, HEADER_ONAYLADIGISORUSAYISI,
                                                     "", OkulSoruBankasiBLL.DAL.SP_FIELD_ONAYLADIGISORUSAYISI,
                                                     OkulSoruBankasiBLL.DAL.SP_FIELD_ONAYLADIGISORUSAYISI, true,
                                                     Unit.Percentage(11));

        // The returned-questions column reuses the bank's returned-question field, the same field
        // the lesson statistics grid binds for its returned count.
        grdKomisyonSoruIstatistikleri.ColumnList.Add(bGridColumnType.Label, HEADER_IADEETTIGISORUSAYISI,
                                     "", OkulSoruBankasiBLL.DAL.SP_FIELD_IADEEDILENSORUSAYISI,
                                     OkulSoruBankasiBLL.DAL.SP_FIELD_IADEEDILENSORUSAYISI, true,
                                     Unit.Percentage(11));
        grdKomisyonSoruIstatistikleri.ColumnList.Add(bGridColumnType.Label, HEADER_BEKLEYENSORUSAYISI,
                                                     "", OkulSoruBankasiBLL.DAL.SP_FIELD_ONAYBEKLEYENSORUSAYISI,
                                                     OkulSoruBankasiBLL.DAL.SP_FIELD_ONAYBEKLEYENSORUSAYISI, true,
                                                     Unit.Percentage(11));

        grdKomisyonSoruIstatistikleri.ColumnList.Add(bGridColumnType.Label, HEADER_TOPLAMSORUSAYISI,
                                                     "", OkulSoruBankasiBLL.DAL.SP_FIELD_TOPLAMSORUSAYISI,
                                                     OkulSoruBankasiBLL.DAL.SP_FIELD_TOPLAMSORUSAYISI, true,
                                                     Unit.Percentage(11));

        // Called once, after all nine columns have been added.
        grdKomisyonSoruIstatistikleri.ApplyColumns();

        // Columns End

        #endregion

        grdKomisyonSoruIstatistikleri.SelectedIDUniqueName = KomisyonUyeBLL.DAL.FIELD_KOMISYONUYE_ID;
        // Wired during OnInit, so the grid can raise NeedDataSource and ItemDataBound on this same
        // request.
        grdKomisyonSoruIstatistikleri.NeedDataSource += new GridNeedDataSourceEventHandler(grdKomisyonSoruIstatistikleri_NeedDataSource);
        grdKomisyonSoruIstatistikleri.ItemDataBound += new GridItemEventHandler(grdKomisyonSoruIstatistikleri_ItemDataBound);
        // Clearing first leaves exactly one grid in the panel.
        pnlKomisyonSoruIStatistik.Controls.Clear();
        pnlKomisyonSoruIStatistik.Controls.Add(grdKomisyonSoruIstatistikleri);
    }


    /// <summary>
    /// Grid'i Get Metodu ile Datasource'u bulunuyor
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void grdKomisyonSoruIstatistikleri_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        OkulSoruBankasiBLL okulSoruBankasi = new OkulSoruBankasiBLL();
        // Rows are selected by the user's school ID alone, with no question bank or education
        // year. The grid calls this handler whenever it needs data, for example on first display
        // or when changing page.
        grdKomisyonSoruIstatistikleri.DataSource = okulSoruBankasi.Find_KomisyonSoruIstatistikleri(currentUser.OkulID);
    }


    /// <summary>
    /// Artan bir þekilde Sýra Bilgisi Kolonu Gösteriliyor
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void grdKomisyonSoruIstatistikleri_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridItem item = e.Item;
        // Only data rows are numbered, so header and footer items keep their text. The value is
        // the grid's Items count plus one: with four rows already in Items, the next data row
        // shows 5.
        if (item is GridDataItem)
        {
            ((GridDataItem)item)[SIRA_VALUE].Text = (grdKomisyonSoruIstatistikleri.Items.Count + 1).ToString();
        }
    }

    /// <summary>
    /// Rapor Görüntüleniyor
    /// </summary>
    private void raporGoruntule()
    {
        ReportParameters parameters = new ReportParameters();
        // The report gets the school ID, named by the school ID field constant, the same key the
        // grid query uses, plus a header taken from the Menu resources.
        parameters.ReportPath = @"/BelteRio.SB.Reports/KomisyonSoruIstatistikleri";
        parameters.RptParameters = new Microsoft.Reporting.WebForms.ReportParameter[]
                                        {
                                            new Microsoft.Reporting.WebForms.ReportParameter(
                                                    OkulBLL.DAL.FIELD_OKUL_ID,
                                               currentUser.OkulID),
                                              new Microsoft.Reporting.WebForms.ReportParameter(
                                                    "ReportHeader",
                                                    ResourceManager.GetString(
                                                            "Menu_KomisyonSoruIstatistikleri", "Menu") )
                                            // menu_name is written to report header parameter
                                        };

        ReportManager raporGoruntule = new ReportManager(Page,
                                                         parameters);
        // Hands the path and parameters to ReportManager, which runs the report against the
        // current Page.
        raporGoruntule.Execute();

    }
}
