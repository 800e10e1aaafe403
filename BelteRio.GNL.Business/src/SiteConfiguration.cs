/*
 * Defines a typed DataSet of two tables, Tab and Module, tied by a nested relation on TabId so
 * that ReadXml turns the Module elements inside each Tab element into child rows. Each table
 * overrides its row factory, so every row it creates, including those read from XML, is a TabRow
 * or ModuleRow whose properties cast the untyped column values. Callers look rows up by primary
 * key with FindByTabId and FindByModuleId, and move between them with TabRow.GetModuleRows and
 * ModuleRow.TabRow. The constructor must add both tables before the relation, and the relation
 * must exist before any XML is read for the nesting to be recognised.
 */
using System;
using System.Data;

namespace BelteRio.GNL.Business
{
    /// <summary>
    /// The portal's tab and module layout, a typed DataSet read from the portal configuration XML
    /// by Configuration.GetSiteSettings. Written from its callers (Redirect, PortalSecurity,
    /// PortalSettings, Main.Master): only the tables, columns and finders they use. Modules are
    /// nested in their tab in the XML, joined on TabId; each column is a child element of its row
    /// (root SiteConfiguration, rows Tab and Module). The int and bool columns must be present;
    /// a missing string column reads as "".
    /// </summary>
    public class SiteConfiguration : DataSet
    {
        /// <summary>
        /// One name both registers the relation and looks it up in GetModuleRows and
        /// ModuleRow.TabRow; renaming it in only one place makes those lookups find no relation and
        /// the child or parent calls throw.
        /// </summary>
        private const string RELATION_TAB_MODULE = "Tab_Module";

        private TabDataTable tableTab;
        private ModuleDataTable tableModule;

        public SiteConfiguration()
        {
            this.DataSetName = "SiteConfiguration";
            this.tableTab = new TabDataTable();
            this.tableModule = new ModuleDataTable();
            this.Tables.Add(this.tableTab);
            this.Tables.Add(this.tableModule);
            // Both tables must already be in Tables, or Relations.Add throws. By default the
            // relation also adds a unique constraint on Tab.TabId and a foreign key on
            // Module.TabId, so a module whose TabId names no tab is rejected while constraints are
            // enforced.
            DataRelation relation = new DataRelation(RELATION_TAB_MODULE, this.tableTab.TabIdColumn, this.tableModule.TabIdColumn);
            // Nested makes ReadXml and WriteXml place Module elements inside their Tab element
            // instead of beside it.
            relation.Nested = true;
            this.Relations.Add(relation);
        }

        public TabDataTable Tab
        {
            get { return this.tableTab; }
        }

        public ModuleDataTable Module
        {
            get { return this.tableModule; }
        }

        #region Tab

        public class TabDataTable : DataTable
        {
            public TabDataTable() : base("Tab")
            {
                this.Columns.Add("TabId", typeof(int));
                this.Columns.Add("AccessRoles", typeof(string));
                this.Columns.Add("TabName", typeof(string));
                this.Columns.Add("TabOrder", typeof(int));
                this.Columns.Add("ParentId", typeof(int));
                this.Columns.Add("Icon", typeof(string));
                this.Columns.Add("ShowInMenu", typeof(bool));
                this.Columns.Add("LisansTipleri", typeof(string));
                // The key lets Rows.Find look up by TabId (Find throws without a primary key) and
                // makes a second Tab with the same TabId fail to load.
                this.PrimaryKey = new DataColumn[] { this.TabIdColumn };
            }

            internal DataColumn TabIdColumn
            {
                get { return this.Columns["TabId"]; }
            }

            /// <summary>
            /// Returns null when no tab has that id, since a null cast to TabRow stays null.
            /// </summary>
            public TabRow FindByTabId(int tabId)
            {
                return (TabRow)this.Rows.Find(tabId);
            }

            /// <summary>
            /// Together with NewRowFromBuilder, this makes every row the table creates, ReadXml's
            /// included, a TabRow, so the casts in FindByTabId and ModuleRow.TabRow hold.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(TabRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TabRow(builder);
            }
        }

        public class TabRow : DataRow
        {
            internal TabRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int TabId
            {
                // A DBNull value here throws InvalidCastException, unlike the string properties.
                get { return (int)this["TabId"]; }
            }

            public string AccessRoles
            {
                get { return this["AccessRoles"].ToString(); }
            }

            public string TabName
            {
                get { return this["TabName"].ToString(); }
            }

            public int TabOrder
            {
                get { return (int)this["TabOrder"]; }
            }

            /// <summary>
            /// -1 for a top menu tab, else the TabId of the tab whose menu item holds this one.
            /// </summary>
            public int ParentId
            {
                get { return (int)this["ParentId"]; }
            }

            public string Icon
            {
                get { return this["Icon"].ToString(); }
            }

            public bool ShowInMenu
            {
                get { return (bool)this["ShowInMenu"]; }
            }

            /// <summary>
            /// ";"-separated LisansTipleri values that enable the tab's menu item; empty for all.
            /// </summary>
            public string LisansTipleri
            {
                get { return this["LisansTipleri"].ToString(); }
            }

            public ModuleRow[] GetModuleRows()
            {
                // Empty when the tab has no modules. The cast to ModuleRow[] relies on the
                // framework building the array with the child table's row type, which GetRowType
                // sets to ModuleRow.
                return (ModuleRow[])this.GetChildRows(this.Table.ChildRelations[RELATION_TAB_MODULE]);
            }
        }

        #endregion

        #region Module

        public class ModuleDataTable : DataTable
        {
            public ModuleDataTable() : base("Module")
            {
                this.Columns.Add("ModuleId", typeof(int));
                this.Columns.Add("TabId", typeof(int));
                this.Columns.Add("ModuleTitle", typeof(string));
                this.Columns.Add("EditRoles", typeof(string));
                this.Columns.Add("TabIndex", typeof(int));
                this.Columns.Add("PaneName", typeof(string));
                this.Columns.Add("DesktopSrc", typeof(string));
                this.Columns.Add("VisibleRoles", typeof(string));
                this.Columns.Add("ShowInMenu", typeof(bool));
                // Keyed on ModuleId alone, so module ids must be unique across all tabs, not just
                // within one.
                this.PrimaryKey = new DataColumn[] { this.Columns["ModuleId"] };
            }

            internal DataColumn TabIdColumn
            {
                get { return this.Columns["TabId"]; }
            }

            public ModuleRow FindByModuleId(int moduleId)
            {
                // Null when no module has that id.
                return (ModuleRow)this.Rows.Find(moduleId);
            }

            protected override Type GetRowType()
            {
                return typeof(ModuleRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ModuleRow(builder);
            }
        }

        public class ModuleRow : DataRow
        {
            internal ModuleRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int ModuleId
            {
                get { return (int)this["ModuleId"]; }
            }

            public string ModuleTitle
            {
                get { return this["ModuleTitle"].ToString(); }
            }

            public string EditRoles
            {
                get { return this["EditRoles"].ToString(); }
            }

            /// <summary>
            /// The module's place in its tab: the tabIndex query value that opens it.
            /// </summary>
            public int TabIndex
            {
                get { return (int)this["TabIndex"]; }
            }

            public string PaneName
            {
                get { return this["PaneName"].ToString(); }
            }

            /// <summary>
            /// The ~/ path of the module's .ascx.
            /// </summary>
            public string DesktopSrc
            {
                get { return this["DesktopSrc"].ToString(); }
            }

            public string VisibleRoles
            {
                get { return this["VisibleRoles"].ToString(); }
            }

            public bool ShowInMenu
            {
                get { return (bool)this["ShowInMenu"]; }
            }

            public TabRow TabRow
            {
                // Null when no tab has this module's TabId; otherwise the tab found through the
                // nested relation.
                get { return (TabRow)this.GetParentRow(this.Table.ParentRelations[RELATION_TAB_MODULE]); }
            }
        }

        #endregion
    }
}
