/*
 * Shows, for the current user's school and active exam, a two-level tree of exam rooms and the
 * students seated in each. Page_Load builds the top level once through Load, which turns the
 * query's rows into one node per room labelled with its student count. Expanding a room posts back
 * to the expand handler, which runs the same query again and adds that room's students as
 * children. The room ID kept in each node's Value is what links the two steps.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Business.Entities;

public partial class DesktopModules_SinavYerleri_OkulSinavOgrencileri : PortalModuleControl
{
    protected BelteRio.Web.ToolboxControls.Component.bActionBar bActionBar;
    protected BelteRio.Web.ToolboxControls.Component.bTreeView bTreeView_SinavOgrencileri;
    protected BelteRio.Web.ToolboxControls.Component.bLegendLabel bLegendLabelUyari;
    protected BelteRio.Web.ToolboxControls.Component.bCheckBox bCheckBox_OkulAdiGorunsun;
    #region BActionBar Properties

    /// <summary>
    /// BActionBar'a ait Visible property
    /// </summary>
    public bool BActionBarVisible
    {
        get { return bActionBar.Visible; }
        set { bActionBar.Visible = value; }
    }

    #endregion BActionBar Properties

    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
        // Skipping postbacks keeps the tree and the Close button from being rebuilt, and the
        // button from being added again, on every expand.
        if (Page.IsPostBack)
            return;
        
        Load();
        bActionBar.ButtonList.Add(BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Close, null, true, "radCloseNoReloadWindow();");
    }

    public void Load()
    {
        bTreeView_SinavOgrencileri.Nodes.Clear();

        SinavOgrencileriBLL sinavOgrencileriDBBLL = new SinavOgrencileriBLL();
        DataSet ds = sinavOgrencileriDBBLL.FindByOkulIDSinavIDForBinaKatMekan(currentUser.OkulID, currentUser.AktifSinavID);

        // A node opens only when MekanID differs from the previous row's, so rows must arrive
        // grouped by room. A room split across two runs appears twice, and a row whose MekanID
        // reads as "" never starts a node.
        string mekanID = "";
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            if (mekanID != dr[SinavSiniflariBLL.DAL.FIELD_MEKANID].ToString())
            {
                mekanID = dr[SinavSiniflariBLL.DAL.FIELD_MEKANID].ToString();

                Telerik.WebControls.RadTreeNode node = new Telerik.WebControls.RadTreeNode();
                node.Text = dr[SinavOgrencileriBLL.DAL.SP_FIELD_SINIFACIKLAMA] + " (" + dr[SinavOgrencileriBLL.DAL.SP_FIELD_OGRENCISAYISI] + ")";
                node.Value = dr[SinavSiniflariBLL.DAL.FIELD_MEKANID].ToString();

                // Rooms with no students stay leaves, so expansion is never requested for them.
                if ((int)dr[SinavOgrencileriBLL.DAL.SP_FIELD_OGRENCISAYISI] > 0)
                    node.ExpandMode = Telerik.WebControls.ExpandMode.ServerSide;

                bTreeView_SinavOgrencileri.Nodes.Add(node);
            }
        }
        bLegendLabelUyari.Text = "";
        // This catches rows that exist without producing any node, e.g. every row has an empty
        // MekanID; the warning resource text is then shown instead of an empty tree.
        if (ds.Tables[0].Rows.Count > 0 && bTreeView_SinavOgrencileri.Nodes.Count == 0)
        {
            bLegendLabelUyari.Text = ResourceManager.GetString("OkulSinavOgrencileri_DagitimYapilmamis");
        }

    }


    protected void bTreeView_SinavOgrencileri_NodeExpand(object o, Telerik.WebControls.RadTreeNodeEventArgs e)
    {
        string mekanID = e.NodeClicked.Value;

        // Clearing first keeps repeated expansions from stacking duplicate children.
        e.NodeClicked.Nodes.Clear();

        SinavOgrencileriBLL sinavOgrencileriDBBLL = new SinavOgrencileriBLL();
        DataSet ds = sinavOgrencileriDBBLL.FindByOkulIDSinavIDForBinaKatMekan(currentUser.OkulID, currentUser.AktifSinavID);

        // Doubling single quotes escapes the ID for DataTable.Select filter syntax, and a null
        // Value becomes a match on an empty string.
        DataRow[] drs = ds.Tables[0].Select("MekanID='" + (mekanID ?? "").Replace("'", "''") + "'");

        foreach (DataRow dr in drs)
        {
            Telerik.WebControls.RadTreeNode node = new Telerik.WebControls.RadTreeNode();
            // The text comes out as e.g. "Name Surname - 9A/123 (<seat label>: 5)": name, class
            // code and number, then the seat number.
            node.Text = dr[KisilerBLL.DAL.FIELD_ADI] + " " + 
                        dr[KisilerBLL.DAL.FIELD_SOYADI] + " - " + 
                        dr[SinavOgrencileriBLL.DAL.FIELD_SINIFKODU] + "/" +
                        dr[SinavOgrencileriBLL.DAL.FIELD_OGRENCINUMARASI] + " (" +
                        ResourceManager.GetString("SinavYerleriTanimlama_MekanYeriSiraNo") + ": " + dr[SinavOgrencileriBLL.DAL.FIELD_MEKANYERISIRANO] + ")";
            
            if (bCheckBox_OkulAdiGorunsun.Checked)
                node.Text += " (" + dr[OkulBLL.DAL.FIELD_OKULADI].ToString() + ")";
            
            // The child's Value is the exam-student ID, not the room ID.
            node.Value = dr[SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID].ToString();

            e.NodeClicked.Nodes.Add(node);
        }
    }

    #endregion Events
}
