/*
 * Lets a user build a model as one chain of levels in a tree view and save it. Levels are loaded
 * into a list box and cached as XML in ViewState. Existing models are grouped into dropdown items,
 * and a ModelBLL array is kept in ViewState "modelList". Choosing a model rebuilds its chain.
 * Buttons move levels between the list and the chain and reorder them. Saving runs ControlModel
 * first, then SaveModel, then writes a script into BLiteral1. Adding only ever goes to the deepest
 * node, so GetAllNodes order is the chain order.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using BelteRio;
using BelteRio.GNL.Business;
using BelteRio.KA.Business;
using BelteRio.Web.ToolboxControls.Component;
using System.IO;

public partial class DesktopModules_KA_ModelEkleme : PortalModuleControl
{
    /// <summary>
    /// Kept in ViewState so the chain being edited stays tied to one model across postbacks. The
    /// getter calls ToString on the stored value, so Page_Load sets it to empty on the first
    /// request, before any reader runs.
    /// </summary>
    public string ModelID
    {
        get
        {
            return ViewState["modelID"].ToString();
        }
        set
        {
            ViewState["modelID"] = value;
        }
    }
    /// <summary>
    /// The level table travels as an XML string in ViewState. Each get parses a fresh DataSet, so
    /// edits to the returned set are lost unless it is assigned back.
    /// </summary>
    public DataSet ModelDuzeyleri
    {
        get
        {
            System.IO.StringReader xmlSR = new System.IO.StringReader((string)ViewState["modelDuzeyleri"]);
            DataSet ds = new DataSet();
            ds.ReadXml(xmlSR);
            return ds;
        }
        set
        {
            System.IO.StringWriter xmlSW = new System.IO.StringWriter();
            value.WriteXml(xmlSW);
            ViewState["modelDuzeyleri"] = xmlSW.ToString();
        }
    }

    #region Methodlar
    /// <summary>
    /// Reloads every level from the store, caches it, and rebinds the list box. Levels already
    /// placed in the chain appear in the list again.
    /// </summary>
    protected void ltbDuzeylerDoldur()
    {
        ModelDuzeyleri = ModelDuzeyBLL.Find();

        ltbDuzeyler.DataSource = ModelDuzeyleri;
        ltbDuzeyler.DataTextField = ModelDuzeyBLL.DAL.FIELD_DUZEYACIKLAMA;
        ltbDuzeyler.DataValueField = ModelDuzeyBLL.DAL.FIELD_DUZEY_ID;
        ltbDuzeyler.DataBind();
    }
    /// <summary>
    /// Groups rows into models by comparing each row's model ID with the previous one, so only
    /// consecutive rows join one model. Rows (1,A),(1,B),(2,C) give items "A -&gt; B" with value 1
    /// and "C" with value 2.
    /// </summary>
    private void ModelleriGetir()
    {
        DataSet ds = ModelDetaylariBLL.FindAllModels();
        string modelText = "";
        //Eklenen Modelleri gösteriyor.
        if (ds.Tables[0].Rows.Count != 0)
        {
            string value = ds.Tables[0].Rows[0][ModelDetaylariBLL.DAL.FIELD_MODEL_ID].ToString();
            ddlModelSec.Items.Clear();
            List<ModelBLL> modelList = new List<ModelBLL>();
            ModelBLL temp = new ModelBLL();

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                if (ds.Tables[0].Rows[i][ModelDetaylariBLL.DAL.FIELD_MODEL_ID].ToString() == value)
                {
                    // Level texts are joined with " -> ". That is four characters, which the
                    // Substring calls strip from the end of each finished run.
                    modelText += ds.Tables[0].Rows[i][ModelDuzeyBLL.DAL.FIELD_DUZEYACIKLAMA] + " -> ";

                    temp.ModelID = value;
                    temp.DuzeySayisi++;

                    ModelDuzeyBLL myModelDuzey = new ModelDuzeyBLL();
                    myModelDuzey.DuzeyID = ds.Tables[0].Rows[i][ModelDuzeyBLL.DAL.FIELD_DUZEY_ID].ToString();
                    myModelDuzey.DuzeyAciklama = ds.Tables[0].Rows[i][ModelDuzeyBLL.DAL.FIELD_DUZEYACIKLAMA].ToString();

                    temp.ModelDuzey.Add(myModelDuzey);
                }
                else
                {
                    // A new model ID closes the current run: its text and ModelBLL are stored,
                    // then a fresh run starts from this row.
                    modelText = modelText.Substring(0, modelText.Length - 4);

                    ListItem myItem = new ListItem(modelText, value);
                    ddlModelSec.Items.Add(myItem);

                    modelList.Add(temp);

                    value = ds.Tables[0].Rows[i][ModelDetaylariBLL.DAL.FIELD_MODEL_ID].ToString();
                    modelText = ds.Tables[0].Rows[i][ModelDuzeyBLL.DAL.FIELD_DUZEYACIKLAMA] + " -> ";

                    temp = new ModelBLL();
                    temp.ModelID = value; ;
                    temp.DuzeySayisi++;

                    ModelDuzeyBLL myModelDuzey = new ModelDuzeyBLL();
                    myModelDuzey.DuzeyID = ds.Tables[0].Rows[i][ModelDuzeyBLL.DAL.FIELD_DUZEY_ID].ToString();
                    myModelDuzey.DuzeyAciklama = ds.Tables[0].Rows[i][ModelDuzeyBLL.DAL.FIELD_DUZEYACIKLAMA].ToString();

                    temp.ModelDuzey.Add(myModelDuzey);
                }
            }
            // The last run has no following row to close it, so it is stored after the loop.
            modelList.Add(temp);
            this.ViewState.Add("modelList", modelList.ToArray());

            modelText = modelText.Substring(0, modelText.Length - 4);
            ListItem mItem = new ListItem(modelText, value);
            ddlModelSec.Items.Add(mItem);
        }

        // The prompt sits at index 0; the selection handler maps that index to an empty ModelID.
        ddlModelSec.Items.Insert(0, ResourceManager.GetString("OgretimProgramiSecme_ModelSeciniz"));
    }
    /// <summary>
    /// Clears the chain and restores the full level list before loading the chosen model, so no
    /// levels remain from the previous choice.
    /// </summary>
    protected void ddlModelSec_SelectedIndexChanged(object sender, EventArgs e)
    {
        rTreeViewYeniModelDuzeyleri.Nodes.Clear();
        ltbDuzeylerDoldur();

        ModelID = ddlModelSec.SelectedIndex == 0 ? string.Empty : ddlModelSec.SelectedValue;
        DuzeyleriGetir();
    }
    /// <summary>
    /// Rebuilds the chain from the ModelBLL whose ID equals the selected value. It needs the
    /// "modelList" array stored by ModelleriGetir. The prompt item matches no model, which leaves
    /// the tree empty.
    /// </summary>
    private void DuzeyleriGetir()
    {
        ModelBLL[] modelList = (ModelBLL[])this.ViewState["modelList"];
        List<ModelBLL> myList = new List<ModelBLL>(modelList);

        ModelBLL temp = myList.Find(delegate(ModelBLL myModel)
        {
            return myModel.ModelID == ddlModelSec.SelectedValue;
        }
        );
        if (temp == null) return;

        foreach (ModelDuzeyBLL item in temp.ModelDuzey)
        {
            AddTreeNodeItem(item.DuzeyAciklama, item.DuzeyID);
        }
    }
    /// <summary>
    /// Returns true when saving must stop, after queuing one message script. The checks run in
    /// order and stop at the first failure: the last node must be a flagged level; no other model
    /// may have the same sequence; the current model must not be used by any teaching program.
    /// </summary>
    private bool ControlModel()
    {
        bool isControled = false;
        #region Son düzey'in Kazanım olup olmadığını Kontrol ediyor.

        if (!(LastNodeIsKazanim()))
        {
            bMessageBox mb1 = new bMessageBox(this);
            String script1 = mb1.getInformationMessage("ModelEkleme_SonDuzeyKazanim");
            RAM.ResponseScripts.Add(script1);

            isControled = true;
            return isControled;
        }

        #endregion

        #region Yeni Oluşturulan Modelin Kazanları Birebir Aynı ise Uyarı Veriyor.

        if (FindSameModel())
        {
            bMessageBox mb1 = new bMessageBox(this);
            String script1 = mb1.getWarningMessageWithoutReturn("ModelEkleme_ModelTanimli",
                                                                "ModelEkleme_Dikkat", WarningMessageType.UYARI, 0);
            RAM.ResponseScripts.Add(script1);

            isControled = true;
            return isControled;
        }
        #endregion

        #region Model Öğretim Programlarında Kullanılıyorsa Uyarı Veriyor.

        if (FindModelIDFromKA_OgretimProgramlari())
        {
            bMessageBox mb1 = new bMessageBox(this);
            RAM.ResponseScripts.Add(mb1.getWarningMessageWithoutReturn("ModelEkleme_ModelOgretimProgramindaTanimli",
                                                                       "ModelEkleme_Dikkat", WarningMessageType.UYARI, 0));
            isControled = true;
            return isControled;
        }
        #endregion
        return isControled;
    }
    /// <summary>
    /// Reads the last node in GetAllNodes order, which is the deepest level of the chain. It then
    /// fetches that node's FIELD_ISKAZANIM flag from the store. bBtnTamam returns early on an empty
    /// tree, so at least one node exists here.
    /// </summary>
    private bool LastNodeIsKazanim()
    {
        DataRow dr = ModelDuzeyBLL.Get(((RadTreeNode)new ArrayList(rTreeViewYeniModelDuzeyleri.GetAllNodes())[rTreeViewYeniModelDuzeyleri.GetAllNodes().Count - 1]).Value);

        return (Convert.ToBoolean(dr[ModelDuzeyBLL.DAL.FIELD_ISKAZANIM]));
    }
    /// <summary>
    /// A stored model matches when its level count equals the node count and each level ID is equal
    /// at the same position. Chain [3,5,9] matches a model with levels 3,5,9 but not 3,9,5. The
    /// model being edited is skipped, so re-saving it unchanged is not flagged.
    /// </summary>
    private bool FindSameModel()
    {
        bool findSameModel = false;
        ModelBLL[] modelList = (ModelBLL[])this.ViewState["modelList"];
        if (modelList != null)
        {
            List<ModelBLL> myList = new List<ModelBLL>(modelList);
            int i;
            ModelDuzeyBLL[] myModelDuzey;
            foreach (ModelBLL myModel in myList)
            {
                if (myModel.ModelID != ModelID)
                {
                    myModelDuzey = myModel.ModelDuzey.ToArray();
                    if (myModel.DuzeySayisi == rTreeViewYeniModelDuzeyleri.GetAllNodes().Count)
                    {
                        for (i = 0; i < rTreeViewYeniModelDuzeyleri.GetAllNodes().Count; i++)
                        {
                            if (myModelDuzey[i].DuzeyID == ((RadTreeNode)new ArrayList(rTreeViewYeniModelDuzeyleri.GetAllNodes())[i]).Value)
                                findSameModel = true;
                            else
                            {
                                findSameModel = false;
                                break;
                            }
                        }
                    }
                    if (findSameModel == true)
                        break;
                }
            }
            return findSameModel;
        }
        return findSameModel;
    }
    /// <summary>
    /// True when any teaching program row refers to the current ModelID.
    /// </summary>
    private bool FindModelIDFromKA_OgretimProgramlari()
    {
        return (OgretimProgramiBLL.FindByModelID(ModelID).Tables[0].Rows.Count == 0 ? false : true);
    }
    #endregion

    /// <summary>
    /// Runs only on the first request: ModelID is set before anything reads it, then the level list
    /// and the model dropdown are loaded.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack) return;

        ModelID = string.Empty;
        ltbDuzeylerDoldur();
        ModelleriGetir();
    }

    protected void ibtnModeldenCikar_Click(object sender, ImageClickEventArgs e)
    {
        RadTreeNode myNode = rTreeViewYeniModelDuzeyleri.SelectedNode;
        if (myNode == null) return;

        // The removed node's first child is attached to its parent, or to the root, before the
        // node is removed. This keeps the levels below it in the chain.
        if ((myNode.Nodes.Count > 0) && (myNode.Parent != null))
            myNode.Parent.Nodes.Add(myNode.Nodes[0]);
        else if ((myNode.Nodes.Count != 0) && (myNode.Parent == null))
            rTreeViewYeniModelDuzeyleri.Nodes.Add(myNode.Nodes[0]);
        myNode.Remove();

        // The removed level goes back to the list so it can be added again.
        ltbDuzeyler.Items.Add(new ListItem(myNode.Text, myNode.Value));
    }
    protected void ibtnModeleEkle_Click(object sender, ImageClickEventArgs e)
    {
        if (rTreeViewYeniModelDuzeyleri.Nodes.Count > 0)
        {
            RadTreeNode myNode = rTreeViewYeniModelDuzeyleri.Nodes[0];
            // Walks down to the deepest node. If that node is a flagged level, nothing may be
            // added below it.
            while (myNode.Nodes.Count > 0)
            {
                myNode = myNode.Nodes[0];
            }
            if (IsKazanim(myNode.Value)) return;
        }

        ListItem myItem = ltbDuzeyler.SelectedItem;
        if (myItem == null) return;

        ltbDuzeyler.Items.Remove(myItem);
        AddTreeNodeItem(myItem.Text, myItem.Value);
    }
    /// <summary>
    /// Reads the flag from the ViewState copy of the level table, whereas LastNodeIsKazanim queries
    /// the store.
    /// </summary>
    private bool IsKazanim(string duzeyId)
    {
        DataRow[] myRow = ModelDuzeyleri.Tables[0].Select(ModelDuzeyBLL.DAL.FIELD_DUZEY_ID + " = '" + duzeyId + "'");

        return ((myRow != null) && Convert.ToBoolean(myRow[0][ModelDuzeyBLL.DAL.FIELD_ISKAZANIM]));
    }
    /// <summary>
    /// Follows first children down to the leaf and attaches the new node there; an empty tree gets
    /// it as its root. Because every node gains at most this one child, the tree stays a single
    /// chain.
    /// </summary>
    private void AddTreeNodeItem(string text, string value)
    {
        RadTreeNode myNode = null;

        if (rTreeViewYeniModelDuzeyleri.Nodes.Count > 0) myNode = rTreeViewYeniModelDuzeyleri.Nodes[0];

        while (myNode != null)
        {
            if (myNode.Nodes.Count > 0)
            {
                myNode = myNode.Nodes[0];
                continue;
            }

            myNode.Nodes.Add(new RadTreeNode(text, value));
            break;
        }
        if (myNode == null)
            rTreeViewYeniModelDuzeyleri.Nodes.Add(new RadTreeNode(text, value));

        rTreeViewYeniModelDuzeyleri.ExpandAllNodes();
    }
    /// <summary>
    /// Swaps the selected node with its parent. The node's child moves under the parent, the node
    /// takes the parent's place, and the parent becomes the node's child. In chain A→B→C→D,
    /// selecting C gives A→C→B→D. A flagged level is refused so it stays last, and a root node is
    /// refused.
    /// </summary>
    protected void ibtnYukari_Click(object sender, ImageClickEventArgs e)
    {
        using (RadTreeNode myNode = rTreeViewYeniModelDuzeyleri.SelectedNode)
        {
            if (myNode == null) return;
            if (IsKazanim(myNode.Value)) return;

            RadTreeNode parentNode = myNode.Parent;
            if (parentNode == null) return;

            if (myNode.Nodes.Count > 0)
            {
                RadTreeNode myCurrentFirstChild = myNode.Nodes[0];
                myNode.Nodes.Remove(myCurrentFirstChild);

                parentNode.Nodes.Add(myCurrentFirstChild);
            }

            parentNode.Nodes.Remove(myNode);

            if (parentNode.Parent == null)
            {
                rTreeViewYeniModelDuzeyleri.Nodes.Add(myNode);
                rTreeViewYeniModelDuzeyleri.Nodes.Remove(parentNode);
            }
            else
            {
                parentNode.Parent.Nodes.Add(myNode);
                parentNode.Parent.Nodes.Remove(parentNode);
            }
            myNode.Nodes.Add(parentNode);
        }
    }
    /// <summary>
    /// Swaps the selected node with its child, mirroring the up button. In A→B→C→D, selecting B
    /// gives A→C→B→D. The swap is refused when the child is a flagged level, so that level stays at
    /// the bottom.
    /// </summary>
    protected void ibtnAsagi_Click(object sender, ImageClickEventArgs e)
    {
        RadTreeNode myNode = rTreeViewYeniModelDuzeyleri.SelectedNode;
        if (myNode == null) return;

        RadTreeNode myChildNode = null;
        if (myNode.Nodes.Count > 0) myChildNode = myNode.Nodes[0];

        if (myChildNode == null) return;
        if (IsKazanim(myChildNode.Value)) return;

        if (myChildNode.Nodes.Count > 0)
        {
            RadTreeNode myCurrentFirstChild = myChildNode.Nodes[0];
            myChildNode.Nodes.RemoveAt(0);

            myNode.Nodes.Add(myCurrentFirstChild);
        }

        myNode.Nodes.Remove(myChildNode);

        if (myNode.Parent == null)
        {
            rTreeViewYeniModelDuzeyleri.Nodes.Add(myChildNode);
            rTreeViewYeniModelDuzeyleri.Nodes.Remove(myNode);
        }
        else
        {
            myNode.Parent.Nodes.Add(myChildNode);
            myNode.Parent.Nodes.Remove(myNode);
        }
        myChildNode.Nodes.Add(myNode);
    }

    /// <summary>
    /// Saves a new level with the flag false. The finally block refreshes the list and clears the
    /// text box whether or not the save throws.
    /// </summary>
    protected void btnYeniDuzeyEkle_Click(object sender, EventArgs e)
    {
        if (txtDuzeyEkle.Text == string.Empty) return;

        try
        {
            new ModelDuzeyBLL(string.Empty, txtDuzeyEkle.Text, false).Save();
        }
        catch (Exception ex)
        {
            throw ex;
        }
        finally
        {
            ltbDuzeylerDoldur();
            txtDuzeyEkle.Text = string.Empty;
        }
    }
    protected void btnModelTamam_Click(object sender, EventArgs e)
    {

    }

    protected void btnVazgec_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Does nothing for an empty chain or a failed check. After a save that returns an ID, it
    /// reloads the dropdown, selects the saved model, and emits a script that passes the ID to
    /// geriyeDon. An empty ID emits the window-closing script instead.
    /// </summary>
    protected void bBtnTamam_Click(object sender, EventArgs e)
    {
        try
        {
            if (rTreeViewYeniModelDuzeyleri.GetAllNodes().Count == 0) return;

            if (ControlModel()) return;

            ModelID = SaveModel();

            if (ModelID != string.Empty)
            {
                ModelleriGetir();
                if (ModelID != String.Empty)
                {
                    ddlModelSec.SelectedValue = ModelID;
                }
                #region BLiteral ile sayfayı kapatıyor.
                BLiteral1.Text = "<script type='text/javascript'>geriyeDon('" + ModelID + "');</script>";
                #endregion
            }
            else
            {
                BLiteral1.Text = "<script type='text/javascript'>radCloseNoReloadWindow();</script>";
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
    /// <summary>
    /// Sends node values in chain order as XML, along with the node count and the current ModelID.
    /// An empty ID is passed for a new model, and the ID returned by the store is used as the
    /// result.
    /// </summary>
    private string SaveModel()
    {
        string modelId = string.Empty;

        ArrayList nodeList = new ArrayList();
        foreach (RadTreeNode node in rTreeViewYeniModelDuzeyleri.GetAllNodes())
            nodeList.Add(node.Value);

        if (nodeList.Count > 0)
        {
            string modelXml = KA_XMLConverter.MakeXmlForModelDetay(nodeList);
            modelId = ModelDetaylariBLL.Save(ModelID, nodeList.Count, modelXml);
        }

        return modelId;
    }
    protected void bBtnIptal_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Empties ModelID and the chain, so the next FindSameModel and save treat the chain as
    /// belonging to no model.
    /// </summary>
    protected void btnYeniModel_Click(object sender, EventArgs e)
    {
        ModelID = String.Empty;
        rTreeViewYeniModelDuzeyleri.Nodes.Clear();
    }


}
