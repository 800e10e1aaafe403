/*
 * Fills one RadTreeView in several layouts, and each load method first clears the tree and then
 * rebuilds it from one DataSet. load builds the report tree: an optional MEBKURUMTUR level, an
 * optional district level, then a school level and class leaves, and MaxLevel records the depth of
 * the leaves. The arguments, MaxLevel and isDagitimGroup are stored in ViewState so the checkbox
 * and dropdown postbacks can rerun load. SelectedXML and SelectedSinif read only the checked nodes
 * at MaxLevel.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Enumeration;


/// <summary>
/// Class of DesktopModules_Reports_OD_SinifSelector
/// </summary>
public class DesktopModules_Reports_OD_SinifSelector : BelteRio.GNL.Business.PortalModuleControl
{
    protected BelteRio.Web.ToolboxControls.Component.bCheckBox bCheckBox;
    protected System.Web.UI.HtmlControls.HtmlTableCell trIlce;
    protected BelteRio.Web.ToolboxControls.Component.bCheckBox bCheckBoxIlce;
    protected System.Web.UI.HtmlControls.HtmlTableCell trOkulGurubu;
    protected BelteRio.Web.ToolboxControls.Component.bCheckBox bCheckBoxOkulGrubu;
    protected System.Web.UI.HtmlControls.HtmlTableCell trDevletOzel;
    protected BelteRio.Web.ToolboxControls.Component.bDropDownList bdropdownListDevletOzel;
    protected BelteRio.Web.ToolboxControls.Component.bTreeView TV;

    /// <summary>
    /// Depth at which the selectable leaves sit; only load changes it, and it defaults to 1 when
    /// nothing is stored.
    /// </summary>
    private int MaxLevel
    {
        get { if (ViewState["MaxLevel"] == null) return 1; else return (int)ViewState["MaxLevel"]; }
        set { ViewState["MaxLevel"] = value; }
    }
    private string _sinavID
    {
        get { if (ViewState["_sinavID"] == null) return ""; else return ViewState["_sinavID"].ToString(); }
        set { ViewState["_sinavID"] = value; }
    }
    private string _okulID
    {
        get { if (ViewState["_okulID"] == null) return ""; else return ViewState["_okulID"].ToString(); }
        set { ViewState["_okulID"] = value; }
    }
    private string _userID
    {
        get { if (ViewState["_userID"] == null) return ""; else return ViewState["_userID"].ToString(); }
        set { ViewState["_userID"] = value; }
    }
    /// <summary>
    /// When true, load queries by group and district through FindBySinavOgrencileriGruplarIlce
    /// instead of the per-school report query.
    /// </summary>
    public bool isDagitimGroup
    {
        get { if (ViewState["isDagitimGroup"] == null) return false; else return (bool)ViewState["isDagitimGroup"]; }
        set { ViewState["isDagitimGroup"] = value; }
    }
    public bool isIlceGroup
    {
        get { if (ViewState["isIlceGroup"] == null) return false; else return (bool)ViewState["isIlceGroup"]; }
        // The setter also ticks or clears the district checkbox, but the getter reads only
        // ViewState.
        set
        {
            ViewState["isIlceGroup"] = value;
            bCheckBoxIlce.Checked = value;
        }
    }

    public string SelectedSinif
    {
        get
        {
            string ret = "";
            foreach (RadTreeNode rtn in TV.CheckedNodes)
            {
                // The leaf text has the form "code (count)", so the code before the parenthesis is
                // taken. Example: "9-A (32)" and "9-B (30)" give "9-A-9-B".
                if (rtn.Level == MaxLevel)
                {
                    if (ret != "") ret += "-";
                    ret += rtn.Text.Substring(0, rtn.Text.IndexOf("(")).Trim();
                }
            }
            return ret;
        }
    }
    public string SelectedXML
    {
        get
        {
            BelteRio.GNL.Business.XMLParameter xmlSinavlar = new BelteRio.GNL.Business.XMLParameter("VALUES");
            System.Xml.XmlElement el = null;
            int count = 0;
            foreach (RadTreeNode rtn in TV.CheckedNodes)
            {
                if (rtn.Level == MaxLevel)
                {
                    count++;
                    el = xmlSinavlar.Add("ID", null);
                    // Values split at the first "@" come from load (SinavOkulID@SinifKodu) or
                    // loadSinavDagitimGruplar (okul id@group name). Example: "123@9-A" gives
                    // SinavOkulID="123" and SinifKodu="9-A". Plain values become SinavSinifID.
                    int index = rtn.Value.IndexOf("@");
                    if (index >= 0)
                    {
                        xmlSinavlar.AddAttribute(el, "SinavOkulID", rtn.Value.Substring(0, index));
                        xmlSinavlar.AddAttribute(el, "SinifKodu", rtn.Value.Substring(index + 1));
                    }
                    else
                    {
                        xmlSinavlar.AddAttribute(el, "SinavSinifID", rtn.Value);
                    }
                }
            }
            if (count == 0) return "";
            else return xmlSinavlar.ToString();
        }
    }
    public int SeletedItemCount { get { return TV.CheckedNodes.Count; } }

    protected override void OnInit(EventArgs e)
    {
        // Set before base.OnInit so the base class's initialisation runs with it enabled.
        EnableServerSideViewState = true;
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        bCheckBox.Attributes.Add("onclick", "return allNodesChange(" + TV.ClientID + ", this);");
    }

    public void loadMekanSiniflari(string sinavID, string okulID)
    {
        bdropdownListDevletOzel.DataSourceEnum = typeof(KurumNitelikleri);
        isDagitimGroup = false;
        SinavSiniflariBLL bll = new SinavSiniflariBLL();
        DataSet ds = bll.FindByOkulID(sinavID, okulID);
        TV.Nodes.Clear();
        RadTreeNode rtnOkul = null;
        // The school root is taken from the first row; when no rows come back, the tree stays
        // empty and the loop does nothing.
        if (ds.Tables[0].Rows.Count > 0)
        {
            rtnOkul = new RadTreeNode();
            DataRow drOkul = ds.Tables[0].Rows[0];
            rtnOkul.Text = drOkul[OkulBLL.DAL.FIELD_MEBKODU] + " - " + drOkul[OkulBLL.DAL.FIELD_OKULADI];
            rtnOkul.Value = drOkul[OkulBLL.DAL.FIELD_OKUL_ID].ToString();
            TV.Nodes.Add(rtnOkul);
        }
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            RadTreeNode rtn = new RadTreeNode();
            rtn.Text = dr[SinavSiniflariBLL.DAL.FIELD_SINIFKODU] + " (" + dr[SinavOgrencileriBLL.DAL.SP_FIELD_OGRENCISAYISI] + ")";
            // These leaves sit at level 1 and hold a plain SINAVSINIFID with no "@", so
            // SelectedXML writes SinavSinifID for them.
            rtn.Value = dr[SinavSiniflariBLL.DAL.FIELD_SINAVSINIFID].ToString();
            rtnOkul.Nodes.Add(rtn);
        }
        TV.ExpandAllNodes();
    }

    public void load(string sinavID, string okulID, string userID)
    {
        // The dropdown is filled only once, so the selected KurumNitelikleri survives the reloads
        // triggered by the handlers.
        if (bdropdownListDevletOzel.Items.Count == 0)
            bdropdownListDevletOzel.DataSourceEnum = typeof(KurumNitelikleri);
        _sinavID = sinavID;
        _okulID = okulID;
        _userID = userID;
        DataSet dsRet = null;
        // The school-type checkbox takes precedence over isDagitimGroup. All three queries use
        // currentUser's exam, school and user IDs, and the arguments are only stored for later
        // reloads.
        if (bCheckBoxOkulGrubu.Checked)
        {
            dsRet = new BelteRio.SNV.Business.Entities.SinavOgrencileriBLL().FindBySinavIDOkulIDUserIDOkulGrubu_Rpt(currentUser.AktifSinavID, currentUser.RealOkulID, currentUser.Kullanici.UserID,
            (KurumNitelikleri)bdropdownListDevletOzel.SelectedValueInt32);
        }
        else if (isDagitimGroup == true)
        {
            dsRet = new BelteRio.SNV.Business.Entities.SinavOgrencileriBLL().FindBySinavOgrencileriGruplarIlce(currentUser.AktifSinavID,
            (KurumNitelikleri)bdropdownListDevletOzel.SelectedValueInt32);
        }
        else
        {
            dsRet = new BelteRio.SNV.Business.Entities.SinavOgrencileriBLL().FindBySinavIDOkulIDUserID_Rpt(currentUser.AktifSinavID, currentUser.RealOkulID, currentUser.Kullanici.UserID,
            (KurumNitelikleri)bdropdownListDevletOzel.SelectedValueInt32);
        }
        TV.Nodes.Clear();
        string okulID_old = "";
        string ilceID_old = "";
        string okuAlriniaKurumTur_old = "";
        int OkulCount = 0;
        RadTreeNode rtnIlce = null;
        RadTreeNode rtnAlriniaKurumTur = null;
        RadTreeNode rtnOkul = null;

        // Neither checkbox gives school at level 0 and class at 1; one checkbox gives 2; both give
        // type 0, district 1, school 2 and class 3.
        MaxLevel = 1;
        if (bCheckBoxIlce.Checked || bCheckBoxOkulGrubu.Checked) MaxLevel = 2;
        if (bCheckBoxIlce.Checked && bCheckBoxOkulGrubu.Checked) MaxLevel = 3;
        // Each grouping level opens a new node whenever its column differs from the previous row,
        // so the tree shape depends on the row order the query returns.
        foreach (DataRow dr in dsRet.Tables[0].Rows)
        {
            string ilceID_New = dr[IlBLL.DAL.FIELD_ILADI].ToString() + " - " + dr[IlceBLL.DAL.FIELD_ILCEADI].ToString();
            if (bCheckBoxOkulGrubu.Checked)
            {
                string okuAlriniaKurumTur_New = dr[AlriniaKurumTurBLL.DAL.FIELD_MEBKURUMTUR].ToString();
                if (okuAlriniaKurumTur_old != okuAlriniaKurumTur_New)
                {
                    okuAlriniaKurumTur_old = okuAlriniaKurumTur_New;
                    // Clearing the last district forces a new district node under each new type
                    // node, even when the same district appeared under the previous type.
                    ilceID_old = "";
                    rtnAlriniaKurumTur = new RadTreeNode();
                    rtnAlriniaKurumTur.Text = okuAlriniaKurumTur_New;
                    rtnAlriniaKurumTur.Value = dr[AlriniaKurumTurBLL.DAL.FIELD_MEBKURUMTUR_ID].ToString();
                    TV.Nodes.Add(rtnAlriniaKurumTur);
                }
            }
            if (bCheckBoxIlce.Checked && ilceID_old != ilceID_New)
            {
                ilceID_old = ilceID_New;
                rtnIlce = new RadTreeNode();
                rtnIlce.Text = ilceID_New;
                rtnIlce.Value = ilceID_New;

                // When school-type grouping is on, rtnAlriniaKurumTur was created in this or an
                // earlier row, because the type check runs first.
                if (bCheckBoxOkulGrubu.Checked)
                    rtnAlriniaKurumTur.Nodes.Add(rtnIlce);
                else
                    TV.Nodes.Add(rtnIlce);
            }
            // A school change is detected by SINAVOKULID, while the node's Value holds OKUL_ID.
            if (okulID_old != dr[SinavOgrencileriBLL.DAL.FIELD_SINAVOKULID].ToString())
            {
                OkulCount++;
                okulID_old = dr[SinavOgrencileriBLL.DAL.FIELD_SINAVOKULID].ToString();
                rtnOkul = new RadTreeNode("", dr[OkulBLL.DAL.FIELD_OKUL_ID].ToString());
                string ozimLevelYazi = dr[OkulBLL.DAL.FIELD_MEBKODU] + " - " + dr[OkulBLL.DAL.FIELD_OKULADI];
                if (bCheckBoxIlce.Checked)
                {
                    rtnOkul.Text = ozimLevelYazi;
                    rtnIlce.Nodes.Add(rtnOkul);
                }
                else
                {
                    // Without the district level, the district text is prefixed to the school
                    // label so the location stays visible.
                    rtnOkul.Text = ilceID_New + " - " + ozimLevelYazi;
                    if (bCheckBoxOkulGrubu.Checked)
                        rtnAlriniaKurumTur.Nodes.Add(rtnOkul);
                    else TV.Nodes.Add(rtnOkul);
                }
            }
            RadTreeNode rtn = new RadTreeNode();
            rtn.Text = dr[SinavOgrencileriBLL.DAL.FIELD_SINIFKODU] + " (" + dr[SinavOgrencileriBLL.DAL.SP_FIELD_OGRENCISAYISI] + ")";
            // The leaf value has the form SinavOkulID@SinifKodu, which SelectedXML splits back
            // into two attributes.
            rtn.Value = dr[SinavOgrencileriBLL.DAL.FIELD_SINAVOKULID] + "@" + dr[SinavOgrencileriBLL.DAL.FIELD_SINIFKODU];
            if (rtnOkul != null) rtnOkul.Nodes.Add(rtn);
        }
        // Nodes are expanded only when exactly one school was listed, which keeps larger trees
        // collapsed.
        if (OkulCount == 1) TV.ExpandAllNodes();
    }

    public void loadOkulSiniflari(string okulID, EgitimYillari egitimYili)
    {
        isDagitimGroup = false;
        bdropdownListDevletOzel.DataSourceEnum = typeof(KurumNitelikleri);
        DataSet ds = new SiniflarBLL().FindByOkulIDEgitimYiliID(okulID, egitimYili);
        TV.Nodes.Clear();
        // A single root for the current user's school, with one leaf per row holding SINIFID,
        // which SelectedXML treats as SinavSinifID.
        RadTreeNode rtnOkul = new RadTreeNode(currentUser.OkulAdi, currentUser.RealOkulID);
        TV.Nodes.Add(rtnOkul);
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            RadTreeNode rtn = new RadTreeNode();
            rtn.Text = dr[SiniflarBLL.DAL.FIELD_SINIFKODU] + " (" + dr[SiniflarBLL.DAL.SP_SINIFOGRENCISAYISI] + ")";
            rtn.Value = dr[SiniflarBLL.DAL.FIELD_SINIFID].ToString();
            rtnOkul.Nodes.Add(rtn);
        }
        TV.ExpandAllNodes();
    }

    public void loadSinavDagitimSiniflari()
    {
        bdropdownListDevletOzel.DataSourceEnum = typeof(KurumNitelikleri);
        isDagitimGroup = false;
        DataSet dsBinaMekan = new SinavOgrencileriBLL().FindByOkulIDSinavIDForBinaKatMekan(currentUser.OkulID, currentUser.AktifSinavID);
        TV.Nodes.Clear();
        string oldBinaKatID = "";
        string oldOkulID = "";
        RadTreeNode rtnBinaAd = null;
        // Rows are grouped by OKUL_ID into roots whose Value is "@" plus the id, and a MEKANID
        // leaf is added whenever MEKANID changes between consecutive rows.
        foreach (DataRow drBinaMekan in dsBinaMekan.Tables[0].Rows)
        {
            if (oldOkulID != drBinaMekan[OkulBLL.DAL.FIELD_OKUL_ID].ToString())
            {
                rtnBinaAd = new RadTreeNode();
                rtnBinaAd.Text = drBinaMekan[OkulBLL.DAL.FIELD_OKULADI].ToString();
                rtnBinaAd.Value = "@" + drBinaMekan[OkulBLL.DAL.FIELD_OKUL_ID].ToString();
                TV.Nodes.Add(rtnBinaAd);
                oldOkulID = drBinaMekan[OkulBLL.DAL.FIELD_OKUL_ID].ToString();
            }
            if (oldBinaKatID != drBinaMekan[MekanlarBLL.DAL.FIELD_MEKANID].ToString())
            {
                oldBinaKatID = drBinaMekan[MekanlarBLL.DAL.FIELD_MEKANID].ToString();
                RadTreeNode rtnMekan = new RadTreeNode();
                rtnMekan.Text = drBinaMekan[MekanlarBLL.DAL.FIELD_SP_SINIFACIKLAMA].ToString() + " (" + ((int)drBinaMekan[MekanlarBLL.DAL.FIELD_SP_OGRENCISAYISI]).ToString() + ")";
                rtnMekan.Value = drBinaMekan[MekanlarBLL.DAL.FIELD_MEKANID].ToString();
                rtnBinaAd.Nodes.Add(rtnMekan);
            }
        }
        TV.ExpandAllNodes();
    }

    public void loadSinavDagitimGruplar()
    {
        bdropdownListDevletOzel.DataSourceEnum = typeof(KurumNitelikleri);
        TV.Nodes.Clear();
        SinavlarBLL sinavBLL = new SinavlarBLL();
        sinavBLL.Get(currentUser.AktifSinavID);
        // When the active exam belongs to another school, the method returns with the tree empty
        // and isDagitimGroup left as it was.
        if (sinavBLL.OkulID != currentUser.OkulID)
            return;
        isDagitimGroup = true;
        // Hides the school-type and KurumNitelikleri rows and shows only the district row for this
        // layout.
        trOkulGurubu.Style[HtmlTextWriterStyle.Display] = "none";
        trIlce.Style[HtmlTextWriterStyle.Display] = "block";
        trDevletOzel.Style[HtmlTextWriterStyle.Display] = "none";
        DataSet dsGruplar = new SinavOgrencileriBLL().FindBySinavOgrencileriGruplar(currentUser.AktifSinavID);
        string oldGrupAdi = "";
        string oldokulID = "";
        RadTreeNode rtnBinaAd = null;
        foreach (DataRow drBinaMekan in dsGruplar.Tables[0].Rows)
        {
            if (oldokulID != drBinaMekan[OkulBLL.DAL.FIELD_OKUL_ID].ToString())
            {
                rtnBinaAd = new RadTreeNode();
                rtnBinaAd.Text = drBinaMekan[OkulBLL.DAL.FIELD_OKULADI].ToString();
                rtnBinaAd.Value = "@" + drBinaMekan[OkulBLL.DAL.FIELD_OKUL_ID].ToString();
                TV.Nodes.Add(rtnBinaAd);
                oldokulID = drBinaMekan[OkulBLL.DAL.FIELD_OKUL_ID].ToString();
                // The group name resets for each school, so the same group name under two schools
                // gets a leaf in each.
                oldGrupAdi = "";
            }

            if (oldGrupAdi != drBinaMekan[SinavOgrencileriBLL.DAL.SP_FIELD_GRUPADI].ToString())
            {
                oldGrupAdi = drBinaMekan[SinavOgrencileriBLL.DAL.SP_FIELD_GRUPADI].ToString();
                RadTreeNode rtnMekan = new RadTreeNode();
                rtnMekan.Text = drBinaMekan[SinavOgrencileriBLL.DAL.SP_FIELD_GRUPADI].ToString() + " (" + ((int)drBinaMekan[SinavOgrencileriBLL.DAL.SP_FIELD_GRUPOGRENCISAYISI]).ToString() + ")";
                // Leaf value okul id@group name; SelectedXML places the part before "@" in
                // SinavOkulID.
                rtnMekan.Value = oldokulID + "@" + drBinaMekan[SinavOgrencileriBLL.DAL.SP_FIELD_GRUPADI].ToString();
                rtnBinaAd.Nodes.Add(rtnMekan);
            }
        }
        TV.CollapseAllNodes();
    }

    protected void bCheckBoxIlce_CheckedChanged(object sender, EventArgs e)
    {
        // Every handler reruns load with the stored arguments, and isDagitimGroup decides which
        // query branch load uses.
        load(_sinavID, _okulID, _userID);
    }
    protected void bCheckBoxOkulGrubu_CheckedChanged(object sender, EventArgs e)
    {
        load(_sinavID, _okulID, _userID);
    }
    protected void bdropdownListDevletOzel_SelectedIndexChanged(object sender, EventArgs e)
    {
        load(_sinavID, _okulID, _userID);
    }
}
