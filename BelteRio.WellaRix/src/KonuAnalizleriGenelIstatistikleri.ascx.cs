/*
 * Shows a school's statistics as a chart and an HTML table, driven by three dropdowns: statistic
 * type, year and level. On first load Page_Load fills the dropdowns in order, and each later
 * selection change calls loadIstatistik. loadIstatistik picks a query by statistic type and writes
 * the table header. It then runs an MDX query through AdomdNetBLL, and setTableValues appends one
 * table row per result row. The same DataTable is then read again to fill the chart series and
 * X-axis labels. The chart and tblIstatistik are shared state that each call clears and rebuilds.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.Web.ToolboxControls.Component;

using System.ComponentModel;

using Telerik.WebControls;
using Telerik.Charting;
using Telerik.Charting.Styles;

/// <summary>
/// Portal module control; currentUser.OkulID from the base class scopes every lookup and query to
/// the signed-in user's school.
/// </summary>
public class DesktopModules_Reports_KA_KonuAnalizleriGenelIstatistikleri : PortalModuleControl
{
    protected bLabel lblListeTuru;
    protected bDropDownList ddlListeTurleri;
    protected bLabel lblDersYili;
    protected bDropDownList ddlDersYillari;
    protected bLabel lblSeviiye;
    protected bDropDownList ddlSeviye;
    protected bLoadingPanel loadingIstatistik;
    protected Panel pnlIstatistik;
    protected bLegendLabel lblGrafik;
    protected RadChart chart;
    protected bLegendLabel lblTable;
    protected Table tblIstatistik;
    protected HiddenField hdnSeviyeListeTuru;
    protected RadAjaxManager RAM;

    #region Defination
    /// <summary>
    /// loadIstatistik converts the selected list value to int and casts it to this enum, so list
    /// values must be these numbers. Each Description string is the resource key also used as that
    /// statistic's chart title.
    /// </summary>
    private enum KonuAnalizleriGenelIstatistikTurleri
    {
        [Description("KonuAnalizleriGenelIstatistikkleri_OgretimSuresi")]
        OgretimSuresi = 0,
        [Description("KonuAnalizleriGenelIstatistikkleri_AcikTatikGunSayilari")]
        AcikTatikGunSayilari = 1
    }
    #endregion

    #region Events
    /// <summary>
    /// Dropdowns are filled only on the first request; postbacks keep their state, and nothing is
    /// charted until a selection changes.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            // Stores the OgretimSuresi value, 0, as text.
            this.hdnSeviyeListeTuru.Value = Convert.ToInt32(KonuAnalizleriGenelIstatistikTurleri.OgretimSuresi).ToString();
            this.loadIstatistikTurleri();
            // Years must be bound before levels, because loadOkulSeviyeleri reads the selected
            // year.
            this.loadDersYillari();
            this.loadOkulSeviyeleri();
        }
    }

    protected void ddlListeTurleri_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.loadIstatistik();
    }

    /// <summary>
    /// Levels are reloaded before the statistic, since the OgretimSuresi query reads ddlSeviye's
    /// new selection.
    /// </summary>
    protected void ddlDersYillari_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.loadOkulSeviyeleri();
        this.loadIstatistik();
    }

    protected void ddlSeviye_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.loadIstatistik();
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Fills the type list from the enum and adds a placeholder item with value "-1" as the first
    /// entry.
    /// </summary>
    private void loadIstatistikTurleri()
    {
        this.ddlListeTurleri.DataSourceEnum = typeof(KonuAnalizleriGenelIstatistikTurleri);

        ListItem liTemp = new ListItem();
        liTemp.Value = "-1";
        liTemp.Text = "~~ " + ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_IStatistikTuruSeciniz") + " ~~";
        this.ddlListeTurleri.Items.Add(liTemp);

        // Rotates the placeholder from last to first: with items [A, B, P], liArr becomes [P, A,
        // B]. The list is then cleared and refilled in that order.
        ListItem[] liArr = new ListItem[this.ddlListeTurleri.Items.Count];
        liArr[0] = this.ddlListeTurleri.Items[liArr.Length - 1];
        for (int i = 0; i < liArr.Length - 1; i++)
        {
            liArr[i + 1] = this.ddlListeTurleri.Items[i];
        }
        this.ddlListeTurleri.Items.Clear();
        for (int i = 0; i < liArr.Length; i++)
        {
            this.ddlListeTurleri.Items.Add(liArr[i]);
        }
    }

    /// <summary>
    /// Binds the school's years; both value and shown text are the year ID field.
    /// </summary>
    private void loadDersYillari()
    {
        this.ddlDersYillari.Items.Clear();

        EgitimDonemleriBLL egitimDonemleriBLL = new EgitimDonemleriBLL();
        DataSet dsEgitimYillari = egitimDonemleriBLL.Find_EgitimYillariByOkulID(this.currentUser.OkulID);
        this.ddlDersYillari.DataValueField = EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID;
        this.ddlDersYillari.DataTextField = EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID;
        this.ddlDersYillari.DataSource = dsEgitimYillari;
        this.ddlDersYillari.DataBind();
    }

    private void loadOkulSeviyeleri()
    {
        this.ddlSeviye.Items.Clear();

        // With an empty year list there is no SelectedValue to convert, so the level list stays
        // empty.
        if (string.IsNullOrEmpty(this.ddlDersYillari.SelectedValue))
        {
            return;
        }
        // The selected year ID is converted to int and cast to EgitimYillari for the lookup.
        DataSet dsOkulSeviyeleri = OkulSeviyeleriBLL.Find_ByOkulIDEgitimYiliID(this.currentUser.OkulID, (EgitimYillari)Convert.ToInt32(this.ddlDersYillari.SelectedValue));
        this.ddlSeviye.DataValueField = OkulSeviyeleriBLL.DAL.FIELD_OKULSEVIYEID;
        this.ddlSeviye.DataTextField = SeviyeBLL.DAL.FIELD_SEVIYE_ACIKLAMA;
        this.ddlSeviye.DataSource = dsOkulSeviyeleri;
        this.ddlSeviye.DataBind();
    }

    /// <summary>
    /// Clears the chart's series and axis items before any new data is drawn.
    /// </summary>
    private void loadIstatistik()
    {
        this.chart.Series.Clear();
        this.chart.PlotArea.XAxis.Items.Clear();
        this.chart.PlotArea.YAxis.Items.Clear();

        ArrayList alTableHeader = new ArrayList();

        // The placeholder value -1 matches no case, so only the clearing above takes effect and
        // the table is left as it was.
        switch ((KonuAnalizleriGenelIstatistikTurleri)Convert.ToInt32(this.ddlListeTurleri.SelectedValue))
        {
            case KonuAnalizleriGenelIstatistikTurleri.AcikTatikGunSayilari:
                alTableHeader.Add(ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_DersYili"));
                alTableHeader.Add(ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_AcikGunSayisi"));
                alTableHeader.Add(ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_TatilGunSayisi"));
                // The header must come first: createTableHeader clears the table, and
                // setTableValues then appends data rows below it.
                this.createTableHeader(alTableHeader);
                this.setAcikTatilGunSayilari();
                break;

            case KonuAnalizleriGenelIstatistikTurleri.OgretimSuresi:
                alTableHeader.Add(ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_DersAdi"));
                alTableHeader.Add(ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_ToplamDersSaati"));
                this.createTableHeader(alTableHeader);
                this.setDerslerinOgretimSureleri();
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Charts the two day-count measures per year as stacked bars, filtered to the selected year
    /// and the user's school.
    /// </summary>
    private void setAcikTatilGunSayilari()
    {
        string mdx = string.Empty;
        mdx = @"
                    SELECT 
                        {[Measures].[Acik Gun Sayisi], [Measures].[Tatil Gun Sayisi]} 
                            ON COLUMNS,
                        [Dim Egitim Yillari].[Egitim Yili Aciklama].[Egitim Yili Aciklama]
                            ON ROWS	
                    FROM [DersYillari] ";

        string where = string.Empty;
        where += string.Format("[Dim Egitim Yillari].[Dim Egitim Yillari].[Dim Egitim Yillari].&[{0}],", this.escapeMdx(this.ddlDersYillari.SelectedValue));
        where += string.Format("[Dim Ders Yillari].[Okul ID].&[{0}]",  "{" + this.currentUser.OkulID + "}");

        mdx += string.IsNullOrEmpty(where) ? "" : " WHERE (" + where + ")";

        // These names select the result columns, in table order. Each must exist in the returned
        // DataTable, or the row indexer throws.
        ArrayList alColumn = new ArrayList();
        alColumn.Add("[Dim Egitim Yillari].[Egitim Yili Aciklama].[Egitim Yili Aciklama].[MEMBER_CAPTION]");
        alColumn.Add("[Measures].[Acik Gun Sayisi]");
        alColumn.Add("[Measures].[Tatil Gun Sayisi]");

        DataTable dt = this.setTableValues(mdx, alColumn);

        ChartSeriesType seriesType = ChartSeriesType.StackedBar;

        // The title uses the same resource key as the enum's Description.
        this.chart.ChartTitle.TextBlock.Text = ResourceManager.GetString("KonuAnalizleriGenelIstatistikkleri_AcikTatikGunSayilari");

        this.chart.Series.Clear();
        this.chart.PlotArea.XAxis.Clear();

        // Both series use StackedBar, so each year's bar shows the two counts stacked on top of
        // each other.
        ChartSeries AcikGunSayisi = chart.CreateSeries(ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_AcikGunSayisi"), System.Drawing.Color.Blue, System.Drawing.Color.Blue, seriesType);
        ChartSeries TatilGunSayisi = chart.CreateSeries(ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_TatilGunSayisi"), System.Drawing.Color.Red, System.Drawing.Color.Red, seriesType);

        AcikGunSayisi.Appearance.LabelAppearance.Visible = false;
        this.chart.PlotArea.XAxis.AutoScale = false;
        this.chart.PlotArea.XAxis.LayoutMode = ChartAxisLayoutMode.Between;

        int value = 0;
        string strTemp = string.Empty;
        string tempItemText = string.Empty;
        // Each result row adds one item to each series and one X-axis label, so series items and
        // labels stay aligned by index.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            ChartSeriesItem item = new ChartSeriesItem();
            strTemp = dt.Rows[i]["[Measures].[Acik Gun Sayisi]"].ToString();
            // Empty or "&nbsp" cells are treated as no value, so the item is charted as 0.
            strTemp = strTemp == string.Empty || strTemp == "&nbsp" ? "" : strTemp;
            if (strTemp != string.Empty)
            {
                value = Convert.ToInt32(strTemp);
            }
            AcikGunSayisi.AddItem(value);

            // value is reset before the second measure is parsed, so an empty cell charts as 0
            // rather than the previous number.
            value = 0;
            strTemp = dt.Rows[i]["[Measures].[Tatil Gun Sayisi]"].ToString();
            strTemp = strTemp == string.Empty || strTemp == "&nbsp" ? "" : strTemp;
            if (strTemp != string.Empty)
            {
                value = Convert.ToInt32(strTemp);
            }
            TatilGunSayisi.AddItem(value);

            string chartItem = string.Empty;
            tempItemText = dt.Rows[i]["[Dim Egitim Yillari].[Egitim Yili Aciklama].[Egitim Yili Aciklama].[MEMBER_CAPTION]"].ToString();
            chartItem = tempItemText;
            this.chart.PlotArea.XAxis.AddItem(chartItem);
            value = 0;
            strTemp = string.Empty;
        }
    }

    /// <summary>
    /// Charts total lesson hours per course name for the selected year, school and level. NONEMPTY
    /// drops courses with no measure value.
    /// </summary>
    private void setDerslerinOgretimSureleri()
    {
        string mdx = string.Empty;
        mdx = @"
                    SELECT 
                        [Measures].[Toplam Ders Saati] 
                            ON COLUMNS,
                        NONEMPTY([Dim Okul Dersleri OP].[Ders Adi].[Ders Adi])
                            ON ROWS
                    FROM [OgretimProgramlari]";

        string where = string.Empty;
        where += string.Format("[Dim Ders Yillari OP].[Egitim Yili ID].[Egitim Yili ID].&[{0}],", this.escapeMdx(this.ddlDersYillari.SelectedValue));
        where += string.Format("[Dim Ders Yillari OP].[Okul ID].[Okul ID].&[{0}],", "{" + this.currentUser.OkulID + "}");
        where += string.Format("[Dim Okul Seviyeleri OP].[Dim Okul Seviyeleri].[Dim Okul Seviyeleri].&[{0}]", "{" + this.escapeMdx(this.ddlSeviye.SelectedValue) + "}");

        mdx += string.IsNullOrEmpty(where) ? "" : " WHERE (" + where + ")";

        ArrayList alColumn = new ArrayList();
        alColumn.Add("[Dim Okul Dersleri OP].[Ders Adi].[Ders Adi].[MEMBER_CAPTION]");
        alColumn.Add("[Measures].[Toplam Ders Saati]");

        DataTable dt = this.setTableValues(mdx, alColumn);

        // With a single series, StackedBar draws one plain bar per course.
        ChartSeriesType seriesType = ChartSeriesType.StackedBar;

        this.chart.ChartTitle.TextBlock.Text = ResourceManager.GetString("KonuAnalizleriGenelIstatistikkleri_OgretimSuresi");

        this.chart.Series.Clear();
        this.chart.PlotArea.XAxis.Clear();

        ChartSeries ToplamDersSaati = this.chart.CreateSeries(ResourceManager.GetString("KonuAnalizleriGenelIstatistikleri_ToplamDersSaati"), System.Drawing.Color.Blue, System.Drawing.Color.Blue, seriesType);

        ToplamDersSaati.Appearance.LabelAppearance.Visible = false;
        this.chart.PlotArea.XAxis.AutoScale = false;
        this.chart.PlotArea.XAxis.LayoutMode = ChartAxisLayoutMode.Between;

        int value = 0;
        string strTemp = string.Empty;
        string tempItemText = string.Empty;
        // One series item and one X-axis label per row, in query order.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            ChartSeriesItem item = new ChartSeriesItem();
            strTemp = dt.Rows[i]["[Measures].[Toplam Ders Saati]"].ToString();
            // An empty or "&nbsp" cell is charted as 0 hours.
            strTemp = strTemp == string.Empty || strTemp == "&nbsp" ? "" : strTemp;
            if (strTemp != string.Empty)
            {
                value = Convert.ToInt32(strTemp);
            }
            ToplamDersSaati.AddItem(value);

            string chartItem = string.Empty;
            tempItemText = dt.Rows[i]["[Dim Okul Dersleri OP].[Ders Adi].[Ders Adi].[MEMBER_CAPTION]"].ToString();
            chartItem = tempItemText;
            this.chart.PlotArea.XAxis.AddItem(chartItem);
            value = 0;
            strTemp = string.Empty;
        }
    }

    /// <summary>
    /// In a bracketed MDX name a literal ']' is written as ']]', so each one is doubled: "a]b"
    /// becomes "a]]b". Null becomes an empty string.
    /// </summary>
    private string escapeMdx(string value)
    {
        return value == null ? "" : value.Replace("]", "]]");
    }

    /// <summary>
    /// Runs the query, appends one table row per result row with cells in listHeaderNames order,
    /// and returns the raw DataTable for charting.
    /// </summary>
    private DataTable setTableValues(string mdxQuery, ArrayList listHeaderNames)
    {
        AdomdNetBLL adoBll = new AdomdNetBLL();
        DataTable dt = adoBll.Execute(mdxQuery);

        TableRow tr;
        TableCell tc = new TableCell();
        string cellValue = string.Empty;
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            tr = new TableRow();
            // IDs come from row and column index: the third row's second cell gets "C2_1" in row
            // "R2".
            tr.ID = "R" + i.ToString();
            for (int j = 0; j < listHeaderNames.Count; j++)
            {
                tc = this.getCell();
                tc.ID = "C" + i.ToString() + "_" + j.ToString();
                tc.ColumnSpan = 1;
                tc.Style.Add(HtmlTextWriterStyle.TextAlign, "left");

                cellValue = dt.Rows[i][listHeaderNames[j].ToString()].ToString();
                // An empty value is shown as "&nbsp" so the cell still renders.
                tc.Text = cellValue == string.Empty ? "&nbsp" : cellValue;
                tr.Cells.Add(tc);
            }

            // Rows alternate styles by index: row 0 gets "group", row 1 "alt", row 2 "group"
            // again.
            if (i % 2 == 1)
            {
                tr.CssClass = "alt";
            }
            else
            {
                tr.CssClass = "group";
            }
            
            this.tblIstatistik.Rows.Add(tr);
        }

        return dt;
    }

    /// <summary>
    /// Clears every row of the table, including earlier data rows, then adds one header row with a
    /// cell per entry.
    /// </summary>
    private void createTableHeader(ArrayList listHeders)
    {
        this.tblIstatistik.Rows.Clear();

        TableHeaderRow tRow = new TableHeaderRow();
        tRow.BorderStyle = BorderStyle.Solid;
        tRow.BorderWidth = System.Web.UI.WebControls.Unit.Pixel(1);
        tRow.Width = System.Web.UI.WebControls.Unit.Percentage(90);

        TableHeaderCell cell = null;

        for (int i = 0; i < listHeders.Count; i++)
        {
            cell = this.getCell(true);

            cell.Text = listHeders[i].ToString();
            cell.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
            cell.ColumnSpan = 0;
            // Integer division gives each column an equal share: 2 headers give 50% each, and 3
            // give 33% each.
            cell.Width = System.Web.UI.WebControls.Unit.Percentage(100 / listHeders.Count);
            cell.CssClass = "th";

            tRow.Cells.Add(cell);
        }
        this.tblIstatistik.Rows.Add(tRow);
    }

    /// <summary>
    /// The flag is never read; it only selects this overload, which returns a header cell.
    /// </summary>
    private TableHeaderCell getCell(bool isTableHeaderCell)
    {
        TableHeaderCell tc = new TableHeaderCell();
        return tc;
    }

    /// <summary>
    /// Data cells are aligned to the top.
    /// </summary>
    private TableCell getCell()
    {
        TableCell tc = new TableCell();
        tc.Style.Add(HtmlTextWriterStyle.VerticalAlign, "top");
        return tc;
    }

    #endregion
}
