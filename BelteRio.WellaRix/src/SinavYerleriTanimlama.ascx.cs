/*
 * Lets a user edit per-institution assignments on a three-level tree of locations for the active
 * id in currentUser.AktifSinavID, view the users and student rows attached to the selected node,
 * and trigger server-side distribution and grouping of student rows. OnInit builds both grids on
 * every request, while Page_Load loads the tree and buttons only on the first request. The grids'
 * NeedDataSource handlers read tvMekanlar's selected node and its Level (0, 1 or 2) to choose
 * which BLL query feeds them. Saving runs the other way: checked tree nodes or selected grid rows
 * are written into XML strings and handed to a DAL saveXML call. Student seat editing is a
 * two-postback sequence, EditOgrenciMekan then saveOgrenciMekan, joined by
 * hiddenField_SinavOgrenciID.
 */
using System;
using System.Text;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using System.Data;

using System.Xml;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Business.Entities;
using Telerik.WebControls;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


public partial class DesktopModules_SinavYerleri_SinavYerleriTanimlama : PortalModuleControl
{
    private const String DAGITIM_KEY = "SINAVOGRENCILERI_DAGITIMMSG";

    protected bWindow bWindow;
    protected bLegendLabel bLegendLabel_OkulMekanlari;
    /// <summary>
    /// Tree whose node Value is the row ID and whose Level (0, 1, 2) picks the BinaSorumlulariBLL,
    /// KatSorumlulariBLL or MekanSorumlulariBLL branch in every level switch below.
    /// </summary>
    protected bTreeView tvMekanlar;
    protected HtmlGenericControl divGorevli;
    protected bLegendLabel lLblGorevliSecimi;
    protected bLoadingPanel loadingGorevliler;
    protected Panel pnlGorevliler;
    protected bActionBar actionBarYeniGorevli;
    protected HtmlGenericControl divOgrenciEdit;
    protected bLabel BLabel1;
    protected bDropDownList bDropDownList_Mekan;
    protected bLabel Label1;
    protected bTextBox bTextBox_MekanSiraNo;
    protected bActionBar bActionBar_OgrenciEdit;
    /// <summary>
    /// Carries the SINAVOGRENCIID of the row being edited from EditOgrenciMekan across the postback
    /// to saveOgrenciMekan.
    /// </summary>
    protected HiddenField hiddenField_SinavOgrenciID;
    protected Panel aspPanelOgrenciler;
    protected bActionBar BActionBarOgrenci;
    protected bActionBar actionBar;
    protected bLinkButton lnkAltKurumlarSinavYerleriDagitiminiYap;
    protected bLabel bLabel11;
    protected bTextBox bTextBox_GruptakiOgrenciSayisi;
    protected bLegendLabel bLegendLabel_Uyari;

    /// <summary>
    /// Both grids are built in code rather than declared in markup, so they only exist after OnInit
    /// has run the create methods.
    /// </summary>
    bGrid grdGorevliler;
    bGrid grdOgrenciler;

    /// <summary>
    /// Dynamically created controls must be rebuilt on every request, postbacks included, before
    /// Load so that their view state and posted events can reach them; skipping this on postback
    /// would lose grid selection and row data.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        createGorevlilerGrid();
        createOgrencilerGrid();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        
        // Tree binding, button setup and the shared-use check run only on the first request; on
        // postbacks the controls keep their state from view state.
        if (!Page.IsPostBack)
        {
            loadKurumBinalar();
            String URLbWindow = redirect.URLbWindow(Redirect.Sinavlar.Menu_SinavYonetimi_OkulMekanBilgileri);
            String URLrWindowOrtakSinavSecimi = redirect.URLbWindow(Redirect.Sinavlar.Menu_SinavYonetimi_OrtakSinavSecimi);

            // Buttons are reached later by index, so the Add order fixes them: 0 Kaydet, 1 Tamam,
            // 2 OgrenciSinavYerleri, 3 SinavYeriDagit, 4 SinavYeriIptal, 5 OkulMekanlari, 6
            // OrtakSinavOkullari, 7 SinavYeriOgrenciGruplandir.
            actionBar.ButtonList.Add(ActionBarButtonType.Kaydet);
            actionBar.ButtonList.Add(ActionBarButtonType.Tamam);
            actionBar.ButtonList.Add(ActionBarButtonType.OgrenciSinavYerleri, "SinavYerleriTanimlama_Ogrenci");
            actionBar.ButtonList.Add(ActionBarButtonType.SinavYeriDagit, "SinavYerleriTanimlama_Dagitim", true, (string)null, true, "SinavYerleriTanimlama_DagitimMesaji");
            actionBar.ButtonList.Add(ActionBarButtonType.SinavYeriIptal, "SinavYerleriTanimlama_OgretmenIptal", true, (string)null, true, "SinavYerleriTanimlama_OgretmenMesaji");
            actionBar.ButtonList.Add(ActionBarButtonType.OkulMekanlari, "OkulSecimi_OkulMekanlari", true, "return RadShowWindow('" + URLbWindow + "', 800, 600);");
            actionBar.ButtonList.Add(ActionBarButtonType.OrtakSinavOkullari, "SinavYerleriTanimlama_OrtakSinavlar", true, "return RadShowWindow('" + URLrWindowOrtakSinavSecimi + "', 480, 420);");
            actionBar.ButtonList.Add(ActionBarButtonType.SinavYeriOgrenciGruplandir, "SinavYerleriTanimlama_Dagitim2", true, (string)null, true, "SinavYerleriTanimlama_DagitimMesaji2");
            //---sadece sınavı açan kurum yapabilir!!
            if (!currentUser.isSinaviAcanOkul)
            {
                // Index 7 is the SinavYeriOgrenciGruplandir button; inserting or reordering an Add
                // above would disable the wrong button.
                actionBar.ButtonList[7].Enabled = false;
            }

            // Tamam and the OgrenciSinavYerleri button skip validation so they work while form
            // fields are empty or invalid.
            actionBar.ButtonList[1].CausesValidation = false;
            actionBar.ButtonList[2].CausesValidation = false;

            string URLrWindow = redirect.URLbWindow(Redirect.Sinavlar.Menu_SinavYonetimi_SinavSecimi);
            // Returning false after opening the window stops the postback, so this button does its
            // work on the client only.
            actionBar.ButtonList[2].ClientOnClick="RadShowWindow('" + URLrWindow + "', 480, 420);return false;";

            
            actionBarYeniGorevli.ButtonList.Add(ActionBarButtonType.Kaydet);
            actionBarYeniGorevli.ButtonList.Add(ActionBarButtonType.Iptal);
            actionBarYeniGorevli.ButtonList[1].CausesValidation = false;
            // Iptal hides the user panel on the client and returns false, so no postback occurs
            // and nothing is saved.
            actionBarYeniGorevli.ButtonList[1].ClientOnClick = "document.getElementById('" + divGorevli.ClientID + "').style.display = 'none'; return false;";

            BActionBarOgrenci.ButtonList.Add(ActionBarButtonType.Duzenle);

            bActionBar_OgrenciEdit.ButtonList.Add(ActionBarButtonType.Kaydet);
            bActionBar_OgrenciEdit.ButtonList.Add(ActionBarButtonType.Tamam);

            // May hide the tree and disable the whole action bar, overriding the button setup just
            // done.
            CheckAnotherSinavExists();
        }


				// Client ön-kontrol işlemleri.
				bMessageBox localMsgBox = new bMessageBox(this);
				// Builds a client function that cancels an action when the passed element's
				// isSelected attribute is '0': it shows the localized information message, hides
				// the user panel and returns false; any other value returns true.
				string script = 
					   "function ControlisSelected(obj) " + 
					   "{ " +
						  "  if(obj.isSelected == '0') " +
						  " {  " + 
						  localMsgBox.getInformationMessage("SinavYerleriTanimlama_SinavMekaniSecilmemis") +
						  "    document.getElementById('" + divGorevli.ClientID + "').style.display = 'none'; " +
						  "    return false; " +
						  " } " +
						  " else" +
						  "{" +
						  "    return true; " +
						  " }" +
						"}" +
				   "";

				// The key check keeps the block from being emitted twice in one page; the script
				// is rebuilt on each request because it embeds divGorevli.ClientID.
				if (!Page.ClientScript.IsClientScriptBlockRegistered(GetType(), "NotSelectedScript"))
				{
					Page.ClientScript.RegisterClientScriptBlock(GetType(), "NotSelectedScript", script, true);
				}

    }

     

    /// <summary>
    /// With no selected node the query runs with a null id argument; a Level outside 0 to 2 leaves
    /// DataSource unset.
    /// </summary>
    private void grdGorevliler_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (tvMekanlar.SelectedNodes.Count == 0)
        {
            grdGorevliler.DataSource = BinaSorumlulariBLL.DAL.FindBySinavIDBinaID(currentUser.AktifSinavID, null);
        }
        else
        {
            switch (tvMekanlar.SelectedNode.Level)
            {
                case 0: //Bina Sorumlusu;
                    grdGorevliler.DataSource = BinaSorumlulariBLL.DAL.FindBySinavIDBinaID(currentUser.AktifSinavID, tvMekanlar.SelectedNode.Value);
                    break;
                case 1: //Katsorumlusu;
                    grdGorevliler.DataSource = KatSorumlulariBLL.DAL.Find_BySinavIDKatID(currentUser.AktifSinavID, tvMekanlar.SelectedNode.Value);
                    break;
                case 2: //Mekan Sorumlusu;
                    grdGorevliler.DataSource = MekanSorumlulariBLL.DAL.Find_BySinavIDMekanID(currentUser.AktifSinavID, tvMekanlar.SelectedNode.Value);
                    break;
                default:
                    break;
            }
        }

    }


    private void grdGorevliler_ItemDataBound(object sender, GridItemEventArgs e)
    {

        if (e.Item is GridDataItem)
        {
            GridDataItem item = e.Item as GridDataItem;
     
            // A SEC value of "1" preselects the row, so users already stored for the node show as
            // chosen and are written back unchanged by gorevliSave unless deselected.
            item.Selected = (item["SEC"].Text == "1") ? true : false;
            
            
        } 
        
    }

    /// <summary>
    /// Showing the panel and rebinding both grids makes them reflect the tree node selected at the
    /// time of the click.
    /// </summary>
    protected void blbGorevliler_Click(object sender, EventArgs e)
    {
        divGorevli.Style.Clear();
        divGorevli.Style.Add("display", "block");

        grdGorevliler.Rebind();
        grdOgrenciler.Rebind();
    }

    protected void tvMekanlar_NodeBound(object o, RadTreeNodeEventArgs e)
    {
        DataRowView drv = e.NodeBound.DataItem as DataRowView;
        // Only an isSelected value of 1 checks the node; any other value leaves it unchecked, and
        // these checks are what gorevliAtamadanSave later reads.
        e.NodeBound.Checked = (Convert.ToInt32(drv.Row["isSelected"]) == 1) ? true : false;
    }

    
    /// <summary>
    /// Save and cancel both reload the tree afterwards so the checkboxes show the stored isSelected
    /// values rather than the posted state.
    /// </summary>
    protected void actionBar_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Kaydet:
                gorevliAtamadanSave();
                loadKurumBinalar();
                break;
            case ActionBarButtonType.Tamam:
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
            case ActionBarButtonType.SinavYeriDagit:
                OgrenciDagitim();
                break;
            case ActionBarButtonType.SinavYeriIptal:
                OgretmenAtamaIptal();
                loadKurumBinalar();
                break;
            case ActionBarButtonType.SinavYeriOgrenciGruplandir:
                OgrenciGruplandirma();
                break;
            // These two buttons open windows on the client, so their server cases do nothing.
            case ActionBarButtonType.OkulMekanlari:
                break;
            case ActionBarButtonType.OrtakSinavOkullari:
                break;
        }
    }
    protected void BActionBarOgrenci_Click(ActionBarEventArgs e)
    {


        switch (e.Button.Type)
        {
            case ActionBarButtonType.Duzenle:
                
                
                    // Editing needs exactly one selected student; zero or several selections end
                    // the click with no message.
                    if (grdOgrenciler.SelectedIDs.Count != 1)
                        return;

                    EditOgrenciMekan();
                
                break;
            
        }
    }
    /// <summary>
    /// After saving, the panel is hidden with visibility; loadKurumBinalar then also sets display
    /// to none on the same div.
    /// </summary>
    protected void actionBarYeniGorevli_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Kaydet:
                gorevliSave();
                divGorevli.Style.Clear();
                divGorevli.Style.Add("visibility", "hidden");
                loadKurumBinalar();
                break;
        }
    }

    protected void bActionBar_OgrenciEdit_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Kaydet:
                saveOgrenciMekan();
                break;

            case ActionBarButtonType.Tamam:
                break;
        }

        // The edit panel is closed for both buttons, whether or not anything was saved.
        divOgrenciEdit.Style[HtmlTextWriterStyle.Display] = "none";

    }

    #region aksiyonlar

    private void OgrenciGruplandirma()
    {
        SinavOgrencileriBLL clsOgrenciler = new SinavOgrencileriBLL();
        // The group size comes straight from the text box's Int32Value; grouping itself is done by
        // the BLL for the active id and KurumID.
        clsOgrenciler.SaveOgrenciGruplari(currentUser.AktifSinavID, currentUser.KurumID, bTextBox_GruptakiOgrenciSayisi.Int32Value);

        new bMessageBox(this).showMessage("SinavYerleriTanimlama_GruplandirmaOK");
    }

    private void saveOgrenciMekan()
    {
        
        //Update    
        SinavOgrencileriBLL clsSinavOgrencilerBLL = new SinavOgrencileriBLL();
        // Re-reads the rows and checks that the stored student id and the chosen room each appear
        // somewhere in them; the two checks are independent, so they may match on different rows.
        DataSet ds = clsSinavOgrencilerBLL.FindByOkulIDSinavIDForBinaKatMekan(currentUser.OkulID, currentUser.AktifSinavID);
        bool ogrenciBulundu = false;
        bool mekanBulundu = false;
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            if (dr[SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID].ToString() == hiddenField_SinavOgrenciID.Value)
                ogrenciBulundu = true;
            if (dr[SinavSiniflariBLL.DAL.FIELD_MEKANID].ToString() == bDropDownList_Mekan.SelectedValue)
                mekanBulundu = true;
        }
        // If either value is absent the method returns silently: nothing is saved and the grid is
        // not rebound.
        if (!ogrenciBulundu || !mekanBulundu)
            return;

        // Stores the room and the seat number from bTextBox_MekanSiraNo for the student id carried
        // in the hidden field.
        clsSinavOgrencilerBLL.SinavOgrencileri_SaveMekan(hiddenField_SinavOgrenciID.Value ,bDropDownList_Mekan.SelectedValue, bTextBox_MekanSiraNo.Int32Value);

        grdOgrenciler.Rebind();
    }

    private void EditOgrenciMekan()
    {
        // The caller has already ensured exactly one selected row, so index 0 is that row.
        GridDataItem item = grdOgrenciler.SelectedItems[0] as GridDataItem;

        hiddenField_SinavOgrenciID.Value = item[SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID].Text;
        
        bTextBox_MekanSiraNo.Text = item[SinavOgrencileriBLL.DAL.FIELD_MEKANYERISIRANO].Text;

        divOgrenciEdit.Style[HtmlTextWriterStyle.Display] = "block";

        bDropDownList_Mekan.Clear();
        DataSet ds;
        SinavOgrencileriBLL clsSinavOgrencilerBLL = new SinavOgrencileriBLL();
        ds = clsSinavOgrencilerBLL.FindByOkulIDSinavIDForBinaKatMekan(currentUser.OkulID, currentUser.AktifSinavID);
        String MekanIDSave = "";
        // Adds a room only when its MekanID differs from the previous row's, which drops repeats
        // only when they are adjacent: rows with rooms A, A, B, A give items A, B, A.
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            if (MekanIDSave != dr[SinavSiniflariBLL.DAL.FIELD_MEKANID].ToString())
            {
                MekanIDSave = dr[SinavSiniflariBLL.DAL.FIELD_MEKANID].ToString();
                bDropDownList_Mekan.Items.Add(new ListItem(dr[MekanlarBLL.DAL.FIELD_MEKANKODU].ToString(), dr[SinavSiniflariBLL.DAL.FIELD_MEKANID].ToString()));
            }
        }

        // Preselects the student's current room, read from the MEKANID column of the grid row.
        bDropDownList_Mekan.SelectedValue = item[MekanlarBLL.DAL.FIELD_MEKANID].Text;
    }

    private void CheckAnotherSinavExists()
    {
        OrtakSinavOkullariBLL clsBLL = new OrtakSinavOkullariBLL();
        // When this call returns true the user is told so, the tree is hidden and the action bar
        // is disabled; this check only runs on the first request.
        if (clsBLL.GetByOrtakSinavID(currentUser.AktifSinavID))
        {
            new bMessageBox(this).showMessage("SinavYerleriTanimlama_SinavUsingAnotherDagitim");
            tvMekanlar.Visible = false;
            actionBar.Enabled = false;
        }


    }

    private void OgretmenAtamaIptal()
    {
        // Removes MekanSorumlulariBLL assignments for the whole active id, not just the selected
        // node.
        new MekanSorumlulariBLL().DeleteBySinavID(currentUser.AktifSinavID);
    }

    private void OgrenciDagitim()
    {
        int dagitimStatus = new SinavOgrencileriBLL().Get_SinavDagitimiStatus(currentUser.AktifSinavID, currentUser.KurumID);
        // A status of 1 blocks distribution with an error message; any other value goes on to
        // SaveDagitim.
        if (dagitimStatus == 1)
        {
            new bMessageBox(this).showMessage("SinavYerleriTanimlama_SinavDagitimERROR");
            return;
        }


        
        new SinavOgrencileriBLL().SaveDagitim(currentUser.AktifSinavID, currentUser.KurumID);
        
        new bMessageBox(this).showMessage("SinavYerleriTanimlama_SinavDagitimOK");
    }

    private void loadKurumBinalar()
    {

        // Clearing first keeps a reload after saving from adding a second copy of every node.
        tvMekanlar.Nodes.Clear();

        BinaSorumlulariBLL clsBinaSorumlulari = new BinaSorumlulariBLL();
        DataSet ds = clsBinaSorumlulari.FindByKurumID(currentUser.KurumID, currentUser.AktifSinavID);

        tvMekanlar.DataSource = ds;
        // The flat rows become a hierarchy by linking each row's ParentID to another row's ID;
        // Level then counts depth from the root rows.
        tvMekanlar.DataFieldID = "ID";
        tvMekanlar.DataFieldParentID = "ParentID";
        tvMekanlar.DataValueField = "ID";
        tvMekanlar.DataBind();
        tvMekanlar.ExpandAllNodes();
        
        tvMekanlar.CheckBoxes = true;
        // Names the client function run after a checkbox changes; the tree itself only stores the
        // name.
        tvMekanlar.AfterClientCheck = "AfterClientCheck";
        divGorevli.Style.Clear();
        divGorevli.Style.Add("display", "none");

        // An empty result still binds an empty tree, and the user is told that no locations are
        // defined.
        if (ds.Tables[0].Rows.Count <= 0)
        { 
            new bMessageBox(this).showMessage("SinavYerleriTanimlama_MekanlarTanimliDegilMSG"); 
        }
    }

    private void createOgrencilerGrid()
    {
        grdOgrenciler = new bGrid();

        // Short fixed IDs keep the grid's generated client IDs stable across requests, which
        // posted selection depends on.
        grdOgrenciler.ID = "O";
        grdOgrenciler.MasterTableView.ID = "OM";

        grdOgrenciler.AllowPaging = false;
        grdOgrenciler.Width = Unit.Percentage(98);
        grdOgrenciler.MasterTableView.Width = Unit.Percentage(100);
        grdOgrenciler.AllowMultiRowSelection = true;

        // With paging off, the large page size keeps every student row on one page.
        grdOgrenciler.MasterTableView.PageSize = 1000;
        grdOgrenciler.AllowSorting = false;


        // The MEKANID and SINAVOGRENCIID columns are the ones EditOgrenciMekan reads from the
        // selected row by unique name.
        grdOgrenciler.ColumnList.Add(bGridColumnType.Text, "", "", SinavSiniflariBLL.DAL.FIELD_MEKANID, SinavSiniflariBLL.DAL.FIELD_MEKANID, true, false);
        grdOgrenciler.ColumnList.Add(bGridColumnType.Text, "SinavYerleriTanimlama_MekanYeriSiraNo", "", SinavOgrencileriBLL.DAL.FIELD_MEKANYERISIRANO, SinavOgrencileriBLL.DAL.FIELD_MEKANYERISIRANO, true, Unit.Percentage(10));
        grdOgrenciler.ColumnList.Add(bGridColumnType.Text, "SinavYerleriTanimlama_TckimlikNo", "", KisilerBLL.DAL.FIELD_TCKIMLIKNO, KisilerBLL.DAL.FIELD_TCKIMLIKNO, true, Unit.Percentage(20));
        grdOgrenciler.ColumnList.Add(bGridColumnType.Text, "SinavYerleriTanimlama_Adi", "", KisilerBLL.DAL.FIELD_ADI, KisilerBLL.DAL.FIELD_ADI, true, Unit.Percentage(35));
        grdOgrenciler.ColumnList.Add(bGridColumnType.Text, "SinavYerleriTanimlama_Soyadi", "", KisilerBLL.DAL.FIELD_SOYADI, KisilerBLL.DAL.FIELD_SOYADI, true, Unit.Percentage(35));
        grdOgrenciler.ColumnList.Add(bGridColumnType.Text, "", "", SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID, SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID, true, false);
        // SelectedIDs, counted in BActionBarOgrenci_Click, holds values of this column.
        grdOgrenciler.SelectedIDUniqueName = SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID;
        grdOgrenciler.ApplyColumns();

        grdOgrenciler.NeedDataSource +=new GridNeedDataSourceEventHandler(grdOgrenciler_NeedDataSource);

  
        // Clearing the panel first keeps the rebuild on each request from stacking grids in it.
        aspPanelOgrenciler.Controls.Clear();
        aspPanelOgrenciler.Controls.Add(grdOgrenciler);
    }

    private void grdOgrenciler_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // Students show only for a level-2 node; with no selection or a level 0 or 1 node the grid
        // gets no student rows from this handler.
        if (tvMekanlar.SelectedNodes.Count == 0)
        {
            grdOgrenciler.DataSource = new ArrayList();
        }
        else
        {

            // Whenever a node is selected, this handler sets the user grid's source to an empty
            // list.
            grdGorevliler.DataSource = new ArrayList();

            if (tvMekanlar.SelectedNode.Level == 2)//Mekan
            {
                grdOgrenciler.DataSource = new ArrayList();
                String selectedMekanID = tvMekanlar.SelectedNode.Value;
                DataSet ds;
                SinavOgrencileriBLL clsSinavOgrencilerBLL = new SinavOgrencileriBLL();
                ds = clsSinavOgrencilerBLL.FindByOkulIDSinavIDForBinaKatMekan(currentUser.OkulID, currentUser.AktifSinavID);
                // Narrows the full result to the selected node, e.g. node value 42 gives the
                // filter MekanID='42'.
                ds.Tables[0].DefaultView.RowFilter = "MekanID='" + selectedMekanID + "'";
                grdOgrenciler.DataSource = ds.Tables[0].DefaultView;
            }
        }
    }




    /// <summary>
    /// Staff grid: the ClientSelectColumn gives each row a selection box, USERID is what
    /// gorevliSave writes, and the SEC column drives preselection in grdGorevliler_ItemDataBound.
    /// </summary>
    private void createGorevlilerGrid()
    {
        grdGorevliler = new bGrid();

        grdGorevliler.ID = "GRD_SNV_YER_TNM";
        grdGorevliler.MasterTableView.ID = "GRD_SNV_YER_TNM_MTV";

        grdGorevliler.Width = Unit.Percentage(98);
        grdGorevliler.MasterTableView.Width = Unit.Percentage(100);
        grdGorevliler.AllowMultiRowSelection = true;

        grdGorevliler.MasterTableView.PageSize = 1000;
        grdGorevliler.AllowSorting = false;


        grdGorevliler.ColumnList.Add(bGridColumnType.ClientSelectColumn, "", "", "SecX", "SecX", true, Unit.Percentage(5)); 
        grdGorevliler.ColumnList.Add(bGridColumnType.Text, "SinavYerleriTanimlama_KullaniciAdi", "", PortalUsersBLL.DAL.FIELD_USERNAME, PortalUsersBLL.DAL.FIELD_USERNAME, true, Unit.Percentage(20));
        grdGorevliler.ColumnList.Add(bGridColumnType.Text, "SinavYerleriTanimlama_Adi", "", KisilerBLL.DAL.FIELD_ADI, KisilerBLL.DAL.FIELD_ADI, true, Unit.Percentage(35));
        grdGorevliler.ColumnList.Add(bGridColumnType.Text, "SinavYerleriTanimlama_Soyadi", "", KisilerBLL.DAL.FIELD_SOYADI, KisilerBLL.DAL.FIELD_SOYADI, true, Unit.Percentage(40));
        grdGorevliler.ColumnList.Add(bGridColumnType.Text, "", "", PortalUsersBLL.DAL.FIELD_USERID, PortalUsersBLL.DAL.FIELD_USERID, true, false);
        grdGorevliler.ColumnList.Add(bGridColumnType.Text, "", "", "SEC", "SEC", true, false);

        grdGorevliler.SelectedIDUniqueName = PortalUsersBLL.DAL.FIELD_USERID;
        grdGorevliler.ApplyColumns();

        grdGorevliler.NeedDataSource += new GridNeedDataSourceEventHandler(grdGorevliler_NeedDataSource);
        // ItemDataBound is attached here so preselection happens each time rows are bound.
        grdGorevliler.ItemDataBound += grdGorevliler_ItemDataBound;

        pnlGorevliler.Controls.Clear();
        pnlGorevliler.Controls.Add(grdGorevliler);

    }

    /// <summary>
    /// Writes each selected row's USERID as a GorevliID element with a UserID attribute inside a
    /// Gorevli root; with no selected rows the root is empty.
    /// </summary>
    private void gorevliSave()
    {   
        StringBuilder xmlString = new StringBuilder();
        XmlWriter writer = XmlWriter.Create(xmlString);
        writer.WriteStartElement("Gorevli");
        foreach (GridDataItem item in grdGorevliler.MasterTableView.Items)
        {
            if (item.Selected == true)
            {
                writer.WriteStartElement("GorevliID");
                writer.WriteAttributeString("UserID", item[PortalUsersBLL.DAL.FIELD_USERID].Text);
                writer.WriteEndElement();
            }
        }
        // Close flushes the buffered output and closes the open root element; reading the
        // StringBuilder before this would give incomplete XML.
        writer.Close();
        
        // The selected node's Level chooses which DAL stores the list for that node's ID,
        // replacing its user set for the active id.
        switch (tvMekanlar.SelectedNode.Level)
        {
            case 0: //Bina Sorumlusu;
                BinaSorumlulariBLL.DAL.saveXML(currentUser.AktifSinavID, tvMekanlar.SelectedNode.Value, xmlString.ToString());
                break;
            case 1: //Katsorumlusu;
                KatSorumlulariBLL.DAL.saveXML(currentUser.AktifSinavID, tvMekanlar.SelectedNode.Value, xmlString.ToString());
                break;
            case 2: //Mekan Sorumlusu;
                MekanSorumlulariBLL.DAL.saveXML(currentUser.AktifSinavID, tvMekanlar.SelectedNode.Value, xmlString.ToString());
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Sorts every checked node by Level into one of three documents: e.g. checked level-0 node 3
    /// and level-2 nodes 10 and 11 give one Binalar with BinaID 3, an empty KatSorumlu root and two
    /// Mekanlar elements with MekanID 10 and 11.
    /// </summary>
    private void gorevliAtamadanSave()
    {
        
        StringBuilder xmlStringBinaSorumlu = new StringBuilder();
        StringBuilder xmlStringKatSorumlu = new StringBuilder();
        StringBuilder xmlStringMekanSorumlu = new StringBuilder();
        StringBuilder xmlStringGorevli = new StringBuilder();
            


        XmlWriter writerBinaSorumlu = XmlWriter.Create(xmlStringBinaSorumlu);
        XmlWriter writerKatSorumlu = XmlWriter.Create(xmlStringKatSorumlu);
        XmlWriter writerMekanSorumlu = XmlWriter.Create(xmlStringMekanSorumlu);

       

        writerBinaSorumlu.WriteStartElement("BinaSorumlu");
        writerKatSorumlu.WriteStartElement("KatSorumlu");   
        writerMekanSorumlu.WriteStartElement("MekanSorumlu");

        for (int i = 0; i < tvMekanlar.CheckedNodes.Count; i++)
        {
            RadTreeNode node = tvMekanlar.CheckedNodes[i] as RadTreeNode;

            switch (node.Level)
            {
                case 0: //Bina Sorumlusu;
                    writerBinaSorumlu.WriteStartElement("Binalar");
                    writerBinaSorumlu.WriteAttributeString("BinaID", node.Value);
                    writerBinaSorumlu.WriteEndElement();
                    break;
                case 1: //Katsorumlusu;
                    writerKatSorumlu.WriteStartElement("Katlar");
                    writerKatSorumlu.WriteAttributeString("KatID", node.Value);
                    writerKatSorumlu.WriteEndElement();

                    break;
                case 2: //Mekan Sorumlusu;
                    writerMekanSorumlu.WriteStartElement("Mekanlar");
                    writerMekanSorumlu.WriteAttributeString("MekanID", node.Value);
                    writerMekanSorumlu.WriteEndElement();
                    break;
                default:
                    break;
            }
        }


        // All three writers must be closed before their builders are read, or the XML would be
        // incomplete.
        writerBinaSorumlu.Close();
        writerKatSorumlu.Close();
        writerMekanSorumlu.Close();



        // The three documents go to the DAL in one saveAllXML call together with KurumID and the
        // active id.
        BinaSorumlulariBLL.DAL.saveAllXML(currentUser.KurumID, currentUser.AktifSinavID, xmlStringBinaSorumlu.ToString(), xmlStringKatSorumlu.ToString(), xmlStringMekanSorumlu.ToString());

        

    }
    #endregion


    protected void tvMekanlar_NodeClick(object o, RadTreeNodeEventArgs e)
    {
    }






    protected void lnkAltKurumlarSinavYerleriDagitiminiYap_Click(object sender, EventArgs e)
    {
        // Reads a single row of totals for the active id; a null row means no totals came back and
        // distribution is refused.
        DataRow dr = new SinavOgrencileriBLL().FindOgrenciSayisiMekanKapasitesiForSaveDagitimAltKurumlarda(currentUser.AktifSinavID);
        if (dr == null)
        {
            new bMessageBox(this).showMessage("SinavYerleriTanimlama_SinavDagitimERROR");
            return;
        }

        // Distribution needs capacity at least equal to the student count: 120 students against
        // 100 seats is refused, while 100 against 100 passes.
        if (int.Parse(dr["ToplamSinavOgrenciSayisi"].ToString()) > int.Parse(dr["ToplamSinavMekanKapasitesi"].ToString()))
        {
            new bMessageBox(this).showMessage("SinavYerleriTanimlama_SinavDagitimERROR");
            return;
        }
        
        new SinavOgrencileriBLL().SaveDagitimAltKurumlarda(currentUser.AktifSinavID);
        
        new bMessageBox(this).showMessage("SinavYerleriTanimlama_SinavDagitimOK");
    }
}
