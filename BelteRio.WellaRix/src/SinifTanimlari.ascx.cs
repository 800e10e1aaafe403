/*
 * Shows a grid of Sinif records for the Seviye chosen in a dropdown, with an inline form for
 * creating, editing and deleting them, a popup for choosing a Mekan, and a link to a separate page
 * for the selected row. The grid is built in code on every request in OnInit. Page_Load sets up
 * the action buttons and fills the dropdown only on the first request, and that step also rebinds
 * the grid. SinifId, OkulSeviyeId and DersProgramiID are kept in ViewState between postbacks: Edit
 * and Delete take SinifId from the grid selection, and Save stores the id it gets back. When the
 * user's license is KursTecrube, the dropdown and grid are loaded through DersProgramlariBLL
 * queries scoped to DersProgramiID instead of the plain Seviye queries.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;

using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Business;

using BelteRio.GNL.Enumeration;

using BelteRio.SNV.Business.Entities;

using FENRARIO.WEBDershane.Business;
using FENRARIO.WEBDershane.Enumaration;

public class DesktopModules_Sinav_SinifTanimlari : BelteRio.GNL.Business.PortalModuleControl
{
    #region Private Declarations

    /// <summary>
    /// Used both as the data field and as the unique column name of the row-number column, whose
    /// text is set in GrdSiniflarItemDataBound rather than taken from the data.
    /// </summary>
    private const string SiraValue = "Sira";
    private const string HeaderSira = "#";
    private const string HeaderSeviye = "SinifTanimlari_Seviye";
    private const string HeaderSinifkodu = "SinifTanimlari_SinifKodu";
    private const string HeaderMekanbilgisi = "SinifTanimlari_MekanBilgisi";
    private const string HeaderSinifOgrenciSayisi = "SinifTanimlari_SinifOgrenciSayisi";
    private const string HeaderSinifKapasitesi = "SinifTanimlari_SinifKapasitesi";

    protected bLegendLabel lLblSeviyeSecimi;
    protected bLabel lblSeviye;
    protected bDropDownList ddlSeviyeler;
    protected Panel pnlSiniflar;
    protected bActionBar actionBar;
    protected HtmlGenericControl divSinif;
    protected bLegendLabel lLblSinifBilgisi;
    protected bLabel lblSinifSeviye;
    protected bTextBox txtSinifSeviye;
    protected bLabel lblSinifSinifKodu;
    protected bTextBox txtSinifSinifKodu;
    protected bRequiredFieldValidator rfvSinifSinifKodu;
    protected bLabel BLabel1;
    protected bTextBox BTextBox_SinifKapasitesi;
    protected bLabel lblSinifMekanBilgisi;
    protected bTextBox txtSinifMekanBilgisi;
    protected bButton btnSinifMekanBilgisi;
    protected bActionBar actionBarSinif;
    protected RadAjaxManager RAM;
    protected bWindow BWindowCO;

    /// <summary>
    /// Created in code rather than in markup, so it has to be rebuilt on every request before
    /// postback data and events are processed.
    /// </summary>
    private bGrid grdSiniflar;

    #endregion

    #region Public Properties

    /// <summary>
    /// Returns null when unset, unlike the other properties, which return an empty string. In
    /// KursTecrube mode LoadSeviyeler does nothing until this value is set.
    /// </summary>
    public String DersProgramiID
    {
        get
        {
            if (ViewState["dersProgramiID"] == null)
            {
                return null;
            }
            return ViewState["dersProgramiID"].ToString();
        }
        set
        {
            ViewState["dersProgramiID"] = value;
        }
    }

    /// <summary>
    /// An empty value means the form holds a new record. Save stores the id it gets back, so a
    /// second save of the same form updates that record.
    /// </summary>
    private string SinifId
    {
        get
        {
            if (ViewState["SinifId"] == null)
            {
                return string.Empty;
            }
            return ViewState["SinifId"].ToString();
        }
        set
        {
            ViewState["SinifId"] = value;
        }
    }

    /// <summary>
    /// Taken from the "osid" query string and used only outside KursTecrube mode, to preselect the
    /// dropdown.
    /// </summary>
    private string OkulSeviyeId
    {
        get
        {
            if (ViewState["OkulSeviyeId"] == null)
            {
                return string.Empty;
            }
            return ViewState["OkulSeviyeId"].ToString();
        }
        set
        {
            ViewState["OkulSeviyeId"] = value;
        }
    }

    #endregion

    #region WebAppControl MetodLari

    /// <summary>
    /// The grid is recreated here on every request, including postbacks, so that its restored
    /// state, SelectedIDs and event handlers are in place before the click handlers run.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        CreateSiniflarGrid();     
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // All of the setup below runs only on the first request.
        if (Page.IsPostBack == true)
            return;

        if (Request.QueryString["osid"] != null)
        {
            OkulSeviyeId = Request.QueryString["osid"];
        }

        // The client ShowWindow result is returned, so whether the button posts back depends on
        // that script.
        btnSinifMekanBilgisi.OnClientClick = "return ShowWindow('" + redirect.URLbWindow(Redirect.Sinavlar.Menu_SinavYonetimi_MekanSecimi) + "',400,400)";

        // Buttons are later addressed by index, so this order (0 New, 1 Edit, 2 Delete, 3 Custom,
        // 4 Back) must stay in step with the index-based code below.
        actionBar.ButtonList.Add(BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.New);
        actionBar.ButtonList.Add(BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Edit);
        actionBar.ButtonList.Add(BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Delete);
        actionBar.ButtonList.Add(BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Custom, "SinifTanimlari_Ogrenciler");
        actionBar.ButtonList.Add(BelteRio.Web.ToolboxControls.Component.ActionBarButtonType.Back);

        // Turned off so the form's required-field validator on the Sinif code does not block the
        // list actions.
        actionBar.ButtonList[0].CausesValidation = false;
        actionBar.ButtonList[1].CausesValidation = false;
        actionBar.ButtonList[2].CausesValidation = false;
        actionBar.ButtonList[3].CausesValidation = false;
        actionBar.ButtonList[4].CausesValidation = false;

        // In KursTecrube mode the Custom button is hidden, and Back runs only client script that
        // returns false, so the Back redirect in actionBar_Click is not reached from this button.
        if (currentUser.LisansTipi == LisansTipleri.KursTecrube)
        {
            actionBar.ButtonList[3].Visible = false;
            actionBar.ButtonList[4].ClientOnClick = "hideSinifDiv();return false;";
        }

        // Ok butonu oncesi mesajlar
        bMessageBox msgErr = new bMessageBox(this);
        // Client-side guard: with no row selected, an information message is shown and the
        // postback is cancelled. The server handlers read SelectedIDs[0] and rely on this check.
        // Delete also asks for confirmation.
        actionBar.ButtonList[1].ClientOnClick = "if(SelectedRowsCount() == 0)\n{" + msgErr.getInformationMessage("SinifTanimlari_SinifSecimiMsg") + " return false;" + "}";
        actionBar.ButtonList[2].ClientOnClick = "if(SelectedRowsCount() == 0)\n{" + msgErr.getInformationMessage("SinifTanimlari_SinifSecimiMsg") + " return false;" + "}else{" + msgErr.getConfirmMessage("SinifTanimlari_SinifSilmeMsg", "SinifTanimlari_SinifSilmeTtl", 0) + "}";
        actionBar.ButtonList[3].ClientOnClick = "if(SelectedRowsCount() == 0)\n{" + msgErr.getInformationMessage("SinifTanimlari_SinifSecimiMsg") + " return false;" + "}";

        actionBarSinif.ButtonList.Add(ActionBarButtonType.Save);
        actionBarSinif.ButtonList.Add(ActionBarButtonType.Cancel);

        // Fills the dropdown and, on the paths that reach its end, rebinds the grid for the chosen
        // Seviye.
        LoadSeviyeler();
    }

    private void CreateSiniflarGrid()
    {
        grdSiniflar = new bGrid();
        grdSiniflar.ID = "GRD_DRS";
        grdSiniflar.MasterTableView.ID = "GRD_DRS_MTV";
        grdSiniflar.Width = Unit.Percentage(99);
        grdSiniflar.MasterTableView.Width = Unit.Percentage(100);
        grdSiniflar.AllowPaging = false;

        // The last two columns carry MekanID, which ItemDataBound reads per row, and SinifID,
        // which supplies SelectedIDs. Both have empty headers.
        grdSiniflar.ColumnList.Add(bGridColumnType.Label, HeaderSira, SiraValue, string.Empty, SiraValue, true, Unit.Percentage(8));
        grdSiniflar.ColumnList.Add(bGridColumnType.Label, HeaderSeviye, string.Empty, SeviyeBLL.DAL.FIELD_SEVIYE_ID, SeviyeBLL.DAL.FIELD_SEVIYE_ID, true, Unit.Percentage(16));
        grdSiniflar.ColumnList.Add(bGridColumnType.Label, HeaderSinifkodu, string.Empty, SiniflarBLL.DAL.FIELD_SINIFKODU, SiniflarBLL.DAL.FIELD_SINIFKODU, true, Unit.Percentage(20));
        grdSiniflar.ColumnList.Add(bGridColumnType.Label, HeaderSinifOgrenciSayisi, string.Empty, SiniflarBLL.DAL.SP_SINIFOGRENCISAYISI, SiniflarBLL.DAL.SP_SINIFOGRENCISAYISI, true, Unit.Percentage(10));
        grdSiniflar.ColumnList.Add(bGridColumnType.Label, HeaderSinifKapasitesi, string.Empty, SiniflarBLL.DAL.FIELD_SINIFKAPASITESI, SiniflarBLL.DAL.FIELD_SINIFKAPASITESI, true, Unit.Percentage(10));
        grdSiniflar.ColumnList.Add(bGridColumnType.Label, HeaderMekanbilgisi, string.Empty, MekanlarBLL.DAL.FIELD_MEKANACIKLAMA, MekanlarBLL.DAL.FIELD_MEKANACIKLAMA, true, Unit.Percentage(36));
        grdSiniflar.ColumnList.Add(bGridColumnType.Label, string.Empty, string.Empty, SiniflarBLL.DAL.FIELD_MEKANID, SiniflarBLL.DAL.FIELD_MEKANID, true, false);
        grdSiniflar.ColumnList.Add(bGridColumnType.Label, string.Empty, string.Empty, SiniflarBLL.DAL.FIELD_SINIFID, SiniflarBLL.DAL.FIELD_SINIFID, true, false);
        grdSiniflar.SelectedIDUniqueName = SiniflarBLL.DAL.FIELD_SINIFID;

        // Called only after every column has been added to ColumnList.
        grdSiniflar.ApplyColumns();

        grdSiniflar.ClientSettings.ClientEvents.OnGridCreated = "GridCreated";
        grdSiniflar.NeedDataSource += new GridNeedDataSourceEventHandler(GrdSiniflarNeedDataSource);
        grdSiniflar.ItemDataBound += new GridItemEventHandler(GrdSiniflarItemDataBound);


        // Clearing the panel first keeps exactly one grid in it.
        pnlSiniflar.Controls.Clear();
        pnlSiniflar.Controls.Add(grdSiniflar);
    }

    /// <summary>
    /// Both branches filter by the dropdown's selected value. KursTecrube mode also filters by
    /// DersProgramiID.
    /// </summary>
    private void GrdSiniflarNeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        if (currentUser.LisansTipi == LisansTipleri.KursTecrube)
        {
            grdSiniflar.DataSource = new DersProgramlariBLL().FindByOkulSeviyeIDDersProgramiID(ddlSeviyeler.SelectedValue, this.DersProgramiID);
        }
        else
        {
            grdSiniflar.DataSource = new SiniflarBLL().FindByOkulSeviyeID(ddlSeviyeler.SelectedValue);
        }
    }

    private void GrdSiniflarItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            GridDataItem item = (GridDataItem)e.Item;
            // The Seviye cell arrives as a number, which is cast to the Seviyeler enum and
            // replaced by its description. Text that is not numeric makes Convert.ToInt32 throw.
            item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text = ResourceManager.GetEnumDescription(typeof(BelteRio.GNL.Enumeration.Seviyeler), (BelteRio.GNL.Enumeration.Seviyeler)Convert.ToInt32(item[SeviyeBLL.DAL.FIELD_SEVIYE_ID].Text));
            // The row number is the grid's current item count plus one.
            item[SiraValue].Text = (grdSiniflar.Items.Count + 1).ToString();

            // Runs one MekanlarBLL lookup per row. The code is appended in parentheses, so a
            // description "Lab" with code "L1" shows as "Lab(L1)". LoadSelectedClass and
            // RAM_AjaxRequest build the same text.
            MekanlarBLL mekan = new MekanlarBLL();
            mekan.Get(item[MekanlarBLL.DAL.FIELD_MEKANID].Text);
            item[MekanlarBLL.DAL.FIELD_MEKANACIKLAMA].Text = mekan.MekanAciklama;
            if (mekan.MekanKodu != String.Empty)
            {
                item[MekanlarBLL.DAL.FIELD_MEKANACIKLAMA].Text += "(" + mekan.MekanKodu + ")";
            }
        }
    }

    public void LoadSeviyeler()
    {
        // In KursTecrube mode the levels come from the group that KursTipleriClass derives from
        // the program's KursTipi. The level already linked to the program is selected, otherwise
        // the last item.
        if (currentUser.LisansTipi == LisansTipleri.KursTecrube)
        {
            if (this.DersProgramiID == null)
            {
                return;
            }
            DersProgramlariBLL dersProgram = new DersProgramlariBLL();
            dersProgram.Get(this.DersProgramiID);
            OkulGrup okulGrup = KursTipleriClass.FindKurumGrupID(dersProgram.KursTipi);

            ddlSeviyeler.DataTextField = SeviyeBLL.DAL.FIELD_SEVIYE_ACIKLAMA;
            ddlSeviyeler.DataValueField = OkulSeviyeleriBLL.DAL.FIELD_OKULSEVIYEID;
            ddlSeviyeler.DataSource = OkulSeviyeleriBLL.FindByOkulIDEgitimYiliIDKurumGrupID(currentUser.RealOkulID, currentUser.EgitimYili, (int)okulGrup);
            ddlSeviyeler.DataBind();

            DataSet ds = new DersProgramlariBLL().FindByOkulIDEgitimYiliIDDersProgramiID(currentUser.RealOkulID, currentUser.EgitimYili, this.DersProgramiID);
            if (ds.Tables[0].Rows.Count > 0)
            {
                ddlSeviyeler.SelectedValue = ds.Tables[0].Rows[0][OkulSeviyeleriBLL.DAL.FIELD_OKULSEVIYEID].ToString();
            }
            else
            {
                // With an empty list this sets SelectedIndex to -1, which leaves nothing selected.
                ddlSeviyeler.SelectedIndex = ddlSeviyeler.Items.Count - 1;
            }
        }
        else
        {
            ddlSeviyeler.DataTextField = SeviyeBLL.DAL.FIELD_SEVIYE_ACIKLAMA;
            ddlSeviyeler.DataValueField = OkulSeviyeleriBLL.DAL.FIELD_OKULSEVIYEID;
            ddlSeviyeler.DataSource = OkulSeviyeleriBLL.Find_ByOkulIDEgitimYiliID(currentUser.RealOkulID, currentUser.EgitimYili);
            ddlSeviyeler.DataBind();
            if (ddlSeviyeler.Items.Count > 0)
            {
                // Defaults to the last level unless an "osid" value overrides it below.
                ddlSeviyeler.SelectedIndex = ddlSeviyeler.Items.Count - 1;
            }

            // Returning here also skips the grid rebind at the end of the method.
            if (OkulSeviyeId == string.Empty)
            {
                return;
            }
            // The value must match an item in the list, or ASP.NET rejects the selection.
            ddlSeviyeler.SelectedValue = OkulSeviyeId;
        }

        // Clearing DataSource before Rebind makes the grid raise NeedDataSource again with the
        // current dropdown value.
        grdSiniflar.DataSource = null;
        grdSiniflar.Rebind();
    }

    #endregion

    #region BLL WebAppControl MetodLari
    private void Save()
    {
        try
        {
            // An empty capacity is saved as null. Non-numeric text throws, and the catch below
            // shows the error as a message.
            int? kapasite = null;
            if (BTextBox_SinifKapasitesi.Text != "")
            {
                kapasite = Convert.ToInt32(BTextBox_SinifKapasitesi.Text);
            }          


            // Level and Mekan come from the hidden Value of their text boxes, which
            // LoadEmptyClass, LoadSelectedClass or RAM_AjaxRequest filled in.
            SinifId = new SiniflarBLL(this.SinifId, txtSinifSeviye.Value, txtSinifMekanBilgisi.Value, txtSinifSinifKodu.Text, kapasite, DersProgramiID).Save();
               
            grdSiniflar.Rebind();
        }
        catch (Exception err)
        {
            // Errors are not rethrown. They are sent back as a client message script through the
            // RadAjaxManager.
            RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new BelteRio.GNL.Business.ExceptionManager(err).Message));
        }
    }

    private void Delete()
    {
        try
        {
            new SiniflarBLL().Delete(this.SinifId);
            grdSiniflar.Rebind();
        }
        catch (Exception err)
        {
            RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new BelteRio.GNL.Business.ExceptionManager(err).Message));
        }
    }

    /// <summary>
    /// Loads the record for SinifId into the form. The Seviye text is taken from the dropdown, not
    /// from the record.
    /// </summary>
    private void LoadSelectedClass()
    {
        SiniflarBLL sinifInfo = new SiniflarBLL();
        sinifInfo.Get(SinifId);

        txtSinifSeviye.Value = sinifInfo.OkulSeviyeID;
        txtSinifSeviye.Text = ddlSeviyeler.SelectedItem.Text;
        txtSinifSinifKodu.Text = sinifInfo.SinifKodu;

        // A null capacity is shown as an empty box, matching how Save reads it back.
        BTextBox_SinifKapasitesi.Text = !sinifInfo.SinifKapasitesi.HasValue ? "" : sinifInfo.SinifKapasitesi.ToString();

        MekanlarBLL mekan = new MekanlarBLL();
        mekan.Get(sinifInfo.MekanID);
        txtSinifMekanBilgisi.Text = mekan.MekanAciklama;

        if (mekan.MekanKodu != String.Empty)
        {
            txtSinifMekanBilgisi.Text += "(" + mekan.MekanKodu + ")";
        }
        txtSinifMekanBilgisi.Value = mekan.MekanID;
    }

    /// <summary>
    /// Clearing SinifId makes the next Save create a new record instead of updating the last one
    /// edited.
    /// </summary>
    private void LoadEmptyClass()
    {
        SinifId = string.Empty;

        txtSinifSeviye.Text = ddlSeviyeler.SelectedItem.Text;
        txtSinifSeviye.Value = ddlSeviyeler.SelectedValue;
        txtSinifSinifKodu.Text = string.Empty;

        BTextBox_SinifKapasitesi.Text = string.Empty;

        txtSinifMekanBilgisi.Text = string.Empty;
        txtSinifMekanBilgisi.Value = string.Empty;
    }

    #endregion

    #region Olaylar

    protected void ddlSeviyeler_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The grid's data source reads ddlSeviyeler.SelectedValue, so rebinding picks up the new
        // level.
        grdSiniflar.Rebind();
    }

    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.New:
                txtSinifSeviye.Text = ddlSeviyeler.SelectedItem.Text;
                txtSinifSeviye.Value = ddlSeviyeler.SelectedValue;

                // Shows the form through client script. The fields are then filled on the server.
                RAM.ResponseScripts.Add("setVisibleSinif(true);");
                LoadEmptyClass();
                break;
            case ActionBarButtonType.Edit:
                // Only the first selected id is used.
                SinifId = grdSiniflar.SelectedIDs[0].ToString();

                RAM.ResponseScripts.Add("setVisibleSinif(true);");
                LoadSelectedClass();

                break;
            case ActionBarButtonType.Delete:
                SinifId = grdSiniflar.SelectedIDs[0].ToString();
                // Delete reads the SinifId set on the line above.
                Delete();

                break;
            case ActionBarButtonType.Back:
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));

                break;
            case ActionBarButtonType.Custom:
                // Passes the selected Sinif id as "sid" and the current level as "osid".
                Response.Redirect(redirect.URL(Redirect.Sinavlar.Menu_SinavYonetimi_SinifOgrencileri) + "&sid=" + grdSiniflar.SelectedIDs[0] + "&osid=" + ddlSeviyeler.SelectedValue);
                break;
        }
    }

    protected void actionBarSinif_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Save:
                Save();
                break;
            case ActionBarButtonType.Cancel:
                // Only hides the form on the client. The fields and SinifId keep their values
                // until New or Edit reloads them.
                RAM.ResponseScripts.Add("setVisibleSinif(false);");
                break;
        }
    }

    /// <summary>
    /// Treats the request argument as a MekanID and fills the location text and hidden value in the
    /// same format as the grid.
    /// </summary>
    protected void RAM_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        MekanlarBLL mekan = new MekanlarBLL();
        mekan.Get(e.Argument);
        txtSinifMekanBilgisi.Text = mekan.MekanAciklama;
        if (mekan.MekanKodu != String.Empty)
        {
            txtSinifMekanBilgisi.Text += "(" + mekan.MekanKodu + ")";
        }
        txtSinifMekanBilgisi.Value = mekan.MekanID;
    }

    #endregion
}
