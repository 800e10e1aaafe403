// Stand-in for Telerik RadGrid (classic): the grid's column types. Each column fills the cells of
// the items it is given (header, data, footer); data cells take their text from the item's data
// when the item is data-bound, and keep it in view state across postbacks.
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.WebControls
{
    public abstract class GridColumn
    {
        TableItemStyle headerStyle = new TableItemStyle();
        TableItemStyle itemStyle = new TableItemStyle();
        TableItemStyle footerStyle = new TableItemStyle();
        string sortExpression;

        protected GridColumn()
        {
            UniqueName = "";
            HeaderText = "";
            Visible = true;
            Display = true;
        }

        public string UniqueName { get; set; }
        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string HeaderTooltip { get; set; }
        /// <summary>An invisible column keeps its cells (their text survives postbacks) but renders nothing.</summary>
        public bool Visible { get; set; }
        /// <summary>A column that is not displayed is rendered hidden (display:none).</summary>
        public bool Display { get; set; }
        public virtual string SortExpression { get { return sortExpression ?? ""; } set { sortExpression = value; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle HeaderStyle { get { return headerStyle; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle ItemStyle { get { return itemStyle; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public TableItemStyle FooterStyle { get { return footerStyle; } }
        [Browsable(false)] public GridTableView Owner { get; internal set; }

        public virtual GridColumn Clone()
        {
            GridColumn c = (GridColumn)MemberwiseClone();
            c.headerStyle = new TableItemStyle(); c.headerStyle.CopyFrom(headerStyle);
            c.itemStyle = new TableItemStyle(); c.itemStyle.CopyFrom(itemStyle);
            c.footerStyle = new TableItemStyle(); c.footerStyle.CopyFrom(footerStyle);
            return c;
        }

        /// <summary>Fills a new cell of the given item; data cells of data-bound columns hook the cell's DataBinding.</summary>
        public virtual void InitializeCell(TableCell cell, int columnIndex, GridItem inItem)
        {
            if (inItem is GridHeaderItem)
            {
                cell.Text = HeaderText.Length > 0 ? HeaderText : "&nbsp;";
                GridTableView view = inItem.OwnerTableView;
                if (view.AllowSorting && SortExpression.Length > 0 && view.OwnerGrid.Page != null)
                {
                    GridSortOrder order = view.GetSortOrder(SortExpression);
                    GridSortingSettings s = view.OwnerGrid.SortingSettings;
                    string tip = order == GridSortOrder.Ascending ? s.SortedAscToolTip : order == GridSortOrder.Descending ? s.SortedDescToolTip : s.SortToolTip;
                    cell.Text = "<a href=\"" + view.OwnerGrid.Page.ClientScript.GetPostBackClientHyperlink(view.OwnerGrid, "Sort:" + view.HierarchyPath + ":" + SortExpression)
                        + "\" title=\"" + HttpUtility.HtmlAttributeEncode(tip ?? "") + "\">" + cell.Text + "</a>"
                        + (order == GridSortOrder.Ascending ? " &#9650;" : order == GridSortOrder.Descending ? " &#9660;" : "");
                }
            }
            else if (inItem is GridFooterItem)
                cell.Text = string.IsNullOrEmpty(FooterText) ? "&nbsp;" : FooterText;
        }

        internal static object Eval(object dataItem, string field)
        {
            if (dataItem == null || string.IsNullOrEmpty(field)) return null;
            // Rows of DataTable.Select bind by their columns, as RadGrid binds them.
            System.Data.DataRow row = dataItem as System.Data.DataRow;
            if (row != null) return row.Table.Columns.Contains(field) ? row[field] : null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(dataItem).Find(field, true);
            return pd == null ? null : pd.GetValue(dataItem);
        }

        internal static string Format(object value, string format, string empty)
        {
            if (value == null || value == DBNull.Value) return empty;
            string s = string.IsNullOrEmpty(format) ? Convert.ToString(value) : string.Format(format, value);
            return s.Length == 0 ? empty : s;
        }

        /// <summary>The column as view state keeps it: its type, the public settings and styles that differ
        /// from a new column's, and the types of its templates that are built in code (with a
        /// constructor without parameters).</summary>
        internal object SaveState()
        {
            Hashtable values = new Hashtable();
            object fresh = Activator.CreateInstance(GetType());
            foreach (PropertyInfo p in GetType().GetProperties())
            {
                if (p.GetSetMethod() == null || p.GetIndexParameters().Length > 0) continue;
                object v = p.GetValue(this, null);
                if (Equals(v, p.GetValue(fresh, null))) continue;
                if (v is ITemplate) { if (v.GetType().GetConstructor(Type.EmptyTypes) != null) values[p.Name] = TypeName(v.GetType()); }
                else if (v is string || v is bool || v is int || v is Enum || v is string[]) values[p.Name] = v;
            }
            return new object[] { TypeName(GetType()), values, StyleState(headerStyle), StyleState(itemStyle), StyleState(footerStyle) };
        }

        static string TypeName(Type t) { return t.Assembly == typeof(GridColumn).Assembly ? t.FullName : t.FullName + ", " + t.Assembly.GetName().Name; }

        /// <summary>A column made again from what <see cref="SaveState"/> kept.</summary>
        internal static GridColumn FromState(object state)
        {
            object[] s = (object[])state;
            GridColumn c = (GridColumn)Activator.CreateInstance(Type.GetType((string)s[0], true));
            foreach (DictionaryEntry e in (Hashtable)s[1])
            {
                PropertyInfo p = c.GetType().GetProperty((string)e.Key);
                if (p.PropertyType != typeof(ITemplate)) p.SetValue(c, e.Value, null);
                else if (Type.GetType((string)e.Value, false) != null) p.SetValue(c, Activator.CreateInstance(Type.GetType((string)e.Value)), null);
            }
            TableItemStyle[] styles = { c.headerStyle, c.itemStyle, c.footerStyle };
            for (int i = 0; i < 3; i++) if (s[2 + i] != null) ((IStateManager)styles[i]).LoadViewState(s[2 + i]);
            return c;
        }

        static object StyleState(TableItemStyle style)
        {
            TableItemStyle copy = new TableItemStyle();
            ((IStateManager)copy).TrackViewState();
            copy.CopyFrom(style);
            return ((IStateManager)copy).SaveViewState();
        }

        internal static GridItem ItemOf(Control c)
        {
            while (c != null && !(c is GridItem)) c = c.Parent;
            return (GridItem)c;
        }
    }

    public class GridBoundColumn : GridColumn
    {
        public GridBoundColumn() { DataField = ""; EmptyDataText = "&nbsp;"; }
        public string DataField { get; set; }
        public string DataFormatString { get; set; }
        public string EmptyDataText { get; set; }
        public bool HtmlEncode { get; set; }
        /// <summary>
        /// No cell built by these columns reacts to ReadOnly or to edit mode; in RadGrid, ReadOnly
        /// keeps the bound column from getting an editor when its item is edited.
        /// </summary>
        public bool ReadOnly { get; set; }
        public override string SortExpression { get { return base.SortExpression.Length > 0 ? base.SortExpression : DataField; } set { base.SortExpression = value; } }

        public override void InitializeCell(TableCell cell, int columnIndex, GridItem inItem)
        {
            base.InitializeCell(cell, columnIndex, inItem);
            if (inItem is GridDataItem) cell.DataBinding += BindCell;
        }

        void BindCell(object sender, EventArgs e)
        {
            TableCell cell = (TableCell)sender;
            string text = Format(Eval(ItemOf(cell).DataItem, DataField), DataFormatString, EmptyDataText);
            cell.Text = HtmlEncode && text != EmptyDataText ? HttpUtility.HtmlEncode(text) : text;
        }
    }

    public class GridCheckBoxColumn : GridColumn
    {
        public GridCheckBoxColumn() { DataField = ""; }
        public string DataField { get; set; }
        public override string SortExpression { get { return base.SortExpression.Length > 0 ? base.SortExpression : DataField; } set { base.SortExpression = value; } }

        public override void InitializeCell(TableCell cell, int columnIndex, GridItem inItem)
        {
            base.InitializeCell(cell, columnIndex, inItem);
            if (!(inItem is GridDataItem)) return;
            CheckBox box = new CheckBox();
            box.Enabled = false;
            cell.Controls.Add(box);
            box.DataBinding += delegate
            {
                object v = Eval(ItemOf(box).DataItem, DataField);
                box.Checked = v != null && v != DBNull.Value && Convert.ToBoolean(v);
            };
        }
    }

    public class GridTemplateColumn : GridColumn
    {
        public GridTemplateColumn() { DataField = ""; }
        public string DataField { get; set; }
        public override string SortExpression { get { return base.SortExpression.Length > 0 ? base.SortExpression : DataField; } set { base.SortExpression = value; } }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem)), Browsable(false)] public ITemplate ItemTemplate { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem)), Browsable(false)] public ITemplate HeaderTemplate { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem)), Browsable(false)] public ITemplate FooterTemplate { get; set; }
        /// <summary>
        /// InitializeCell below never instantiates EditItemTemplate, so it has no effect in this
        /// stub; RadGrid puts this template into the column's cell while the item is in edit mode.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem)), Browsable(false)] public ITemplate EditItemTemplate { get; set; }

        public override void InitializeCell(TableCell cell, int columnIndex, GridItem inItem)
        {
            if (inItem is GridHeaderItem && HeaderTemplate != null) HeaderTemplate.InstantiateIn(cell);
            else if (inItem is GridFooterItem && FooterTemplate != null) FooterTemplate.InstantiateIn(cell);
            else if (inItem is GridDataItem) { if (ItemTemplate != null) ItemTemplate.InstantiateIn(cell); }
            else base.InitializeCell(cell, columnIndex, inItem);
        }
    }

    /// <summary>A button in each data cell; its click raises the grid's ItemCommand with CommandName.</summary>
    public class GridButtonColumn : GridColumn
    {
        public GridButtonColumn() { CommandName = ""; Text = ""; }
        public string CommandName { get; set; }
        public string CommandArgument { get; set; }
        public string Text { get; set; }
        public string DataTextField { get; set; }
        public string DataTextFormatString { get; set; }
        public GridButtonColumnType ButtonType { get; set; }
        public string ImageUrl { get; set; }
        public string ConfirmText { get; set; }

        public override void InitializeCell(TableCell cell, int columnIndex, GridItem inItem)
        {
            base.InitializeCell(cell, columnIndex, inItem);
            if (!(inItem is GridDataItem)) return;
            IButtonControl button;
            if (ButtonType == GridButtonColumnType.PushButton) button = new Button();
            else if (ButtonType == GridButtonColumnType.ImageButton) { ImageButton ib = new ImageButton(); ib.ImageUrl = ImageUrl ?? ""; button = ib; }
            else button = new LinkButton();
            button.CommandName = CommandName;
            button.CommandArgument = CommandArgument ?? "";
            button.Text = Text;
            button.CausesValidation = false;
            if (!string.IsNullOrEmpty(ConfirmText))
                ((WebControl)button).Attributes["onclick"] = "if(!confirm('" + ConfirmText.Replace("'", "\\'") + "'))return false;";
            cell.Controls.Add((Control)button);
            if (!string.IsNullOrEmpty(DataTextField))
                ((Control)button).DataBinding += delegate
                {
                    button.Text = Format(Eval(ItemOf(cell).DataItem, DataTextField), DataTextFormatString, Text);
                };
        }
    }

    public class GridHyperLinkColumn : GridColumn
    {
        [TypeConverter(typeof(StringArrayConverter))] public string[] DataNavigateUrlFields { get; set; }
        public string DataNavigateUrlFormatString { get; set; }
        public string DataTextField { get; set; }
        public string DataTextFormatString { get; set; }
        public string NavigateUrl { get; set; }
        public string Text { get; set; }
        public string Target { get; set; }

        public override void InitializeCell(TableCell cell, int columnIndex, GridItem inItem)
        {
            base.InitializeCell(cell, columnIndex, inItem);
            if (!(inItem is GridDataItem)) return;
            HyperLink link = new HyperLink();
            link.Text = Text ?? "";
            link.NavigateUrl = NavigateUrl ?? "";
            link.Target = Target ?? "";
            cell.Controls.Add(link);
            link.DataBinding += delegate
            {
                object data = ItemOf(link).DataItem;
                if (!string.IsNullOrEmpty(DataTextField)) link.Text = Format(Eval(data, DataTextField), DataTextFormatString, Text ?? "");
                if (DataNavigateUrlFields != null && DataNavigateUrlFields.Length > 0)
                {
                    object[] values = new object[DataNavigateUrlFields.Length];
                    for (int i = 0; i < values.Length; i++) values[i] = Eval(data, DataNavigateUrlFields[i]);
                    link.NavigateUrl = string.IsNullOrEmpty(DataNavigateUrlFormatString) ? Convert.ToString(values[0]) : string.Format(DataNavigateUrlFormatString, values);
                }
            };
        }
    }

    /// <summary>A checkbox in each row that selects the row on the client (and in the header, one that selects all);
    /// a row's box is the CheckBox UniqueName + "SelectCheckBox" of its cell.</summary>
    public class GridClientSelectColumn : GridColumn
    {
        public override void InitializeCell(TableCell cell, int columnIndex, GridItem inItem)
        {
            if (inItem is GridDataItem || inItem is GridHeaderItem) cell.Controls.Add(new GridSelectBox { ID = UniqueName + "SelectCheckBox" });
            else base.InitializeCell(cell, columnIndex, inItem);
        }
    }

    public class GridEditCommandColumn : GridColumn
    {
        public string EditText { get; set; }
        public string UpdateText { get; set; }
        public string CancelText { get; set; }

        /// <summary>
        /// Only the Edit link is added here, so UpdateText and CancelText have no effect; RadGrid
        /// shows Update and Cancel links in place of Edit while the item is in edit mode.
        /// </summary>
        public override void InitializeCell(TableCell cell, int columnIndex, GridItem inItem)
        {
            base.InitializeCell(cell, columnIndex, inItem);
            if (!(inItem is GridDataItem)) return;
            LinkButton edit = new LinkButton();
            edit.CommandName = "Edit";
            edit.Text = EditText ?? "Edit";
            edit.CausesValidation = false;
            cell.Controls.Add(edit);
        }
    }

    /// <summary>The column the grid puts first when a table view has detail tables: it opens and closes a row's detail.</summary>
    public class GridExpandColumn : GridColumn
    {
        public GridExpandColumn() { UniqueName = "ExpandColumn"; }
        public override void InitializeCell(TableCell cell, int columnIndex, GridItem inItem)
        {
            if (inItem is GridDataItem) cell.Controls.Add(new GridExpandButton());
            else cell.Text = "&nbsp;";
        }
    }

    /// <summary>Row selection checkbox; its state is written from the row's selection when rendered.</summary>
    internal class GridSelectBox : CheckBox
    {
        protected override void Render(HtmlTextWriter writer)
        {
            GridItem item = GridColumn.ItemOf(this);
            bool header = item is GridHeaderItem;
            writer.Write("<input type=\"checkbox\" onclick=\"RadGridStub." + (header ? "selectAll" : "boxClick") + "(this,event)\""
                + (!header && item.Selected ? " checked=\"checked\"" : "") + (Enabled ? "" : " disabled=\"disabled\"") + " />");
        }
    }

    internal class GridExpandButton : Control
    {
        protected override void Render(HtmlTextWriter writer)
        {
            GridItem item = GridColumn.ItemOf(this);
            GridHierarchySettings h = item.OwnerTableView.OwnerGrid.HierarchySettings;
            writer.Write("<input type=\"button\" class=\"rgExpand\" value=\"" + (item.Expanded ? "-" : "+") + "\" title=\""
                + HttpUtility.HtmlAttributeEncode((item.Expanded ? h.CollapseTooltip : h.ExpandTooltip) ?? "")
                + "\" onclick=\"RadGridStub.toggle(this,event)\" />");
        }
    }

    /// <summary>The columns of a table view; markup adds them through IList.Add.</summary>
    public class GridColumnCollection : IList
    {
        readonly ArrayList list = new ArrayList();
        readonly GridTableView owner;

        public GridColumnCollection(GridTableView owner) { this.owner = owner; }

        public GridColumn this[int index] { get { return (GridColumn)list[index]; } }
        public int Count { get { return list.Count; } }
        public int Add(GridColumn column) { column.Owner = owner; return list.Add(column); }
        public void Insert(int index, GridColumn column) { column.Owner = owner; list.Insert(index, column); }
        public void Remove(GridColumn column) { list.Remove(column); }
        public void RemoveAt(int index) { list.RemoveAt(index); }
        public void Clear() { list.Clear(); }
        public bool Contains(GridColumn column) { return list.Contains(column); }
        public int IndexOf(GridColumn column) { return list.IndexOf(column); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }

        public GridColumn FindByUniqueNameSafe(string uniqueName)
        {
            foreach (GridColumn c in list) if (c.UniqueName == uniqueName) return c;
            return null;
        }

        public GridColumn FindByUniqueName(string uniqueName)
        {
            GridColumn c = FindByUniqueNameSafe(uniqueName);
            if (c == null) throw new HttpException("Cannot find a column with UniqueName '" + uniqueName + "'");
            return c;
        }

        object IList.this[int index] { get { return list[index]; } set { list[index] = value; } }
        int IList.Add(object value) { return Add((GridColumn)value); }
        bool IList.Contains(object value) { return list.Contains(value); }
        int IList.IndexOf(object value) { return list.IndexOf(value); }
        void IList.Insert(int index, object value) { Insert(index, (GridColumn)value); }
        void IList.Remove(object value) { list.Remove(value); }
        bool IList.IsFixedSize { get { return false; } }
        bool IList.IsReadOnly { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { list.CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return list; } }
    }
}
