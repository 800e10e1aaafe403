/*
 * Shows a grid of questions in one of two modes, chosen by query-string values kept in ViewState.
 * With both sid and agirlik given, it lists questions similar to that question at that weight and
 * adds a cancel button that closes the popup. Otherwise it lists rows from
 * FindForOnaylananlarByOkulSoruBankaIDKisiID for the current user's question bank and person. The
 * grid is built in code during OnInit on every request and gets its data through NeedDataSource.
 * Each row's detail link carries its question ID for client script.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SB.Business;
using BelteRio.SB.Business.Entities;

using BelteRio.SB.Enumeration;

using Telerik.WebControls;

/// <summary>
/// Tüm kürsündeki sorular sorular
/// </summary>
public partial class DesktopModules_SB_OnaylananSorular : PortalModuleControl
{
    #region control references
    /// <summary>
    /// Created in code by createSorularGrid rather than declared in markup.
    /// </summary>
    bGrid grdSorular;
    protected HiddenField hdnSoruGostermeURL;
    protected bActionBar actionBar;
    protected Panel pnlSorular;
    #endregion

    #region const
    private const string HEADER_SIRA = "#";
    private const string HEADER_ADI = "OnaylananSorular_Adi";
    private const string HEADER_SOYADI = "OnaylananSorular_Soyadi";
    private const string HEADER_DERSADI = "OnaylananSorular_DersAdi";
    private const string HEADER_GONDERILMETARIHI = "OnaylananSorular_GonderilmeTarihi";
    private const string HEADER_DETAY = "OnaylananSorular_Detay";
    private const string HEADER_ISLEMACIKLAMASI = "OnaylananSorular_IslemAciklamasi";
    private const string HEADER_BILGISAYARNO = "SoruGiris_BilgisayarNo";
    /// <summary>
    /// Used as both data field and unique name; DETAY_VALUE is also the key ItemDataBound uses to
    /// find the link cell.
    /// </summary>
    private const string SIRA_VALUE = "Sira";
    private const string DETAY_VALUE = "Detay";
    #endregion

    #region Props
    private string SoruID
    {
        // An empty string means no sid was given; together with Agirlik it decides the grid mode.
        get { return ViewState["SoruID"] != null ? ViewState["SoruID"].ToString() : string.Empty; }
        set { ViewState["SoruID"] = value; }
    }
    private decimal Agirlik
    {
        // -1 stands for no weight given, so a weight of exactly -1 selects the default mode.
        get { return ViewState["Agirlik"] != null ? Convert.ToDecimal(ViewState["Agirlik"].ToString()) : -1; }
        set { ViewState["Agirlik"] = value; }
    }
    #endregion

    #region PageMethods
    /// <summary>
    /// Building the grid here on every request, before ViewState loads, lets paging, grouping and
    /// the template column come back on postbacks.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        createSorularGrid();
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // The viewer URL is stored in a hidden field so client script can open questions from
            // the grid.
            hdnSoruGostermeURL.Value = redirect.URLbWindow(Redirect.SoruBankasi.Menu_SoruViewer);

            //Soru Bozma Parametreleri
            //Sorunun Benzerleri Buluns
            if (Request.QueryString["sid"] != null)
                SoruID = Request.QueryString["sid"];
            // Convert.ToDecimal reads the value using the server's current culture, so the decimal
            // separator must match it.
            if (Request.QueryString["agirlik"] != null)
                Agirlik = Convert.ToDecimal(Request.QueryString["agirlik"].ToString());
            // Both values are needed for the similar-questions mode; the same test picks the data
            // in grdSorular_NeedDataSource.
            if (Agirlik != -1 && SoruID != string.Empty)
            {
                actionBar.ButtonList.Add(ActionBarButtonType.Iptal);
                // Cancel is the only button added, so it sits at index 0.
                actionBar.ButtonList[0].ClientOnClick = "closeRadWindow();return false;" ;
            }
        }
    }
    protected void actionBar_Click(ActionBarEventArgs e)
    {
    }

    #region private methods
    private void createSorularGrid()
    {
        grdSorular = new bGrid();
        grdSorular.ID = "GRD_SR";
        grdSorular.MasterTableView.ID = "MV_GRD_SR";
        grdSorular.Width = Unit.Percentage(100);
        grdSorular.MasterTableView.Width = Unit.Percentage(100);
        grdSorular.ClientSettings.Selecting.AllowRowSelect = true;
        grdSorular.AllowMultiRowSelection = false;
        grdSorular.GroupingEnabled = true;

        // Shows 20 rows per page.
        grdSorular.PageSize = 20;

        // Visible widths add up to 100 percent: 5 + 20 + 20 + 10 + 25 + 10 + 10.
        grdSorular.ColumnList.Add(bGridColumnType.BoundColumnRestorable, HEADER_SIRA, "", SIRA_VALUE, SIRA_VALUE, true, Unit.Percentage(5));
        grdSorular.ColumnList.Add(bGridColumnType.BoundColumnRestorable, HEADER_ADI, "", KisilerBLL.DAL.FIELD_ADI, KisilerBLL.DAL.FIELD_ADI, true, Unit.Percentage(20));
        grdSorular.ColumnList.Add(bGridColumnType.BoundColumnRestorable, HEADER_SOYADI, "", KisilerBLL.DAL.FIELD_SOYADI, KisilerBLL.DAL.FIELD_SOYADI, true, Unit.Percentage(20));
        grdSorular.ColumnList.Add(bGridColumnType.BoundColumnRestorable, HEADER_BILGISAYARNO, "", SorularBLL.DAL.FIELD_BILGISAYARNO, SorularBLL.DAL.FIELD_BILGISAYARNO, true, Unit.Percentage(10));
        grdSorular.ColumnList.Add(bGridColumnType.BoundColumnRestorable, HEADER_DERSADI, "", "FullDugumName", "FullDugumName", true, Unit.Percentage(25));
        grdSorular.ColumnList.Add(bGridColumnType.BoundColumnRestorable, HEADER_GONDERILMETARIHI, "", SorularBLL.DAL.FIELD_SORUTARIHI, SorularBLL.DAL.FIELD_SORUTARIHI, true, Unit.Percentage(10));
        grdSorular.ColumnList.Add(bGridColumnType.TemplateColumnRestorable, HEADER_DETAY, "", DETAY_VALUE, true, Unit.Percentage(10), new ColumnTemplate());
        // Hidden question ID column. ItemDataBound reads its text for each row, and
        // SelectedIDUniqueName points at it.
        grdSorular.ColumnList.Add(bGridColumnType.BoundColumnRestorable, "", "", SorularBLL.DAL.FIELD_SORUID, SorularBLL.DAL.FIELD_SORUID, true, false);

        grdSorular.ApplyColumns();
        grdSorular.SelectedIDUniqueName = SorularBLL.DAL.FIELD_SORUID;
        
        // Handlers are attached again on each request because the grid object is new each time.
        grdSorular.NeedDataSource += new GridNeedDataSourceEventHandler(grdSorular_NeedDataSource);
        grdSorular.ItemDataBound += new GridItemEventHandler(grdSorular_ItemDataBound);

        // Clearing first keeps exactly one grid in the panel.
        pnlSorular.Controls.Clear();
        pnlSorular.Controls.Add(grdSorular);
    }
    /// <summary>
    /// Builds the detail link in each row of the template column. Its client click passes the link
    /// and the attribute name to redirectSoru, and ItemDataBound sets the row's question ID under
    /// that same attribute name.
    /// </summary>
    [Serializable]
    public class ColumnTemplate : ITemplate
    {
        public ColumnTemplate()
        { }
        void ITemplate.InstantiateIn(Control container)
        {
            bLinkButton btext = new bLinkButton();
            btext.ID = "lnkButton";
            btext.Text = "OnaylananSorular_SoruDetayi";
            btext.Font.Italic = true;
            btext.Font.Underline = true;
            btext.ForeColor = System.Drawing.Color.Blue;
            btext.OnClientClick = "redirectSoru(this ,'" + SorularBLL.DAL.FIELD_SORUID + "');return false;";
            container.Controls.Add(btext);
        }

        private void btext_DataBinding(object sender, EventArgs e)
        { }

    }
    #endregion

    #endregion

    #region Grid Eventhandlers
    /// <summary>
    /// Called whenever the grid needs data, such as on the first bind or when paging and grouping.
    /// It picks the query with the same test as Page_Load.
    /// </summary>
    protected void grdSorular_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        SorularBLL BLL = new SorularBLL();

        if (Agirlik != -1 && SoruID != string.Empty)
            grdSorular.DataSource = BLL.Find_BenzerSorularByOkulSoruBankaIDSoruIDAgirlik(currentUser.OkulSoruBankaID, SoruID, Agirlik);
        else
            grdSorular.DataSource = BLL.FindForOnaylananlarByOkulSoruBankaIDKisiID(currentUser.OkulSoruBankaID, currentUser.Kullanici.KisiID);
    }
    protected void grdSorular_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridItem item = e.Item;
        // For each data row, the date cell's text is parsed back with Convert.ToDateTime and
        // replaced by its short date. The question ID is then copied onto the detail link as an
        // attribute for redirectSoru to read.
        if (item is GridDataItem)
        {
            //Sorulma Tarihini düzenliyoruz.
            (((GridDataItem)item))[SorularBLL.DAL.FIELD_SORUTARIHI].Text = Convert.ToDateTime((((GridDataItem)item))[SorularBLL.DAL.FIELD_SORUTARIHI].Text).ToShortDateString();
            (((GridDataItem)item)[DETAY_VALUE].FindControl("lnkButton") as bLinkButton).Attributes.Add(SorularBLL.DAL.FIELD_SORUID, (((GridDataItem)item))[SorularBLL.DAL.FIELD_SORUID].Text);
        }
    }
    #endregion
}
