// Stand-in for Telerik RadGrid (classic): a table view (the master table or a detail table). It
// renders its data source as an HTML table: command row, header row, one row per data item (with a
// row under it for detail tables), footer and pager. The rows are rebuilt from view state on
// postbacks, as ASP.NET's own DataGrid does, so their cells, templates and selection survive; the
// columns that the page added in code are kept in view state and come back before the rows.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    [ParseChildren(true), PersistChildren(false)]
    public class GridTableView : WebControl, INamingContainer
    {
        readonly GridColumnCollection columns;
        readonly GridTableViewCollection detailTables = new GridTableViewCollection();
        readonly GridDataItemCollection items = new GridDataItemCollection();
        readonly ArrayList autoColumns = new ArrayList();
        TableCell noRecordsCell;
        int markupColumns;

        public GridTableView() : this(null) { }

        public GridTableView(RadGrid ownerGrid)
        {
            OwnerGrid = ownerGrid;
            columns = new GridColumnCollection(this);
            PagerStyle = new GridPagerStyle();
            EditFormSettings = new GridEditFormSettings();
            CommandItemSettings = new GridCommandItemSettings();
            DataKeyNames = new string[0];
        }

        [Browsable(false)] public RadGrid OwnerGrid { get; internal set; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridColumnCollection Columns { get { return columns; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridTableViewCollection DetailTables { get { return detailTables; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridPagerStyle PagerStyle { get; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridEditFormSettings EditFormSettings { get; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridCommandItemSettings CommandItemSettings { get; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem)), Browsable(false)] public ITemplate CommandItemTemplate { get; set; }

        [Browsable(false)] public object DataSource { get; set; }
        public string DataMember { get { return (string)ViewState["DataMember"] ?? ""; } set { ViewState["DataMember"] = value; } }
        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataKeyNames { get { return (string[])ViewState["DataKeyNames"] ?? new string[0]; } set { ViewState["DataKeyNames"] = value; } }
        public string Name { get { return (string)ViewState["Name"] ?? ""; } set { ViewState["Name"] = value; } }
        /// <summary>The data item a detail table belongs to (null for the master table).</summary>
        [Browsable(false)] public GridDataItem ParentItem { get; internal set; }
        internal int DetailIndex { get; set; }

        bool IsMaster { get { return OwnerGrid != null && OwnerGrid.MasterTableView == this; } }

        /// <summary>A detail table that does not set a paging/sorting setting takes the master table's.</summary>
        T Inherit<T>(string key, Func<GridTableView, T> fromMaster, T dflt)
        {
            if (ViewState[key] != null) return (T)ViewState[key];
            return OwnerGrid != null && !IsMaster ? fromMaster(OwnerGrid.MasterTableView) : dflt;
        }

        public bool AllowPaging { get { return Inherit("AllowPaging", m => m.AllowPaging, false); } set { ViewState["AllowPaging"] = value; } }
        public int PageSize { get { return Inherit("PageSize", m => m.PageSize, 10); } set { ViewState["PageSize"] = value; } }
        public bool AllowSorting { get { return Inherit("AllowSorting", m => m.AllowSorting, false); } set { ViewState["AllowSorting"] = value; } }
        public bool AutoGenerateColumns { get { return Inherit("AutoGenerateColumns", m => m.AutoGenerateColumns, true); } set { ViewState["AutoGenerateColumns"] = value; } }
        public int CurrentPageIndex { get { return ViewState["CurrentPageIndex"] == null ? 0 : (int)ViewState["CurrentPageIndex"]; } set { ViewState["CurrentPageIndex"] = value; } }
        /// <summary>With custom sorting the grid only remembers the sort expression; the page sorts its data itself.</summary>
        public bool AllowCustomSorting { get { return ViewState["AllowCustomSorting"] != null && (bool)ViewState["AllowCustomSorting"]; } set { ViewState["AllowCustomSorting"] = value; } }
        public bool ShowHeader { get { return ViewState["ShowHeader"] == null || (bool)ViewState["ShowHeader"]; } set { ViewState["ShowHeader"] = value; } }
        public bool ShowFooter { get { return ViewState["ShowFooter"] != null && (bool)ViewState["ShowFooter"]; } set { ViewState["ShowFooter"] = value; } }
        public string NoMasterRecordsText { get { return (string)ViewState["NoMasterRecordsText"] ?? "No records to display."; } set { ViewState["NoMasterRecordsText"] = value; } }
        public string NoDetailRecordsText { get { return (string)ViewState["NoDetailRecordsText"] ?? "No child records to display."; } set { ViewState["NoDetailRecordsText"] = value; } }
        public GridCommandItemDisplay CommandItemDisplay { get { return ViewState["CommandItemDisplay"] == null ? GridCommandItemDisplay.None : (GridCommandItemDisplay)ViewState["CommandItemDisplay"]; } set { ViewState["CommandItemDisplay"] = value; } }
        public int PageCount { get { return ViewState["_pc"] == null ? 1 : (int)ViewState["_pc"]; } }
        internal int TotalCount { get { return ViewState["_total"] == null ? 0 : (int)ViewState["_total"]; } }

        public GridDataItemCollection Items { get { EnsureChildControls(); return items; } }

        /// <summary>"" for the master table, "3:0" for the first detail table of master item 3.</summary>
        internal string HierarchyPath { get { return ParentItem == null ? "" : ParentItem.ItemIndexHierarchical + ":" + DetailIndex; } }

        internal GridSortOrder GetSortOrder(string expression)
        {
            return (string)ViewState["_sort"] == expression && ViewState["_order"] != null ? (GridSortOrder)ViewState["_order"] : GridSortOrder.None;
        }

        internal void SetSortOrder(string expression, GridSortOrder order)
        {
            ViewState["_sort"] = order == GridSortOrder.None ? null : expression;
            ViewState["_order"] = order;
        }

        /// <summary>Asks the page for the data again (NeedDataSource, or DetailTableDataBind for a detail table) and binds it.</summary>
        public void Rebind()
        {
            if (ParentItem == null) OwnerGrid.Rebind();
            else BindDetail();
        }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            BindData();
        }

        internal void BindDetail()
        {
            GridDetailTableDataBindEventArgs e = new GridDetailTableDataBindEventArgs(this);
            OwnerGrid.OnDetailTableDataBind(e);
            if (!e.Canceled) BindData();
        }

        internal void BindData()
        {
            IList rows = ResolveRows();
            int total = rows.Count, start = 0, count = total;
            if (AllowPaging)
            {
                int pages = Math.Max(1, (total + PageSize - 1) / PageSize);
                if (CurrentPageIndex >= pages) CurrentPageIndex = pages - 1;
                if (CurrentPageIndex < 0) CurrentPageIndex = 0;
                start = CurrentPageIndex * PageSize;
                count = Math.Min(PageSize, total - start);
                ViewState["_pc"] = pages;
            }
            ViewState["_total"] = total;
            ViewState["_ic"] = count;
            ViewState["_start"] = start;
            object[] page = new object[count];
            for (int i = 0; i < count; i++) page[i] = rows[start + i];
            ChildControlsCreated = true;
            CreateControlHierarchy(page, count);
        }

        IList ResolveRows()
        {
            object ds = DataSource;
            if (ds is DataSet) ds = ((DataSet)ds).Tables.Count == 0 ? null : DataMember.Length > 0 ? ((DataSet)ds).Tables[DataMember] : ((DataSet)ds).Tables[0];
            // A table binds through its DefaultView (as IListSource gives it), so its RowFilter holds.
            if (ds is DataTable) ds = ((DataTable)ds).DefaultView;
            if (ds is IListSource) ds = ((IListSource)ds).GetList();
            ArrayList rows = new ArrayList();
            string sort = (string)ViewState["_sort"];
            bool sorting = sort != null && !AllowCustomSorting;
            if (ds is DataView && sorting)
                ((DataView)ds).Sort = "[" + sort + "]" + (GetSortOrder(sort) == GridSortOrder.Descending ? " DESC" : " ASC");
            if (ds is IEnumerable) foreach (object o in (IEnumerable)ds) rows.Add(o);
            if (AutoGenerateColumns)
            {
                ViewState["_auto"] = null;
                autoColumns.Clear();
                if (ds is DataView || rows.Count > 0) GenerateColumns(ds as DataView, rows.Count > 0 ? rows[0] : null);
            }
            if (sorting && !(ds is DataView))
            {
                GridSortOrder order = GetSortOrder(sort);
                rows.Sort(new RowComparer(sort, order == GridSortOrder.Descending));
            }
            return rows;
        }

        class RowComparer : IComparer
        {
            readonly string field; readonly bool desc;
            public RowComparer(string field, bool desc) { this.field = field; this.desc = desc; }
            public int Compare(object x, object y)
            {
                object a = GridColumn.Eval(x, field), b = GridColumn.Eval(y, field);
                if (a == DBNull.Value) a = null;
                if (b == DBNull.Value) b = null;
                int r = Comparer.Default.Compare(a, b);
                return desc ? -r : r;
            }
        }

        void GenerateColumns(DataView view, object first)
        {
            ArrayList names = new ArrayList();
            if (view != null) foreach (DataColumn c in view.Table.Columns) names.Add(c.ColumnName);
            else foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(first)) names.Add(p.Name);
            ViewState["_auto"] = names.ToArray(typeof(string));
            CreateAutoColumns();
        }

        void CreateAutoColumns()
        {
            autoColumns.Clear();
            string[] names = (string[])ViewState["_auto"];
            if (names == null) return;
            foreach (string name in names)
            {
                GridBoundColumn c = new GridBoundColumn();
                c.DataField = c.UniqueName = c.HeaderText = name;
                c.Owner = this;
                autoColumns.Add(c);
                if (OwnerGrid != null) OwnerGrid.OnColumnCreated(new GridColumnCreatedEventArgs(c, this));
            }
        }

        ArrayList RenderColumns()
        {
            ArrayList cols = new ArrayList();
            if (detailTables.Count > 0) { GridExpandColumn x = new GridExpandColumn(); x.Owner = this; cols.Add(x); }
            foreach (GridColumn c in columns) cols.Add(c);
            cols.AddRange(autoColumns);
            return cols;
        }

        /// <summary>Rebuilds the rows after a postback from the counts kept in view state.</summary>
        protected override void CreateChildControls()
        {
            ChildControlsCreated = true;
            Controls.Clear();
            items.Clear();
            if (ViewState["_ic"] == null) return;
            if (autoColumns.Count == 0) CreateAutoColumns();
            CreateControlHierarchy(null, (int)ViewState["_ic"]);
        }

        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            // Columns that the page adds in code (in Page_Load, after this) come back before the rows
            // do, as RadGrid keeps them; the page's code then finds them by UniqueName.
            ArrayList cols = (ArrayList)ViewState["_cols"];
            if (cols != null) for (int i = columns.Count - markupColumns; i < cols.Count; i++) columns.Add(GridColumn.FromState(cols[i]));
            // Rows looked for before the view state arrived are built again from it.
            if (ChildControlsCreated && items.Count == 0 && ViewState["_ic"] != null) ChildControlsCreated = false;
        }

        protected override void TrackViewState()
        {
            base.TrackViewState();
            ViewState.SetDirty(true);
            markupColumns = columns.Count;
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (Page != null) Page.InitComplete += delegate { markupColumns = columns.Count; };
        }

        /// <summary>Columns of the markup and of Init code are made again on every request; those added
        /// later are kept.</summary>
        protected override object SaveViewState()
        {
            ArrayList cols = new ArrayList();
            for (int i = markupColumns; i < columns.Count; i++) cols.Add(columns[i].SaveState());
            ViewState["_cols"] = cols.Count == 0 ? null : cols;
            return base.SaveViewState();
        }

        void CreateControlHierarchy(object[] rows, int count)
        {
            Controls.Clear();
            items.Clear();
            noRecordsCell = null;
            RadGrid grid = OwnerGrid;
            GridTable table = new GridTable(this);
            Controls.Add(table);
            ArrayList cols = RenderColumns();
            int span = 0;
            foreach (GridColumn c in cols) if (c.Visible) span++;

            if (CommandItemDisplay == GridCommandItemDisplay.Top || CommandItemDisplay == GridCommandItemDisplay.TopAndBottom)
            {
                GridCommandItem ci = new GridCommandItem(this);
                table.Rows.Add(ci);
                GridTableCell cell = new GridTableCell();
                cell.ColumnSpan = Math.Max(1, span);
                ci.Cells.Add(cell);
                PlaceHolder container = new PlaceHolder();
                cell.Controls.Add(container);
                if (CommandItemTemplate != null) CommandItemTemplate.InstantiateIn(container);
                else
                {
                    LinkButton add = new LinkButton();
                    add.CommandName = "InitInsert";
                    add.CausesValidation = false;
                    add.Text = CommandItemSettings.AddNewRecordText ?? "Add new record";
                    container.Controls.Add(add);
                }
                grid.OnItemCreated(new GridItemEventArgs(ci));
            }

            if (ShowHeader) CreateFixedItem(new GridHeaderItem(this), table, cols, rows != null);

            int start = ViewState["_start"] == null ? 0 : (int)ViewState["_start"];
            for (int i = 0; i < count; i++)
            {
                GridDataItem item = new GridDataItem(this, i, start + i, i % 2 == 0 ? GridItemType.Item : GridItemType.AlternatingItem);
                if (rows != null) item.DataItem = rows[i];
                table.Rows.Add(item);
                for (int c = 0; c < cols.Count; c++)
                {
                    GridColumn col = (GridColumn)cols[c];
                    GridTableCell cell = new GridTableCell();
                    cell.Column = col;
                    item.Cells.Add(cell);
                    col.InitializeCell(cell, c, item);
                    StyleCell(cell, col, col.ItemStyle);
                }
                grid.OnItemCreated(new GridItemEventArgs(item));
                if (rows != null)
                {
                    item.DataBind();
                    grid.OnItemDataBound(new GridItemEventArgs(item));
                }
                items.Add(item);
                if (detailTables.Count > 0)
                {
                    GridTableView[] views = new GridTableView[detailTables.Count];
                    for (int d = 0; d < views.Length; d++) views[d] = detailTables[d].CloneFor(grid, item, d);
                    GridNestedViewItem nested = new GridNestedViewItem(this, i, views);
                    item.ChildItem = nested;
                    nested.ParentDataItem = item;
                    table.Rows.Add(nested);
                    GridTableCell cell = new GridTableCell();
                    cell.ColumnSpan = Math.Max(1, span);
                    nested.Cells.Add(cell);
                    foreach (GridTableView v in views) cell.Controls.Add(v);
                    if (rows != null) foreach (GridTableView v in views) v.BindDetail();
                }
            }

            if (count == 0)
            {
                GridNoRecordsItem none = new GridNoRecordsItem(this);
                table.Rows.Add(none);
                noRecordsCell = new GridTableCell();
                noRecordsCell.ColumnSpan = Math.Max(1, span);
                none.Cells.Add(noRecordsCell);
            }

            if (ShowFooter) CreateFixedItem(new GridFooterItem(this), table, cols, rows != null);

            if (AllowPaging && PageCount > 1)
            {
                GridPagerItem pager = new GridPagerItem(this);
                table.Rows.Add(pager);
                GridTableCell cell = new GridTableCell();
                cell.ColumnSpan = Math.Max(1, span);
                pager.Cells.Add(cell);
                cell.Controls.Add(new GridPager(this));
                grid.OnItemCreated(new GridItemEventArgs(pager));
            }
        }

        /// <summary>Header and footer cells are filled before they join the row, so texts that
        /// handlers changed on an earlier request come back from view state over them.</summary>
        void CreateFixedItem(GridItem item, Table table, ArrayList cols, bool binding)
        {
            table.Rows.Add(item);
            for (int c = 0; c < cols.Count; c++)
            {
                GridColumn col = (GridColumn)cols[c];
                TableCell cell;
                if (item is GridHeaderItem) { GridTableHeaderCell h = new GridTableHeaderCell(); h.Column = col; cell = h; }
                else { GridTableCell f = new GridTableCell(); f.Column = col; cell = f; }
                col.InitializeCell(cell, c, item);
                StyleCell(cell, col, item is GridHeaderItem ? col.HeaderStyle : col.FooterStyle);
                item.Cells.Add(cell);
            }
            OwnerGrid.OnItemCreated(new GridItemEventArgs(item));
            if (binding) OwnerGrid.OnItemDataBound(new GridItemEventArgs(item));
        }

        static void StyleCell(TableCell cell, GridColumn col, TableItemStyle style)
        {
            if (!style.IsEmpty) cell.MergeStyle(style);
            if (!col.Visible) cell.Visible = false;
            else if (!col.Display) cell.Style["display"] = "none";
        }

        /// <summary>A copy of a detail table definition for one parent item.</summary>
        internal GridTableView CloneFor(RadGrid grid, GridDataItem parent, int detailIndex)
        {
            GridTableView v = new GridTableView(grid);
            foreach (string key in ViewState.Keys) if (!key.StartsWith("_")) v.ViewState[key] = ViewState[key];
            foreach (GridColumn c in columns) v.columns.Add(c.Clone());
            foreach (GridTableView d in detailTables) v.detailTables.Add(d);
            v.ID = "Detail" + detailIndex;
            v.ParentItem = parent;
            v.DetailIndex = detailIndex;
            v.PagerStyle.CopyFrom(PagerStyle);
            v.CommandItemTemplate = CommandItemTemplate;
            v.ControlStyle.CopyFrom(ControlStyle);
            return v;
        }

        internal GridTableView FindView(string path)
        {
            if (HierarchyPath == path) return this;
            foreach (GridDataItem item in Items)
                if (item.ChildItem != null)
                    foreach (GridTableView v in item.ChildItem.NestedTableViews)
                    {
                        GridTableView found = v.FindView(path);
                        if (found != null) return found;
                    }
            return null;
        }

        internal void CollectItems(ArrayList all)
        {
            foreach (GridDataItem item in Items)
            {
                all.Add(item);
                if (item.ChildItem != null) foreach (GridTableView v in item.ChildItem.NestedTableViews) v.CollectItems(all);
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (noRecordsCell != null) noRecordsCell.Text = ParentItem == null ? NoMasterRecordsText : NoDetailRecordsText;
            RenderChildren(writer);
        }

        /// <summary>The HTML table of a view; it carries the view's client id, width, font and skin class.</summary>
        class GridTable : Table
        {
            readonly GridTableView view;
            public GridTable(GridTableView view) { this.view = view; CellSpacing = 0; GridLines = GridLines.None; }

            protected override void AddAttributesToRender(HtmlTextWriter writer)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Id, view.ClientID);
                if (!view.ControlStyle.IsEmpty) ControlStyle.CopyFrom(view.ControlStyle);
                if (CssClass.Length == 0) CssClass = view.OwnerGrid.SkinClass("MasterTable");
                base.AddAttributesToRender(writer);
            }
        }

        /// <summary>Previous / numbered / next page links that post back to the grid.</summary>
        class GridPager : Control
        {
            readonly GridTableView view;
            public GridPager(GridTableView view) { this.view = view; }

            string Link(int page, string text, string tip)
            {
                return "<a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(view.OwnerGrid, "Page:" + view.HierarchyPath + ":" + page)
                    + "\" title=\"" + HttpUtility.HtmlAttributeEncode(tip ?? "") + "\">" + text + "</a>";
            }

            protected override void Render(HtmlTextWriter writer)
            {
                GridPagerStyle ps = view.PagerStyle;
                int page = view.CurrentPageIndex, pages = view.PageCount, total = view.TotalCount;
                StringBuilder sb = new StringBuilder();
                if (ps.Mode != GridPagerMode.NumericPages && page > 0) sb.Append(Link(page - 1, ps.PrevPageText, ps.PrevPageToolTip)).Append(' ');
                if (ps.Mode != GridPagerMode.NextPrev)
                {
                    // Numbered links come in fixed blocks of ten in this stub (pages 1 to 10, 11
                    // to 20 and so on), with "..." links to the blocks around them; RadGrid takes
                    // that count from the pager style's PageButtonCount, whose default is ten.
                    int first = page / 10 * 10, last = Math.Min(pages, first + 10);
                    if (first > 0) sb.Append(Link(first - 1, "...", ps.PrevPagesToolTip)).Append(' ');
                    for (int p = first; p < last; p++) sb.Append(p == page ? "<span>" + (p + 1) + "</span>" : Link(p, (p + 1).ToString(), "")).Append(' ');
                    if (last < pages) sb.Append(Link(last, "...", ps.NextPagesToolTip)).Append(' ');
                }
                if (ps.Mode != GridPagerMode.NumericPages && page < pages - 1) sb.Append(Link(page + 1, ps.NextPageText, ps.NextPageToolTip));
                string links = sb.ToString(), text = links;
                if (!string.IsNullOrEmpty(ps.PagerTextFormat) && ps.PagerTextFormat.Contains("{4}"))
                {
                    try { text = string.Format(ps.PagerTextFormat, page + 1, pages, page * view.PageSize + 1, Math.Min(total, (page + 1) * view.PageSize), links, total); }
                    catch (FormatException) { }
                }
                writer.Write("<div class=\"" + view.OwnerGrid.SkinClass("GridPager") + (string.IsNullOrEmpty(ps.CssClass) ? "" : " " + ps.CssClass) + "\">" + text + "</div>");
            }
        }
    }
}
