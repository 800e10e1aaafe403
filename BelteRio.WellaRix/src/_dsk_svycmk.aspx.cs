/*
 * Lets a user maintain the institution's buildings, floors and rooms as one tree and, for a room,
 * pick which schools of the active exam use it. Page_Load binds the tree once. New and Edit fill
 * the shared edit panel, leaving the record's ID in txtAciklama.Value and its parent ID in
 * ViewState under PARENT_KEY. Save reads both back on a later postback and writes a building,
 * floor or room according to the chosen type. The school grid is rebuilt in OnInit on every
 * request and loaded from the selected tree node, and its selected rows go with a room save as
 * XML.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Xml;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Data;
using Telerik.WebControls;
using BelteRio.SNV.Business.Entities;

public partial class DesktopModules_Sinav_MekanTanimlari : PortalModuleControl
{
    #region Fields

    /// <summary>
    /// ViewState key for the parent of the record in the panel. It holds null for a building, the
    /// building ID for a floor and the floor ID for a room, and Save reads it for floors and rooms.
    /// </summary>
    private const string PARENT_KEY = "Sinav_MekanTanimlari_PARENT";
    /// <summary>
    /// This grid is built in code rather than declared in markup, so OnInit has to recreate it on
    /// every request.
    /// </summary>
    bGrid grdOkullar;
    protected bTreeView tvBinalar;
    protected bActionBar actionBar, actionBarPanel;
    protected Panel pnlInfo, pnlOkulSec;
    protected HtmlTableRow rowOkulSecim, trMekanTuru, trMekanKodu, trMekanKapasitesi;
    protected bDropDownList bDropDownList_MekanTuru, bDropDownListMekanTurleri;
    protected bTextBox txtAciklama, bTextBoxMekanKodu, bTextBox_MekanKapasitesi;
    protected bRequiredFieldValidator bRequiredFieldValidator_MekanKodu, bRequiredFieldValidator_Kapasite;

    #endregion Fields

    #region Internal Properties

    /// <summary>
    /// Bina ID
    /// </summary>
    private string BinaID
    {
        get
        {
            // Unset keys come back as an empty string rather than null.
            return (ViewState["BinaID"] == null) ? "" : ViewState["BinaID"].ToString();
        }
        set
        {
            ViewState["BinaID"] = value;
        }
    }

    /// <summary>
    /// Kat ID
    /// </summary>
    private string KatID
    {
        get
        {
            return (ViewState["KatID"] == null) ? "" : ViewState["KatID"].ToString();
        }
        set
        {
            ViewState["KatID"] = value;
        }
    }

    /// <summary>
    /// Mekan ID
    /// </summary>
    private string MekanID
    {
        get
        {
            return (ViewState["MekanID"] == null) ? "" : ViewState["MekanID"].ToString();
        }
        set
        {
            ViewState["MekanID"] = value;
        }
    }

    #endregion

    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
        // Later postbacks restore the tree and buttons from viewstate, and running this again
        // would add the buttons a second time.
        if (Page.IsPostBack)
            return;

        //kurumun tanimli bina, kat ve mekanlarini getirir
        loadKurumBinalar();

        //action bar
        actionBar.ButtonList.Add(ActionBarButtonType.New);
        actionBar.ButtonList.Add(ActionBarButtonType.Edit);
        actionBar.ButtonList.Add(ActionBarButtonType.Delete, null, true, null, true, "MekanTanimlari_Delete");
        actionBar.ButtonList.Add(ActionBarButtonType.Close, null, true, "radCloseWindow();");
        actionBarPanel.ButtonList.Add(ActionBarButtonType.Save);
        actionBarPanel.ButtonList.Add(ActionBarButtonType.Close);
        // Index 1 is the Close button added just above. Turning off its validation lets the panel
        // close while required fields are empty.
        actionBarPanel.ButtonList[1].CausesValidation = false;
    }

    protected override void OnInit(EventArgs e)
    {
        // Creating the grid here, before viewstate is loaded and events fire, lets it restore its
        // rows and selections and raise its events on postbacks.
        base.OnInit(e);
        createOkullarGrid();
    }

    protected void actionBar_ActionBarClick(ActionBarEventArgs e)
    {
        // Close is not handled here; its client script closes the window.
        switch (e.Button.Type)
        {
            case ActionBarButtonType.New:
                NewBinaKatMekan();
                break;
            case ActionBarButtonType.Edit:
                EditBinaKatMekan();
                break;
            case ActionBarButtonType.Delete:
                deleteBinaKatMekan();
                break;
            default:
                break;
        }
    }

    protected void actionBarPanel_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Save:
                SaveBinaKatMekan();
                break;
            // This hides the panel without saving anything.
            case ActionBarButtonType.Close:
                pnlInfo.Visible = false;
                break;
            default:
                break;
        }

    }

    private void grdOkullar_ItemDataBound(object sender, GridItemEventArgs e)
    {

        if (!(e.Item is GridDataItem)) return;
        GridDataItem dataItem = e.Item as GridDataItem;

        // Empty grid cells render as "&nbsp;", so a row starts out selected only when its MekanID
        // cell has a value.
        dataItem.Selected = (dataItem[MekanlarBLL.DAL.FIELD_MEKANID].Text == "&nbsp;" ? false : true);
    }

    private void grdOkullar_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // With no node selected, the query gets a null room ID.
        string mekanID = (tvBinalar.SelectedNode == null ? null : tvBinalar.SelectedNode.Value);
        MekanlarBLL mekanlarDBBLL = new MekanlarBLL();
        grdOkullar.DataSource = mekanlarDBBLL.Find_BySinavIDMekanID(currentUser.AktifSinavID, mekanID);
    }

    private void loadKurumBinalar()
    {
        BinalarBLL entity = new BinalarBLL();
        // The tree is built from a flat table in which each row's ParentID points at another row's
        // ID, which nests floors under buildings and rooms under floors.
        tvBinalar.DataSource = entity.FindByKurumID(currentUser.RealKurumID);

        tvBinalar.DataFieldID = "ID";
        tvBinalar.DataFieldParentID = "ParentID";
        tvBinalar.DataTextField = BinalarBLL.DAL.FIELD_ACIKLAMA;
        tvBinalar.DataValueField = "ID";
        tvBinalar.DataBind();
        // Every level is expanded after each reload, including the reloads that Save and delete
        // trigger.
        tvBinalar.ExpandAllNodes();

        // This list supplies the room type that Save stores as MekanTurID.
        bDropDownListMekanTurleri.DataSourceEnum = typeof(BelteRio.SNV.Enumeration.MekanTurleri);
    }

    /// <summary>
    /// Secilen tree node'na gore yeni bina, kat veya mekan olusturur
    /// </summary>
    private void NewBinaKatMekan()
    {
        pnlInfo.Visible = true;
        // The school grid row stays hidden unless a room is the selected node.
        rowOkulSecim.Style.Clear();
        rowOkulSecim.Style.Add("display", "none");

        bDropDownList_MekanTuru.Items.Clear();

        // With nothing selected, only the building category is offered and the new record has no
        // parent.
        if (tvBinalar.SelectedNode == null)
        {
            //server-side drop down doldurulur
            bDropDownList_MekanTuru.EnumCategory = BelteRio.GNL.Business.ResourceManager.GetEnumCategory(typeof(BelteRio.SNV.Enumeration.BinaKatMekan), BelteRio.SNV.Enumeration.BinaKatMekan.Bina);
            bDropDownList_MekanTuru.DataSourceEnumCategory = typeof(BelteRio.SNV.Enumeration.BinaKatMekan);

            ViewState[PARENT_KEY] = null;
            registerMekanScripts(BelteRio.SNV.Enumeration.BinaKatMekan.Bina);
        }
        else
        {
            // Each tree node carries its level as an integer in the hdnTIP hidden field of its
            // template.
            HiddenField hdnMekanTuru = (HiddenField)tvBinalar.SelectedNode.FindControl("hdnTIP");

            BelteRio.SNV.Enumeration.BinaKatMekan binaKatMekan = (BelteRio.SNV.Enumeration.BinaKatMekan)Convert.ToInt32(hdnMekanTuru.Value);

            switch (binaKatMekan)
            {
                case BelteRio.SNV.Enumeration.BinaKatMekan.Bina:

                    bDropDownList_MekanTuru.DataSourceEnum = typeof(BelteRio.SNV.Enumeration.BinaKatMekan);
                    // The full type list is offered minus its item at index 2, floor is
                    // preselected, and the selected building becomes the parent.
                    bDropDownList_MekanTuru.Items.Remove(bDropDownList_MekanTuru.Items[2]);
                    bDropDownList_MekanTuru.SelectedValueInt32 = (int)BelteRio.SNV.Enumeration.BinaKatMekan.Kat;
                    ViewState[PARENT_KEY] = this.tvBinalar.SelectedNode.Value;
                    registerMekanScripts(BelteRio.SNV.Enumeration.BinaKatMekan.Bina);
                    break;

                case BelteRio.SNV.Enumeration.BinaKatMekan.Kat:
                case BelteRio.SNV.Enumeration.BinaKatMekan.Mekan:

                    bDropDownList_MekanTuru.EnumCategory = BelteRio.GNL.Business.ResourceManager.GetEnumCategory(typeof(BelteRio.SNV.Enumeration.BinaKatMekan), BelteRio.SNV.Enumeration.BinaKatMekan.Mekan);
                    bDropDownList_MekanTuru.DataSourceEnumCategory = typeof(BelteRio.SNV.Enumeration.BinaKatMekan);

                    // Under a room, the new record becomes that room's sibling: its parent is the
                    // room's floor and the school grid row is shown. Under a floor, the floor
                    // itself is the parent.
                    if (binaKatMekan == BelteRio.SNV.Enumeration.BinaKatMekan.Mekan)
                    {
                        rowOkulSecim.Style.Clear();
                        rowOkulSecim.Style.Add("display", "block");
                        ViewState[PARENT_KEY] = tvBinalar.SelectedNode.Parent.Value;
                    }
                    else
                        ViewState[PARENT_KEY] = tvBinalar.SelectedNode.Value;

                    // Room fields and their validators are switched on in both cases.
                    registerMekanScripts(BelteRio.SNV.Enumeration.BinaKatMekan.Mekan);
                    break;

                default:
                    break;
            }

        }
        txtAciklama.Text = "";
        // Save uses txtAciklama.Value as the record ID, so a new record gets a fresh GUID here,
        // while Edit puts the selected node's ID there.
        txtAciklama.Value = Guid.NewGuid().ToString();
    }

    /// <summary>
    /// Secilen tree node'na ait secilmis bina, kat veya mekani duzenler
    /// </summary>
    private void EditBinaKatMekan()
    {
        // Without a selected node there is nothing to edit.
        if (tvBinalar.SelectedNode == null)
            return;

        pnlInfo.Visible = true;
        rowOkulSecim.Style.Clear();
        rowOkulSecim.Style.Add("display", "none");

        HiddenField hdnMekanTuru = (HiddenField)tvBinalar.SelectedNode.FindControl("hdnTIP");

        txtAciklama.Text = tvBinalar.SelectedNode.Text.Trim();
        txtAciklama.Value = tvBinalar.SelectedNode.Value;
        // The type list is narrowed to the category of the node's own level.
        bDropDownList_MekanTuru.EnumCategory = BelteRio.GNL.Business.ResourceManager.GetEnumCategory(typeof(BelteRio.SNV.Enumeration.BinaKatMekan), (BelteRio.SNV.Enumeration.BinaKatMekan)Convert.ToInt32(hdnMekanTuru.Value));
        bDropDownList_MekanTuru.DataSourceEnumCategory = typeof(BelteRio.SNV.Enumeration.BinaKatMekan);

        switch (((BelteRio.SNV.Enumeration.BinaKatMekan)Convert.ToInt32(hdnMekanTuru.Value)))
        {
            case BelteRio.SNV.Enumeration.BinaKatMekan.Bina:

                this.ViewState[PARENT_KEY] = null;
                break;

            case BelteRio.SNV.Enumeration.BinaKatMekan.Kat:

                // The parent comes from the tree, so Save keeps the floor under its building.
                this.ViewState[PARENT_KEY] = tvBinalar.SelectedNode.Parent.Value;
                break;

            case BelteRio.SNV.Enumeration.BinaKatMekan.Mekan:

                this.ViewState[PARENT_KEY] = tvBinalar.SelectedNode.Parent.Value;

                MekanlarBLL mekanDBBLL = new MekanlarBLL();

                // The room is loaded by the node ID, and its stored MekanAciklama replaces the
                // tree text in the description box.
                mekanDBBLL.Get(tvBinalar.SelectedNode.Value);
                txtAciklama.Text = mekanDBBLL.MekanAciklama;
                bTextBoxMekanKodu.Text = mekanDBBLL.MekanKodu;
                bTextBox_MekanKapasitesi.Text = mekanDBBLL.Kapasite.ToString();
                bDropDownListMekanTurleri.SelectedValueInt32 = (int)mekanDBBLL.MekanTurID;

                rowOkulSecim.Style.Clear();
                rowOkulSecim.Style.Add("display", "block");
                // Rebind raises NeedDataSource for the selected room, and ItemDataBound then
                // preselects the rows that carry a MekanID.
                grdOkullar.Rebind();

                break;
        }

        registerMekanScripts((BelteRio.SNV.Enumeration.BinaKatMekan)Convert.ToInt32(hdnMekanTuru.Value));
        bDropDownList_MekanTuru.Focus();
    }

    private void SaveBinaKatMekan()
    {
        // The level written is taken from the type list, not from the tree node.
        switch (((BelteRio.SNV.Enumeration.BinaKatMekan)bDropDownList_MekanTuru.SelectedValueInt32))
        {
            case BelteRio.SNV.Enumeration.BinaKatMekan.Bina:

                BinalarBLL binalarDBBLL = new BinalarBLL();
                // BinaID is txtAciklama.Value: either the GUID set by New or the existing ID set
                // by Edit.
                binalarDBBLL.BinaID = txtAciklama.Value;
                binalarDBBLL.KurumID = currentUser.RealKurumID;
                binalarDBBLL.Aciklama = txtAciklama.Text;
                binalarDBBLL.Save();
                break;

            case BelteRio.SNV.Enumeration.BinaKatMekan.Kat:
                KatlarBLL katlarDBBLL = new KatlarBLL();
                katlarDBBLL.KatID = txtAciklama.Value;
                // The parent ID must already be in ViewState from New or Edit; for a floor it is
                // the building.
                katlarDBBLL.BinaID = ViewState[PARENT_KEY].ToString();
                katlarDBBLL.Aciklama = txtAciklama.Text;
                katlarDBBLL.Save();
                break;

            case BelteRio.SNV.Enumeration.BinaKatMekan.Mekan:

                MekanlarBLL mekanlarDBBLL = new MekanlarBLL();
                mekanlarDBBLL.MekanID = txtAciklama.Value;
                mekanlarDBBLL.KatID = ViewState[PARENT_KEY].ToString();
                mekanlarDBBLL.MekanTurID = (BelteRio.SNV.Enumeration.MekanTurleri)bDropDownListMekanTurleri.SelectedValueInt32;
                mekanlarDBBLL.MekanKodu = bTextBoxMekanKodu.Text.Trim();
                mekanlarDBBLL.MekanAciklama = txtAciklama.Text.Trim();
                // Convert.ToInt16 throws on text that is not a whole number from -32768 to 32767,
                // e.g. "40000" or "abc". The required validator only checks that the box is
                // filled.
                mekanlarDBBLL.Kapasite = Convert.ToInt16(bTextBox_MekanKapasitesi.Text.Trim());

                // The schools ticked in the grid are sent with the room save as XML, together with
                // the active exam ID.
                string okulIDs = getSinavOkullari();
                mekanlarDBBLL.Save(currentUser.AktifSinavID, okulIDs);
                break;
        }
        // Rebinding shows the new or changed entry in the tree.
        loadKurumBinalar();
        pnlInfo.Visible = false;
    }

    /// <summary>
    /// Mekana ait alanlarin gorunurlugunu ve dogrulayicilarini ayarlar
    /// </summary>
    private void registerMekanScripts(BelteRio.SNV.Enumeration.BinaKatMekan binaKatMekan)
    {
        // The room code, capacity and type rows are shown, and their validators enabled, only for
        // the room level. For buildings and floors they are hidden and switched off, so an empty
        // code or capacity does not block the save.
        string display = binaKatMekan == BelteRio.SNV.Enumeration.BinaKatMekan.Mekan ? "block" : "none";
        trMekanKapasitesi.Style.Add(HtmlTextWriterStyle.Display, display);
        trMekanKodu.Style.Add(HtmlTextWriterStyle.Display, display);
        trMekanTuru.Style.Add(HtmlTextWriterStyle.Display, display);
        bRequiredFieldValidator_MekanKodu.Enabled = binaKatMekan == BelteRio.SNV.Enumeration.BinaKatMekan.Mekan;
        bRequiredFieldValidator_Kapasite.Enabled = binaKatMekan == BelteRio.SNV.Enumeration.BinaKatMekan.Mekan;
    }

    /// <summary>
    /// Secilmis bina, kat veya mekani siler
    /// </summary>
    private void deleteBinaKatMekan()
    {
        if (tvBinalar.SelectedNode == null)
            return;

        // The level is read from the node's hdnTIP field, as in New and Edit.
        HiddenField hdnMekanTuru = (HiddenField)tvBinalar.SelectedNode.FindControl("hdnTIP");
        try
        {
            switch ((BelteRio.SNV.Enumeration.BinaKatMekan)Convert.ToInt32(hdnMekanTuru.Value))
            {
                case BelteRio.SNV.Enumeration.BinaKatMekan.Bina:
                    BinalarBLL binalarDBBLL = new BinalarBLL();
                    binalarDBBLL.Delete(tvBinalar.SelectedNode.Value);
                    break;
                case BelteRio.SNV.Enumeration.BinaKatMekan.Kat:
                    KatlarBLL katlarDBBLL = new KatlarBLL();
                    katlarDBBLL.Delete(tvBinalar.SelectedNode.Value);
                    break;
                case BelteRio.SNV.Enumeration.BinaKatMekan.Mekan:
                    MekanlarBLL mekanlarDBBLL = new MekanlarBLL();
                    mekanlarDBBLL.Delete(tvBinalar.SelectedNode.Value);
                    break;
                default:
                    break;
            }
        }
        catch (Exception ex)
        {
            // Any exception from the delete is turned into an information message, shown through a
            // client script block registered under the key "UYARI", instead of failing the
            // request.
            this.Page.ClientScript.RegisterClientScriptBlock(GetType(), "UYARI", new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message), true);
        }
        // The tree is reloaded whether or not the delete succeeded.
        loadKurumBinalar();
    }

    private void createOkullarGrid()
    {
        grdOkullar = new bGrid();
        // Fixed IDs keep the grid's state and postback events matched across requests.
        grdOkullar.ID = "GRD_MKN_OKUL_SEC";
        grdOkullar.MasterTableView.ID = "GRD_MKN_OKUL_SEC_MTV";

        grdOkullar.Width = Unit.Percentage(98);
        grdOkullar.MasterTableView.Width = Unit.Percentage(100);

        grdOkullar.AllowMultiRowSelection = true;
        grdOkullar.AllowSorting = false;
        grdOkullar.AllowPaging = false;
        // Paging is off, so this page size does not limit the rows shown.
        grdOkullar.MasterTableView.PageSize = 10;

        grdOkullar.ColumnList.Add(bGridColumnType.MultiSelect, "", "", "SecX", "SecX", true, Unit.Percentage(5));
        grdOkullar.ColumnList.Add(bGridColumnType.Text, "MekanTanimlari_KurumAdi", "", KurumBLL.DAL.FIELD_KURUMADI, KurumBLL.DAL.FIELD_KURUMADI, true, Unit.Percentage(45));
        grdOkullar.ColumnList.Add(bGridColumnType.Text, "MekanTanimlari_OkulAdi", "", OkulBLL.DAL.FIELD_OKULADI, OkulBLL.DAL.FIELD_OKULADI, true, Unit.Percentage(50));
        // getSinavOkullari reads the school ID column by cell text, and ItemDataBound reads the
        // MekanID column the same way, so both columns have to stay in the list.
        grdOkullar.ColumnList.Add(bGridColumnType.Text, "", "", OkulBLL.DAL.FIELD_OKUL_ID, OkulBLL.DAL.FIELD_OKUL_ID, true, false);
        grdOkullar.ColumnList.Add(bGridColumnType.Text, "", "", MekanlarBLL.DAL.FIELD_MEKANID, MekanlarBLL.DAL.FIELD_MEKANID, true, false);
        grdOkullar.ColumnList.Add(bGridColumnType.Text, "", "", "SEC", "SEC", true, false);

        grdOkullar.SelectedIDUniqueName = OkulBLL.DAL.FIELD_OKUL_ID;

        grdOkullar.ApplyColumns();

        // Handlers are attached on every request because the grid itself is new on each one.
        grdOkullar.NeedDataSource += new GridNeedDataSourceEventHandler(grdOkullar_NeedDataSource);
        grdOkullar.ItemDataBound += new GridItemEventHandler(grdOkullar_ItemDataBound);

        // Clearing the panel first leaves exactly one grid in it.
        pnlOkulSec.Controls.Clear();
        pnlOkulSec.Controls.Add(grdOkullar);
    }

    private string getSinavOkullari()
    {
        StringBuilder sb = new StringBuilder();
        // When writing to a StringBuilder, the default writer settings put an XML declaration
        // naming utf-16 at the start.
        XmlWriter w = XmlWriter.Create(sb);

        // For two ticked schools the result looks like <SinavMekanOkul><MekanOkulID OkulID="7"
        // /><MekanOkulID OkulID="12" /></SinavMekanOkul>; with none ticked, only the empty root is
        // written.
        w.WriteStartElement("SinavMekanOkul");

        // Paging is off, so every school row is on the single page and all selections are read
        // here.
        foreach (GridDataItem item in grdOkullar.MasterTableView.Items)
        {
            if (item.Selected)
            {
                w.WriteStartElement("MekanOkulID");
                w.WriteAttributeString("OkulID", item[OkulBLL.DAL.FIELD_OKUL_ID].Text);
                w.WriteEndElement();
            }
        }

        // Close flushes the writer and ends the still-open root element, so the builder holds the
        // full document only after this call.
        w.Close();

        return sb.ToString();
    }

    #endregion Events
}
