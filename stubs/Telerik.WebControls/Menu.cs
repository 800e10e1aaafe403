// Stand-in for Telerik RadMenu (classic): a menu rendered as nested HTML lists (sub-menus open on
// hover). Items are kept in the menu's view state. FindItemByUrl / HighlightPath mark the item of
// the current page; an item without a NavigateUrl posts back and raises ItemClick.
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public interface IRadMenuItemContainer
    {
        RadMenuItemCollection Items { get; }
    }

    public class RadMenuItemCollection : RadItemCollection<RadMenuItem>
    {
        readonly IRadMenuItemContainer owner;
        public RadMenuItemCollection(IRadMenuItemContainer owner) { this.owner = owner; }
        public override void Add(RadMenuItem item) { item.Owner = owner; base.Add(item); }
        public override void Insert(int index, RadMenuItem item) { item.Owner = owner; base.Insert(index, item); }
    }

    [ParseChildren(true, "Items")]
    public class RadMenuItem : IRadMenuItemContainer
    {
        RadMenuItemCollection items;
        public RadMenuItem() { Text = ""; Value = ""; NavigateUrl = ""; Target = ""; ImageUrl = ""; ToolTip = ""; Enabled = true; Visible = true; }
        public RadMenuItem(string text) : this() { Text = text; }
        public RadMenuItem(string text, string navigateUrl) : this(text) { NavigateUrl = navigateUrl; }

        public string Text { get; set; }
        public string Value { get; set; }
        public string NavigateUrl { get; set; }
        public string Target { get; set; }
        public string ImageUrl { get; set; }
        public string ToolTip { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        [PersistenceMode(PersistenceMode.InnerDefaultProperty)] public RadMenuItemCollection Items { get { return items ?? (items = new RadMenuItemCollection(this)); } }
        /// <summary>The parent item, or the menu for a root item.</summary>
        public IRadMenuItemContainer Owner { get; internal set; }
        public int Index { get { return Owner == null ? 0 : Owner.Items.IndexOf(this); } }
        public int Level { get { RadMenuItem p = Owner as RadMenuItem; return p == null ? 0 : p.Level + 1; } }
        internal bool Highlighted { get; set; }
        internal string Path { get { RadMenuItem p = Owner as RadMenuItem; return (p == null ? "" : p.Path + "_") + Index; } }

        /// <summary>Marks this item and its parents as the current path.</summary>
        public void HighlightPath()
        {
            for (IRadMenuItemContainer c = this; c is RadMenuItem; c = ((RadMenuItem)c).Owner) ((RadMenuItem)c).Highlighted = true;
        }

        internal object Save()
        {
            ArrayList children = new ArrayList();
            foreach (RadMenuItem i in Items) children.Add(i.Save());
            return new object[] { Text, Value, NavigateUrl, Target, ImageUrl, ToolTip, Enabled, Visible, children };
        }

        internal static RadMenuItem Load(object state)
        {
            object[] s = (object[])state;
            RadMenuItem item = new RadMenuItem((string)s[0]);
            item.Value = (string)s[1]; item.NavigateUrl = (string)s[2]; item.Target = (string)s[3];
            item.ImageUrl = (string)s[4]; item.ToolTip = (string)s[5]; item.Enabled = (bool)s[6]; item.Visible = (bool)s[7];
            foreach (object child in (ArrayList)s[8]) item.Items.Add(Load(child));
            return item;
        }
    }

    public class RadMenuEventArgs : EventArgs
    {
        public RadMenuEventArgs(RadMenuItem item) { Item = item; }
        public RadMenuItem Item { get; }
    }

    public delegate void RadMenuEventHandler(object sender, RadMenuEventArgs e);

    [ParseChildren(true), PersistChildren(false)]
    public class RadMenu : RadWebControl, IRadMenuItemContainer, IPostBackEventHandler
    {
        static readonly object EventItemClick = new object();
        RadMenuItemCollection items;

        public RadMenu() : base(HtmlTextWriterTag.Div) { }

        [PersistenceMode(PersistenceMode.InnerProperty)] public RadMenuItemCollection Items { get { return items ?? (items = new RadMenuItemCollection(this)); } }
        /// <summary>A context menu is hidden until page script calls the client object's Show(event).</summary>
        public bool IsContext { get { return ViewState["IsContext"] != null && (bool)ViewState["IsContext"]; } set { ViewState["IsContext"] = value; } }

        public event RadMenuEventHandler ItemClick { add { Events.AddHandler(EventItemClick, value); } remove { Events.RemoveHandler(EventItemClick, value); } }

        ArrayList AllItems()
        {
            ArrayList all = new ArrayList();
            Collect(Items, all);
            return all;
        }

        static void Collect(RadMenuItemCollection list, ArrayList all)
        {
            foreach (RadMenuItem i in list) { all.Add(i); Collect(i.Items, all); }
        }

        RadMenuItem Find(Predicate<RadMenuItem> match)
        {
            foreach (RadMenuItem i in AllItems()) if (match(i)) return i;
            return null;
        }

        public RadMenuItem FindItemByText(string text) { return Find(i => i.Text == text); }
        public RadMenuItem FindItemByValue(string value) { return Find(i => i.Value == value); }

        /// <summary>The item whose NavigateUrl, resolved, is the given URL (path and query).</summary>
        public RadMenuItem FindItemByUrl(string url)
        {
            return Find(i => i.NavigateUrl.Length > 0 && (string.Equals(ResolveUrl(i.NavigateUrl), url, StringComparison.OrdinalIgnoreCase)
                || string.Equals(i.NavigateUrl, url, StringComparison.OrdinalIgnoreCase)));
        }

        protected override object SaveViewState()
        {
            ArrayList state = new ArrayList();
            foreach (RadMenuItem i in Items) state.Add(i.Save());
            return new Pair(base.SaveViewState(), state);
        }

        protected override void LoadViewState(object savedState)
        {
            Pair p = savedState as Pair;
            if (p == null) { base.LoadViewState(savedState); return; }
            base.LoadViewState(p.First);
            Items.Clear();
            foreach (object s in (ArrayList)p.Second) Items.Add(RadMenuItem.Load(s));
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            RadMenuItem item = null;
            RadMenuItemCollection level = Items;
            foreach (string part in (eventArgument ?? "").Split('_'))
            {
                int i;
                if (!int.TryParse(part, out i) || i < 0 || i >= level.Count) return;
                item = level[i];
                level = item.Items;
            }
            RadMenuEventHandler h = (RadMenuEventHandler)Events[EventItemClick];
            if (h != null && item != null) h(this, new RadMenuEventArgs(item));
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page == null) return;
            // In this stub, sub-menus open only through the :hover rule in this style sheet and no
            // client script drives them, unlike the library's menu, which expands items with its
            // own script.
            Page.ClientScript.RegisterClientScriptBlock(typeof(RadMenu), "RadMenuStub",
                "<style type=\"text/css\">.rmStub ul{list-style:none;margin:0;padding:0}.rmStub>ul>li{display:inline-block;position:relative}"
                + ".rmStub li ul{display:none;position:absolute;z-index:1000;background:#fff;border:1px solid #999;min-width:150px}"
                + ".rmStub li li{position:relative}.rmStub li li ul{left:100%;top:0}.rmStub li:hover>ul{display:block}.rmStub.rmContext>ul>li{display:block}</style>", false);
            if (IsContext)
                Page.ClientScript.RegisterStartupScript(typeof(RadMenu), ClientID, "window['" + ClientID + "']={Show:function(e){e=e||window.event;var m=document.getElementById('"
                    + ClientID + "');m.style.display='block';m.style.position='absolute';m.style.left=(e.pageX||e.clientX)+'px';m.style.top=(e.pageY||e.clientY)+'px';"
                    + "document.onclick=function(){m.style.display='none';};},Hide:function(){document.getElementById('" + ClientID + "').style.display='none';}};", true);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (CssClass.Length == 0) CssClass = SkinClass("RadMenu");
            CssClass += " rmStub" + (IsContext ? " rmContext" : "");
            if (IsContext) Style["display"] = "none";
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RenderItems(writer, Items);
        }

        void RenderItems(HtmlTextWriter writer, RadMenuItemCollection list)
        {
            if (list.Count == 0) return;
            writer.Write("<ul>");
            foreach (RadMenuItem i in list)
            {
                if (!i.Visible) continue;
                writer.Write("<li class=\"rmItem" + (i.Highlighted ? " rmFocused" : "") + "\">");
                string href = !i.Enabled ? null : i.NavigateUrl.Length > 0 ? ResolveUrl(i.NavigateUrl)
                    : Events[EventItemClick] != null ? Page.ClientScript.GetPostBackClientHyperlink(this, i.Path) : null;
                writer.Write(href == null ? "<span class=\"rmLink\"" : "<a class=\"rmLink\" href=\"" + HttpUtility.HtmlAttributeEncode(href) + "\"" + (i.Target.Length > 0 ? " target=\"" + i.Target + "\"" : ""));
                writer.Write((i.ToolTip.Length > 0 ? " title=\"" + HttpUtility.HtmlAttributeEncode(i.ToolTip) + "\"" : "") + ">");
                if (i.ImageUrl.Length > 0) writer.Write("<img src=\"" + ResolveUrl(i.ImageUrl) + "\" alt=\"\" /> ");
                writer.Write(i.Text);
                writer.Write(href == null ? "</span>" : "</a>");
                RenderItems(writer, i.Items);
                writer.Write("</li>");
            }
            writer.Write("</ul>");
        }
    }
}
