/*
 * A topic picker that lets the current user choose a node from a topic tree, usually inside a
 * window. On the first load it fills a level list from the user's school group and a lesson list
 * from the teacher's lesson permissions. Three buttons rebuild the tree: by level, by one lesson,
 * or by the checked lessons. Every path ends in FillTreeView, and TK_NodeBound labels each node.
 * Tamam copies the hidden node ID onto currentUser and closes the window with a startup script.
 * ViewState flags decide the checkbox mode, whether the action bar is shown and whether empty
 * topics are hidden.
 */
using System;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.KA.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using System.Data;

public partial class DesktopModules_SB_KonuSecimi : PortalModuleControl
{
    #region Members

    /// <summary>
    /// Startup script that Tamam registers to close the hosting window after the chosen node is
    /// saved.
    /// </summary>
    private const string ScriptTypeTextJavascriptLanguageJavascriptRadclosewindowScript =
        "radCloseWindow();";

    /// <summary>
    /// Startup script registered on first load; it calls bActionBar_Enabled(0) when the page
    /// renders.
    /// </summary>
    private const string ScriptTypeTextJavascriptLanguageJavascriptBactionbarEnabledScript =
        "bActionBar_Enabled(0);";
    #endregion

    #region Properties

    public bool ActionBarAdd
    {
        get
        {
            if (ViewState["actionBarAdd"] == null)
                return false;
            return Convert.ToBoolean(ViewState["actionBarAdd"]);
        }
        set
        {
            ViewState["actionBarAdd"] = value;
        }
    }

    public bool CheckBoxAdd
    {
        get
        {
            if (ViewState["checkBoxAdd"] == null)
                return false;
            return Convert.ToBoolean(ViewState["checkBoxAdd"]);
        }
        set
        {
            ViewState["checkBoxAdd"] = value;
        }
    }

    /// <summary>
    /// Unlike the other two flags, this one defaults to true when unset, so FillTreeView drops
    /// topics with no questions unless a host sets it to false.
    /// </summary>
    public bool IsShowOnlyFilledKonu
    {
        get
        {
            if (ViewState["isShowOnlyFilledKonu"] == null)
                return true;
            return Convert.ToBoolean(ViewState["isShowOnlyFilledKonu"]);
        }
        set
        {
            ViewState["isShowOnlyFilledKonu"] = value;
        }
    }

    #endregion

    #region Event Handlers

    protected override void OnInit(EventArgs e)
    {
        // These defaults are written each time the control initializes, so the checkbox mode is
        // off and the action bar is on unless a later stage changes them.
        ActionBarAdd = true;
        CheckBoxAdd = false;
        base.OnInit(e);
        EnableServerSideViewState = true;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything here runs only on the first request; on postbacks the lists, tree settings
        // and action bar buttons are not rebuilt by this method.
        if (!Page.IsPostBack)
        {
            FillSeviye();
            FillOkulDersleri();

            if (CheckBoxAdd)
            {
                TK.CheckBoxes = true;
                TK.AfterClientCheck = "AfterCheck";
                TK.Width = System.Web.UI.WebControls.Unit.Pixel(650);
            }

            if (ActionBarAdd)
            {
                TK.BeforeClientClick = "ClientNodeClicked";

                bActionBar.ButtonList.Add(ActionBarButtonType.Tamam);
                bActionBar.ButtonList.Add(ActionBarButtonType.Kapat, null, true, "radCloseNoReloadWindow();");

                // RegisterStartupScript adds a script only once for a given type and key, so a
                // second instance of this control on the page would not add it again.
                Page.ClientScript.RegisterStartupScript(GetType(), "DISABLE_OK_BUTTON", ScriptTypeTextJavascriptLanguageJavascriptBactionbarEnabledScript, true);
            }
        }
    }

    private void FillSeviye()
    {
        OkulGrup okulGrup = base.currentUser.OkulGrubu;
        // Only the two known school groups configure the level list; any other group leaves
        // ddlSeviye without an enum category.
        switch (okulGrup)
        {
            case OkulGrup.Ilkogretim:
                ddlSeviye.EnumCategory = ResourceManager.GetEnumCategory(typeof(Seviyeler), Seviyeler.IlkogretimDokuzuncuSinif);
                ddlSeviye.DataSourceEnumCategory = typeof(Seviyeler);
                break;
            case OkulGrup.Ortaogretim:
                ddlSeviye.EnumCategory = ResourceManager.GetEnumCategory(typeof(Seviyeler), Seviyeler.OrtaogretimDokuzuncuSinif);
                ddlSeviye.DataSourceEnumCategory = typeof(Seviyeler);
                break;
            default:
                break;
        }
    }

    private void FillOkulDersleri()
    {
        ddlOkulDersleri.DataValueField = OkulDersleriBLL.DAL.FIELD_OKULDERSID;
        ddlOkulDersleri.DataTextField = DersBLL.DAL.FIELD_DERSADI;

        DataSet dsOgretmenDersYetkileri = OgretmenDersYetkileriBLL.Find(base.currentUser.Kullanici.OkulOgretmenID);
        // Keeps only rows whose permission ID is not empty. The drop-down and the checkbox list
        // bind to this same filtered view, so both show the same lessons.
        string rowFilter = "OgretmenDersYetkiID<>''";
        dsOgretmenDersYetkileri.Tables[0].DefaultView.RowFilter = rowFilter;

        ddlOkulDersleri.DataSource = dsOgretmenDersYetkileri.Tables[0].DefaultView;
        ddlOkulDersleri.DataBind();

        cblDersler.DataValueField = OkulDersleriBLL.DAL.FIELD_OKULDERSID;
        cblDersler.DataTextField = DersBLL.DAL.FIELD_DERSADI;
        cblDersler.DataSource = dsOgretmenDersYetkileri.Tables[0].DefaultView;
        cblDersler.DataBind();
    }

    protected void bActionBar_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Tamam:
                // Stores whatever value the hidden field posted back, which can be empty if it was
                // never set on the client.
                base.currentUser.AktifOgretimProgramiDugumID = hdnDugumID.Value;
                Page.ClientScript.RegisterStartupScript(GetType(), "CLOSE_WINDOW", ScriptTypeTextJavascriptLanguageJavascriptRadclosewindowScript, true);
                break;
            default:
                break;
        }
    }

    private void LoadTreeView(OgretmenDersYetkileriBLL.AramaKosullariForFindByKosul kosul)
    {
        // Uses the current user's question bank, person ID and school year, the selected lesson,
        // and the selected level cast to Seviyeler. The two single-filter buttons differ only in
        // the kosul they pass.
        FillTreeView(OgretmenDersYetkileriBLL.FindByKosul(base.currentUser.AktifSoruBankaID,
            base.currentUser.Kullanici.KisiID,
            base.currentUser.EgitimYili, false, null, null, ddlOkulDersleri.SelectedValue, (Seviyeler)ddlSeviye.SelectedValueInt32, kosul));
    }

    private void FillTreeView(DataSet ds)
    {
        // Filtering goes through DefaultView.RowFilter. For example, with SoruSayisi values 0, 3
        // and 0, only the row with 3 becomes a node. Without the filter, the whole DataSet is
        // bound.
        if (IsShowOnlyFilledKonu)
        {
            String rowFilter = "SoruSayisi<>0";
            ds.Tables[0].DefaultView.RowFilter = rowFilter;
            TK.DataSource = ds.Tables[0].DefaultView;
        }
        else
            TK.DataSource = ds;

        // The tree is built from ID and parent-ID pairs. The node value is the node ID, the same
        // kind of value Tamam later stores from hdnDugumID.
        TK.DataFieldID = DugumBLL.DAL.FIELD_DUGUMID;
        TK.DataFieldParentID = DugumBLL.DAL.FIELD_PARENTDUGUMID;
        TK.DataTextField = DugumBLL.DAL.FIELD_DUGUMACIKLAMA;
        TK.DataValueField = DugumBLL.DAL.FIELD_DUGUMID;
        TK.DataBind();
        // Collapsing has to come after DataBind, because the nodes only exist once binding has
        // run.
        TK.CollapseAllNodes();

    }

    protected void TK_NodeBound(object o, Telerik.WebControls.RadTreeNodeEventArgs e)
    {

        System.Data.DataRowView rowView = (System.Data.DataRowView)e.NodeBound.DataItem;
        Telerik.WebControls.RadTreeNode node = e.NodeBound;
        // A node described as "Kümeler" with a SoruSayisi of 12 is shown as "Kümeler (12)". The
        // bound rows must carry the SoruSayisi and isSelectable columns, or this lookup fails.
        node.Text = rowView[DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString() + " (" + rowView["SoruSayisi"].ToString() + ")";
        // Puts the row's isSelectable value into a custom "sl" attribute on the rendered node.
        node.Attributes["sl"] = rowView["isSelectable"].ToString();
    }

    protected void btnSeviyeGoster_Click(object sender, EventArgs e)
    {
        try
        {
            LoadTreeView(OgretmenDersYetkileriBLL.AramaKosullariForFindByKosul.Seviye);
        }
        catch (Exception ex)
        {
            bMessageBox messageBox = new bMessageBox(this);
            messageBox.showMessage(new ExceptionManager(ex).Message);
        }
    }

    protected void btnOkulDersGoster_Click(object sender, EventArgs e)
    {
        try
        {
            LoadTreeView(OgretmenDersYetkileriBLL.AramaKosullariForFindByKosul.OkulDersi);
        }
        catch (Exception ex)
        {
            bMessageBox messageBox = new bMessageBox(this);
            messageBox.showMessage(new ExceptionManager(ex).Message);
        }
    }

    protected void btnSeciliDerslerOkulDersGoster_Click(object sender, EventArgs e)
    {
        try
        {
            // Each checked item becomes an OkulDersleriBLL that carries only the lesson ID. With
            // nothing checked, the empty list is still converted to XML and sent.
            List<OkulDersleriBLL> oList = new List<OkulDersleriBLL>();
            OkulDersleriBLL o;

            foreach (System.Web.UI.WebControls.ListItem li in cblDersler.Items)
                if (li.Selected)
                {
                    o = new OkulDersleriBLL((string)li.Value, string.Empty, string.Empty);
                    oList.Add(o);
                }
            FillTreeView(new OgretimProgramiBLL().FindByOkulDersIdXml(XMLConverter.MakeXmlForOkulDersleri(oList), base.currentUser.AktifSoruBankaID, base.currentUser.Kullanici.KisiID, base.currentUser.EgitimYili));
        }
        catch (Exception ex)
        {
            bMessageBox messageBox = new bMessageBox(this);
            messageBox.showMessage(new ExceptionManager(ex).Message);
        }
    }
    #endregion
}
