// Stand-in for Telerik RadGrid (classic): the settings objects that pages and bGrid set. The grid
// reads the selecting, client-event, pager and tooltip settings when it renders; the others are kept
// only so that the code setting them compiles and runs.
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridClientSettings
    {
        public GridClientSettings()
        {
            Selecting = new GridSelectingSettings();
            Resizing = new GridResizingSettings();
            Scrolling = new GridScrollingSettings();
            ClientEvents = new GridClientEvents();
        }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridSelectingSettings Selecting { get; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridResizingSettings Resizing { get; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridScrollingSettings Scrolling { get; }
        [PersistenceMode(PersistenceMode.InnerProperty)] public GridClientEvents ClientEvents { get; }
        /// <summary>A click on a row selects it and posts back (ItemCommand "RowClick", then SelectedIndexChanged).</summary>
        public bool EnablePostBackOnRowClick { get; set; }
        public bool ApplyStylesOnClient { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridSelectingSettings { public bool AllowRowSelect { get; set; } }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridResizingSettings { public bool AllowColumnResize { get; set; } public bool AllowRowResize { get; set; } }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridScrollingSettings
    {
        public bool AllowScroll { get; set; }
        public Unit ScrollHeight { get; set; }
        public Unit ScrollWidth { get; set; }
        public bool UseStaticHeaders { get; set; }
    }

    /// <summary>Names of page script functions the grid calls: OnGridCreated (this = grid),
    /// OnRowClick/OnRowMouseOver/OnRowMouseOut (this = table view, first argument = row index).</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridClientEvents
    {
        public string OnGridCreated { get; set; }
        public string OnRowClick { get; set; }
        public string OnRowDblClick { get; set; }
        public string OnRowMouseOver { get; set; }
        public string OnRowMouseOut { get; set; }
        public string OnRowSelected { get; set; }
    }

    public class GridPagerStyle : TableItemStyle
    {
        public GridPagerStyle() { Mode = GridPagerMode.NextPrevAndNumeric; PrevPageText = "&lt;"; NextPageText = "&gt;"; }
        public GridPagerMode Mode { get; set; }
        public string PrevPageText { get; set; }
        public string NextPageText { get; set; }
        /// <summary>{0} page, {1} page count, {2} first item, {3} last item, {4} pager links, {5} item count.</summary>
        public string PagerTextFormat { get; set; }
        public string NextPageToolTip { get; set; }
        public string NextPagesToolTip { get; set; }
        public string PrevPageToolTip { get; set; }
        public string PrevPagesToolTip { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridHierarchySettings { public string ExpandTooltip { get; set; } public string CollapseTooltip { get; set; } }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridGroupingSettings
    {
        public string ExpandTooltip { get; set; }
        public string CollapseTooltip { get; set; }
        public string GroupContinuesFormatString { get; set; }
        public string GroupContinuedFormatString { get; set; }
        public string GroupSplitDisplayFormat { get; set; }
        public string UnGroupTooltip { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridSortingSettings { public string SortedAscToolTip { get; set; } public string SortedDescToolTip { get; set; } public string SortToolTip { get; set; } }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridEditFormSettings
    {
        public GridEditFormSettings() { EditColumn = new GridEditCommandColumn(); }
        public GridEditCommandColumn EditColumn { get; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridGroupPanel { public GridGroupPanel() { Text = "Drag a column header and drop it here to group by that column"; } public string Text { get; set; } }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridCommandItemSettings { public string AddNewRecordText { get; set; } }
}
