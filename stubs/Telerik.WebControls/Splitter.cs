// Stand-in for Telerik RadSplitter (classic): the splitter lays its panes and split bars out side
// by side (or one above the other when Orientation is Horizontal) in a table; a sliding zone shows
// its sliding panes as titled boxes. Resizing and sliding are not done.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    [ParseChildren(false), PersistChildren(true)]
    public class RadSplitter : RadWebControl
    {
        public RadSplitter() : base(HtmlTextWriterTag.Table) { }
        public Orientation Orientation { get { return ViewState["Orientation"] == null ? Orientation.Vertical : (Orientation)ViewState["Orientation"]; } set { ViewState["Orientation"] = value; } }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            bool sideBySide = Orientation == Orientation.Vertical;
            if (sideBySide) writer.Write("<tr>");
            foreach (Control c in Controls)
            {
                if (!(c is WebControl)) continue;
                if (!sideBySide) writer.Write("<tr>");
                WebControl w = (WebControl)c;
                writer.Write("<td style=\"vertical-align:top" + (w.Width.IsEmpty ? "" : ";width:" + w.Width) + (w.Height.IsEmpty ? "" : ";height:" + w.Height) + "\">");
                c.RenderControl(writer);
                writer.Write("</td>");
                if (!sideBySide) writer.Write("</tr>");
            }
            if (sideBySide) writer.Write("</tr>");
        }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class RadPane : RadWebControl
    {
        public RadPane() : base(HtmlTextWriterTag.Div) { }
        /// <summary>
        /// A collapsed pane is only hidden with display:none, and its table cell keeps any width
        /// set on the pane, whereas the Telerik splitter hands the collapsed pane's space to its
        /// neighbours.
        /// </summary>
        public bool Collapsed { get { return ViewState["Collapsed"] != null && (bool)ViewState["Collapsed"]; } set { ViewState["Collapsed"] = value; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (Collapsed) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            base.AddAttributesToRender(writer);
        }
    }

    public class RadSplitBar : RadWebControl
    {
        public RadSplitBar() : base(HtmlTextWriterTag.Div) { }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class RadSlidingZone : RadWebControl
    {
        public RadSlidingZone() : base(HtmlTextWriterTag.Div) { }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class RadSlidingPane : RadWebControl
    {
        public RadSlidingPane() : base(HtmlTextWriterTag.Div) { }
        public string Title { get { return (string)ViewState["Title"] ?? ""; } set { ViewState["Title"] = value; } }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (Title.Length > 0) writer.Write("<div class=\"rspTitle\">" + System.Web.HttpUtility.HtmlEncode(Title) + "</div>");
            base.RenderContents(writer);
        }
    }
}
