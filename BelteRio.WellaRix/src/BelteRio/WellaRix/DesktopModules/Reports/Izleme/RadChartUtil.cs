/*
 * Builds and styles Telerik RadChart controls for report pages. createChartDiv gives a
 * left-floated container so several charts can sit side by side. createNewradChart makes a chart
 * whose width grows with the number of exams. modifyRadChart restyles the labels of the series and
 * X-axis items a chart already holds, so it only has an effect when called after the chart is
 * filled.
 */
using System.Drawing;
using Telerik.WebControls;
using Telerik.Charting;
using Telerik.Charting.Styles;
using System.Web.UI.HtmlControls;

namespace BelteRio.WellaRix.DesktopModules.Reports.Izleme
{
    public class radChartUtil
    {
        public static HtmlGenericControl createChartDiv()
        {
            HtmlGenericControl chartDiv = new HtmlGenericControl();
            chartDiv.Style.Add("float", "left");
            chartDiv.Style.Add("margin-top", "5px");
            chartDiv.Style.Add("margin-left", "15px");
            return chartDiv;
        }

         public static RadChart createNewradChart(int sinavSayisi)
        {
            RadChart chart = new RadChart();
            // With view state off, the chart keeps nothing between requests and has to be built
            // and filled again on each one.
            chart.EnableViewState = false;
            chart.Skin = "GrayStripes";
            chart.ChartTitle.Appearance.Dimensions.Margins.Top = Unit.Pixel(-4);
            chart.ChartTitle.TextBlock.Appearance.TextProperties.Font = new Font("Verdana", 14);
            chart.PlotArea.Appearance.Dimensions.Margins.Top = Unit.Percentage(10);
            chart.PlotArea.Appearance.Dimensions.Margins.Bottom = Unit.Percentage(20);
            chart.PlotArea.Appearance.Dimensions.Margins.Right = Unit.Pixel(100);
            chart.PlotArea.Appearance.Dimensions.Margins.Left = Unit.Pixel(50);
            // Width is 150 px plus 100 px per exam, e.g. 3 exams give 150 + 300 = 450 px; 0 exams
            // still give 150 px.
            chart.Width = System.Web.UI.WebControls.Unit.Pixel(150 + sinavSayisi * 100);
            // The X axis uses only the items added to it, while the Y axis scales itself to the
            // data.
            chart.PlotArea.XAxis.AutoScale = false;
            chart.PlotArea.XAxis.LayoutMode = ChartAxisLayoutMode.Between;
            chart.PlotArea.YAxis.AutoScale = true;
            return chart;
        }

        public static void modifyRadChart(RadChart chart)
        {
            // Series labels become black 7 pt Verdana; a chart with no series is left unchanged.
            for (int j = 0; j < chart.Series.Count; j++)
            {
                chart.Series[j].Appearance.TextAppearance.TextProperties.Color = System.Drawing.Color.Black;
                chart.Series[j].Appearance.TextAppearance.TextProperties.Font = new Font("Verdana", 7);
            }

            // X-axis labels are capped at 50 characters and set to 7 pt Verdana.
            for (int k = 0; k < chart.PlotArea.XAxis.Items.Count; k++)
            {
                chart.PlotArea.XAxis.Items[k].TextBlock.Appearance.MaxLength = 50;
                chart.PlotArea.XAxis.Items[k].TextBlock.Appearance.TextProperties.Font = new Font("Verdana",7);
            }
        }

    }
}
