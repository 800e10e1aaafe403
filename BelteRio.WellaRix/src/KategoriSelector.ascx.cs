/*
 * Shows the active exam's categories in a checkbox grid and reports the user's choice as an XML
 * list of category IDs. Page_Load rebuilds the grid columns and reattaches the data handler on
 * every request. It binds rows only on the first request, and bGrid_Kategori_NeedDataSource loads
 * them from the current user's active exam. SelectedXML reads the IDs from the hidden ID column.
 * SelectAllKategori and SelectedItemCount act on the same grid's row selection.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SNV.Business.Entities;
using BelteRio.GNL.Business;
using BelteRio.OD.Business.Entities;
using RadGridItemCollection = Telerik.WebControls.GridItemCollection;
using GridDataItem = Telerik.WebControls.GridDataItem;
using GridItem = Telerik.WebControls.GridItem;
using GridBoundColumn = Telerik.WebControls.GridBoundColumn;
using BelteRio.SB.Business.Entities;
using System.Xml;

public partial class DesktopModules_Reports_OD_Selectors_KategoriSelector : PortalModuleControl
{
    protected bGrid bGrid_Kategori;

    /// <summary>
    /// Selects only the rows present in the master table view's Items collection, so rows not
    /// loaded into that view are left as they are.
    /// </summary>
    public void SelectAllKategori()
    {
        foreach (GridDataItem item in bGrid_Kategori.MasterTableView.Items)
        {
            item.Selected = true;
        }
    }

    public string SelectedXML
    {
        get
        {
            XMLParameter xmlParameter = new XMLParameter("VALUES");

            XmlElement mainNode;

            // Adds one ID element per selected ID, with the ID in a SinavKategoriID attribute;
            // selected IDs 3 and 7 give two ID elements. With nothing selected, no ID elements are
            // added under VALUES.
            for (int i = 0; i < bGrid_Kategori.SelectedIDs.Count; ++i)
            {
                // The (string)null cast picks the Add overload that takes a string, and creates
                // the element with no value.
                mainNode = xmlParameter.Add("ID", (string)null);
                xmlParameter.AddAttribute(mainNode, "SinavKategoriID", bGrid_Kategori.SelectedIDs[i].ToString());
            }

            return xmlParameter.ToString();
        }
    }

    #region "Events"

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, because the columns and the NeedDataSource
        // handler are set up only here.
        createGridColumns();

        if (!Page.IsPostBack)
        {
            // On the first request, Rebind raises NeedDataSource, which fills the rows.
            bGrid_Kategori.Rebind();
        }
    }

    #endregion

    #region "GridView Events"
    private void createGridColumns()
    {
        bGrid_Kategori.Width = Unit.Percentage(90);
        // Clearing first keeps the column list from holding earlier definitions when it is
        // rebuilt.
        bGrid_Kategori.ColumnList.Clear();

        bGrid_Kategori.ColumnList.Add(bGridColumnType.CHECKBOX, "", "", "SecX", "SecX", true, Unit.Percentage(5));
        // This hidden column holds the category ID, and SelectedIDUniqueName below names it, so
        // SelectedIDs returns category IDs rather than row positions.
        bGrid_Kategori.ColumnList.Add(bGridColumnType.BOUND, "", "", SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID, SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID, false, false);
        bGrid_Kategori.ColumnList.Add(bGridColumnType.BOUND, BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI, "", BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI, BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI, true, Unit.Percentage(95));
        bGrid_Kategori.ApplyColumns();

        bGrid_Kategori.SelectedIDUniqueName = SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID;
    
        bGrid_Kategori.NeedDataSource += new Telerik.WebControls.GridNeedDataSourceEventHandler(bGrid_Kategori_NeedDataSource);
    }

    private void bGrid_Kategori_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
    {
        SinavKategorileriBLL sinavKategorileriBLL = new SinavKategorileriBLL();
        bGrid_Kategori.DataSource = sinavKategorileriBLL.Find_BySinavID(currentUser.AktifSinavID);
    }

    public int SelectedItemCount
    {
        // Counts SelectedItems, not SelectedIDs as SelectedXML does.
        get { return bGrid_Kategori.SelectedItems.Count; }
    }

    #endregion
}
