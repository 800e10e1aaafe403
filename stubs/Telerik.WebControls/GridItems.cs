// Stand-in for Telerik RadGrid (classic): the grid's rows. An item is a table row and a naming
// container; its cells are looked up by column UniqueName, its selection and expansion are kept in
// view state, and a command raised by a control inside it reaches the grid as ItemCommand.
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public abstract class GridItem : TableRow, INamingContainer, IDataItemContainer
    {
        readonly GridTableView owner;
        readonly int itemIndex, dataSetIndex;
        readonly GridItemType itemType;

        protected GridItem(GridTableView ownerTableView, int itemIndex, int dataSetIndex, GridItemType itemType)
        {
            owner = ownerTableView;
            this.itemIndex = itemIndex;
            this.dataSetIndex = dataSetIndex;
            this.itemType = itemType;
        }

        public GridTableView OwnerTableView { get { return owner; } }
        public int ItemIndex { get { return itemIndex; } }
        public int DataSetIndex { get { return dataSetIndex; } }
        /// <summary>A selected data row reports SelectedItem.</summary>
        public virtual GridItemType ItemType
        {
            get { return Selected && (itemType == GridItemType.Item || itemType == GridItemType.AlternatingItem) ? GridItemType.SelectedItem : itemType; }
        }
        /// <summary>The data row the item is bound to; set only while the grid is data-binding.</summary>
        public object DataItem { get; set; }

        public virtual bool Selected
        {
            get { return ViewState["Selected"] != null && (bool)ViewState["Selected"]; }
            set { ViewState["Selected"] = value; }
        }

        public bool Expanded
        {
            get { return ViewState["Expanded"] != null && (bool)ViewState["Expanded"]; }
            set { ViewState["Expanded"] = value; }
        }

        /// <summary>"3" for the fourth item of the master table; "3:0_1" for the second item of its first detail table.</summary>
        public string ItemIndexHierarchical
        {
            get { return owner.ParentItem == null ? itemIndex.ToString() : owner.ParentItem.ItemIndexHierarchical + ":" + owner.DetailIndex + "_" + itemIndex; }
        }

        public TableCell this[string columnUniqueName]
        {
            get
            {
                foreach (TableCell cell in Cells)
                {
                    IGridCell gc = cell as IGridCell;
                    if (gc != null && gc.Column != null && gc.Column.UniqueName == columnUniqueName) return cell;
                }
                throw new HttpException("Cannot find a cell bound to column name '" + columnUniqueName + "'");
            }
        }

        public TableCell this[GridColumn column] { get { return this[column.UniqueName]; } }

        /// <summary>Position of the row in the rendered table. Telerik's table holds an edit-form row
        /// after each data item, after two leading rows, so a data item's row index is 2 * (ItemIndex + 1).</summary>
        public int RowIndex
        {
            get
            {
                if (this is GridDataItem) return 2 * (itemIndex + 1);
                Table t = Parent as Table;
                return t == null ? -1 : t.Rows.GetRowIndex(this);
            }
        }

        /// <summary>Raises the grid's ItemCommand for this item, as a button inside it would.</summary>
        public void FireCommandEvent(string commandName, object argument)
        {
            RaiseBubbleEvent(this, new GridCommandEventArgs(this, this, new CommandEventArgs(commandName, argument)));
        }

        protected override bool OnBubbleEvent(object source, EventArgs args)
        {
            CommandEventArgs ce = args as CommandEventArgs;
            if (ce == null || args is GridCommandEventArgs) return false;
            RaiseBubbleEvent(this, new GridCommandEventArgs(this, source, ce));
            return true;
        }

        /// <summary>Skin classes (GridRow_Skin, SelectedRow_Skin...) and, on data rows, the index the client script selects by.</summary>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            RadGrid grid = owner.OwnerGrid;
            string cls = itemType == GridItemType.Item ? "GridRow" : itemType == GridItemType.AlternatingItem ? "GridAltRow"
                : itemType == GridItemType.Header ? "GridHeader" : itemType == GridItemType.Footer ? "GridFooter"
                : itemType == GridItemType.CommandItem ? "GridCommandRow" : itemType == GridItemType.NestedView ? "GridNestedRow" : null;
            if (CssClass.Length == 0 && cls != null && grid != null)
                writer.AddAttribute(HtmlTextWriterAttribute.Class, grid.SkinClass(cls) + (Selected ? " " + grid.SkinClass("SelectedRow") : ""));
            if (this is GridDataItem) writer.AddAttribute("data-idx", ItemIndexHierarchical);
            GridNestedViewItem nested = this as GridNestedViewItem;
            if (nested != null && nested.ParentDataItem != null && !nested.ParentDataItem.Expanded) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            base.AddAttributesToRender(writer);
        }

        /// <summary>Everything set on an item before tracking began is kept too.</summary>
        protected override void TrackViewState()
        {
            base.TrackViewState();
            ViewState.SetDirty(true);
        }

        int IDataItemContainer.DataItemIndex { get { return dataSetIndex; } }
        int IDataItemContainer.DisplayIndex { get { return itemIndex; } }
    }

    public class GridEditableItem : GridItem
    {
        public GridEditableItem(GridTableView owner, int itemIndex, int dataSetIndex, GridItemType itemType) : base(owner, itemIndex, dataSetIndex, itemType) { }
        public bool IsInEditMode { get { return false; } }
    }

    public class GridDataItem : GridEditableItem
    {
        public GridDataItem(GridTableView owner, int itemIndex, int dataSetIndex, GridItemType itemType) : base(owner, itemIndex, dataSetIndex, itemType) { }
        /// <summary>The row holding this item's detail tables (null when the view has none).</summary>
        public GridNestedViewItem ChildItem { get; internal set; }
        /// <summary>True when the item's table view has detail tables.</summary>
        public bool CanExpand { get { return ChildItem != null; } }
    }

    public class GridHeaderItem : GridItem
    {
        public GridHeaderItem(GridTableView owner) : base(owner, -1, -1, GridItemType.Header) { TableSection = TableRowSection.TableHeader; }
    }

    public class GridFooterItem : GridItem
    {
        public GridFooterItem(GridTableView owner) : base(owner, -1, -1, GridItemType.Footer) { TableSection = TableRowSection.TableFooter; }
    }

    public class GridPagerItem : GridItem
    {
        public GridPagerItem(GridTableView owner) : base(owner, -1, -1, GridItemType.Pager) { TableSection = TableRowSection.TableFooter; }
    }

    public class GridCommandItem : GridItem
    {
        public GridCommandItem(GridTableView owner) : base(owner, -1, -1, GridItemType.CommandItem) { TableSection = TableRowSection.TableHeader; }
    }

    public class GridNoRecordsItem : GridItem
    {
        public GridNoRecordsItem(GridTableView owner) : base(owner, -1, -1, GridItemType.NoRecordsItem) { }
    }

    /// <summary>Grouping is not rendered by this replacement; the type exists for the code that tests for it.</summary>
    public class GridGroupHeaderItem : GridItem
    {
        public GridGroupHeaderItem(GridTableView owner, int itemIndex) : base(owner, itemIndex, -1, GridItemType.GroupHeader) { }
    }

    /// <summary>The row under a data item that holds its detail tables.</summary>
    public class GridNestedViewItem : GridItem
    {
        public GridNestedViewItem(GridTableView owner, int itemIndex, GridTableView[] nestedViews)
            : base(owner, itemIndex, -1, GridItemType.NestedView) { NestedTableViews = nestedViews; }
        public GridTableView[] NestedTableViews { get; }
        internal GridDataItem ParentDataItem { get; set; }
    }

    internal interface IGridCell { GridColumn Column { get; } }

    public class GridTableCell : TableCell, IGridCell
    {
        public GridColumn Column { get; internal set; }
        protected override void TrackViewState() { base.TrackViewState(); ViewState.SetDirty(true); }
    }

    public class GridTableHeaderCell : TableHeaderCell, IGridCell
    {
        public GridTableHeaderCell() { Scope = TableHeaderScope.Column; }
        public GridColumn Column { get; internal set; }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            GridItem item = Parent as GridItem;
            if (CssClass.Length == 0 && item != null && item.OwnerTableView.OwnerGrid != null) CssClass = item.OwnerTableView.OwnerGrid.SkinClass("GridHeader");
            base.AddAttributesToRender(writer);
        }
        protected override void TrackViewState() { base.TrackViewState(); ViewState.SetDirty(true); }
    }

    public class GridItemCollection : IEnumerable
    {
        readonly ArrayList list = new ArrayList();
        public GridItem this[int index] { get { return (GridItem)list[index]; } }
        /// <summary>The item with this hierarchical index ("3", "3:0_1"), or null.</summary>
        public GridItem this[string hierarchicalIndex] { get { foreach (GridItem item in list) if (item.ItemIndexHierarchical == hierarchicalIndex) return item; return null; } }
        public int Count { get { return list.Count; } }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
        internal void Add(GridItem item) { list.Add(item); }
        internal void Clear() { list.Clear(); }
    }

    public class GridDataItemCollection : GridItemCollection
    {
        public new GridDataItem this[int index] { get { return (GridDataItem)base[index]; } }
        public new GridDataItem this[string hierarchicalIndex] { get { return (GridDataItem)base[hierarchicalIndex]; } }
    }

    /// <summary>Hierarchical indexes of items (RadGrid.SelectedIndexes), read as strings.</summary>
    public class GridIndexCollection : ArrayList
    {
        public new string this[int index] { get { return (string)base[index]; } }
    }

    /// <summary>Detail table definitions of a table view (markup adds them through IList.Add).</summary>
    public class GridTableViewCollection : IList
    {
        readonly ArrayList list = new ArrayList();
        public GridTableView this[int index] { get { return (GridTableView)list[index]; } }
        public int Count { get { return list.Count; } }
        public int Add(GridTableView view) { return list.Add(view); }
        public void Clear() { list.Clear(); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
        object IList.this[int index] { get { return list[index]; } set { list[index] = value; } }
        int IList.Add(object value) { return Add((GridTableView)value); }
        bool IList.Contains(object value) { return list.Contains(value); }
        int IList.IndexOf(object value) { return list.IndexOf(value); }
        void IList.Insert(int index, object value) { list.Insert(index, value); }
        void IList.Remove(object value) { list.Remove(value); }
        void IList.RemoveAt(int index) { list.RemoveAt(index); }
        bool IList.IsFixedSize { get { return false; } }
        bool IList.IsReadOnly { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { list.CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return list; } }
    }
}
