/*
 * Shows topic nodes in a tree, each labelled with its question count, and returns the node the
 * user picks. On first load only the root nodes are filled, from one of two sources. The
 * question-change source takes a course and levels from the query string and filters by the user's
 * active bank. The default source uses the current user's bank, person and education year. Deeper
 * levels are fetched on the server when a node is expanded, using the source kept in ViewState.
 * Each node value has the form "isSelectable@DugumID". On Ok, the chosen id is stored on the
 * current user and a startup script passes it to the client.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;
using BelteRio.KA.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using BelteRio.Enumeration;
public class DesktopModules_SB_KonuSecimiSoruGirisi : BelteRio.GNL.Business.PortalModuleControl
{


    #region Fields (2) 
    /// <summary>
    /// Name of the HTML anchor that NodesAdd writes in front of the preselected node's text.
    /// </summary>
    protected string _selectedNode = "selectedNode";
    private bool _ActionBarAdd;
    private bool _CheckBoxAdd;
    protected bWindow wndKonuSecimi;
    protected HiddenField hdnDugumID;
    protected bTreeView TK;
    protected bActionBar bActionBar;
    #endregion Fields 

    #region Properties (4) 

    public bool ActionBarAdd
    {
        get { return _ActionBarAdd; }
        set { _ActionBarAdd = value; }
    }

    public bool CheckBoxAdd
    {
        get { return _CheckBoxAdd; }
        set { _CheckBoxAdd = value; }
    }


    /// <summary>
    /// Kept in ViewState so that TK_NodeExpand, on a later postback, queries the same source as the
    /// first load; a missing entry reads as false.
    /// </summary>
    public bool ForSoruDegistirme
    {
        get { return (ViewState["_ForSoruDegistirme"] != null && (bool)ViewState["_ForSoruDegistirme"]); }
        set { ViewState["_ForSoruDegistirme"] = value; }
    }

    /// <summary>
    /// Filter saved at first load and reused for every child lookup in question-change mode; it
    /// reads as an empty string when never set.
    /// </summary>
    public string WhereClauseForSoru
    {
        get { return (ViewState["WhereClauseForSoru"] == null) ? string.Empty : ViewState["WhereClauseForSoru"].ToString(); }
        set { ViewState["WhereClauseForSoru"] = value; }
    }
    #endregion Properties 

    #region Methods (8) 

    #region Private Methods (8) 

    /// <summary>
    /// Fills the roots in question-change mode. The clause is stored before the query because
    /// TK_NodeExpand reuses it for every deeper level.
    /// </summary>
    private void loadFirsValuesForSinavSoruDegistir(string derslerXML, string whereClause, string seviyeler)
    {
        WhereClauseForSoru = whereClause;
        DugumBLL d = new DugumBLL();
        DataSet ds = d.Find_TopOfOgretimPlani(seviyeler, derslerXML, currentUser.DersYiliID, "", null, null, null, null, whereClause);

        // Clearing first keeps a repeated fill from duplicating the roots.
        this.TK.Nodes.Clear();
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            RadTreeNode node = new RadTreeNode();
            node.Text = dr["DugumAciklama"].ToString() + " (" + dr["SoruSayisi"].ToString() + ")";
            // The fixed "0" prefix marks every root here as not selectable, whatever the row
            // holds.
            node.Value = "0@" + dr["DugumID"].ToString();
            node.ExpandMode = ExpandMode.ServerSide;
            this.TK.Nodes.Add(node);
        }
        // With checkboxes on, the tree calls the client handler AfterCheck and is widened to 650
        // pixels.
        if (CheckBoxAdd)
        {
            this.TK.CheckBoxes = true;
            this.TK.AfterClientCheck = "AfterCheck";
            this.TK.Width = System.Web.UI.WebControls.Unit.Pixel(650);
        }
        // Adds Ok and Cancel; Cancel runs radCloseNoReloadWindow() on the client. The fixed script
        // key means the bActionBar_Enabled(0) call is registered at most once per page.
        if (ActionBarAdd)
        {
            this.TK.BeforeClientClick = "ClientNodeClicked";
            bActionBar.ButtonList.Add(ActionBarButtonType.Ok);
            bActionBar.ButtonList.Add(ActionBarButtonType.Cancel, (string)null, true, "radCloseNoReloadWindow();");
            string disableOkButtonScript = "<script type=\"text/javascript\" language=\"javascript\">" + "bActionBar_Enabled(0);" + "</script>";
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "DISABLE_OK_BUTTON", disableOkButtonScript);
        }
    }


   /// <summary>
   /// Fills the roots in the default mode; unlike the question-change roots, their selectable flag
   /// comes from the data.
   /// </summary>
   private void loadFirstValues()
   {

        OgretmenDersYetkileriBLL ogretmenDersYetkileriBLL = new OgretmenDersYetkileriBLL();
        DataSet ds = OgretmenDersYetkileriBLL.FindDugumIDs(currentUser.AktifSoruBankaID, currentUser.Kullanici.KisiID, currentUser.EgitimYili, true, null);
        TK.Nodes.Clear();
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            RadTreeNode node = new RadTreeNode();
            // For example, DugumAciklama "X", EgitimYiliID 3 and SoruSayisi 5 give the text "X-3
            // (5)".
            node.Text = dr["DugumAciklama"].ToString() + "-" + dr["EgitimYiliID"].ToString() + " (" + dr["SoruSayisi"].ToString() + ")";
            node.Value = dr["isSelectable"].ToString() + "@" + dr["DugumID"].ToString();
            node.ExpandMode = ExpandMode.ServerSide;
            this.TK.Nodes.Add(node);
        }
        if (CheckBoxAdd)
        {
            this.TK.CheckBoxes = true;
            this.TK.AfterClientCheck = "AfterCheck";
            this.TK.Width = Unit.Pixel(650);
        }
        if (this.ActionBarAdd)
        {
            this.TK.BeforeClientClick = "ClientNodeClicked";
            bActionBar.ButtonList.Add(ActionBarButtonType.Ok);
            bActionBar.ButtonList.Add(ActionBarButtonType.Cancel, (string)null, true, "radCloseNoReloadWindow();");

            string disableOkButtonScript = "<script type=\"text/javascript\" language=\"javascript\">" + "bActionBar_Enabled(0);" + "</script>";
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "DISABLE_OK_BUTTON", disableOkButtonScript);
        }
    }


    /// <summary>
    /// Adds one child under parentNode for each row. Only rows whose isSelectable is 0 get
    /// server-side expansion; the others are leaves. The row whose DugumID equals dugumId gets the
    /// anchor, and the parent is expanded so the new children show.
    /// </summary>
    private void NodesAdd(DataSet ds, RadTreeNode parentNode, string dugumId)
    {
        RadTreeNode node;
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            node = new RadTreeNode();
            if (dr["DugumID"].ToString() == dugumId)
            {
                node.Text = "<a name=\"" + _selectedNode + "\"></a>" + dr["DugumAciklama"].ToString() + " (" + dr["SoruSayisi"].ToString() + ")";
            }
            else
                node.Text = dr["DugumAciklama"].ToString() + " (" + dr["SoruSayisi"].ToString() + ")";
            node.Value = dr["isSelectable"].ToString() + "@" + dr["DugumID"].ToString();
            if (Convert.ToInt32(dr["isSelectable"]) == 0)
            {
                node.ExpandMode = ExpandMode.ServerSide;
            }
            parentNode.Nodes.Add(node);
        }
        parentNode.Expanded = true;
    }

    /// <summary>
    /// Opens the path from a root down to dugumId, one row of the parent chain per level. The first
    /// row is looked up among the roots, and each later row among the children just loaded. For a
    /// chain A, B, C: A is found at the root, its children are reloaded, and B is then searched for
    /// among them.
    /// </summary>
    private void SelectNodeUseDugumId(string dugumId)
    {
        DataTable dtParentID = new DugumBLL().FindParentDugumlerByDugumId(dugumId);

        RadTreeNode node = new RadTreeNode();
        for (int i = 0; i < dtParentID.Rows.Count; i++)
        {
            if (i == 0)
            {
                node = TK.Nodes.FindNodeByValue(dtParentID.Rows[i]["isSelectable"].ToString() + "@" + dtParentID.Rows[i]["DugumID"].ToString());

            }
            else
            {
                node = node.Nodes.FindNodeByValue(dtParentID.Rows[i]["isSelectable"].ToString() + "@" + dtParentID.Rows[i]["DugumID"].ToString());
            }

            // A missing level ends the walk silently, and the bookmark script is then not
            // registered.
            if (node == null)
                return;
            // Each level on the path is rebuilt from the data so that the next row can be found in
            // it.
            node.Nodes.Clear();

            DataSet ds = OgretmenDersYetkileriBLL.FindDugumIDs(currentUser.AktifSoruBankaID, currentUser.Kullanici.KisiID, currentUser.EgitimYili, true, node.Value.Split('@')[1]);
            NodesAdd(ds, node, dugumId);
            node.Selected = true;
        }

        // With no parent rows, the loop is skipped and node is still the fresh instance, so the
        // script is registered anyway.
        if (node != null)
            if (!this.Page.ClientScript.IsStartupScriptRegistered("SelectBookMark"))
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "SelectBookMark", "SetInterval();", true);
    }

    private static string JsEncode(string value)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        foreach (char c in value ?? string.Empty)
        {
            if (char.IsLetterOrDigit(c) || c == '-' || c == '_')
                sb.Append(c);
            else
                sb.Append("\\u").Append(((int)c).ToString("x4"));
        }
        return sb.ToString();
    }
    #endregion Private Methods 

    #region Events (5) 

    #region Protected Events (5) 

    /// <summary>
    /// RadTreeView_NodeExpand olayı request olarak gönderildiğinde ViewState suz olarak uygulama yeniden başlatıldığnı için
    /// RadTreeView_NodeExpand olayı için ncessary alanlar düzeltilmiştir. IsPostBack durumuna göre rutinler doldurulmuştur.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        // Set before base.OnInit, so the Ok/Cancel bar is on and checkboxes are off whenever the
        // roots are filled.
        ActionBarAdd = true;
        CheckBoxAdd = false;
        base.OnInit(e);
        this.EnableServerSideViewState = true;
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            // Question-change mode needs all three keys; if any one is missing, the default mode
            // is used.
            if (Request.QueryString["drs"] != null && 
                Request.QueryString["whCl"] != null && 
                Request.QueryString["svy"] != null)
            {
                 // The questions of the user's active bank, as the caller asks (not the query's text).
                 loadFirsValuesForSinavSoruDegistir("<DERSLER><DERS DersID=" + '"' + Request.QueryString["drs"] + '"' +  "/></DERSLER>", " SORU.OkulSoruBankaID = '" + currentUser.AktifSoruBankaID + "'", Request.QueryString["svy"]);
                 // Stored only on first load; postbacks read it back from ViewState.
                 ForSoruDegistirme = true;
            }
            else
            {
                loadFirstValues();
                ForSoruDegistirme = false;
                // Preselection runs only when the DugumID key is present and not empty.
                if (Request.QueryString[SorularBLL.DAL.FIELD_DUGUMID] != null && Request.QueryString[SorularBLL.DAL.FIELD_DUGUMID] != string.Empty)
                {
                    SelectNodeUseDugumId(Request.QueryString[SorularBLL.DAL.FIELD_DUGUMID]);
                }
            }
        }
    }

    protected void bActionBar_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Ok:
                // The posted hidden-field value becomes the user's active node before the window
                // closes, in both modes.
                currentUser.AktifOgretimProgramiDugumID = hdnDugumID.Value;
                string script = string.Empty;
                // Each mode calls its own client close function, with the id encoded for the
                // quoted string.
                if (!ForSoruDegistirme)
                {
                    script = "<script type=\"text/javascript\" language=\"javascript\">" + "radCloseWindowForSoruGirisiKonuDegistirme('" + JsEncode(hdnDugumID.Value) + "');" + "</script>";
                }
                else
                {
                    script = "<script type=\"text/javascript\" language=\"javascript\">" + "radCloseWindowForSoruDegistirme('" + JsEncode(hdnDugumID.Value) + "');" + "</script>";
                }
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "CLOSE_WINDOW", script);
                break;
        }
    }


    protected void TK_NodeExpand(object o, RadTreeNodeEventArgs e)
    {
        if (e.NodeClicked != null)
        {
            // Both branches drop the old children and rebuild them from the DugumID half of the
            // clicked node's value. The question-change branch filters them by the saved where
            // clause, so deeper levels use the same filter as the roots.
            if (!ForSoruDegistirme)
            {
                e.NodeClicked.Nodes.Clear();
                OgretmenDersYetkileriBLL ogretmenDersYetkileriBLL = new OgretmenDersYetkileriBLL();
                string dugumId = e.NodeClicked.Value.Split('@')[1];
                DataSet ds = OgretmenDersYetkileriBLL.FindDugumIDs(currentUser.AktifSoruBankaID, currentUser.Kullanici.KisiID, currentUser.EgitimYili, true, dugumId);
                NodesAdd(ds, e.NodeClicked, string.Empty);
            }
            else
            {
                e.NodeClicked.Nodes.Clear();
                string parentDugumId = e.NodeClicked.Value.Split('@')[1];
                DataSet ds = new DugumBLL().FindChilds_ByParentgDugumIDWhereClause(parentDugumId, "", null, null, null, null, WhereClauseForSoru);
                NodesAdd(ds, e.NodeClicked, string.Empty);
            }
        }
    }
    #endregion Protected Events 
    #endregion Events 

    #endregion Methods 
}
