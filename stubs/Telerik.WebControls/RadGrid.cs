// Stand-in for Telerik RadGrid (classic, Telerik.WebControls). The grid renders its master table
// view (and detail tables) as plain HTML tables and raises the server events the pages handle:
// NeedDataSource, ItemCreated, ItemDataBound, ItemCommand, DetailTableDataBind, ColumnCreated,
// SelectedIndexChanged, PageIndexChanged and SortCommand. Row selection happens in the browser (a
// small script keeps the selected rows in a hidden field that posts back with the form); paging,
// sorting and row-click postbacks go through __doPostBack to the grid.
using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    [ParseChildren(true), PersistChildren(false)]
    public class RadGrid : BaseDataBoundControl, INamingContainer, IPostBackDataHandler, IPostBackEventHandler
    {
        static readonly object EventNeedDataSource = new object(), EventItemCreated = new object(), EventItemDataBound = new object(),
            EventItemCommand = new object(), EventDetailTableDataBind = new object(), EventColumnCreated = new object(),
            EventSelectedIndexChanged = new object(), EventPageIndexChanged = new object(), EventSortCommand = new object();

        readonly GridTableView master;
        bool boundThisRequest;

        public RadGrid()
        {
            master = new GridTableView(this);
            Controls.Add(master);
            ClientSettings = new GridClientSettings();
            PagerStyle = new GridPagerStyle();
            HeaderStyle = new TableItemStyle();
            ItemStyle = new TableItemStyle();
            AlternatingItemStyle = new TableItemStyle();
            FooterStyle = new TableItemStyle();
            SelectedItemStyle = new TableItemStyle();
            HierarchySettings = new GridHierarchySettings();
            GroupingSettings = new GridGroupingSettings();
            SortingSettings = new GridSortingSettings();
        }

        [PersistenceMode(PersistenceMode.InnerProperty)] public GridTableView MasterTableView { get { return master; } }
        /// <summary>
        /// Of these settings, only Selecting.AllowRowSelect, EnablePostBackOnRowClick and the
        /// OnGridCreated, OnRowClick, OnRowMouseOver and OnRowMouseOut handler names reach the
        /// browser in this stub (see OnPreRender); the library's grid applies its other client
        /// settings as well.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridClientSettings ClientSettings { get; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridPagerStyle PagerStyle { get; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle HeaderStyle { get; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle ItemStyle { get; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle AlternatingItemStyle { get; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle FooterStyle { get; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle SelectedItemStyle { get; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridHierarchySettings HierarchySettings { get; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridGroupingSettings GroupingSettings { get; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridSortingSettings SortingSettings { get; }

        protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }
        /// <summary>
        /// The skin name only ends up in CSS class names through SkinClass, and no skin style sheet
        /// is loaded, unlike the library, which brings in the skin's own CSS.
        /// </summary>
        public virtual string Skin { get { return (string)ViewState["Skin"] ?? ""; } set { ViewState["Skin"] = value; } }
        public virtual string SkinsPath { get { return (string)ViewState["SkinsPath"] ?? ""; } set { ViewState["SkinsPath"] = value; } }
        /// <summary>Classic RadGrid could switch its own Ajax mode; here every request is a plain postback.</summary>
        public bool EnableAJAX { get { return ViewState["EnableAJAX"] != null && (bool)ViewState["EnableAJAX"]; } set { ViewState["EnableAJAX"] = value; } }
        /// <summary>CSS class built from a base name and the skin, e.g. "MasterTable_Telerik".</summary>
        internal string SkinClass(string name) { return Skin.Length > 0 ? name + "_" + Skin : name; }
        /// <summary>Grouping is not rendered by this replacement; the panel's text is kept.</summary>
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridGroupPanel GroupPanel { get { return groupPanel; } }
        readonly GridGroupPanel groupPanel = new GridGroupPanel();

        [Browsable(false)] public override object DataSource { get { return master.DataSource; } set { master.DataSource = value; } }
        protected override void PerformSelect() { Bind(); }
        protected override void ValidateDataSource(object dataSource) { }
        public string DataMember { get { return master.DataMember; } set { master.DataMember = value; } }
        public GridColumnCollection Columns { get { return master.Columns; } }
        public GridDataItemCollection Items { get { return master.Items; } }
        public bool AllowPaging { get { return master.AllowPaging; } set { master.AllowPaging = value; } }
        public int PageSize { get { return master.PageSize; } set { master.PageSize = value; } }
        public int CurrentPageIndex { get { return master.CurrentPageIndex; } set { master.CurrentPageIndex = value; } }
        public bool AllowSorting { get { return master.AllowSorting; } set { master.AllowSorting = value; } }
        public bool AutoGenerateColumns { get { return master.AutoGenerateColumns; } set { master.AutoGenerateColumns = value; } }
        public bool ShowHeader { get { return master.ShowHeader; } set { master.ShowHeader = value; } }
        public bool ShowFooter { get { return master.ShowFooter; } set { master.ShowFooter = value; } }
        public bool AllowMultiRowSelection { get { return ViewState["AllowMultiRowSelection"] != null && (bool)ViewState["AllowMultiRowSelection"]; } set { ViewState["AllowMultiRowSelection"] = value; } }
        /// <summary>Grouping is not rendered by this replacement; the settings are kept.</summary>
        public bool ShowGroupPanel { get { return ViewState["ShowGroupPanel"] != null && (bool)ViewState["ShowGroupPanel"]; } set { ViewState["ShowGroupPanel"] = value; } }
        public bool GroupingEnabled { get { return ViewState["GroupingEnabled"] != null && (bool)ViewState["GroupingEnabled"]; } set { ViewState["GroupingEnabled"] = value; } }

        /// <summary>Selected data items of every table view, in row order.</summary>
        public GridItemCollection SelectedItems
        {
            get
            {
                GridItemCollection selected = new GridItemCollection();
                foreach (GridItem item in AllItems()) if (item.Selected) selected.Add(item);
                return selected;
            }
        }

        /// <summary>Hierarchical indexes ("3", "3:0_1") of the selected items.</summary>
        public GridIndexCollection SelectedIndexes
        {
            get
            {
                GridIndexCollection list = new GridIndexCollection();
                foreach (GridItem item in SelectedItems) list.Add(item.ItemIndexHierarchical);
                return list;
            }
        }

        ArrayList AllItems()
        {
            ArrayList all = new ArrayList();
            master.CollectItems(all);
            return all;
        }

        #region events
        public event GridNeedDataSourceEventHandler NeedDataSource { add { Events.AddHandler(EventNeedDataSource, value); } remove { Events.RemoveHandler(EventNeedDataSource, value); } }
        public event GridItemEventHandler ItemCreated { add { Events.AddHandler(EventItemCreated, value); } remove { Events.RemoveHandler(EventItemCreated, value); } }
        public event GridItemEventHandler ItemDataBound { add { Events.AddHandler(EventItemDataBound, value); } remove { Events.RemoveHandler(EventItemDataBound, value); } }
        public event GridCommandEventHandler ItemCommand { add { Events.AddHandler(EventItemCommand, value); } remove { Events.RemoveHandler(EventItemCommand, value); } }
        public event GridDetailTableDataBindEventHandler DetailTableDataBind { add { Events.AddHandler(EventDetailTableDataBind, value); } remove { Events.RemoveHandler(EventDetailTableDataBind, value); } }
        public event GridColumnCreatedEventHandler ColumnCreated { add { Events.AddHandler(EventColumnCreated, value); } remove { Events.RemoveHandler(EventColumnCreated, value); } }
        public event EventHandler SelectedIndexChanged { add { Events.AddHandler(EventSelectedIndexChanged, value); } remove { Events.RemoveHandler(EventSelectedIndexChanged, value); } }
        public event GridPageChangedEventHandler PageIndexChanged { add { Events.AddHandler(EventPageIndexChanged, value); } remove { Events.RemoveHandler(EventPageIndexChanged, value); } }
        public event GridSortCommandEventHandler SortCommand { add { Events.AddHandler(EventSortCommand, value); } remove { Events.RemoveHandler(EventSortCommand, value); } }

        protected virtual void OnNeedDataSource(GridNeedDataSourceEventArgs e) { GridNeedDataSourceEventHandler h = (GridNeedDataSourceEventHandler)Events[EventNeedDataSource]; if (h != null) h(this, e); }
        protected internal virtual void OnItemCreated(GridItemEventArgs e) { GridItemEventHandler h = (GridItemEventHandler)Events[EventItemCreated]; if (h != null) h(this, e); }
        protected internal virtual void OnItemDataBound(GridItemEventArgs e) { GridItemEventHandler h = (GridItemEventHandler)Events[EventItemDataBound]; if (h != null) h(this, e); }
        protected virtual void OnItemCommand(GridCommandEventArgs e) { GridCommandEventHandler h = (GridCommandEventHandler)Events[EventItemCommand]; if (h != null) h(this, e); }
        protected internal virtual void OnDetailTableDataBind(GridDetailTableDataBindEventArgs e) { GridDetailTableDataBindEventHandler h = (GridDetailTableDataBindEventHandler)Events[EventDetailTableDataBind]; if (h != null) h(this, e); }
        protected internal virtual void OnColumnCreated(GridColumnCreatedEventArgs e) { GridColumnCreatedEventHandler h = (GridColumnCreatedEventHandler)Events[EventColumnCreated]; if (h != null) h(this, e); }
        protected virtual void OnSelectedIndexChanged(EventArgs e) { EventHandler h = (EventHandler)Events[EventSelectedIndexChanged]; if (h != null) h(this, e); }
        protected virtual void OnPageIndexChanged(GridPageChangedEventArgs e) { GridPageChangedEventHandler h = (GridPageChangedEventHandler)Events[EventPageIndexChanged]; if (h != null) h(this, e); }
        protected virtual void OnSortCommand(GridSortCommandEventArgs e) { GridSortCommandEventHandler h = (GridSortCommandEventHandler)Events[EventSortCommand]; if (h != null) h(this, e); }
        #endregion

        /// <summary>Raises NeedDataSource and binds the master table to the DataSource the handler set.</summary>
        public void Rebind()
        {
            OnNeedDataSource(new GridNeedDataSourceEventArgs(boundThisRequest || ViewState["_bound"] != null ? GridRebindReason.ExplicitRebind : GridRebindReason.InitialLoad));
            Bind();
        }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            if (DataSource == null) OnNeedDataSource(new GridNeedDataSourceEventArgs(GridRebindReason.ExplicitRebind));
            Bind();
        }

        void Bind()
        {
            boundThisRequest = true;
            ViewState["_bound"] = true;
            master.BindData();
        }

        /// <summary>A grid that was never bound asks for its data before it renders.</summary>
        protected override void OnPreRender(EventArgs e)
        {
            if (!boundThisRequest && ViewState["_bound"] == null) Rebind();
            base.OnPreRender(e);
            if (Page == null) return;
            Page.ClientScript.RegisterClientScriptBlock(typeof(RadGrid), "RadGridStub", ClientScript, true);
            Page.ClientScript.GetPostBackEventReference(this, "");
            GridClientEvents ev = ClientSettings.ClientEvents;
            Page.ClientScript.RegisterStartupScript(typeof(RadGrid), ClientID,
                "RadGridStub.init('" + ClientID + "',{uid:'" + UniqueID + "',mv:'" + master.ClientID + "',select:" + Js(ClientSettings.Selecting.AllowRowSelect)
                + ",multi:" + Js(AllowMultiRowSelection) + ",pb:" + Js(ClientSettings.EnablePostBackOnRowClick) + ",created:" + Js(ev.OnGridCreated)
                + ",click:" + Js(ev.OnRowClick) + ",over:" + Js(ev.OnRowMouseOver) + ",out:" + Js(ev.OnRowMouseOut) + "});", true);
        }

        static string Js(bool b) { return b ? "true" : "false"; }
        static string Js(string s) { return string.IsNullOrEmpty(s) ? "null" : "'" + s.Replace("'", "\\'") + "'"; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (CssClass.Length == 0) CssClass = SkinClass("RadGrid");
            writer.AddAttribute("data-radgrid", "1");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            base.RenderContents(writer);
            writer.Write("<input type=\"hidden\" name=\"" + UniqueID + "\" id=\"" + ClientID + "_sel\" value=\""
                + HttpUtility.HtmlAttributeEncode(string.Join(",", (string[])SelectedIndexes.ToArray(typeof(string)))) + "\" />");
        }

        /// <summary>The hidden field holds the hierarchical indexes of the rows selected in the browser.</summary>
        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null) return false;
            ArrayList selected = new ArrayList(posted.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            bool changed = false;
            foreach (GridItem item in AllItems())
            {
                bool sel = selected.Contains(item.ItemIndexHierarchical);
                if (item.Selected != sel) { item.Selected = sel; changed = true; }
            }
            return changed;
        }

        public void RaisePostDataChangedEvent() { }

        /// <summary>"RowClick:index", "Page:path:page" and "Sort:path:expression" from the grid's own links and script.</summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            if (eventArgument == null) return;
            if (eventArgument.StartsWith("RowClick:"))
            {
                string index = eventArgument.Substring(9);
                GridItem item = null;
                foreach (GridItem i in AllItems()) if (i.ItemIndexHierarchical == index) item = i;
                if (item == null) return;
                OnItemCommand(new GridCommandEventArgs(item, this, new CommandEventArgs("RowClick", index)));
                OnSelectedIndexChanged(EventArgs.Empty);
                return;
            }
            string[] parts = eventArgument.Split(new char[] { ':' }, 2);
            int last = parts.Length == 2 ? parts[1].LastIndexOf(':') : -1;
            if (last < 0) return;
            GridTableView view = master.FindView(parts[1].Substring(0, last));
            string value = parts[1].Substring(last + 1);
            if (view == null) return;
            if (parts[0] == "Page")
            {
                int page = int.Parse(value);
                GridPageChangedEventArgs e = new GridPageChangedEventArgs(null, this, new CommandEventArgs("Page", value), page);
                OnItemCommand(e);
                if (!e.Canceled) OnPageIndexChanged(e);
                if (e.Canceled) return;
                view.CurrentPageIndex = page;
                view.Rebind();
            }
            else if (parts[0] == "Sort")
            {
                GridSortOrder old = view.GetSortOrder(value);
                GridSortOrder next = old == GridSortOrder.Ascending ? GridSortOrder.Descending : GridSortOrder.Ascending;
                GridSortCommandEventArgs e = new GridSortCommandEventArgs(null, this, new CommandEventArgs("Sort", value), value, old, next);
                OnItemCommand(e);
                if (!e.Canceled) OnSortCommand(e);
                if (e.Canceled) return;
                view.SetSortOrder(value, next);
                view.Rebind();
            }
        }

        /// <summary>Commands from buttons inside items: ItemCommand, then the built-in Select/Deselect.</summary>
        protected override bool OnBubbleEvent(object source, EventArgs args)
        {
            GridCommandEventArgs e = args as GridCommandEventArgs;
            if (e == null) return false;
            OnItemCommand(e);
            if (e.Canceled || e.Item == null) return true;
            if (e.CommandName == "Select" || e.CommandName == "Deselect")
            {
                if (e.CommandName == "Select" && !AllowMultiRowSelection) foreach (GridItem i in AllItems()) i.Selected = false;
                e.Item.Selected = e.CommandName == "Select";
                OnSelectedIndexChanged(EventArgs.Empty);
            }
            return true;
        }

        const string ClientScript = @"
var RadGridStub={
init:function(id,o){var el=document.getElementById(id);if(!el)return;var g={ClientID:id,Control:el,o:o};
var mv={Control:document.getElementById(o.mv),Owner:g,Rows:[],SelectedRows:[]};g.MasterTableView=mv;
var trs=el.getElementsByTagName('tr');for(var i=0;i<trs.length;i++){var t=trs[i],x=t.getAttribute('data-idx');
if(x===null||RadGridStub.grid(t)!==el)continue;var r={Control:t,Index:mv.Rows.length,ItemIndexHierarchical:x,Selected:/(^| )SelectedRow/.test(t.className),Owner:mv};t.rgRow=r;mv.Rows.push(r);}
g.sync=function(){var v=[];mv.SelectedRows=[];for(var i=0;i<mv.Rows.length;i++){var r=mv.Rows[i];r.Control.className=r.Control.className.replace(/ ?SelectedRow\S*/g,'')+(r.Selected?' SelectedRow':'');
var b=r.Control.cells.length?r.Control.getElementsByTagName('input'):[];for(var j=0;j<b.length;j++)if(b[j].onclick&&String(b[j].onclick).indexOf('boxClick')>=0)b[j].checked=r.Selected;
if(r.Selected){mv.SelectedRows.push(r);v.push(r.ItemIndexHierarchical);}}document.getElementById(id+'_sel').value=v.join(',');};
g.select=function(r,keep){if(!keep)for(var i=0;i<mv.Rows.length;i++)mv.Rows[i].Selected=false;r.Selected=keep?!r.Selected:true;g.sync();};
g.row=function(e){var t=e.target||e.srcElement;while(t&&t!==el&&!t.rgRow)t=t.parentNode;return t&&t.rgRow?t.rgRow:null;};
el.onclick=function(e){e=e||window.event;var t=e.target||e.srcElement,r=g.row(e);if(!r)return;if(/^(INPUT|SELECT|TEXTAREA|A|BUTTON)$/.test(t.tagName))return;
if(o.select)g.select(r,o.multi&&e.ctrlKey);if(o.click&&window[o.click])window[o.click].call(mv,r.Index,e);if(o.pb)__doPostBack(o.uid,'RowClick:'+r.ItemIndexHierarchical);};
el.onmouseover=function(e){e=e||window.event;var r=g.row(e);if(r&&o.over&&window[o.over])window[o.over].call(mv,r.Index,e);};
el.onmouseout=function(e){e=e||window.event;var r=g.row(e);if(r&&o.out&&window[o.out])window[o.out].call(mv,r.Index,e);};
window[id]=g;if(o.created&&window[o.created])window[o.created].call(g,g,{});},
grid:function(t){while(t&&!(t.getAttribute&&t.getAttribute('data-radgrid')))t=t.parentNode;return t;},
boxClick:function(b,e){e=e||window.event;var t=b;while(t&&!t.rgRow)t=t.parentNode;if(t){var g=window[RadGridStub.grid(t).id];if(!g.o.multi&&b.checked)for(var i=0;i<g.MasterTableView.Rows.length;i++)g.MasterTableView.Rows[i].Selected=false;t.rgRow.Selected=b.checked;g.sync();}if(e.stopPropagation)e.stopPropagation();e.cancelBubble=true;},
selectAll:function(b,e){e=e||window.event;var g=window[RadGridStub.grid(b).id];for(var i=0;i<g.MasterTableView.Rows.length;i++)g.MasterTableView.Rows[i].Selected=b.checked;g.sync();if(e.stopPropagation)e.stopPropagation();e.cancelBubble=true;},
toggle:function(b,e){e=e||window.event;var tr=b.parentNode;while(tr&&tr.tagName!=='TR')tr=tr.parentNode;var n=tr.nextSibling;while(n&&n.nodeType!==1)n=n.nextSibling;
if(n){var open=n.style.display==='none';n.style.display=open?'':'none';b.value=open?'-':'+';}if(e.stopPropagation)e.stopPropagation();e.cancelBubble=true;}
};";
    }
}
