/*
 * Draws one line chart per course from the performance data, two charts per table row. The table
 * is emptied and rebuilt on every request, so the dropdown selection takes effect on any postback.
 * The first dropdown item (Hepsi) gives five series per chart through buildChart. Any other item
 * gives a single series for that measure through buildChartForSingle. Each chart method queries
 * PerformansBLL again and filters the rows to its course, sorted by grade.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BelteRio.IZL.Business;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;

public class DesktopModules_Izleme_KisiselYillikGelisim : PortalModuleControl
{
    /// <summary>
    /// Order matters: the dropdown's SelectedIndex is cast to this enum, and index 0 (Hepsi)
    /// selects the combined chart.
    /// </summary>
    private enum VisibilityTypes
    {
        Hepsi,
        Ortalama,
        Sinav,
        Proje,
        Etkinlik,
        Performans
    }

    /// <summary>
    /// Count of rows added to tbl and of cells used in the current row; both start at 0 on each
    /// request.
    /// </summary>
    private int rowCount;
    private int colCount;

    protected bLabel BLabel1;
    protected bDropDownList bDDLGosterim;
    protected HtmlTable tbl;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Bound only on first load so the user's selection survives postbacks.
            bDDLGosterim.DataSourceEnum = typeof(VisibilityTypes);
        }
        // Emptied before rebuilding, which keeps row indexes in step with rowCount starting at 0.
        tbl.Rows.Clear();
        buildCharts();
    }

    private void buildCharts()
    {
        List<ListItem> dersList = new List<ListItem>();
        // The result can hold several rows per course (one per grade), so courses are collected
        // without repeats.
        DataSet ds = new PerformansBLL().Find();

        foreach (DataRow row in ds.Tables[0].Rows)
        {
            ListItem li = new ListItem();
            li.Text = row["DersAdi"].ToString();
            li.Value = row["DersKodu"].ToString();
            // Relies on ListItem equality so a course gets a chart only for the first row in which
            // it appears.
            if (!dersList.Contains(li))
            {
                dersList.Add(li);

                Telerik.WebControls.RadChart chartObj = createAndReturnChartObject();
                if (bDDLGosterim.SelectedIndex == 0)
                {
                    buildChart(li, chartObj);
                }
                else
                {
                    buildChartForSingle(li, chartObj);
                }
            }   
        }

    }

    private Telerik.WebControls.RadChart createAndReturnChartObject()
    {
        // Starts a new two-cell row before the 1st, 3rd, 5th… chart. Chart 1: colCount 0 → row 1,
        // cell 0. Chart 2: colCount 1 → cell 1. Chart 3: colCount 2 → reset, row 2, cell 0.
        if (colCount%2 == 0)
        {
            colCount = 0;
            tbl.Rows.Add(new HtmlTableRow());
            rowCount++;
            tbl.Rows[rowCount - 1].Cells.Add(new HtmlTableCell());
            tbl.Rows[rowCount - 1].Cells.Add(new HtmlTableCell());
        }
        colCount++;
        Telerik.WebControls.RadChart chartObj = new Telerik.WebControls.RadChart();
        chartObj.Skin = "Vista";
        chartObj.Width = Unit.Pixel(350);
        chartObj.Height = Unit.Pixel(200);
        tbl.Rows[rowCount - 1].Cells[colCount - 1].Controls.Add(chartObj);
        return chartObj;
    }

    private void buildChartForSingle(ListItem li, Telerik.WebControls.RadChart chartObj)
    {
        DataSet ds = new PerformansBLL().Find();

        chartObj.ChartTitle.TextBlock.Text = li.Text;


        chartObj.Series.Clear();
        // The series is named after the selected enum member, e.g. index 2 gives "Sinav".
        Telerik.Charting.ChartSeries ser = chartObj.CreateSeries(((VisibilityTypes)bDDLGosterim.SelectedIndex).ToString(), System.Drawing.Color.Blue, System.Drawing.Color.Blue, Telerik.Charting.ChartSeriesType.Line);

        ser.Appearance.LabelAppearance.Visible = true;
        ser.Appearance.LineSeriesAppearance.Width = 3.0f;
        ser.Appearance.PointMark.Figure = "Diamond";

        chartObj.Legend.Visible = false;

        chartObj.PlotArea.XAxis.Items.Clear();

        chartObj.PlotArea.XAxis.AutoScale = false;

        chartObj.PlotArea.XAxis.LayoutMode = Telerik.Charting.Styles.ChartAxisLayoutMode.Inside;
        string val = string.Empty;
        // Doubling quotes escapes them inside the DataTable.Select filter, and sorting by Seviye
        // orders the points by grade.
        foreach (DataRow rw in ds.Tables[0].Select("DersKodu = '" + li.Value.Replace("'", "''") + "'", "Seviye"))
        {
            switch ((VisibilityTypes)bDDLGosterim.SelectedIndex)
            {
                case VisibilityTypes.Ortalama:
                    val = rw["Ortalama"].ToString();
                    break;
                case VisibilityTypes.Sinav:
                    val = rw["Sinav"].ToString();
                    break;
                case VisibilityTypes.Proje:
                    val = rw["Proje"].ToString();
                    break;
                case VisibilityTypes.Etkinlik:
                    val = rw["Etkinlik"].ToString();
                    break;
                case VisibilityTypes.Performans:
                    val = rw["Performans"].ToString();
                    break;
            }
            // Empty values and "&nbsp" add no point, yet the grade label is still added, so a
            // series can hold fewer items than the X axis has labels.
            val = (val == string.Empty || val == "&nbsp") ? "" : val;
            if (val != string.Empty)
            {
                ser.AddItem(Convert.ToDouble(val));
            }
            // Grade label, e.g. Seviye 9 gives "9. Sınıf".
            chartObj.PlotArea.XAxis.AddItem(rw["Seviye"].ToString() + ". Sınıf");
        }
    }

    private void buildChart(ListItem li,Telerik.WebControls.RadChart chartObj)
    {
        DataSet ds = new PerformansBLL().Find();
        
        chartObj.ChartTitle.TextBlock.Text = li.Text;


        chartObj.Series.Clear();
        // A legend is needed here to tell the five series apart.
        chartObj.Legend.Visible = true;
        Telerik.Charting.ChartSeries ser1 = chartObj.CreateSeries("Sınav", System.Drawing.Color.Blue, System.Drawing.Color.Blue, Telerik.Charting.ChartSeriesType.Line);
        Telerik.Charting.ChartSeries ser2 = chartObj.CreateSeries("Proje", System.Drawing.Color.Yellow, System.Drawing.Color.Yellow, Telerik.Charting.ChartSeriesType.Line);
        Telerik.Charting.ChartSeries ser3 = chartObj.CreateSeries("Etkinlik", System.Drawing.Color.Red, System.Drawing.Color.Red, Telerik.Charting.ChartSeriesType.Line);
        Telerik.Charting.ChartSeries ser4 = chartObj.CreateSeries("Performans", System.Drawing.Color.Green, System.Drawing.Color.Green, Telerik.Charting.ChartSeriesType.Line);
        Telerik.Charting.ChartSeries ser5 = chartObj.CreateSeries("Genel", System.Drawing.Color.Cyan, System.Drawing.Color.Cyan, Telerik.Charting.ChartSeriesType.Line);
        
        // Only the average series (Genel) shows value labels, with a thicker line and diamond
        // marks to set it apart.
        ser1.Appearance.LabelAppearance.Visible = ser2.Appearance.LabelAppearance.Visible = ser3.Appearance.LabelAppearance.Visible = ser4.Appearance.LabelAppearance.Visible = false;
        ser5.Appearance.LabelAppearance.Visible = true;

        ser1.Appearance.LineSeriesAppearance.Width = 1.0f;
        ser2.Appearance.LineSeriesAppearance.Width = 1.0f;
        ser3.Appearance.LineSeriesAppearance.Width = 1.0f;
        ser4.Appearance.LineSeriesAppearance.Width = 1.0f;
        ser5.Appearance.LineSeriesAppearance.Width = 3.0f;

        
        ser1.Appearance.PointMark.Figure = "Circle";
        ser2.Appearance.PointMark.Figure = "Circle";
        ser3.Appearance.PointMark.Figure = "Circle";
        ser4.Appearance.PointMark.Figure = "Circle";
        ser5.Appearance.PointMark.Figure = "Diamond";

        chartObj.PlotArea.XAxis.Items.Clear();

        chartObj.PlotArea.XAxis.AutoScale = false;

        chartObj.PlotArea.XAxis.LayoutMode = Telerik.Charting.Styles.ChartAxisLayoutMode.Inside;
        string val = string.Empty;
        // Same course filter and grade order as in buildChartForSingle, with one X label per row.
        foreach (DataRow rw in ds.Tables[0].Select("DersKodu = '" + li.Value.Replace("'", "''") + "'", "Seviye"))
        {
            val = rw["Sinav"].ToString();
            val = (val == string.Empty || val == "&nbsp") ? "" : val;
            if (val != string.Empty)
            {
                ser1.AddItem(Convert.ToDouble(val));
            }
            val = rw["Proje"].ToString();
            val = (val == string.Empty || val == "&nbsp") ? "" : val;
            if (val != string.Empty)
            {
                ser2.AddItem(Convert.ToDouble(val));
            }
            val = rw["Etkinlik"].ToString();
            val = (val == string.Empty || val == "&nbsp") ? "" : val;
            if (val != string.Empty)
            {
                ser3.AddItem(Convert.ToDouble(val));
            }
            val = rw["Performans"].ToString();
            val = (val == string.Empty || val == "&nbsp") ? "" : val;
            if (val != string.Empty)
            {
                ser4.AddItem(Convert.ToDouble(val));
            }
            val = rw["Ortalama"].ToString();
            val = (val == string.Empty || val == "&nbsp") ? "" : val;
            if (val != string.Empty)
            {
                ser5.AddItem(Convert.ToDouble(val));
            }
            chartObj.PlotArea.XAxis.AddItem(rw["Seviye"].ToString() + ". Sınıf");
        }
    }
    /// <summary>
    /// Needs no body: Page_Load rebuilds the charts on every postback using the current
    /// SelectedIndex.
    /// </summary>
    protected void bDDLGosterim_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
}
