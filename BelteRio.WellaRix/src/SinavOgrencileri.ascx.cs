/*
 * A user control that lists an exam's students as a tree and lets an authorised user remove
 * students or whole classes from the exam. Load builds school nodes with class children, and each
 * class fetches its students only when expanded on the server. Search builds school nodes with
 * matching students directly beneath them. A click on a student node stores its id in Session and
 * raises UpdateData. SinavID must be set before Load or Search runs, and Load must have filled
 * AktifSinav and SinavOgretmen in ViewState before the delete button's permission check works.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;

public partial class DesktopModules_Sinav_SinavOgrencileri : PortalModuleControl
{
    protected bTextBox bTextBox_OgrendiAdi;
    protected bTreeView bTreeView_SinavOgrencileri;
    /// <summary>
    /// ViewState keys and control ids. The ids are exposed read-only through TreeViewID and
    /// BtnYenileID.
    /// </summary>
    private const string SinavId = "SinavOgrencileri_SinavID";
    private const string TreeviewExpanded = "SinavOgrencileri_TreeViewExpanded";
    private const string TreeviewId = "bTreeView_SinavOgrencileri";
    private const string BtnyenileId = "bButton_Yenile";

    public Control UpdateControl;
    protected bActionBar bActionBar;

    /// <summary>
    /// Handlers receive the selected node's value: a SinavOgrenciID for student nodes.
    /// </summary>
    public delegate void UpdateDataEventHandler(object sender, UpdateDataEventArgs e);
    public class UpdateDataEventArgs : EventArgs
    {
        public readonly string DataValue;
        public UpdateDataEventArgs(string inDataValue)
        {
            DataValue = inDataValue;
        }
    }

    public event UpdateDataEventHandler UpdateData;
    protected virtual void OnUpdateData(UpdateDataEventArgs e)
    {
        if (UpdateData != null)
        {
            UpdateData(this, e);
        }
    }

    /// <summary>
    /// Session is written before the event is raised, so handlers and later requests can read the
    /// selected id either way.
    /// </summary>
    public void TriggeringMethod(string strData)
    {
        Session["SinavYeniKayitSinavOgrenciID"] = strData;
        UpdateDataEventArgs eventArgs = new UpdateDataEventArgs(strData);
        OnUpdateData(eventArgs);
    }    

    public string TreeViewID
    {
        get { return TreeviewId; }
    }

    public string BtnYenileID
    {
        get { return BtnyenileId; }
    }

    /// <summary>
    /// Throws if read before it has been assigned, because ViewState returns null for a missing
    /// key.
    /// </summary>
    public string SinavID
    {
        get{return ViewState[SinavId].ToString();}
        set{ViewState[SinavId] = value;}
    }

    private BelteRio.SNV.Business.Entities.SinavlarBLL AktifSinav
    {
        get
        {
            if (ViewState["AktifSinav"] == null)
                return null;
            return (BelteRio.SNV.Business.Entities.SinavlarBLL)ViewState["AktifSinav"];
        }
        set { ViewState["AktifSinav"] = value; }
    }

    private BelteRio.SNV.Business.Entities.SinaviGorebilecekOgretmenlerBLL SinavOgretmen
    {
        get
        {
            if (ViewState["SinavOgretmen"] == null)
                return null;
            return (SinaviGorebilecekOgretmenlerBLL)ViewState["SinavOgretmen"];
        }
        set { ViewState["SinavOgretmen"] = value; }
    } 
    
    /// <summary>
    /// Stores the flag and applies it to top-level school nodes only; deeper nodes keep their own
    /// state.
    /// </summary>
    public bool TreeViewExpanded
    {
        set
        {
            ViewState[TreeviewExpanded] = value;
            for(int i=0;i<bTreeView_SinavOgrencileri.Nodes.Count;i++)
               bTreeView_SinavOgrencileri.Nodes[i].Expanded = value;
        }
    }

    /// <summary>
    /// Permission state comes from currentUser.AktifSinavID, while the tree content and the confirm
    /// flag come from SinavID.
    /// </summary>
    public void Load()
    {
        AktifSinav = new SinavlarBLL().Get(currentUser.AktifSinavID);
        SinavOgretmen = new SinaviGorebilecekOgretmenlerBLL().Get(currentUser.AktifSinavID, currentUser.Kullanici.OkulOgretmenID);
        SinavlarBLL target= new SinavlarBLL();
        target.Get( SinavID);
        bActionBar.ButtonList.Clear();
        bActionBar.ButtonList.Add(ActionBarButtonType.Custom);
        // bool.ToString() passes "True" or "False" to the client function; returning false cancels
        // the delete postback.
        bActionBar.ButtonList[0].ClientOnClick = "if(!SelectedNodeDeleteConfirmMsg('" + target.IsDegerlendirildi.ToString() + "')) return false;";

        // The button starts disabled and is enabled only when the user may change the exam; the
        // server check is repeated on click.
        bActionBar.ButtonList[0].Enabled = false;

        if (SinaviDegistirmeYetkisi())
        {
            bActionBar.ButtonList[0].Enabled = true;
        }

        bTextBox_OgrendiAdi.Text = "";
        bTreeView_SinavOgrencileri.Nodes.Clear();
        bool isSinaviAcan = target.UserID == currentUser.Kullanici.UserID;
        DataSet resultTable = new SinavOgrencileriBLL().FindBySinavIDOkulID(SinavID, currentUser.RealOkulID);
        string lastOkulOgrenciID = "";
        Telerik.WebControls.RadTreeNode lastOkulNode = null;
        int okulSayisi = 0;
        foreach (DataRow resultRow in resultTable.Tables[0].Rows)
        {
            // The exam's opener sees every school's rows; anyone else sees only rows for their own
            // RealOkulID.
            if ((isSinaviAcan) || (!isSinaviAcan && resultRow[OkulBLL.DAL.FIELD_OKUL_ID].ToString() == currentUser.RealOkulID))
            {
                // A new school node is started whenever SinavOkulID changes, so rows for one
                // school must be adjacent or that school gets several nodes.
                if (lastOkulOgrenciID != resultRow[SinavOgrencileriBLL.DAL.FIELD_SINAVOKULID].ToString())
                {
                    okulSayisi = okulSayisi + 1;
                    lastOkulNode = new Telerik.WebControls.RadTreeNode();
                    lastOkulOgrenciID = resultRow[SinavOgrencileriBLL.DAL.FIELD_SINAVOKULID].ToString();
                    lastOkulNode.Text = resultRow[IlBLL.DAL.FIELD_ILADI] + " - " + resultRow[IlceBLL.DAL.FIELD_ILCEADI] +
                    " - " + resultRow[OkulBLL.DAL.FIELD_MEBKODU] + " - " + resultRow[OkulBLL.DAL.FIELD_OKULADI] + " (" + resultRow[SinavOgrencileriBLL.DAL.SP_FIELD_OKULOGRENCISAYISI] + ")";
                    lastOkulNode.Value = resultRow[SinavOgrencileriBLL.DAL.FIELD_SINAVOKULID].ToString();
                    bTreeView_SinavOgrencileri.Nodes.Add(lastOkulNode);
                }
                Telerik.WebControls.RadTreeNode smNode = new Telerik.WebControls.RadTreeNode();
                smNode.Text = resultRow[SinavOgrencileriBLL.DAL.FIELD_SINIFKODU] + " (" + resultRow[SinavOgrencileriBLL.DAL.SP_FIELD_OGRENCISAYISI] + ")";
                // Class value joins the school and class, e.g. "15@9A"; NodeExpand and the delete
                // handler split it on '@'.
                smNode.Value = resultRow[SinavOgrencileriBLL.DAL.FIELD_SINAVOKULID] + "@" + resultRow[SinavOgrencileriBLL.DAL.FIELD_SINIFKODU];
                // Only classes with at least one student get server-side expansion, so empty
                // classes never trigger NodeExpand. The column must hold a boxed int for the cast.
                if ((int)resultRow[SinavOgrencileriBLL.DAL.SP_FIELD_OGRENCISAYISI] > 0)
                {
                    smNode.ExpandMode = Telerik.WebControls.ExpandMode.ServerSide;
                }
                if (lastOkulNode != null)
                {
                    lastOkulNode.Nodes.Add(smNode);
                }
            }
        }

        // With several schools everything starts collapsed; with one, that school is opened to
        // show its classes.
        if (okulSayisi > 1)
        {
            bTreeView_SinavOgrencileri.CollapseAllNodes();
        }
        else
        {
            if (bTreeView_SinavOgrencileri.Nodes.Count > 0)
                bTreeView_SinavOgrencileri.Nodes[0].Expanded = true;
        }
    }

    /// <summary>
    /// Unlike Load, this leaves student leaves directly under the school (tree level 1), with no
    /// '@' in their values.
    /// </summary>
    private void Search()
    {
        bTreeView_SinavOgrencileri.Nodes.Clear();
        SinavlarBLL target = new SinavlarBLL();
        target.Get(SinavID);
        // The trimmed text is wrapped in % wildcards, e.g. "Ali" becomes "%Ali%".
        string keyword = "%" + bTextBox_OgrendiAdi.Text.Trim() + "%";
        bool isSinaviAcan = target.UserID == currentUser.Kullanici.UserID;

        DataSet resultTable = new SinavOgrencileriBLL().FindBySinavIDOkulIDSearch(SinavID, currentUser.RealOkulID, isSinaviAcan, keyword);
        string lastOkulOgrenciID = "";
        Telerik.WebControls.RadTreeNode lastOkulNode = null;        
        foreach (DataRow resultRow in resultTable.Tables[0].Rows)
        {
            if (lastOkulOgrenciID != resultRow[SinavOgrencileriBLL.DAL.FIELD_SINAVOKULID].ToString())
            {
                lastOkulOgrenciID = resultRow[SinavOgrencileriBLL.DAL.FIELD_SINAVOKULID].ToString();
                lastOkulNode = new Telerik.WebControls.RadTreeNode();
                lastOkulNode.Text = resultRow[OkulBLL.DAL.FIELD_OKULADI].ToString();
                lastOkulNode.Value = resultRow[SinavOgrencileriBLL.DAL.FIELD_SINAVOKULID].ToString();
                bTreeView_SinavOgrencileri.Nodes.Add(lastOkulNode);
            }
            Telerik.WebControls.RadTreeNode smNode = new Telerik.WebControls.RadTreeNode();
            smNode.Text = resultRow[SinavOgrencileriBLL.DAL.FIELD_SINIFKODU] + "-" + resultRow[KisilerBLL.DAL.FIELD_ADI] + " " + resultRow[KisilerBLL.DAL.FIELD_SOYADI];
            // A plain SinavOgrenciID with no '@' lets NodeClick and the delete handler tell these
            // nodes from class nodes.
            smNode.Value = resultRow[SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID].ToString();
            if (lastOkulNode != null)
            {
                lastOkulNode.Nodes.Add(smNode);
            }
        }
        bTreeView_SinavOgrencileri.ExpandAllNodes();
    }

    /// <summary>
    /// Fires for class nodes from Load. Values without '@' (school or student nodes) are ignored.
    /// </summary>
    protected void bTreeView_SinavOgrencileri_NodeExpand(object o, Telerik.WebControls.RadTreeNodeEventArgs e)
    {
        string val = e.NodeClicked.Value;

        if (val.IndexOf("@") == -1)
        {
            return;
        }
        // Split at the first '@': "15@9A" gives sinavOkulID "15" and class code "9A".
        string sinavOkulID = val.Substring(0, val.IndexOf("@"));
        string sinifShubeKodu = val.Substring(val.IndexOf("@") + 1);
        // A class code of "-" is not looked up.
        if (sinifShubeKodu == "-")
        {
            return;
        }

        // Existing children are cleared first so a repeated expand does not duplicate the
        // students.
        e.NodeClicked.Nodes.Clear();
        DataSet resultTable= new SinavOgrencileriBLL().FindBySinavOkulIDSinifKodu(sinavOkulID, sinifShubeKodu);
        foreach (DataRow resultRow in resultTable.Tables[0].Rows)
        {
            Telerik.WebControls.RadTreeNode smNode = new Telerik.WebControls.RadTreeNode();
            if (resultRow != null)
            {
                smNode.Text =  resultRow[SinavOgrencileriBLL.DAL.SP_FIELD_ISOGRENCIDISARIDAN].ToString() + resultRow[KisilerBLL.DAL.FIELD_ADI] + " " + resultRow[KisilerBLL.DAL.FIELD_SOYADI] + " - " + resultRow[KisilerBLL.DAL.FIELD_TCKIMLIKNO];               
                smNode.Value = resultRow[SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID].ToString();
            }
            e.NodeClicked.Nodes.Add(smNode);
        }
    }

    /// <summary>
    /// Only student nodes raise UpdateData: level 2 under a class, or level 1 without '@' in a
    /// Search tree. School and class nodes are ignored.
    /// </summary>
    protected void bTreeView_SinavOgrencileri_NodeClick(object o, Telerik.WebControls.RadTreeNodeEventArgs e)
    {
        if (bTreeView_SinavOgrencileri.SelectedNode == null)
        {
            return;
        }
        if (bTreeView_SinavOgrencileri.SelectedNode.Level != 2 && !(bTreeView_SinavOgrencileri.SelectedNode.Level == 1 && bTreeView_SinavOgrencileri.SelectedNode.Value.IndexOf("@") == -1))
        {
            return;
        }
        TriggeringMethod(bTreeView_SinavOgrencileri.SelectedNode.Value);
    }

    protected void bButton_Search_Click(object sender, EventArgs e)
    {
        // Empty or whitespace-only text reloads the full tree; anything else runs a name search.
        switch (bTextBox_OgrendiAdi.Text.Trim())
        {
            case "":
                Load();
                break;
            default:
                Search();
                break;
        }
    }

    protected void bActionBar_ActionBarClick(ActionBarEventArgs e)
    {
        if (e.Button == null)
        {
            return;
        }
        if (bTreeView_SinavOgrencileri.SelectedNode == null)
        {
            return;
        }
        // Level 0 is a school node, which cannot be deleted.
        if (bTreeView_SinavOgrencileri.SelectedNode.Level < 1 || bTreeView_SinavOgrencileri.SelectedNode.Level > 2)        
        {
            return;
        }
        if (e.Button.Type == ActionBarButtonType.Custom)
        {
            try
            {
                // Permission is checked again on the server, so a re-enabled client button cannot
                // bypass it.
                if (!SinaviDegistirmeYetkisi())
                {
                    return;
                }
                SinavOgrencileriBLL target = new SinavOgrencileriBLL();
                switch (bTreeView_SinavOgrencileri.SelectedNode.Level)
                {
                    // Level 1 holds either a class (value "15@9A") or, in a Search tree, a student
                    // (plain id). The split length tells them apart.
                    case 1:
                        string[] levelDegerleri = bTreeView_SinavOgrencileri.SelectedNode.Value.Split('@');
                        if (levelDegerleri.Length == 1)
                            target.Delete(bTreeView_SinavOgrencileri.SelectedNode.Value);
                        else
                            target.DeleteBySinavOkulIDSinifKodu(levelDegerleri[0], levelDegerleri[1]);
                        break;
                    case 2:
                        target.Delete(bTreeView_SinavOgrencileri.SelectedNode.Value);
                        break;                    
                }

                // The sibling count is read before removal. If the deleted node was its parent's
                // only child, the parent goes too: an emptied class after a student delete, or an
                // emptied school after a class delete.
                int parentCount = bTreeView_SinavOgrencileri.SelectedNode.Parent.Nodes.Count;
                Telerik.WebControls.RadTreeNode parenNode = bTreeView_SinavOgrencileri.SelectedNode.Parent;
                bTreeView_SinavOgrencileri.SelectedNode.Remove();
                if (parentCount == 1)
                {
                    parenNode.Remove();
                }
            }
            catch (Exception exp)
            {

                // Delete runs before any node is removed, so a failed delete leaves the tree
                // unchanged and only shows the message.
                new bMessageBox(this).showMessage(new ExceptionManager(exp).Message);
            }
        }
    }

    /// <summary>
    /// Allowed only while the active exam is not yet evaluated, and then only if the teacher's
    /// record permits changes or the user opened the exam. Throws if Load has not populated
    /// AktifSinav and SinavOgretmen.
    /// </summary>
    private bool SinaviDegistirmeYetkisi()
    {
        return (
            (!AktifSinav.IsDegerlendirildi && SinavOgretmen.IsDegistirebilir) ||
            (!AktifSinav.IsDegerlendirildi && AktifSinav.UserID == currentUser.Kullanici.UserID)
            );
    }

    /// <summary>
    /// True when the current user opened the active exam, judged by UserID.
    /// </summary>
    private bool SinaviAcan()
    {
        return (AktifSinav.UserID == currentUser.Kullanici.UserID);
    }
}
