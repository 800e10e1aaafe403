// Stand-in for Telerik RadChart (classic, Telerik.Charting). Charts are drawn by a rendering engine
// that is not here; this plain stand-in keeps the series, axis labels and titles the code gives it
// and renders them as a simple HTML table (one row per series, one column per X axis item). The
// appearance settings are kept and not drawn.
using System.Collections;
using System.Drawing;
using System.Text;
using System.Web;
using System.Web.UI;
using Telerik.Charting;
using Telerik.Charting.Styles;
using Telerik.WebControls;

namespace Telerik.Charting.Styles
{
    public enum ChartAxisLayoutMode { Normal, Between, Inside, Stretched }
    public enum FillType { Solid, Gradient, Hatch, Image, ComplexGradient }
    public enum LabelLocation { InsidePlotArea, OutsidePlotArea }
    public enum EmtyValuesMode { Zero, Approximation, DoNotDraw }

    /// <summary>A chart measure (margins): pixels or percent.</summary>
    public class Unit
    {
        public Unit(double value, bool percentage) { Value = value; IsPercentage = percentage; }
        public double Value { get; }
        public bool IsPercentage { get; }
        public static Unit Pixel(double value) { return new Unit(value, false); }
        public static Unit Percentage(double value) { return new Unit(value, true); }
    }

    public class TextProperties { public Font Font { get; set; } public Color Color { get; set; } }
    public class TextAppearance { public TextAppearance() { TextProperties = new TextProperties(); Visible = true; } public TextProperties TextProperties { get; } public int MaxLength { get; set; } public bool Visible { get; set; } }
    public class ChartMargins { public Unit Top { get; set; } public Unit Bottom { get; set; } public Unit Left { get; set; } public Unit Right { get; set; } }
    public class Dimensions { public Dimensions() { Margins = new ChartMargins(); } public ChartMargins Margins { get; } }
    public class StyleElement { public StyleElement() { Dimensions = new Dimensions(); } public Dimensions Dimensions { get; } }
    public class FillStyle { public Color MainColor { get; set; } public Color SecondColor { get; set; } public FillType FillType { get; set; } }
    public class LineStyle { public float Width { get; set; } public Color Color { get; set; } }
    public class PointMark { public PointMark() { FillStyle = new FillStyle(); } public bool Visible { get; set; } public FillStyle FillStyle { get; } public string Figure { get; set; } }
    public class LabelAppearance { public bool Visible { get; set; } }
    public class EmptyValue { public EmptyValue() { Line = new LineStyle(); } public LineStyle Line { get; } public EmtyValuesMode Mode { get; set; } }

    public class StyleSeries
    {
        public StyleSeries()
        {
            FillStyle = new FillStyle(); PointMark = new PointMark(); LabelAppearance = new LabelAppearance();
            LineSeriesAppearance = new LineStyle(); TextAppearance = new TextAppearance(); EmptyValue = new EmptyValue();
        }
        public FillStyle FillStyle { get; }
        public PointMark PointMark { get; }
        public LabelAppearance LabelAppearance { get; }
        public LineStyle LineSeriesAppearance { get; }
        public TextAppearance TextAppearance { get; }
        public EmptyValue EmptyValue { get; }
    }

    public class StyleLegend { public StyleLegend() { ItemTextAppearance = new TextAppearance(); } public LabelLocation Location { get; set; } public TextAppearance ItemTextAppearance { get; } }
    public class StyleAxis { public StyleAxis() { TextAppearance = new TextAppearance(); } public TextAppearance TextAppearance { get; } }
}

namespace Telerik.Charting
{
    public enum ChartSeriesType { Bar, StackedBar, Line, Spline, Area, Point, Pie }

    public class ChartTextBlock { public ChartTextBlock() { Text = ""; Appearance = new TextAppearance(); } public string Text { get; set; } public TextAppearance Appearance { get; } }

    public class ChartTitle
    {
        public ChartTitle() { Visible = true; TextBlock = new ChartTextBlock(); Appearance = new StyleElement(); }
        public bool Visible { get; set; }
        public ChartTextBlock TextBlock { get; }
        public StyleElement Appearance { get; }
    }

    public class ChartAxisItem
    {
        public ChartAxisItem() { TextBlock = new ChartTextBlock(); }
        public ChartAxisItem(string text) : this() { TextBlock.Text = text; }
        public ChartTextBlock TextBlock { get; }
    }

    public class ChartAxis
    {
        public ChartAxis() { Items = new RadItemCollection<ChartAxisItem>(); Appearance = new StyleAxis(); AutoScale = true; }
        public RadItemCollection<ChartAxisItem> Items { get; }
        public bool AutoScale { get; set; }
        public ChartAxisLayoutMode LayoutMode { get; set; }
        public StyleAxis Appearance { get; }
        public void AddItem(string text) { Items.Add(new ChartAxisItem(text)); }
        public void Clear() { Items.Clear(); }
    }

    public class ChartPlotArea
    {
        public ChartPlotArea() { XAxis = new ChartAxis(); YAxis = new ChartAxis(); Appearance = new StyleElement(); }
        public ChartAxis XAxis { get; }
        public ChartAxis YAxis { get; }
        public StyleElement Appearance { get; }
    }

    public class ChartLegend
    {
        public ChartLegend() { Visible = true; Appearance = new StyleLegend(); }
        public bool Visible { get; set; }
        public StyleLegend Appearance { get; }
    }

    public class ChartSeriesItem
    {
        public ChartSeriesItem() { Label = new ChartAxisItem(); }
        public ChartSeriesItem(double yValue) : this() { YValue = yValue; }
        public double YValue { get; set; }
        /// <summary>
        /// XValue plays no part in this table. Columns follow the order of the items.
        /// </summary>
        public double XValue { get; set; }
        public bool Empty { get; set; }
        /// <summary>Label.TextBlock.Text is shown instead of the value when set.</summary>
        public ChartAxisItem Label { get; }
    }

    public class ChartSeries
    {
        public ChartSeries() { Name = ""; Items = new RadItemCollection<ChartSeriesItem>(); Appearance = new StyleSeries(); }
        public ChartSeries(string name, ChartSeriesType type) : this() { Name = name; Type = type; }
        public string Name { get; set; }
        /// <summary>
        /// Type is stored only. Every series type, Pie included, comes out as the same table row.
        /// </summary>
        public ChartSeriesType Type { get; set; }
        public RadItemCollection<ChartSeriesItem> Items { get; }
        public StyleSeries Appearance { get; }
        public void AddItem(double value) { Items.Add(new ChartSeriesItem(value)); }
        public void AddItem(double value, string label) { ChartSeriesItem i = new ChartSeriesItem(value); i.Label.TextBlock.Text = label; Items.Add(i); }
        public void AddItem(ChartSeriesItem item) { Items.Add(item); }
        public void Clear() { Items.Clear(); }
    }
}

namespace Telerik.WebControls
{
    public class RadChart : RadWebControl
    {
        public RadChart() : base(HtmlTextWriterTag.Table)
        {
            ChartTitle = new ChartTitle();
            PlotArea = new ChartPlotArea();
            Legend = new ChartLegend();
            Series = new RadItemCollection<ChartSeries>();
        }

        public ChartTitle ChartTitle { get; }
        public ChartPlotArea PlotArea { get; }
        public ChartLegend Legend { get; }
        public RadItemCollection<ChartSeries> Series { get; }
        /// <summary>
        /// IntelligentLabelsEnabled has no effect here, because no labels are laid out.
        /// </summary>
        public bool IntelligentLabelsEnabled { get; set; }

        public ChartSeries CreateSeries(string name, Color mainColor, Color secondColor, ChartSeriesType type)
        {
            ChartSeries s = new ChartSeries(name, type);
            s.Appearance.FillStyle.MainColor = mainColor;
            s.Appearance.FillStyle.SecondColor = secondColor;
            Series.Add(s);
            return s;
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (CssClass.Length == 0) CssClass = SkinClass("RadChart");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            StringBuilder sb = new StringBuilder();
            if (ChartTitle.Visible && ChartTitle.TextBlock.Text.Length > 0) sb.Append("<caption>" + HttpUtility.HtmlEncode(ChartTitle.TextBlock.Text) + "</caption>");
            int columns = PlotArea.XAxis.Items.Count;
            // There are as many columns as the larger of the X axis item count and the longest
            // series. For example, two axis labels and a three-item series give three columns, and
            // the third is headed "3".
            foreach (ChartSeries s in Series) if (s.Items.Count > columns) columns = s.Items.Count;
            sb.Append("<tr><th></th>");
            for (int i = 0; i < columns; i++)
                sb.Append("<th>" + (i < PlotArea.XAxis.Items.Count ? HttpUtility.HtmlEncode(PlotArea.XAxis.Items[i].TextBlock.Text).Replace("\n", "<br />") : (i + 1).ToString()) + "</th>");
            sb.Append("</tr>");
            foreach (ChartSeries s in Series)
            {
                Color c = s.Appearance.FillStyle.MainColor;
                // No separate legend is drawn. Legend.Visible only blanks the series names in the
                // row headers, which are coloured with the MainColor that CreateSeries sets.
                sb.Append("<tr><th" + (c.IsEmpty ? "" : " style=\"color:" + ColorTranslator.ToHtml(c) + "\"") + ">" + (Legend.Visible ? HttpUtility.HtmlEncode(s.Name) : "") + "</th>");
                for (int i = 0; i < columns; i++)
                {
                    ChartSeriesItem item = i < s.Items.Count ? s.Items[i] : null;
                    // An Empty item gives a blank cell whatever EmptyValue.Mode says. A label text
                    // replaces the number, and YValue.ToString() formats with the current culture.
                    sb.Append("<td>" + (item == null || item.Empty ? "" : item.Label.TextBlock.Text.Length > 0 ? HttpUtility.HtmlEncode(item.Label.TextBlock.Text) : item.YValue.ToString()) + "</td>");
                }
                sb.Append("</tr>");
            }
            writer.Write(sb.ToString());
        }
    }
}
