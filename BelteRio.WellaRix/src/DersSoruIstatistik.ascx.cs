/*
 * Shows lesson-by-lesson question counts for the user's active question bank and education year in
 * a grid, and opens a server report of the same statistics from an action bar. OnInit builds the
 * grid in code on every request, wires its NeedDataSource and ItemDataBound handlers and places it
 * in a panel. The grid then asks for its rows and numbers each one as it binds. On the first
 * request the action bar gets Statistics and Cancel buttons. actionBar_Click either redirects home
 * or calls raporGoruntule, which hands the bank ID and a localized header to ReportManager.
 */
using System;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.WellaRix;
using Telerik.WebControls;
using System.Data;


public class DesktopModules_Reports_SB_DersSoruIstatistik : PortalModuleControl
{
    #region HeaderConstant

    private const string HEADER_SIRA = "#";
    private const string HEADER_DERSADI = "DersSoruIstatistik_DersAdi";
    private const string HEADER_SEVIYE = "DersSoruIstatistik_Seviyesi";
    private const string HEADER_ONAYLANANSORUSAYISI = "DersSoruIstatistik_OnaylananSoruSayisi";
    private const string HEADER_IADEEDILENSORUSAYISI = "DersSoruIstatistik_IadeEdilenSoruSayisi";
    private const string HEADER_HAMSORUSAYISI = "DersSoruIstatistik_HamSoruSayisi";
    private const string HEADER_BEKLEYENSORUSAYISI = "DersSoruIstatistik_BekleyenSoruSayisi";
    private const string HEADER_TOPLAMSORUSAYISI = "DersSoruIstatistik_ToplamSoruSayisi";

    #endregion

    #region ColumnConstant

    /// <summary>
    /// Unique name of the row-number column. ItemDataBound finds the cell by this name, so it must
    /// match the name given when the column is added.
    /// </summary>
    private const string SIRA_VALUE = "Sira";

    #endregion

    #region Controls

    protected System.Web.UI.WebControls.Panel pnlDersSoruIStatistik;
    protected bActionBar actionBar;

    #endregion

    #region Grid

    private bGrid grdDersSoruIstatistikleri;

    #endregion


    /// <summary>
    /// Controls created in code must be re-created on every request, postbacks included, before
    /// view state and postback events are processed. Building the grid here rather than in
    /// Page_Load lets it keep its state and raise its paging and data events.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        createDersSoruIstatistikleriGrid();
    }

    #region Page Behaviors

    protected void Page_Load(object sender, EventArgs e)
    {
        // The buttons are added only on the first request, not on postbacks.
        if (!Page.IsPostBack)
        {
            actionBar.ButtonList.Add(ActionBarButtonType.Statistics);
            actionBar.ButtonList.Add(ActionBarButtonType.Cancel);
        }
    }

    protected void actionBar_Click(ActionBarEventArgs e)
    {
        // Any button type other than Cancel and Statistics matches no case and does nothing.
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Cancel:
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
            case ActionBarButtonType.Statistics:
                raporGoruntule();
                break;
        }
    }

    #endregion

    /// <summary>
    /// Ders Soru Ýstatistik Grid'i oluþturuyor.
    /// </summary>
    private void createDersSoruIstatistikleriGrid()
    {
        #region Grid Settings

        grdDersSoruIstatistikleri = new bGrid();
        grdDersSoruIstatistikleri.ID = "GRD_DSI";
        grdDersSoruIstatistikleri.MasterTableView.ID = "MV_GRD_DSI";
        grdDersSoruIstatistikleri.Width = Unit.Percentage(100);
        grdDersSoruIstatistikleri.MasterTableView.Width = Unit.Percentage(100);
        grdDersSoruIstatistikleri.ClientSettings.Selecting.AllowRowSelect = false;
        // Shows 15 rows per page. NeedDataSource supplies the full result, and the grid pages
        // through it.
        grdDersSoruIstatistikleri.PageSize = 15;
        #endregion

        #region Columns

        // Hidden first column. It binds the lesson pool ID but carries the commission member ID
        // field as its unique name, and SelectedIDUniqueName below refers to that same unique
        // name.
        grdDersSoruIstatistikleri.ColumnList.Add(bGridColumnType.Label, "",
                                     "", DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID,
                                     KomisyonUyeBLL.DAL.FIELD_KOMISYONUYE_ID, true,
                                     false); //  ID GRD_DSI satýrý Hidden edildi

        // The cell text is overwritten in ItemDataBound, so whatever the data source holds under
        // Sira is never shown. The column shows a running row number instead.
        grdDersSoruIstatistikleri.ColumnList.Add(bGridColumnType.Label, HEADER_SIRA,
                             "", SIRA_VALUE, SIRA_VALUE, true,
                             Unit.Percentage(8)); // Sýra

        grdDersSoruIstatistikleri.ColumnList.Add(bGridColumnType.Label, HEADER_DERSADI,
                             "", DersBLL.DAL.FIELD_DERSADI,
                             DersBLL.DAL.FIELD_DERSADI, true,
                             Unit.Percentage(20));

        grdDersSoruIstatistikleri.ColumnList.Add(bGridColumnType.Label, HEADER_SEVIYE,
                                     "", SeviyeBLL.DAL.FIELD_SEVIYE_ACIKLAMA,
                                     SeviyeBLL.DAL.FIELD_SEVIYE_ACIKLAMA, true,
                                     Unit.Percentage(12));

        grdDersSoruIstatistikleri.ColumnList.Add(bGridColumnType.Label, HEADER_ONAYLANANSORUSAYISI,
                                     "", OkulSoruBankasiBLL.DAL.SP_FIELD_ONAYLANANSORUSAYISI,
                                     OkulSoruBankasiBLL.DAL.SP_FIELD_ONAYLANANSORUSAYISI, true,
                                     Unit.Percentage(12));

        grdDersSoruIstatistikleri.ColumnList.Add(bGridColumnType.Label, HEADER_IADEEDILENSORUSAYISI,
                                     "", OkulSoruBankasiBLL.DAL.SP_FIELD_IADEEDILENSORUSAYISI,
                                     OkulSoruBankasiBLL.DAL.SP_FIELD_IADEEDILENSORUSAYISI, true,
                                     Unit.Percentage(12));

        grdDersSoruIstatistikleri.ColumnList.Add(bGridColumnType.Label, HEADER_HAMSORUSAYISI,
                                     "", OkulSoruBankasiBLL.DAL.SP_FIELD_HAMSORUSAYISI,
                                     OkulSoruBankasiBLL.DAL.SP_FIELD_HAMSORUSAYISI, true,
                                     Unit.Percentage(12));

        grdDersSoruIstatistikleri.ColumnList.Add(bGridColumnType.Label, HEADER_BEKLEYENSORUSAYISI,
                                                     "", OkulSoruBankasiBLL.DAL.SP_FIELD_ONAYBEKLEYENSORUSAYISI,
                                                     OkulSoruBankasiBLL.DAL.SP_FIELD_ONAYBEKLEYENSORUSAYISI, true,
                                                     Unit.Percentage(12));

        grdDersSoruIstatistikleri.ColumnList.Add(bGridColumnType.Label, HEADER_TOPLAMSORUSAYISI,
                                                     "", OkulSoruBankasiBLL.DAL.SP_FIELD_TOPLAMSORUSAYISI,
                                                     OkulSoruBankasiBLL.DAL.SP_FIELD_TOPLAMSORUSAYISI, true,
                                                     Unit.Percentage(12));

        // Called once, after every column has been added to ColumnList.
        grdDersSoruIstatistikleri.ApplyColumns();

        // Columns End

        #endregion

        grdDersSoruIstatistikleri.SelectedIDUniqueName = KomisyonUyeBLL.DAL.FIELD_KOMISYONUYE_ID;
        // Attached during OnInit so both handlers are in place before the grid first needs data on
        // this request.
        grdDersSoruIstatistikleri.NeedDataSource += new GridNeedDataSourceEventHandler(grdDersSoruIstatistikleri_NeedDataSource);
        grdDersSoruIstatistikleri.ItemDataBound += new GridItemEventHandler(grdDersSoruIstatistikleri_ItemDataBound);
        // Clearing the panel first leaves exactly one grid in it.
        pnlDersSoruIStatistik.Controls.Clear();
        pnlDersSoruIStatistik.Controls.Add(grdDersSoruIstatistikleri);
    }


    /// <summary>
    /// Grid'i Get Metodu ile Datasource'u bulunuyor
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void grdDersSoruIstatistikleri_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        OkulSoruBankasiBLL okulSoruBankasi = new OkulSoruBankasiBLL();
        // Rows come from the user's active question bank, filtered by the user's education year.
        // The grid runs this handler whenever it needs data, for example on first display or when
        // changing page.
        grdDersSoruIstatistikleri.DataSource = okulSoruBankasi.Find_DersSoruIstatistikleri(currentUser.AktifSoruBankaID, currentUser.EgitimYili);
    }


    /// <summary>
    /// Artan bir þekilde Sýra Bilgisi Kolonu Gösteriliyor
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void grdDersSoruIstatistikleri_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridItem item = e.Item;
        // Only data rows get a number; header, footer and other grid items are skipped. The number
        // is the grid's current Items count plus one: if Items holds two rows when a data row
        // binds, its Sira cell shows 3.
        if (item is GridDataItem)
        {
            ((GridDataItem)item)[SIRA_VALUE].Text = (grdDersSoruIstatistikleri.Items.Count + 1).ToString();
        }
    }

    /// <summary>
    /// Rapor Görüntüleniyor
    /// </summary>
    private void raporGoruntule()
    {
        ReportParameters parameters = new ReportParameters();
        // The report receives the bank ID, named by the bank ID field constant, and a header taken
        // from the Menu resources. Unlike the grid query, it is given no education year.
        parameters.ReportPath = @"/BelteRio.SB.Reports/DersSoruIstatistikleri";
        parameters.RptParameters = new Microsoft.Reporting.WebForms.ReportParameter[]
                                        {
                                            new Microsoft.Reporting.WebForms.ReportParameter(
                                                    OkulSoruBankasiBLL.DAL.FIELD_OKULSORUBANKAID,
                                               currentUser.AktifSoruBankaID),
                                              new Microsoft.Reporting.WebForms.ReportParameter(
                                                    "ReportHeader",
                                                    ResourceManager.GetString(
                                                            "Menu_DersSoruIstatistikleri", "Menu") )
                                            // menu_name is written to report header parameter
                                        };

        ReportManager raporGoruntule = new ReportManager(Page,
                                                         parameters);
        // Hands the path and parameters to ReportManager, which runs the report against the
        // current Page.
        raporGoruntule.Execute();

    }
}
