// Stand-in for Telerik RadGrid (classic): the grid's enumerations, event arguments and delegates,
// with the members that the portal's pages read.
using System;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public enum GridItemType { Item, AlternatingItem, Header, Footer, Pager, SelectedItem, EditItem, GroupHeader, CommandItem, NestedView, NoRecordsItem }
    public enum GridPagerMode { NextPrev, NumericPages, NextPrevAndNumeric }
    public enum GridSortOrder { None = 0, Ascending = 1, Descending = 2 }
    public enum GridCommandItemDisplay { None, Top, Bottom, TopAndBottom }
    public enum GridRebindReason { InitialLoad, ExplicitRebind, PostBackEvent, DetailTableBinding }
    public enum GridButtonColumnType { LinkButton, PushButton, ImageButton }

    public class GridNeedDataSourceEventArgs : EventArgs
    {
        public GridNeedDataSourceEventArgs(GridRebindReason reason) { RebindReason = reason; }
        public GridRebindReason RebindReason { get; }
    }

    public class GridItemEventArgs : EventArgs
    {
        public GridItemEventArgs(GridItem item) { Item = item; }
        public GridItem Item { get; }
    }

    /// <summary>A command raised inside the grid: by a button in an item, a row click, paging or sorting.</summary>
    public class GridCommandEventArgs : CommandEventArgs
    {
        public GridCommandEventArgs(GridItem item, object commandSource, CommandEventArgs args)
            : base(args)
        {
            Item = item;
            CommandSource = commandSource;
        }
        public GridItem Item { get; }
        public object CommandSource { get; }
        public bool Canceled { get; set; }
    }

    public class GridPageChangedEventArgs : GridCommandEventArgs
    {
        public GridPageChangedEventArgs(GridItem item, object source, CommandEventArgs args, int newPageIndex)
            : base(item, source, args) { NewPageIndex = newPageIndex; }
        public int NewPageIndex { get; }
    }

    public class GridSortCommandEventArgs : GridCommandEventArgs
    {
        public GridSortCommandEventArgs(GridItem item, object source, CommandEventArgs args, string sortExpression, GridSortOrder oldOrder, GridSortOrder newOrder)
            : base(item, source, args)
        {
            SortExpression = sortExpression;
            OldSortOrder = oldOrder;
            NewSortOrder = newOrder;
        }
        public string SortExpression { get; }
        public GridSortOrder OldSortOrder { get; }
        public GridSortOrder NewSortOrder { get; }
    }

    public class GridDetailTableDataBindEventArgs : EventArgs
    {
        public GridDetailTableDataBindEventArgs(GridTableView detailTableView) { DetailTableView = detailTableView; }
        public GridTableView DetailTableView { get; }
        public bool Canceled { get; set; }
    }

    public class GridColumnCreatedEventArgs : EventArgs
    {
        public GridColumnCreatedEventArgs(GridColumn column, GridTableView owner) { Column = column; OwnerTableView = owner; }
        public GridColumn Column { get; }
        public GridTableView OwnerTableView { get; }
    }

    public delegate void GridNeedDataSourceEventHandler(object source, GridNeedDataSourceEventArgs e);
    public delegate void GridItemEventHandler(object sender, GridItemEventArgs e);
    public delegate void GridCommandEventHandler(object source, GridCommandEventArgs e);
    public delegate void GridPageChangedEventHandler(object source, GridPageChangedEventArgs e);
    public delegate void GridSortCommandEventHandler(object source, GridSortCommandEventArgs e);
    public delegate void GridDetailTableDataBindEventHandler(object source, GridDetailTableDataBindEventArgs e);
    public delegate void GridColumnCreatedEventHandler(object sender, GridColumnCreatedEventArgs e);
}
