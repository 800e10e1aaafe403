// Stand-in for Telerik RadTabStrip / RadMultiPage / RadPanelbar (classic). The tab strip renders
// its tabs as links; a click posts back (TabClick) when the page handles it or AutoPostBack is set,
// otherwise it switches tabs in the browser and the choice posts back in a hidden field. The
// selected tab selects the page view of the multi-page named by MultiPageID. Tabs and panel items
// are kept in view state.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    [ParseChildren(true, "Tabs")]
    public class Tab
    {
        readonly CssStyleCollection style = new Panel().Style;
        TabCollection tabs;
        public Tab() { Text = ""; Value = ""; ToolTip = ""; NavigateUrl = ""; PageViewID = ""; CssClass = ""; Enabled = true; Visible = true; }
        public Tab(string text) : this() { Text = text; }
        public Tab(string text, string value) : this(text) { Value = value; }

        /// <summary>The markup's ID, so that a code-behind field of the tab is set from it.</summary>
        public string ID { get; set; }
        public string Text { get; set; }
        public string Value { get; set; }
        public string ToolTip { get; set; }
        public string NavigateUrl { get; set; }
        public string PageViewID { get; set; }
        public string CssClass { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public CssStyleCollection Style { get { return style; } }
        /// <summary>
        /// Child tabs can be declared here, but this stub never renders them and Save keeps none of
        /// them in view state, whereas the Telerik tab strip shows child tabs as further tab
        /// levels.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerDefaultProperty)] public TabCollection Tabs { get { return tabs ?? (tabs = new TabCollection()); } }
        public int Index { get; internal set; }

        internal object Save()
        {
            return new object[] { Text, Value, ToolTip, NavigateUrl, PageViewID, CssClass, Enabled, Visible, style.Value ?? "" };
        }

        internal static Tab Load(object state)
        {
            object[] s = (object[])state;
            Tab t = new Tab((string)s[0], (string)s[1]);
            t.ToolTip = (string)s[2]; t.NavigateUrl = (string)s[3]; t.PageViewID = (string)s[4]; t.CssClass = (string)s[5];
            t.Enabled = (bool)s[6]; t.Visible = (bool)s[7]; t.style.Value = (string)s[8];
            return t;
        }
    }

    public class TabCollection : RadItemCollection<Tab>
    {
        public override void Add(Tab item) { item.Index = Count; base.Add(item); }
        public override void Insert(int index, Tab item) { base.Insert(index, item); for (int i = 0; i < Count; i++) this[i].Index = i; }
    }

    public class TabStripEventArgs : EventArgs
    {
        public TabStripEventArgs(Tab tab) { Tab = tab; }
        public Tab Tab { get; }
    }

    public delegate void TabStripEventHandler(object sender, TabStripEventArgs e);

    [ParseChildren(true), PersistChildren(false)]
    public class RadTabStrip : RadWebControl, IPostBackDataHandler, IPostBackEventHandler
    {
        static readonly object EventTabClick = new object();
        readonly TabCollection tabs = new TabCollection();

        public RadTabStrip() : base(HtmlTextWriterTag.Div) { }

        [PersistenceMode(PersistenceMode.InnerProperty)] public TabCollection Tabs { get { return tabs; } }
        public string MultiPageID { get { return (string)ViewState["MultiPageID"] ?? ""; } set { ViewState["MultiPageID"] = value; } }
        public bool AutoPostBack { get { return ViewState["AutoPostBack"] != null && (bool)ViewState["AutoPostBack"]; } set { ViewState["AutoPostBack"] = value; } }
        public bool CausesValidation { get { return ViewState["CausesValidation"] != null && (bool)ViewState["CausesValidation"]; } set { ViewState["CausesValidation"] = value; } }

        public int SelectedIndex
        {
            get { return ViewState["SelectedIndex"] == null ? (tabs.Count > 0 ? 0 : -1) : (int)ViewState["SelectedIndex"]; }
            set { ViewState["SelectedIndex"] = value; SyncMultiPage(); }
        }

        public Tab SelectedTab { get { int i = SelectedIndex; return i >= 0 && i < tabs.Count ? tabs[i] : null; } }
        public Tab FindTabByValue(string value) { foreach (Tab t in tabs) if (t.Value == value) return t; return null; }
        public Tab FindTabByText(string text) { foreach (Tab t in tabs) if (t.Text == text) return t; return null; }

        public event TabStripEventHandler TabClick { add { Events.AddHandler(EventTabClick, value); } remove { Events.RemoveHandler(EventTabClick, value); } }

        RadMultiPage MultiPage
        {
            get { return MultiPageID.Length == 0 || NamingContainer == null ? null : NamingContainer.FindControl(MultiPageID) as RadMultiPage; }
        }

        void SyncMultiPage()
        {
            RadMultiPage mp = MultiPage;
            Tab t = SelectedTab;
            if (mp == null || t == null) return;
            if (t.PageViewID.Length > 0)
            {
                for (int i = 0; i < mp.PageViews.Count; i++) if (((PageView)mp.PageViews[i]).ID == t.PageViewID) mp.SelectedIndex = i;
            }
            else mp.SelectedIndex = t.Index;
        }

        protected override object SaveViewState()
        {
            ArrayList state = new ArrayList();
            foreach (Tab t in tabs) state.Add(t.Save());
            return new Pair(base.SaveViewState(), state);
        }

        protected override void LoadViewState(object savedState)
        {
            Pair p = savedState as Pair;
            if (p == null) { base.LoadViewState(savedState); return; }
            base.LoadViewState(p.First);
            tabs.Clear();
            foreach (object s in (ArrayList)p.Second) tabs.Add(Tab.Load(s));
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            int i;
            if (int.TryParse(postCollection[postDataKey], out i) && i != SelectedIndex && i >= 0 && i < tabs.Count) SelectedIndex = i;
            return false;
        }

        public void RaisePostDataChangedEvent() { }

        public void RaisePostBackEvent(string eventArgument)
        {
            int i;
            if (!int.TryParse(eventArgument, out i) || i < 0 || i >= tabs.Count) return;
            if (CausesValidation && Page != null) Page.Validate();
            SelectedIndex = i;
            TabStripEventHandler h = (TabStripEventHandler)Events[EventTabClick];
            if (h != null) h(this, new TabStripEventArgs(tabs[i]));
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            SyncMultiPage();
            if (Page == null) return;
            Page.ClientScript.RegisterClientScriptBlock(typeof(RadTabStrip), "RadTabStub",
                "function RadTabStubClick(a,id,i,mp){var s=document.getElementById(id+'_sel');s.value=i;var l=document.getElementById(id).getElementsByTagName('a');"
                + "for(var k=0;k<l.length;k++)l[k].className=l[k].className.replace(/ ?selected/,'')+(k===i?' selected':'');"
                + "if(mp){var m=document.getElementById(mp);if(m){var c=m.childNodes,n=0;for(var k=0;k<c.length;k++)if(c[k].getAttribute&&c[k].getAttribute('data-pageview')){c[k].style.display=n===i?'':'none';n++;}}}return false;}", true);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (CssClass.Length == 0) CssClass = SkinClass("RadTabStrip");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            bool postBack = AutoPostBack || Events[EventTabClick] != null;
            RadMultiPage mp = MultiPage;
            int selected = SelectedIndex;
            writer.Write("<ul class=\"rtsUL\">");
            for (int i = 0; i < tabs.Count; i++)
            {
                Tab t = tabs[i];
                if (!t.Visible) continue;
                writer.Write("<li class=\"rtsLI" + (t.CssClass.Length > 0 ? " " + t.CssClass : "") + "\"" + (string.IsNullOrEmpty(t.Style.Value) ? "" : " style=\"" + t.Style.Value + "\"") + ">");
                string href = !t.Enabled ? "#" : t.NavigateUrl.Length > 0 ? ResolveUrl(t.NavigateUrl) : postBack ? Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()) : "#";
                string click = t.Enabled && t.NavigateUrl.Length == 0 && !postBack ? " onclick=\"return RadTabStubClick(this,'" + ClientID + "'," + i + "," + (mp == null ? "null" : "'" + mp.ClientID + "'") + ")\"" : "";
                writer.Write("<a class=\"rtsLink" + (i == selected ? " selected" : "") + "\" href=\"" + HttpUtility.HtmlAttributeEncode(href) + "\"" + click
                    + (t.ToolTip.Length > 0 ? " title=\"" + HttpUtility.HtmlAttributeEncode(t.ToolTip) + "\"" : "") + "><span>" + t.Text + "</span></a></li>");
            }
            writer.Write("</ul><input type=\"hidden\" name=\"" + UniqueID + "\" id=\"" + ClientID + "_sel\" value=\"" + selected + "\" />");
        }
    }

    /// <summary>A page of a RadMultiPage; its content is declared inside it.</summary>
    [ParseChildren(false), PersistChildren(true)]
    public class PageView : WebControl
    {
        public PageView() : base(HtmlTextWriterTag.Div) { }
        public bool Selected { get { RadMultiPage mp = Parent as RadMultiPage; return mp != null && mp.SelectedPageView == this; } }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute("data-pageview", "1");
            if (!Selected) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            base.AddAttributesToRender(writer);
        }
    }

    /// <summary>Shows one of its PageView children (the others are rendered hidden, for client-side tab switching).</summary>
    [ParseChildren(false), PersistChildren(true)]
    public class RadMultiPage : WebControl
    {
        public RadMultiPage() : base(HtmlTextWriterTag.Div) { }

        public int SelectedIndex { get { return ViewState["SelectedIndex"] == null ? 0 : (int)ViewState["SelectedIndex"]; } set { ViewState["SelectedIndex"] = value; } }

        public ArrayList PageViews
        {
            get
            {
                ArrayList views = new ArrayList();
                foreach (Control c in Controls) if (c is PageView) views.Add(c);
                return views;
            }
        }

        public PageView SelectedPageView { get { ArrayList v = PageViews; return SelectedIndex >= 0 && SelectedIndex < v.Count ? (PageView)v[SelectedIndex] : null; } }
    }

    [ParseChildren(true, "Items")]
    public class RadPanelItem
    {
        RadItemCollection<RadPanelItem> items;
        public RadPanelItem() { Text = ""; Value = ""; NavigateUrl = ""; }
        public RadPanelItem(string text) : this() { Text = text; }
        public string Text { get; set; }
        public string Value { get; set; }
        public string NavigateUrl { get; set; }
        public bool Expanded { get; set; }
        [PersistenceMode(PersistenceMode.InnerDefaultProperty)] public RadItemCollection<RadPanelItem> Items { get { return items ?? (items = new RadItemCollection<RadPanelItem>()); } }

        internal object Save()
        {
            ArrayList children = new ArrayList();
            foreach (RadPanelItem i in Items) children.Add(i.Save());
            return new object[] { Text, Value, NavigateUrl, Expanded, children };
        }

        internal static RadPanelItem Load(object state)
        {
            object[] s = (object[])state;
            RadPanelItem item = new RadPanelItem((string)s[0]);
            item.Value = (string)s[1]; item.NavigateUrl = (string)s[2]; item.Expanded = (bool)s[3];
            foreach (object child in (ArrayList)s[4]) item.Items.Add(Load(child));
            return item;
        }
    }

    /// <summary>A panel bar: root items are headers that open and close their child items in the browser.</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class RadPanelbar : RadWebControl
    {
        readonly RadItemCollection<RadPanelItem> items = new RadItemCollection<RadPanelItem>();
        public RadPanelbar() : base(HtmlTextWriterTag.Div) { }
        [PersistenceMode(PersistenceMode.InnerProperty)] public RadItemCollection<RadPanelItem> Items { get { return items; } }

        protected override object SaveViewState()
        {
            ArrayList state = new ArrayList();
            foreach (RadPanelItem i in items) state.Add(i.Save());
            return new Pair(base.SaveViewState(), state);
        }

        protected override void LoadViewState(object savedState)
        {
            Pair p = savedState as Pair;
            if (p == null) { base.LoadViewState(savedState); return; }
            base.LoadViewState(p.First);
            items.Clear();
            foreach (object s in (ArrayList)p.Second) items.Add(RadPanelItem.Load(s));
        }

        protected override void RenderContents(HtmlTextWriter writer) { Render(writer, items); }

        void Render(HtmlTextWriter writer, RadItemCollection<RadPanelItem> list)
        {
            writer.Write("<ul class=\"rpUL\">");
            foreach (RadPanelItem i in list)
            {
                writer.Write("<li><a href=\"" + (i.NavigateUrl.Length > 0 ? HttpUtility.HtmlAttributeEncode(ResolveUrl(i.NavigateUrl)) : "#") + "\""
                    + (i.Items.Count > 0 ? " onclick=\"var u=this.nextSibling;u.style.display=u.style.display==='none'?'':'none';return false;\"" : "")
                    + ">" + i.Text + "</a>");
                if (i.Items.Count > 0)
                {
                    writer.Write("<div" + (i.Expanded ? "" : " style=\"display:none\"") + ">");
                    Render(writer, i.Items);
                    writer.Write("</div>");
                }
                writer.Write("</li>");
            }
            writer.Write("</ul>");
        }
    }
}
