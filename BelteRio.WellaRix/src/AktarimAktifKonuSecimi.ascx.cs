/*
 * A user control for moving a question to a node picked from a tree and to the kazanım rows chosen
 * under that node. On the first load it reads the question, question bank and node IDs from the
 * query string. It then builds the tree and fills the four classification drop-downs from the
 * stored SoruTasnifNo. Tree nodes load on demand, and the path saved in the session by the last
 * transfer is expanded and selected again, which rebinds grdKazanim. In multi-select mode, chosen
 * rows collect in view state through the add and remove buttons; Save validates the classification
 * number against the selected node, then calls SorularBLL.OgretimPlaninaAktar.
 */
#region usings
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;

using FENRARIO.WEBDershane.Business;

using BelteRio.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.KA.Business;
using BelteRio.OD.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using BelteRio.Web.ToolboxControls.Component;

using Telerik.WebControls;
#endregion

public class DesktopModules_SB_AktarimAktifKonuSecimi : BelteRio.GNL.Business.PortalModuleControl
{
    #region Constants
    /// <summary>
    /// Column name in grdKazanim rows, read when a selected row is copied into SecilenKazanimlar.
    /// </summary>
    private const string FullDugumName = "FullDugumName";
    #endregion

    #region Controls
    protected ValidationSummary valSum;
    protected bLabel bLabel2;
    protected bLabel bLabel1;
    protected bLabel bLabel3;
    protected bLabel bLabel4;
    protected bLabel bLabel5;
    protected bTextBox soruTasnifNoTxt;
    protected bRequiredFieldValidator soruTasnifNoRfv;
    protected bDropDownList kullanimYeriDdl;
    protected bDropDownList uniteDdl;
    protected bDropDownList testDdl;
    protected bDropDownList soruNoDdl;
    protected bTreeView TK;
    protected bCheckBox chkTumunuGoster;
    protected bCheckBox chkCokluKazanim;
    protected bLoadingPanel loadKazanim;
    protected bLegendLabel lblKazanimlar;
    protected bGrid grdKazanim;
    protected bActionBar abEkleSil;
    protected bLegendLabel lblSecilenKazanimlar;
    protected bGrid grdSecilenKazanimlar;
    protected bCustomValidator kazanimRv;
    protected bActionBar bActionBar;
    protected RadAjaxManager RAM;
    #endregion

    #region Properties

    /// <summary>
    /// Question ID taken from the query string on the first load and kept in view state across
    /// postbacks; empty string until set.
    /// </summary>
    private string SoruID
    {
        get
        {
            if (ViewState["AktarimAktifKonuSecimi_SoruID"] == null) return "";
            return ViewState["AktarimAktifKonuSecimi_SoruID"].ToString();
        }
        set
        {
            ViewState["AktarimAktifKonuSecimi_SoruID"] = value;
        }
    }

    private string DugumID
    {
        get
        {
            if (ViewState["DugumID"] == null) return string.Empty;
            return ViewState["DugumID"].ToString();
        }
        set
        {
            ViewState["DugumID"] = value;
        }
    }

    /// <summary>
    /// The getter stores an empty string in view state when nothing is there, so it never returns
    /// null.
    /// </summary>
    private string OkulSoruBankaID
    {
        get
        {
            if (ViewState["AktarimAktifKonuSecimi_OkulSoruBankaID"] == null) ViewState["AktarimAktifKonuSecimi_OkulSoruBankaID"] = string.Empty;
            return ViewState["AktarimAktifKonuSecimi_OkulSoruBankaID"].ToString();
        }
        set
        {
            ViewState["AktarimAktifKonuSecimi_OkulSoruBankaID"] = value;
        }
    }

    /// <summary>
    /// Node values from the node selected at the last transfer up to its root, with index 0 being
    /// the selected node itself. It is held in the session so loadNodes can expand and select that
    /// path again when the tree is rebuilt.
    /// </summary>
    private List<string> lastSelectedNodeValue
    {
        get
        {
            if (Session["AktarimAktifKonuSecimi_SonSecilenNode"] == null)
                Session["AktarimAktifKonuSecimi_SonSecilenNode"] = new List<string>();

            return (List<string>)Session["AktarimAktifKonuSecimi_SonSecilenNode"];
        }
        set
        {
            Session["AktarimAktifKonuSecimi_SonSecilenNode"] = value;
        }
    }
    #endregion

    #region SeçilenKazanimlar Property
    /// <summary>
    /// Rows gathered in multi-select mode, kept in view state, which is why SecilenKazanim is
    /// Serializable. The getter creates and stores an empty list on first access, so Add and Remove
    /// on the returned list change the stored one.
    /// </summary>
    private List<SecilenKazanim> SecilenKazanimlar
    {
        get
        {
            if (ViewState["SecilenKazanimlar"] == null) ViewState["SecilenKazanimlar"] = new List<SecilenKazanim>();
            return (List<SecilenKazanim>)ViewState["SecilenKazanimlar"];
        }
        set
        {
            ViewState["SecilenKazanimlar"] = value;
        }
    }

    [Serializable]
    private class SecilenKazanim
    {
        string _kazanimId;

        public string KazanimId
        {
            get { return _kazanimId; }
            set { _kazanimId = value; }
        }
        string _fullDugumName;

        public string FullDugumName
        {
            get { return _fullDugumName; }
            set { _fullDugumName = value; }
        }
        string _kazanimAciklama;

        public string KazanimAciklama
        {
            get { return _kazanimAciklama; }
            set { _kazanimAciklama = value; }
        }
    }
    #endregion
    #region Event Handlers
    /// <summary>
    /// Columns are applied during init, before postback events and NeedDataSource run, so cells can
    /// be read by column name.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        grdKazanim.ApplyColumns();
        grdSecilenKazanimlar.ApplyColumns();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, so the client-side visibility of the
        // multi-select area follows the checkbox after each round trip.
        if (chkCokluKazanim.Checked)
        {
            Page.ClientScript.RegisterStartupScript(GetType(), "CokluKazanimVisible", "SetCokluKazanimVisible();", true);
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(GetType(), "CokluKazanimHidden", "setCokluKazanimHidden();", true);

        }
        if (!Page.IsPostBack)
        {
            // All three parameters must be in the query string; a missing one makes ToString
            // throw.
            SoruID = Request.QueryString[SorularBLL.DAL.FIELD_SORUID].ToString();
            OkulSoruBankaID = Request.QueryString[SorularBLL.DAL.FIELD_OKULSORUBANKAID].ToString();
            DugumID = Request.QueryString[SorularBLL.DAL.FIELD_DUGUMID].ToString();

            loadFirstValues();



            this.kullanimYeriDdl.Clear();
            this.kullanimYeriDdl.DataSourceEnum = typeof(SoruTasnifTuru);


            this.uniteDdl.Clear();
            this.testDdl.Clear();
            this.soruNoDdl.Clear();

            this.uniteDdl.Items.Add(new ListItem("", "0"));
            this.testDdl.Items.Add(new ListItem("", "0"));
            this.soruNoDdl.Items.Add(new ListItem("", "0"));


            // The unit and test lists offer 1–99 and the question number list offers 1–199, each
            // after a blank entry with value "0".
            for (int i = 1; i < 100; i++)
            {
                this.uniteDdl.Items.Add(i.ToString());
                this.testDdl.Items.Add(i.ToString());
            }
            for (int i = 1; i < 200; i++)
            {
                this.soruNoDdl.Items.Add(i.ToString());

            }



            BelteRio.SB.Business.Entities.SorularBLL bll = new BelteRio.SB.Business.Entities.SorularBLL();
            bll.GetByID(SoruID);


            this.soruTasnifNoTxt.Text = bll.SoruTasnifNo;

            if (!string.IsNullOrEmpty(bll.SoruTasnifNo))
            {
                this.kullanimYeriDdl.SelectedValue = bll.SoruTasnifNo.Split('.')[0];
                this.uniteDdl.SelectedValue = bll.SoruTasnifNo.Split('.')[1];
                this.testDdl.SelectedValue = bll.SoruTasnifNo.Split('.')[2];
                this.soruNoDdl.SelectedValue = bll.SoruTasnifNo.Split('.')[3];
            }

            // Save is index 0 and Cancel index 1; later code reaches them by these indexes. Cancel
            // closes through a client script without validation.
            this.bActionBar.ButtonList.Add(ActionBarButtonType.Save);

            this.bActionBar.ButtonList.Add(ActionBarButtonType.Cancel, null, true, "radCloseNoReloadWindow();");
            this.bActionBar.ButtonList[1].CausesValidation = false;




            this.abEkleSil.ButtonList.Add(ActionBarButtonType.Add, "AktarimAktifKonuSecimi_Ekle");
            this.abEkleSil.ButtonList.Add(ActionBarButtonType.Remove, "AktarimAktifKonuSecimi_Kaldir");
        }

        // Client-side guard: when grdKazanim has no selected row, the click shows an information
        // message and returns false, so no postback happens.
        bActionBar.ButtonList[0].ClientOnClick = "if(" + grdKazanim.ClientID + ".MasterTableView.SelectedRows.length==0) {" + (new bMessageBox(this).getInformationMessage("AktarimAktifKonuSecimi_KazanimSecilmemis")) + "return false;}";

        this.soruTasnifNoTxt.Attributes.Add("readonly", "readonly");

    }


    protected void bActionBar_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Save:
                // IsValid includes kazanimRv_ServerValidate, so the transfer runs only after the
                // node and classification checks pass.
                if (Page.IsValid)
                {
                    try
                    {
                        if (OgretimPlaninaAktar())
                        {
                            SorularBLL bll = new BelteRio.SB.Business.Entities.SorularBLL();

                            bll.GetByID(SoruID);
                            // The question is reloaded after the transfer; if its DugumID still
                            // equals the node ID from the query string, the move is reported as
                            // failed, otherwise the window closes.
                            if (DugumID == bll.DugumID)
                            {
                                new bMessageBox(this).showMessage("Aktarim Basarisiz.Tekrar Deneyin.");
                            }
                            else
                                Page.ClientScript.RegisterStartupScript(GetType(), "closeWindow", "radCloseWindow();", true);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors from the transfer are shown as an information message through the
                        // ajax response scripts.
                        RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
                    }
                }
                break;
        }
    }

    protected void abEkleSil_ActionBarClick(ActionBarEventArgs e)
    {

        switch (e.Button.Type)
        {
            case ActionBarButtonType.Add:

                // Each selected row is added once, matched on KazanimId, so pressing add twice
                // leaves the list unchanged. Cell texts are HTML-decoded before use.
                foreach (GridDataItem item in grdKazanim.SelectedItems)
                {
                    if (!SecilenKazanimlar.Exists(kazanim => kazanim.KazanimId == Server.HtmlDecode(item[KazanimlarBLL.DAL.FIELD_KAZANIMID].Text)))
                    {
                        SecilenKazanim secilenKazanim = new SecilenKazanim();
                        secilenKazanim.KazanimId = Server.HtmlDecode(item[KazanimlarBLL.DAL.FIELD_KAZANIMID].Text);
                        secilenKazanim.FullDugumName = Server.HtmlDecode(item[FullDugumName].Text);
                        secilenKazanim.KazanimAciklama = Server.HtmlDecode(item[KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA].Text);

                        SecilenKazanimlar.Add(secilenKazanim);
                    }
                }
                break;

            case ActionBarButtonType.Remove:
                // Only the first selected ID is removed; with no selection nothing changes.
                SecilenKazanim removableItem = grdSecilenKazanimlar.SelectedIDs.Count == 0 ? null : SecilenKazanimlar.Find(kazanim => kazanim.KazanimId == grdSecilenKazanimlar.SelectedIDs[0].ToString());

                if (removableItem != null)
                {
                    SecilenKazanimlar.Remove(removableItem);
                }

                break;
        }
        // Rebinding after either button makes the grid show the current view-state list.
        this.grdSecilenKazanimlar.Rebind();
    }

    protected void grdKazanim_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // With no node selected, the grid binds to an empty list and shows no rows.
        if (TK.SelectedNode != null)
        {
            grdKazanim.DataSource = new DugumBLL().Find_Kazanimlar(TK.SelectedNode.Value);
        }
        else
        {
            grdKazanim.DataSource = new System.Collections.ArrayList();
        }
    }

    protected void grdSecilenKazanimlar_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (SecilenKazanimlar.Count != 0)
            grdSecilenKazanimlar.DataSource = SecilenKazanimlar;
        else grdSecilenKazanimlar.DataSource = new System.Collections.ArrayList();
    }

    #endregion
    #region Methods
    private void loadFirstValues()
    {
        TK.Nodes.Clear();
        loadNodes();

    }

    /// <summary>
    /// Takes the selected IDs from grdSecilenKazanimlar in multi-select mode and from grdKazanim
    /// otherwise, and returns false without calling the business layer when none are selected.
    /// Otherwise it saves the node path, sends the IDs as an XML list and returns true.
    /// </summary>
    private bool OgretimPlaninaAktar()
    {
        int count = 0;
        string gelenKazanimListesi = string.Empty;
        if (chkCokluKazanim.Checked)
        {
            count = grdSecilenKazanimlar.SelectedIDs.Count;
            if (count > 0)
            {
                gelenKazanimListesi = XMLList.getIDListAsXML(grdSecilenKazanimlar.SelectedIDs);
            }

        }
        else
        {
            count = grdKazanim.SelectedIDs.Count;
            if (count > 0)
            {
                gelenKazanimListesi = XMLList.getIDListAsXML(grdKazanim.SelectedIDs);
            }
        }

        if (count <= 0)
        {
            return false;
        }
        // A selected node is required here; kazanimRv fails validation when none is selected.
        // Walking up Parent links from node C under B under A stores [C, B, A].
        lastSelectedNodeValue = new List<string>();
        string DugumId = TK.SelectedNode.Value;
        RadTreeNode secilenNode = TK.SelectedNode;
        while (secilenNode != null)
        {
            lastSelectedNodeValue.Add(secilenNode.Value);
            secilenNode = secilenNode.Parent;
        }

        if (gelenKazanimListesi.Length > 0)
        {
            try
            {
                new SorularBLL().OgretimPlaninaAktar(OkulSoruBankaID, SoruID, DugumId, gelenKazanimListesi, soruTasnifNoTxt.Text);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        return true;
    }


    private void loadNodes()
    {
        loadNodes(null);
    }

    /// <summary>
    /// A null node means the root level: the whole tree is cleared and the query passes a null node
    /// ID. Otherwise only that node's children are reloaded and the node is expanded.
    /// </summary>
    private void loadNodes(RadTreeNode node)
    {
        string dugumId = null;

        if (node == null)
        {
            TK.Nodes.Clear();
        }
        else
        {
            node.Nodes.Clear();
            node.Expanded = true;
            dugumId = node.Value;
        }

        OgretmenDersYetkileriBLL odbll = new OgretmenDersYetkileriBLL();
        DataSet ds = new DataSet();


        // chkTumunuGoster chooses between all permitted nodes and the FindByKosul query, which
        // also receives the node ID from the query string.
        if (chkTumunuGoster.Checked)
        {
            ds = OgretmenDersYetkileriBLL.FindDugumIDs(currentUser.AktifSoruBankaID, currentUser.Kullanici.KisiID, currentUser.EgitimYili, true, dugumId);
        }
        else
        {
            ds = OgretmenDersYetkileriBLL.FindByKosul(currentUser.AktifSoruBankaID, currentUser.Kullanici.KisiID, currentUser.EgitimYili, true, dugumId, DugumID);
        }


        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            RadTreeNode newNode = new RadTreeNode();
            newNode.Text = dr["DugumAciklama"].ToString() + " (" + dr["SoruSayisi"].ToString() + ")";
            newNode.Value = dr["DugumID"].ToString();

            // Nodes whose isSelectable is 0 expand on the server, which raises TK_NodeExpand and
            // loads their children on demand.
            if (Convert.ToInt32(dr["isSelectable"]) == 0)
            {
                newNode.ExpandMode = ExpandMode.ServerSide;
            }

            if (node == null)
            {
                TK.Nodes.Add(newNode);
            }
            else
            {
                node.Nodes.Add(newNode);
            }

            // A node on the saved path gets its children loaded recursively; at index 0 it is the
            // node selected last time, so it is selected and grdKazanim is rebound. For example,
            // with [C, B, A], reaching A loads A's children, then B's, and then C is selected.
            for (int i = 0; i < lastSelectedNodeValue.Count; i++)
            {
                if (lastSelectedNodeValue[i] == newNode.Value)
                {
                    loadNodes(newNode);

                    if (i == 0)
                    {
                        newNode.Selected = true;
                        this.grdKazanim.Rebind();
                        break;
                    }

                    else break;
                }
            }
        }
    }

    /// <summary>
    /// grdKazanim_NeedDataSource reads TK.SelectedNode, so rebinding shows the clicked node's rows.
    /// </summary>
    protected void TK_NodeClick(object o, RadTreeNodeEventArgs e)
    {
        this.grdKazanim.Rebind();
    }

    protected void TK_NodeExpand(object o, RadTreeNodeEventArgs e)
    {
        if (e.NodeClicked != null)
        {
            loadNodes(e.NodeClicked);
        }
    }
    protected void kazanimRv_ServerValidate(object source, ServerValidateEventArgs args)
    {
        string xmlKazanimID = string.Empty;

        if (chkCokluKazanim.Checked)
        {
            xmlKazanimID = XMLList.getIDListAsXML(grdSecilenKazanimlar.SelectedIDs);


        }
        else
        {
            xmlKazanimID = XMLList.getIDListAsXML(grdKazanim.SelectedIDs);

        }


        if (xmlKazanimID.Length > 0 && TK.SelectedNode != null)
        {
            DataSet ds = new SorularBLL().FindByDugumIDOkulSoruBankaIDSoruTasnifNo(
                               TK.SelectedNode.Value,
                               OkulSoruBankaID,
                               soruTasnifNoTxt.Text);

            if (ds.Tables[0].Rows.Count == 0)
            {
                args.IsValid = true;
            }
            else if (soruTasnifNoTxt.Text == "0.0.0.0")
            {
                args.IsValid = true;
            }
            else if (ds.Tables[0].Rows[0][SorularBLL.DAL.FIELD_SORUID].ToString().Trim() == SoruID.Trim())
            {
                args.IsValid = true;
            }
            else
            {
                // The message names the BILGISAYARNO of the first other question that already uses
                // this classification number.
                kazanimRv.ErrorMessage = String.Format(ResourceManager.GetString("AktarimAktifKonuSecimi_TasnifNoMessage"), ds.Tables[0].Rows[0][SorularBLL.DAL.FIELD_BILGISAYARNO].ToString());
                args.IsValid = false;
            }


        }
        else
        {
            kazanimRv.ErrorMessage = BelteRio.GNL.Business.ResourceManager.GetString("AktarimAktifKonuSecimi_KazanimMessage");
            args.IsValid = false;
        }
    }

    /// <summary>
    /// Rebuilds the tree from the root with the new filter; the saved session path is applied
    /// again.
    /// </summary>
    protected void chkTumunuGoster_CheckedChanged(object sender, EventArgs e)
    {
        loadFirstValues();
    }

    #endregion

}
