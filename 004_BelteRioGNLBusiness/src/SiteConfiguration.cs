using System;
using System.Data;

namespace BelteRio.GNL.Business
{
    /// <summary>
    /// The portal's tab and module layout, a typed DataSet read from the portal configuration XML
    /// by Configuration.GetSiteSettings. Written from its callers in this part (Redirect,
    /// PortalSecurity): only the tables, columns and finders they use. Modules are nested in their
    /// tab in the XML, joined on TabId.
    /// </summary>
    public class SiteConfiguration : DataSet
    {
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
            DataRelation relation = new DataRelation(RELATION_TAB_MODULE, this.tableTab.TabIdColumn, this.tableModule.TabIdColumn);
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
                this.PrimaryKey = new DataColumn[] { this.TabIdColumn };
            }

            internal DataColumn TabIdColumn
            {
                get { return this.Columns["TabId"]; }
            }

            public TabRow FindByTabId(int tabId)
            {
                return (TabRow)this.Rows.Find(tabId);
            }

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
                get { return (int)this["TabId"]; }
            }

            public string AccessRoles
            {
                get { return this["AccessRoles"].ToString(); }
            }

            public ModuleRow[] GetModuleRows()
            {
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
                this.PrimaryKey = new DataColumn[] { this.Columns["ModuleId"] };
            }

            internal DataColumn TabIdColumn
            {
                get { return this.Columns["TabId"]; }
            }

            public ModuleRow FindByModuleId(int moduleId)
            {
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

            public string ModuleTitle
            {
                get { return this["ModuleTitle"].ToString(); }
            }

            public string EditRoles
            {
                get { return this["EditRoles"].ToString(); }
            }

            public int TabIndex
            {
                get { return (int)this["TabIndex"]; }
            }

            public TabRow TabRow
            {
                get { return (TabRow)this.GetParentRow(this.Table.ParentRelations[RELATION_TAB_MODULE]); }
            }
        }

        #endregion
    }
}
