/*
 * Shows a paged grid of question-count statistics for the current user's school and can print the
 * same data as a server report. The grid is built in code during OnInit on every request. It gets
 * its rows through the NeedDataSource handler and numbers them in ItemDataBound. The action bar
 * offers two buttons. Print sends the school ID and a localized header to ReportManager. Close
 * redirects to the home page.
 */
using System;
using System.Text;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.SB.Business.Entities;

public partial class DesktopModules_Reports_SB_OgretmenSoruIstatistik : PortalModuleControl
{
    #region Constants
    /// <summary>
    /// HEADER_SIRA is the literal "#" header of the row-number column; the other HEADER_* values
    /// are the header texts passed to the remaining columns.
    /// </summary>
    private const string HEADER_SIRA = "#";
    private const string HEADER_KULLANICIADI = "OgretmenSoruIstatistik_KullaniciAdi";
    private const string HEADER_ADI = "OgretmenSoruIstatistik_Adi";
    private const string HEADER_SOYADI = "OgretmenSoruIstatistik_Soyadi";
    private const string HEADER_ONAYLANANSORUSAYISI = "OgretmenSoruIstatistik_OnaylananSoruSayisi";
    private const string HEADER_IADEEDILENSORUSAYISI = "OgretmenSoruIstatistik_IadeEdilenSoruSayisi";
    private const string HEADER_HAMSORUSAYISI = "OgretmenSoruIstatistik_HamSoruSayisi";
    private const string HEADER_BEKLEYENSORUSAYISI = "OgretmenSoruIstatistik_BekleyenSoruSayisi";
    private const string HEADER_TOPLAMSORUSAYISI = "OgretmenSoruIstatistik_ToplamSoruSayisi";
    /// <summary>
    /// Used both as the row-number column's data field and as the cell key that ItemDataBound
    /// writes into.
    /// </summary>
    private const string SIRA_VALUE = "Sira";
    #endregion

    #region Members

    /// <summary>
    /// Declared in code rather than in the designer file, so it exists only after
    /// createOgretmenSoruIstatistikleriGrid has run in OnInit.
    /// </summary>
    private bGrid grdOgretmenSoruIstatistikleri;

    #endregion

    #region Events

    /// <summary>
    /// The grid is not in markup. Building it here, before load, on every request including
    /// postbacks, lets its events and state be wired up again each time.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        createOgretmenSoruIstatistikleriGrid();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Buttons are added only on the first request, so a postback does not add them a second
        // time.
        if (!Page.IsPostBack)
        {
            actionBar.ButtonList.Add(ActionBarButtonType.ReportPrint);
            actionBar.ButtonList.Add(ActionBarButtonType.Close);
        }
    }

    /// <summary>
    /// ActionBar ButtonClick eventi
    /// </summary>
    /// <param name="e"></param>
    protected void actionBar_Click(ActionBarEventArgs e)
    {
        // Button types other than Close and ReportPrint match no case and do nothing.
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Close:
                this.Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
            case ActionBarButtonType.ReportPrint:
                raporGoruntule();
                break;
        }
    }

    #endregion

    #region Methods

    private void createOgretmenSoruIstatistikleriGrid()
    {
        grdOgretmenSoruIstatistikleri = new bGrid();
        // Fixed IDs keep the grid's and table view's IDs the same across requests, since the
        // control is recreated every time.
        grdOgretmenSoruIstatistikleri.ID = "GRD_OSI";
        grdOgretmenSoruIstatistikleri.MasterTableView.ID = "MV_GRD_OSI";
        grdOgretmenSoruIstatistikleri.Width = System.Web.UI.WebControls.Unit.Percentage(100);
        grdOgretmenSoruIstatistikleri.MasterTableView.Width = System.Web.UI.WebControls.Unit.Percentage(100);
        grdOgretmenSoruIstatistikleri.ClientSettings.Selecting.AllowRowSelect = false;
        grdOgretmenSoruIstatistikleri.PageSize = 15;
        // The ID column is hidden and serves as the row key through SelectedIDUniqueName below.
        grdOgretmenSoruIstatistikleri.ColumnList.Add(bGridColumnType.HiddenField, "", "", OgretmenBLL.DAL.FIELD_OGRETMENID, OgretmenBLL.DAL.FIELD_OGRETMENID, true, false);
        // Visible column widths add up to 99% of the grid: 5+13+15+12+11+11+10+11+11.
        grdOgretmenSoruIstatistikleri.ColumnList.Add(bGridColumnType.BoundField, HEADER_SIRA, "", SIRA_VALUE, SIRA_VALUE, true, System.Web.UI.WebControls.Unit.Percentage(5));
        grdOgretmenSoruIstatistikleri.ColumnList.Add(bGridColumnType.BoundField, HEADER_KULLANICIADI, "", PortalUsersBLL.DAL.FIELD_USERNAME, PortalUsersBLL.DAL.FIELD_USERNAME, true, System.Web.UI.WebControls.Unit.Percentage(13));
        grdOgretmenSoruIstatistikleri.ColumnList.Add(bGridColumnType.BoundField, HEADER_ADI, "", KisilerBLL.DAL.FIELD_ADI, KisilerBLL.DAL.FIELD_ADI, true, System.Web.UI.WebControls.Unit.Percentage(15));
        grdOgretmenSoruIstatistikleri.ColumnList.Add(bGridColumnType.BoundField, HEADER_SOYADI, "", KisilerBLL.DAL.FIELD_SOYADI, KisilerBLL.DAL.FIELD_SOYADI, true, System.Web.UI.WebControls.Unit.Percentage(12));
        grdOgretmenSoruIstatistikleri.ColumnList.Add(bGridColumnType.BoundField, HEADER_ONAYLANANSORUSAYISI, "", OkulSoruBankasiBLL.DAL.SP_FIELD_ONAYLANMISSORUSAYISI, OkulSoruBankasiBLL.DAL.SP_FIELD_ONAYLANMISSORUSAYISI, true, System.Web.UI.WebControls.Unit.Percentage(11));
        grdOgretmenSoruIstatistikleri.ColumnList.Add(bGridColumnType.BoundField, HEADER_IADEEDILENSORUSAYISI, "", OkulSoruBankasiBLL.DAL.SP_FIELD_IADEEDILENSORUSAYISI, OkulSoruBankasiBLL.DAL.SP_FIELD_IADEEDILENSORUSAYISI, true, System.Web.UI.WebControls.Unit.Percentage(11));
        grdOgretmenSoruIstatistikleri.ColumnList.Add(bGridColumnType.BoundField, HEADER_HAMSORUSAYISI, "", OkulSoruBankasiBLL.DAL.SP_FIELD_HAMSORUSAYISI, OkulSoruBankasiBLL.DAL.SP_FIELD_HAMSORUSAYISI, true, System.Web.UI.WebControls.Unit.Percentage(10));
        grdOgretmenSoruIstatistikleri.ColumnList.Add(bGridColumnType.BoundField, HEADER_BEKLEYENSORUSAYISI, "", OkulSoruBankasiBLL.DAL.SP_FIELD_ONAYBEKLEYENSORUSAYISI, OkulSoruBankasiBLL.DAL.SP_FIELD_ONAYBEKLEYENSORUSAYISI, true, System.Web.UI.WebControls.Unit.Percentage(11));
        grdOgretmenSoruIstatistikleri.ColumnList.Add(bGridColumnType.BoundField, HEADER_TOPLAMSORUSAYISI, "", OkulSoruBankasiBLL.DAL.SP_FIELD_TOPLAMSORUSAYISI, OkulSoruBankasiBLL.DAL.SP_FIELD_TOPLAMSORUSAYISI, true, System.Web.UI.WebControls.Unit.Percentage(11));
        // Called once, after all ColumnList entries have been added.
        grdOgretmenSoruIstatistikleri.ApplyColumns();
        grdOgretmenSoruIstatistikleri.SelectedIDUniqueName = OgretmenBLL.DAL.FIELD_OGRETMENID;
        // Data loading and row numbering happen only through these two handlers, so they must be
        // attached on every request.
        grdOgretmenSoruIstatistikleri.NeedDataSource += new GridNeedDataSourceEventHandler(grdOgretmenSoruIstatistikleri_NeedDataSource);
        grdOgretmenSoruIstatistikleri.ItemDataBound += new GridItemEventHandler(grdOgretmenSoruIstatistikleri_ItemDataBound);
        // Clearing first leaves the panel holding only this grid.
        pnlOgretmenSoruIStatistik.Controls.Clear();
        pnlOgretmenSoruIStatistik.Controls.Add(grdOgretmenSoruIstatistikleri);
    }

    /// <summary>
    /// Runs whenever the grid asks for data and reloads the statistics for the current user's
    /// school each time; nothing is cached here.
    /// </summary>
    protected void grdOgretmenSoruIstatistikleri_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        OkulSoruBankasiBLL _soruBLL = new OkulSoruBankasiBLL();
        grdOgretmenSoruIstatistikleri.DataSource = _soruBLL.Find_OgretmenSoruIstatistikleri(currentUser.OkulID);
    }

    protected void grdOgretmenSoruIstatistikleri_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridItem item = e.Item;
        // Only data rows get a number; header, footer and other items are skipped. The cell shows
        // Items.Count + 1, e.g. with Items.Count at 4 the row shows "5".
        if (item is GridDataItem)
        {
            ((GridDataItem)item)[SIRA_VALUE].Text = (grdOgretmenSoruIstatistikleri.Items.Count + 1).ToString();
        }
    }

    /// <summary>
    /// The report gets only the school ID and a header, and the header text is read from the "Menu"
    /// resource set.
    /// </summary>
    private void raporGoruntule()
    {
        ReportParameters _param = new ReportParameters();
        _param.ReportPath = "/BelteRio.SB.Reports/OgretmenSoruIstatistikleri";
        _param.RptParameters = new Microsoft.Reporting.WebForms.ReportParameter[2];
        _param.RptParameters[0] = new Microsoft.Reporting.WebForms.ReportParameter(OkulBLL.DAL.FIELD_OKUL_ID, currentUser.OkulID);
        _param.RptParameters[1] = new Microsoft.Reporting.WebForms.ReportParameter("ReportHeader", ResourceManager.GetString("Menu_OgretmenSoruIstatistikleri", "Menu"));
        ReportManager _mgr = new ReportManager(this.Page, _param);
        _mgr.Execute();
    }

    #endregion
}
