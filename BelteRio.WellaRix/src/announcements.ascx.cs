/*
 * Renders an announcements and dashboard module. On each load it binds the user's exam
 * announcements to a rotator and shows any active type-6 announcement as a pop-up message. It then
 * deactivates that announcement so the pop-up appears once. It shows one of two mutually exclusive
 * panels depending on program and role. Tab clicks and level changes rebuild the teacher tabs
 * through loadTabstrip and loadOgretmenTabs. Grid, tree and button events narrow the exam lists
 * through FilterExpression and reLoad.
 */
using System;
using System.Text;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;

using BelteRio.KA.Business;
using BelteRio.KA.Business.Entities;
using BelteRio.KA.Data;

using BelteRio.SNV.Business.Entities;


using Telerik.WebControls;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.WellaRix.DesktopModules.Sabitler;
using BelteRio.WellaRix.DesktopModules.Ogretmen;

using BelteRio.SNV.Enumeration;

public partial class DesktopModules_announcements : PortalModuleControl
{
    #region Properties
    #endregion

    #region Publics
    #endregion

    #region Events

    protected override void OnInit(EventArgs e)
    {           
        base.OnInit(e);

        // Set before any load logic runs, so the module's controls keep their state across the
        // AJAX postbacks its events depend on.
        EnableServerSideViewState = true;
    }

    protected void Page_Load(object sender, EventArgs e)
    {

        #region Sinav Duyurulari

        DataSet skds = new SinavDuyurulariBLL().Find(currentUser.Kullanici.UserID);
        ROT.DataSource = skds;
        ROT.DataBind();
        
        if (skds.Tables.Count > 0)
        {
            for (int i = 0; i < skds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = skds.Tables[0].Rows[i];

                // Only rows of announcement type 6 that are still active qualify; all other rows
                // appear in the rotator alone.
                if ((int)dr[SinavDuyurulariBLL.DAL.FIELD_SINAVDUYURUTURUID] == 6
                    && Convert.ToBoolean(dr[SinavDuyurulariBLL.DAL.FIELD_ISAKTIF]))
                {              
                        bMessageBox messageBox_Warning = new bMessageBox(this);
                        // Newlines are replaced with ". " so a multi-line message stays on one
                        // line in the pop-up.
                        messageBox_Warning.showMessage(dr[SinavDuyurulariBLL.DAL.FIELD_MESAJ].ToString().Replace("\n",". "));

                        // The row is reloaded and saved with IsAktif false, so the next Find no
                        // longer returns it as active and the pop-up is not shown again.
                        SinavDuyurulariBLL sdBLL = new SinavDuyurulariBLL();

                        sdBLL.Get(dr[SinavDuyurulariBLL.DAL.FIELD_SINAVDUYURUID].ToString());
                        sdBLL.IsAktif = false;
                        sdBLL.Save();
                    
                }
            }
        }

        #endregion

        // The two panels are exclusive: KWEB is shown only for a teacher in the WEB program, and
        // the other panel is shown in every other case.
        bPanel_KWEB.Visible = currentUser.AktifFenrarioProgramID == FenrarioProgramlari.WEB && currentUser.Kullanici.isInRole(Roller.Ogretmen);
        bPanel_K12GARTEDOR.Visible = !bPanel_KWEB.Visible;

        // Tab captions in markup are resource keys; they are translated on every request,
        // postbacks included, and used as tooltips too.
        for (int i = 0; i < RadTabStrip1.Tabs.Count; i++)
        {
            String _text = ResourceManager.GetString(RadTabStrip1.Tabs[i].Text);
            RadTabStrip1.Tabs[i].Text = _text;
            RadTabStrip1.Tabs[i].ToolTip = _text;
        }

        // Called before the postback return, so the grid's columns are applied on postbacks as
        // well.
        C2.ApplyColumns();
        if (Page.IsPostBack)
            return;

        // On the first load, a WEB-program user who is not a teacher starts on the second tab with
        // its level list already filled.
        if (bPanel_K12GARTEDOR.Visible && currentUser.AktifFenrarioProgramID == FenrarioProgramlari.WEB)
        {
            RadTabStrip1.SelectedIndex = 1;
            loadTabstrip("2");
        }

        // Students lose the second tab even when it was selected just above.
        if (currentUser.LisansTipi == LisansTipleri.Ogrenci)
            RadTabStrip1.Tabs[1].Visible = false;

            hdnDetayURL.Value = redirect.URLbWindow(Redirect.AnaSayfa.DuyuruDetay);
        kBV.Load(currentUser.Kullanici.UserID);
    }

    protected override void Render(HtmlTextWriter writer)
    {
        base.Render(writer);
    }

    protected void ROT_ItemDataBound(object sender, RadRotatorItemEventArgs e)
    {

        #region Duyuru Linki

        RadRotatorFrame frame = e.Item;

        bLinkButton LinkButton = (bLinkButton)frame.FindControl("lnkBtn");
        HiddenField duyuruID = (HiddenField)frame.FindControl("hdnID");
       
        // The returned false stops the link's postback, so only the client-side onClick runs,
        // receiving the row's hidden ID.
        LinkButton.OnClientClick = @"onClick('" + duyuruID.Value + @"');return false;";

        #endregion

    }

    protected void RAM_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // A redirect happens only when the argument resolves to an http or https address on the
        // current host; anything else is ignored.
        if (isLocalUrl(e.Argument))
        {
            Response.Redirect(e.Argument);
        }
    }

    protected void C2_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        // The grid gets data only while the teacher WEB panel is visible.
        if (!bPanel_KWEB.Visible)
        {
            return;
        }
        C2.DataSource = new SinavDersleriBLL().Find_BySinavIDs(getSinavlarXML);
    }

    protected void C2_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
    {
        if (!bPanel_KWEB.Visible)
        {
            return;
        }

        // The detail table is filled from the parent row's lesson ID.
        GridDataItem dataItem = (GridDataItem)e.DetailTableView.ParentItem;
        string dersID = dataItem[DersBLL.DAL.FIELD_DERS_ID].Text;
        DataSet dataSet = new SinavDersleriBLL().SinavDersKonulari_Find_BySinavIDs(getSinavlarXML, dersID);
        e.DetailTableView.DataSource = dataSet;
    }

    protected void BLinkButton_Ders_Click(object sender, EventArgs e)
    {
        GridDataItem dataItem = (GridDataItem)((LinkButton)sender).Parent.BindingContainer;
        // Grid cell text is HTML encoded, for example a space arrives as "&nbsp;", so it is
        // decoded before use as an ID.
        string dersID = Server.HtmlDecode(dataItem[DersBLL.DAL.FIELD_DERS_ID].Text);
        // Unlike BLinkButton1_Click, no node ID is taken from the row here; an empty string is
        // passed instead.
        OgrenciSinavlari.loadSinavByDersIDDugumID(dersID, "");
    }

    protected void BLinkButton1_Click(object sender, EventArgs e)
    {
        GridDataItem dataItem = (GridDataItem)((LinkButton)sender).Parent.BindingContainer;
        string dersID = Server.HtmlDecode(dataItem[DersBLL.DAL.FIELD_DERS_ID].Text);
        string dugumID = Server.HtmlDecode(dataItem[DugumBLL.DAL.FIELD_DUGUMID].Text);
        OgrenciSinavlari.loadSinavByDersIDDugumID(dersID, dugumID);
    }

    #endregion

    #region Methodes

    private bool isLocalUrl(string url)
    {
        if (String.IsNullOrEmpty(url))
            return false;

        Uri target;
        if (!Uri.TryCreate(Request.Url, url, out target))
            return false;

        // Authority includes the port, so the same host on another port fails the check.
        return (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps)
            && String.Equals(target.Authority, Request.Url.Authority, StringComparison.OrdinalIgnoreCase);
    }

    private void loadOgretmenTabs(String tabValue)
    {
        // All three sections are hidden first, so at most one is visible afterwards, and none for
        // an unknown tab value.
        divKullanici.Visible = false;
        divOgretimProgrami.Visible = false;
        divOkulBilgisi.Visible = false;

        switch (tabValue)
        {
            case "1":
                divKullanici.Visible = true;
                break;
            case "2":
                divOgretimProgrami.Visible = true;

                // The tree is cleared before it is rebuilt, so repeated calls after level changes
                // do not duplicate nodes.
                bTreeView_OgretmenKonu.Nodes.Clear();
                DataSet dataSet;
                // Without any levels in the list there is no level to query, so the tree stays
                // empty.
                if (bDropDownList_Seviyeler.Items.Count > 0)
                {
                    dataSet = new SinavlarBLL().PRC_SNV_FindByUserIDForKisitliWebModuluKonuagaci(getSinavlarXML, (Seviyeler)bDropDownList_Seviyeler.SelectedValueInt32);

                    string OgretimProgramiAdi = "Deniz@Kaya";
                    // Consecutive rows with the same program name share one root node. For
                    // example, rows (A,1), (A,2), (B,3) give root A with value 1 and children 1
                    // and 2, then root B with value 3 and child 3.
                    RadTreeNode Node_Ana = null;
                    foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                    {
                        string opa = dataRow[OgretimProgramiBLL.DAL.SP_FIELD_OGRETIMPROGRAMIADI].ToString();
                        if (opa != OgretimProgramiAdi)
                        {
                            Node_Ana = new RadTreeNode();
                            Node_Ana.Text = opa;
                            Node_Ana.Value = dataRow[DugumBLL.DAL.FIELD_DUGUMID].ToString();

                            bTreeView_OgretmenKonu.Nodes.Add(Node_Ana);

                            OgretimProgramiAdi = opa;
                        }
                        RadTreeNode Node_Dugum = new RadTreeNode();
                        Node_Dugum.Text = dataRow[DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString();
                        Node_Dugum.Value = dataRow[DugumBLL.DAL.FIELD_DUGUMID].ToString();

                        Node_Ana.Nodes.Add(Node_Dugum);
                    }
                }
                break;
            case "3":
                divOkulBilgisi.Visible = true;

                loadOkulBilgisi();
                break;
            default:
                break;
        }
    }

    private void loadOkulBilgisi()
    {
        bLegendLabel_OkulAdi.Text = currentUser.OkulAdi;
        bLegendLabel_AlriniaKodu.Text = currentUser.ALRINIAKodu.ToString();
        bLegendLabel_AnaKurum.Text = currentUser.isAnaKurum ? ResourceManager.GetString("Duyurular_AnaKurum1") : ResourceManager.GetString("Duyurular_AltKurum");
        bLegendLabel_KurumSayisi.Text = currentUser.MaxKurumSayisi.ToString();

        DataSet dataSet = new OkulBLL().FindIstatistik(currentUser.OkulID, currentUser.EgitimYili);
        // The statistics labels are set only when the first table has a row; otherwise they keep
        // their previous text.
        if (dataSet.Tables[0].Rows.Count > 0)
        {
            DataRow dataRow = dataSet.Tables[0].Rows[0];
            bLegendLabel_SinavSayisi.Text = dataRow[OkulBLL.DAL.SP_FIELD_SINAVSAYISI].ToString();
            bLegendLabel_OgretmenSayisi.Text = dataRow[OkulBLL.DAL.SP_FIELD_OGRETMENSAYISI].ToString();
            bLegendLabel_Sinifsayisi.Text = dataRow[OkulBLL.DAL.SP_FIELD_SINIFSAYISI].ToString();
            bLegendLabel_OgrenciSayisi.Text = dataRow[OkulBLL.DAL.SP_FIELD_OGRENCISAYISI].ToString();
        }
    }

    protected void RadTabStript_Click(object sender, TabStripEventArgs e)
    {
        loadTabstrip(e.Tab.Value);
    }

    private void loadTabstrip(String value)
    {
        if (value == "2")
        {
            DataSet dataSet = new SinavlarBLL().FindByUserIDForKisitliWebModulu(currentUser.Kullanici.UserID, getSinavlarXML);
            // Sorting by level makes the drop-down list its levels in ascending order.
            dataSet.Tables[0].DefaultView.Sort = "SeviyeID";

            bDropDownList_Seviyeler.Clear();
            foreach (DataRowView item in dataSet.Tables[0].DefaultView)
            {

                String s = item[SinavlarBLL.DAL.FIELD_SEVIYEID].ToString();
                // Many exams share a level, so each level value is added once.
                if (bDropDownList_Seviyeler.Items.FindByValue(s) == null)
                {
                    bDropDownList_Seviyeler.Items.Add(new ListItem(ResourceManager.GetEnumDescription(typeof(Seviyeler), (Seviyeler)Convert.ToInt16(s)), s));
                }
            }
            if (bDropDownList_Seviyeler.Items.Count > 0)
            {
                // The first level is preselected so that loadOgretmenTabs has a value to query.
                bDropDownList_Seviyeler.SelectedIndex = 0;
            }
        }
        loadOgretmenTabs(value);
    }

    protected void bbutton_Getir_Click(object sender, EventArgs e)
    {
        // Restricts the teacher exam list to the chosen level before reloading it.
        OgretmenSinavlari.FilterExpression = "SeviyeID=" + bDropDownList_Seviyeler.SelectedValue;
        OgretmenSinavlari.reLoad();
    }

    protected void bDropDownList_Seviyeler_SelectedIndexChanged(object sender, EventArgs e)
    {
        // When the level changes, the currently selected tab is rebuilt, which rebuilds the topic
        // tree for the new level.
        if (RadTabStrip1.SelectedIndex >= 0)
        {
            loadOgretmenTabs(RadTabStrip1.SelectedTab.Value);
        }
    }

    protected void bTreeView_OgretmenKonu_NodeClick(object o, RadTreeNodeEventArgs e)
    {
        if (bTreeView_OgretmenKonu.SelectedNode != null)
        {
            string s = "";

            // A root node filters on all of its children's node IDs. For example, children 5 and 7
            // give "DugumID='5' OR DugumID='7'", while a child node filters on its own ID.
            if (bTreeView_OgretmenKonu.SelectedNode.Parent == null)
            {
                for (int n = 0; n < bTreeView_OgretmenKonu.SelectedNode.Nodes.Count; n++)
                {
                    if (s != "")
                    {
                        s = s + " OR ";
                    }
                    s = s + "DugumID='" + bTreeView_OgretmenKonu.SelectedNode.Nodes[n].Value + "'";
                }
            }
            else
            {
                s = "DugumID='" + bTreeView_OgretmenKonu.SelectedNode.Value + "'";
            }
            OgretmenSinavlari.FilterExpression = s;
            OgretmenSinavlari.reLoad();
        }
    }
    #endregion
}
