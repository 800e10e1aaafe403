/*
 * Runs a portal module page for maintaining Ogretmen records of the current kurum and okul. It is
 * built from a list grid, an edit form, a lesson-permission grid and, for Dershane licences, a
 * working-hour grid. Clicking duzenle in a row copies that row's hidden ids and fields into the
 * form and into ViewState-backed properties (UserId, KisiId, OgretmenId, OkulOgretmenId);
 * selecting a row sets OkulOgretmenId and loads that row's permissions. Save, Delete and the
 * permission grids read these ids across postbacks. Save writes the person, user, role set,
 * OkulOgretmen and question bank through one OgretmenBLL, and Delete removes the same chain in one
 * transaction. Both code-built grids are created in OnInit, while Page_Load adds Ajax wiring on
 * each request and fills buttons and lists only on the first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;
using BelteRio.GNL.Business;

/// <summary>
/// Portal module control that reads currentUser from its base class for the kurum and okul ids, the
/// licence type, the DersYili and the user's roles.
/// </summary>
public class DesktopModules_SB_Ogretmenler : BelteRio.GNL.Business.PortalModuleControl {
    #region Variables Manage

    /// <summary>
    /// ViewState["UserID"] to UserId assess
    /// </summary>
    private string UserId {
        get {
            // A missing entry reads as an empty string, not null, so callers compare with
            // string.Empty. When UserId is empty it is passed as is to OgretmenBLL and to every
            // addPortalRole call.
            if (ViewState["UserID"] == null)
                return String.Empty;
            else
                return ViewState["UserID"].ToString();
        }
        set {
            ViewState["UserID"] = value;
        }
    }

    /// <summary>
    /// ViewState["KisiID"] to KisiId assess
    /// </summary>
    private string KisiId {
        get {
            // Set by the duzenle command, by the TC lookup in OgretmenSave and by the value Save
            // returns. ChangeImage reads it to decide whether the photo follows the chosen gender.
            if (ViewState["KisiID"] == null)
                return String.Empty;
            else
                return ViewState["KisiID"].ToString();
        }
        set {
            ViewState["KisiID"] = value;
        }
    }

    /// <summary>
    /// ViewState["OgretmenID"] to OgretmenId assess
    /// </summary>
    private string OgretmenId {
        get {
            // Read by OgretmenDelete and copied into OgretmenBLL.OgretmenID on save; OgretmenNew
            // sets it back to empty.
            if (ViewState["OgretmenID"] == null)
                return String.Empty;
            else
                return ViewState["OgretmenID"].ToString();
        }
        set {
            ViewState["OgretmenID"] = value;
        }
    }

    /// <summary>
    /// ViewState["OkulOgretmenID"] to OkulOgretmenId assess
    /// </summary>
    private string OkulOgretmenId {
        get {
            // Keys the permission grid and the CS working-hour grid. Both data-source handlers
            // return early while it is empty, so those grids then get no data.
            if (ViewState["OkulOgretmenID"] == null)
                return String.Empty;
            else
                return ViewState["OkulOgretmenID"].ToString();
        }
        set {
            ViewState["OkulOgretmenID"] = value;
        }
    }

    /// <summary>
    /// ViewState["Ogretmenler_SelectedIndex"] to SelectedIndex assess
    /// </summary>
    private int SelectedIndex {
        get {
            // -1 means no row is stored. GrdOgretmenlerSelectedIndexChanged compares against it so
            // that clicking the already stored row again does not reload permissions. The cast to
            // int relies on only this property writing the key.
            if (ViewState["Ogretmenler_SelectedIndex"] == null)
                return -1;
            else
                return (int)ViewState["Ogretmenler_SelectedIndex"];
        }
        set {
            ViewState["Ogretmenler_SelectedIndex"] = value;
        }
    }

    /// <summary>
    /// Created in code in OnInit rather than declared in markup, so it must be rebuilt on every
    /// request before view state loads.
    /// </summary>
    bGrid GrdOgretmenler;
    /// <summary>
    /// Built the same way as GrdOgretmenler and placed into pnlOgretmenDersYetkileri.
    /// </summary>
    bGrid GrdOgretmenDersYetkileri;

    /// <summary>
    /// Controls declared in the markup; ASP.NET assigns these fields by matching their IDs.
    /// </summary>
    protected RadAjaxManager RAM;
    protected HiddenField hdnLnk;
    protected HtmlTable TableMain1;
    protected bActionBar actionBarOgretmenler;
    protected Panel panelOgretmenDersYetkileri;
    protected bActionBar actionBarOgretmenDersYetkileri;
    protected HtmlTableCell tdLblOgretmenCalismaSaatleri;
    protected bLegendLabel bLabel_OgretmenCalismaSaatleri;
    protected Panel pnlOgretmenDersYetkileri;
    protected HtmlTableCell tdOgretmenCalismaSaatleri;
    /// <summary>
    /// Working-hour grid, shown only for Dershane licences. saveDersSaatleri reads its rows by
    /// position against a fresh query.
    /// </summary>
    protected bGrid CS;
    protected Panel pnlOgretmen;
    protected Panel pnlFoto;
    protected BelteRio.WellaRix.DesktopModules.Components.Kisi.Foto Fotograf;
    protected bLabel lblTcKimlikNo;
    protected bTextBox txtTcKimlikNo;
    protected bRequiredFieldValidator rfvTcKimlikNo;
    protected bLabel lblAd;
    protected bTextBox txtAd;
    protected bRequiredFieldValidator BRequiredFieldValidator1;
    protected bLabel lblSoyAd;
    protected bTextBox txtSoyAd;
    protected bRequiredFieldValidator BRequiredFieldValidator2;
    protected bLabel lblBrans;
    protected bDropDownList ddlBrans;
    protected bLabel lblRoller;
    protected bCheckBox chkKomisyonUyesi;
    protected bCheckBox chkSinavGorevlisi;
    protected bCheckBox chkRolesAdmins;
    protected bCheckBox chkrolesOlcemedegerlendirmeUzmani;
    protected bCheckBox chkRolesSoruAdmins;
    protected bCheckBox chkRolesIlceMEM;
    protected HtmlTableCell tdIlce;
    protected bDropDownList BDropDownList_Ilce;
    protected HtmlTableRow trDershaneYetkileri;
    protected bLabel BLabel1;
    protected bCheckBox BCheckBox_Kasa;
    protected bCheckBox BCheckBox_TaksitGorme;
    protected bCheckBox BCheckBox_TaksitDegistirme;
    protected bLabel lblCinsiyet;
    protected bDropDownList ddlCinsiyet;
    protected bLabel lblEPosta;
    protected bTextBox txtEPosta;
    protected bRequiredFieldValidator BRequiredFieldValidator3;
    protected bRegularExpressionValidator valRegEx;
    protected bLabel lblCepTelefonu;
    protected bTextBox txtCepTelefonu;
    protected bLabel lblKullaniciAdi;
    protected bTextBox txtKullaniciAdi;
    protected bRequiredFieldValidator BRequiredFieldValidator4;
    protected bLabel lblSifre;
    protected bTextBox txtKullaniciSifre;
    protected bRequiredFieldValidator BRequiredFieldValidator5;
    protected bLabel lblOgretmenTur;
    protected bDropDownList ddlOgretmenTuru;
    protected bLabel lblSoru;
    protected bTextBox txtSoru;
    protected bRequiredFieldValidator BRequiredFieldValidator6;
    protected bLabel lblCevap;
    protected bTextBox txtCevap;
    protected bRequiredFieldValidator BRequiredFieldValidator7;
    protected bLabel lblAktif;
    protected bCheckBox chkAktif;
    protected bLabel lblYasamiyor;
    protected bCheckBox chkYasamiyor;
    protected bLabel lblKayitTarihi;
    protected bDateTimePicker dtpKayitTarihi;
    protected bRequiredFieldValidator rfvKayitTarihi;
    protected bLabel lblWarning;
    protected bActionBar actionBarOgretmen;
    protected bLoadingPanel lpOgretmenler;
    /// <summary>
    /// Filter for the list. Its selected value goes through Convert.ToInt16 as the active-state
    /// argument of the list query.
    /// </summary>
    protected bDropDownList ogretmenActiveDDL;
    protected Panel pnlOgretmenler;
    /// <summary>
    /// Client-side flag; Page_Load shows the permission panel only when its value is "1".
    /// </summary>
    protected HiddenField divOgretmenDersYetkileriHF;

    #endregion

    /// <summary>
    /// Creates both grids before base.OnInit, so they are in the control tree early enough for view
    /// state, postback data and their events on every request.
    /// </summary>
    protected override void OnInit(EventArgs e) {
        GrdOgretmenlerCreate();
        GrdOgretmenDersYetkileriCreate();
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e) {

        // Users with the IlceMEM role get the main table hidden and a message, but the rest of the
        // load still runs for them.
        if (currentUser.Kullanici.isInRole(BelteRio.GNL.Enumeration.Roller.IlceMEM)) {
            TableMain1.Style[HtmlTextWriterStyle.Display] = "none";
            new bMessageBox(this).showMessage("Ogretmenler_ILCEMEMMSG");
        }

        // Each call maps an initiator to a control it refreshes during an Ajax request, with
        // lpOgretmenler as the loading panel where given. For example, a Save in actionBarOgretmen
        // refreshes both the form panel and the list.
        RAM.AjaxSettings.AddAjaxSetting(actionBarOgretmen, pnlOgretmen, lpOgretmenler);
        RAM.AjaxSettings.AddAjaxSetting(actionBarOgretmen, GrdOgretmenler, lpOgretmenler);
        RAM.AjaxSettings.AddAjaxSetting(actionBarOgretmenler, pnlOgretmen, lpOgretmenler);
        RAM.AjaxSettings.AddAjaxSetting(GrdOgretmenler, pnlOgretmen, lpOgretmenler);

        RAM.AjaxSettings.AddAjaxSetting(actionBarOgretmenDersYetkileri, panelOgretmenDersYetkileri);
        RAM.AjaxSettings.AddAjaxSetting(GrdOgretmenler, panelOgretmenDersYetkileri, lpOgretmenler);

        // With RAM as the initiator, a client call reaching RAM_AjaxRequest with "TCK" or "UN" can
        // refresh the text box it clears.
        RAM.AjaxSettings.AddAjaxSetting(RAM, txtTcKimlikNo);
        RAM.AjaxSettings.AddAjaxSetting(RAM, txtKullaniciAdi);
        
        // Changing the active filter refreshes the list through
        // ogretmenActiveDDL_SelectedIndexChanged.
        RAM.AjaxSettings.AddAjaxSetting(ogretmenActiveDDL, GrdOgretmenler);
        RAM.AjaxSettings.AddAjaxSetting(GrdOgretmenDersYetkileri, GrdOgretmenDersYetkileri); // DersYetkileri update edilirken grid içindeki checkboxlar otomatik postback alıp diğer itemları siliyordu. Bunun için kendi gridine ajax ayarı ekledim

        // Dershane licences show the working-hour cells, let a row click refresh CS, and widen the
        // permission panel to make room for it.
        if (currentUser.LisansTipi == BelteRio.GNL.Enumeration.LisansTipleri.Dershane) {
            tdLblOgretmenCalismaSaatleri.Visible = true;
            tdOgretmenCalismaSaatleri.Visible = true;
            RAM.AjaxSettings.AddAjaxSetting(GrdOgretmenler, CS, lpOgretmenler);
            CS.ApplyHeaderTexts();
            panelOgretmenDersYetkileri.Style[HtmlTextWriterStyle.Width] = "1024px";
        }

        // The panel's display is taken from the hidden field on each request, so it stays open or
        // closed across postbacks.
        if (divOgretmenDersYetkileriHF.Value == "1") {
            panelOgretmenDersYetkileri.Style.Remove("display");
            panelOgretmenDersYetkileri.Style.Add("display", "block");
        } else {
            panelOgretmenDersYetkileri.Style.Remove("display");
            panelOgretmenDersYetkileri.Style.Add("display", "none");
        }

        // Everything below runs only on the first request.
        if (Page.IsPostBack)
            return;

        // ActiveLoad must run before Rebind because GrdOgretmenlerNeedDataSource reads
        // ogretmenActiveDDL.SelectedValue.
        ActiveLoad();
        GrdOgretmenler.Rebind();

        // Buttons are addressed by position, so the order of the Add calls fixes the indexes: on
        // actionBarOgretmen 0 is Save, 1 is Delete and 2 is Cancel.
        actionBarOgretmen.ButtonList.Add(ActionBarButtonType.Save);
        actionBarOgretmen.ButtonList.Add(ActionBarButtonType.Delete);
        actionBarOgretmen.ButtonList[1].CausesValidation = false; //İlk açıldığında delete butonuna basılırsa hata veriyordu. Bunun için yaptım.
        // Delete asks for confirmation in the browser before posting back.
        actionBarOgretmen.ButtonList[1].ClientOnClick = new bMessageBox(this).getConfirmMessage("Ogretmen_OgretmenSilmeMsg", "Ogretmen_OgretmenSilmeTtl");
        actionBarOgretmen.ButtonList.Add(ActionBarButtonType.Cancel);
        actionBarOgretmen.ButtonList[2].ClientOnClick = "setOgretmenHidden();";
        // Only Save validates, and only against the OgretmenTanimlama group.
        actionBarOgretmen.ButtonList[0].ValidatioGroup = "OgretmenTanimlama";

        actionBarOgretmenDersYetkileri.ButtonList.Add(ActionBarButtonType.Save);
        // Cancel hides the panel in the browser through a script built from the panel's ClientID,
        // then resets the client flag.
        actionBarOgretmenDersYetkileri.ButtonList.Add(ActionBarButtonType.Cancel,null,true,panelOgretmenDersYetkileri.ClientID+".style.display='none';setOgretmenDersYetkileriHidden(false);");
        actionBarOgretmenDersYetkileri.ButtonList[0].CausesValidation = false;
        actionBarOgretmenDersYetkileri.ButtonList[1].CausesValidation = false;
        
        // New clears the form on the server through OgretmenNew after its client script runs.
        // Main, at index 1, redirects to the home page.
        actionBarOgretmenler.ButtonList.Add(ActionBarButtonType.New);
        actionBarOgretmenler.ButtonList[0].CausesValidation = false;
        actionBarOgretmenler.ButtonList[0].ClientOnClick = "setOgretmenDersYetkileriHidden(false);setOgretmenVisible('false');";
        actionBarOgretmenler.ButtonList.Add(ActionBarButtonType.Main);
        actionBarOgretmenler.ButtonList[1].CausesValidation = false;

        // Fills the drop-downs. OgretmenNew later resets each to index 0, so each needs at least
        // one item.
        CinsiyetlerLoad();
        BranslarLoad();
        OgretmenTurleriLoad();
        loadIlce();
    }

    
    /// <summary>
    /// Walks from Kurum to IletisimBilgi, Adres and Ilce for the current kurum, then lists every
    /// Ilce of the same Il. Any missing link returns early, leaving the Ilce cell hidden and the
    /// IlceMEM checkbox cleared and disabled as set at the top.
    /// </summary>
    void loadIlce() {
        tdIlce.Visible = false;
        chkRolesIlceMEM.Enabled = chkRolesIlceMEM.Checked = false;
        BDropDownList_Ilce.Items.Clear();

        BelteRio.GNL.Business.Entities.KurumBLL KurumBLL = new BelteRio.GNL.Business.Entities.KurumBLL();
        KurumBLL.ConvertToEntity(BelteRio.GNL.Business.Entities.KurumBLL.Get(currentUser.RealKurumID));
        string IletisimID = KurumBLL.IletisimBilgiID;
        if (IletisimID == string.Empty)
            return;

        BelteRio.GNL.Business.Entities.IletisimBilgiBLL IletisimBLL = new BelteRio.GNL.Business.Entities.IletisimBilgiBLL();
        IletisimBLL.ConvertToEntity(BelteRio.GNL.Business.Entities.IletisimBilgiBLL.Get(IletisimID));
        if (IletisimBLL.IletisimBilgiID == string.Empty)
            return;

        string AdresID = IletisimBLL.AdresID;
        BelteRio.GNL.Business.Entities.AdresBLL AdresBLL = new BelteRio.GNL.Business.Entities.AdresBLL();
        AdresBLL.ConvertToEntity(BelteRio.GNL.Business.Entities.AdresBLL.Get(AdresID));
        if (AdresBLL.AdresID == string.Empty)
            return;

        string IlceId = AdresBLL.IlceID.ToString();
        if (IlceId == string.Empty)
            return;

        BelteRio.GNL.Business.Entities.IlceBLL IlceBLL = new BelteRio.GNL.Business.Entities.IlceBLL();
        IlceBLL.ConvertToEntity(BelteRio.GNL.Business.Entities.IlceBLL.Get(IlceId));

        // With an unfound Ilce (IlceID 0) the list stays empty, but the cell is still shown and
        // the checkbox enabled below.
        if (IlceBLL.IlceID != 0) {
            BDropDownList_Ilce.DataValueField = BelteRio.GNL.Business.Entities.IlceBLL.DAL.FIELD_ILCE_ID;
            BDropDownList_Ilce.DataTextField = BelteRio.GNL.Business.Entities.IlceBLL.DAL.FIELD_ILCEADI;
            BDropDownList_Ilce.DataSource = BelteRio.GNL.Business.Entities.IlceBLL.Find_ByIlID(IlceBLL.IlID);
            BDropDownList_Ilce.DataBind();
        }
        
        tdIlce.Visible = true;
        chkRolesIlceMEM.Enabled = true;
        
    }

    /// <summary>
    /// Binds the Active enum and preselects index 2, so the enum must have at least three members.
    /// The value at that index is the filter used by the first list load.
    /// </summary>
    void ActiveLoad() {
        ogretmenActiveDDL.DataSourceEnum = typeof(BelteRio.SB.Enumeration.Active);
        ogretmenActiveDDL.DataBind();
        ogretmenActiveDDL.SelectedIndex = 2;
    }

    /// <summary>
    /// Index 0 is the default choice, the same one OgretmenNew restores.
    /// </summary>
    void CinsiyetlerLoad() {
        ddlCinsiyet.DataSourceEnum = typeof(BelteRio.GNL.Enumeration.Cinsiyet);
        ddlCinsiyet.DataBind();
        ddlCinsiyet.SelectedIndex = 0;
    }

    void BranslarLoad() {
        // Binds the whole BransBLL.Find result, with the Brans id as value and its name as text.
        ddlBrans.DataSource = BelteRio.GNL.Business.Entities.BransBLL.Find();
        ddlBrans.DataValueField = BelteRio.GNL.Business.Entities.BransBLL.DAL.FIELD_BRANSID;
        ddlBrans.DataTextField = BelteRio.GNL.Business.Entities.BransBLL.DAL.FIELD_BRANSADI;
        ddlBrans.DataBind();
        ddlBrans.SelectedIndex = 0;
    }

    /// <summary>
    /// Index 0 is the default, also restored by OgretmenNew.
    /// </summary>
    void OgretmenTurleriLoad() {
        ddlOgretmenTuru.DataSourceEnum = typeof(BelteRio.GNL.Enumeration.OgretmenTuru);
        ddlOgretmenTuru.DataBind();
        ddlOgretmenTuru.SelectedIndex = 0;
    }

    #region GrdOgretmenler
    /// <summary>
    /// Defines the columns in a fixed order: hidden key and data columns first, then visible ones,
    /// then the duzenle template. The hidden columns let GrdOgretmenlerItemCommand read ids, the
    /// encrypted password and answer, flags and dates from Item[uniqueName].Text without another
    /// query.
    /// </summary>
    void GrdOgretmenlerCreate() {

        GrdOgretmenler = new bGrid();
        GrdOgretmenler.Width = Unit.Percentage(99);
        GrdOgretmenler.MasterTableView.Width = Unit.Percentage(100);
        GrdOgretmenler.MasterTableView.ID = "OGR_MT";
        GrdOgretmenler.ID = "OGR";

        // Single-row selection with postback on row click raises SelectedIndexChanged, which loads
        // that row's lesson permissions.
        GrdOgretmenler.AllowMultiRowSelection = false;
        GrdOgretmenler.ClientSettings.Selecting.AllowRowSelect = true;        
        GrdOgretmenler.EnableAJAX = false;
        GrdOgretmenler.AllowPaging = false;
        GrdOgretmenler.AllowSorting = true;
        GrdOgretmenler.ClientSettings.EnablePostBackOnRowClick = true;
        GrdOgretmenler.ClientSettings.ClientEvents.OnRowClick = "OnRowClick";

        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_USERID, BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_USERID, false, false);
        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_KISIID, BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_KISIID, false, false);
        // Password and Cevap are carried in their stored, encrypted form; the ItemDataBound
        // handler and the edit command decrypt them.
        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_PASSWORD, BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_PASSWORD, false, false);
        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_SORU, BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_SORU, false, false);
        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_CEVAP, BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_CEVAP, false, false);

        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_ISACTIVE, BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_ISACTIVE, false, false);
        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_KAYITTARIHI, BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_KAYITTARIHI, false, false);
        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.SB.Business.Entities.OgretmenBLL.DAL.FIELD_OGRETMENID, BelteRio.SB.Business.Entities.OgretmenBLL.DAL.FIELD_OGRETMENID, false, false);
        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.SB.Business.Entities.OgretmenBLL.DAL.FIELD_OGRETMENTURID, BelteRio.SB.Business.Entities.OgretmenBLL.DAL.FIELD_OGRETMENTURID, false, false);
        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.SB.Business.Entities.OgretmenBLL.DAL.FIELD_BRANSID, BelteRio.SB.Business.Entities.OgretmenBLL.DAL.FIELD_BRANSID, false, false);
        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.GNL.Business.Entities.OkulOgretmenBLL.DAL.FIELD_OKULOGRETMENID, BelteRio.GNL.Business.Entities.OkulOgretmenBLL.DAL.FIELD_OKULOGRETMENID, false, false);

        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, BelteRio.GNL.Business.ResourceManager.GetString("Ogretmen_KullaniciAdi"), "", BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_USERNAME, BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_USERNAME, true, Unit.Percentage(10), HorizontalAlign.Center);
        // The text of this cell is overwritten in GrdOgretmenlerItemDataBoud with the decrypted
        // Password value.
        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, BelteRio.GNL.Business.ResourceManager.GetString("Ogretmen_KullaniciSifre"), "", "KullaniciSifre", "KullaniciSifre", true, Unit.Percentage(10), HorizontalAlign.Center);
        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, BelteRio.GNL.Business.ResourceManager.GetString("Ogretmen_KimlikNo"), "", BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_TCKIMLIKNO, BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_TCKIMLIKNO, true, Unit.Percentage(10), HorizontalAlign.Center);
        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, BelteRio.GNL.Business.ResourceManager.GetString("Ogretmen_Adi"), "", BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_ADI, BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_ADI, true, Unit.Percentage(10), HorizontalAlign.Center);
        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, BelteRio.GNL.Business.ResourceManager.GetString("Ogretmen_SoyAdi"), "", BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_SOYADI, BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_SOYADI, true, Unit.Percentage(20), HorizontalAlign.Center);
        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, BelteRio.GNL.Business.ResourceManager.GetString("Ogretmen_Cinsiyet"), "", BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_CINSIYET_ID, BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_CINSIYET_ID, false, false);
        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, BelteRio.GNL.Business.ResourceManager.GetString("Ogretmen_EPosta"), "", BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_EPOSTA, BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_EPOSTA, true, Unit.Percentage(20), HorizontalAlign.Center);
        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, BelteRio.GNL.Business.ResourceManager.GetString("Ogretmen_CepTelefonu"), "", BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_CEPTELEFONU, BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_CEPTELEFONU, true, Unit.Percentage(10), HorizontalAlign.Center);
        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_YASAMIYOR, BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_YASAMIYOR, false, false);
        GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.GNL.Business.Entities.OkulOgretmenBLL.DAL.FIELD_ISKOMISYONUYESI, BelteRio.GNL.Business.Entities.OkulOgretmenBLL.DAL.FIELD_ISKOMISYONUYESI, false, false);

        // Holds the link from TemplateColumn, whose CommandName duzenle is handled in
        // GrdOgretmenlerItemCommand.
        GrdOgretmenler.ColumnList.Add(bGridColumnType.TemplateColumn, BelteRio.GNL.Business.ResourceManager.GetString("Ogretmen_Duzenle"), "", "duzenle", true, Unit.Percentage(10), new TemplateColumn(), HorizontalAlign.Center);
        GrdOgretmenler.ApplyColumns();
        GrdOgretmenler.Columns[0].ItemStyle.CssClass = "GridHeader";
        GrdOgretmenler.MasterTableView.AllowCustomSorting = false;

        GrdOgretmenler.NeedDataSource += new GridNeedDataSourceEventHandler(GrdOgretmenlerNeedDataSource);
        GrdOgretmenler.ItemCommand += new GridCommandEventHandler(GrdOgretmenlerItemCommand);
        GrdOgretmenler.ItemDataBound += new GridItemEventHandler(GrdOgretmenlerItemDataBoud);
        GrdOgretmenler.SelectedIndexChanged += new EventHandler(GrdOgretmenlerSelectedIndexChanged);

        // Clears before adding, so calling this again on the same panel does not leave two grids
        // with the ID OGR.
        pnlOgretmenler.Controls.Clear();
        pnlOgretmenler.Controls.Add(GrdOgretmenler);
    }

    /// <summary>
    /// Only for data and alternating rows, fills the visible KullaniciSifre cell by decrypting the
    /// hidden Password cell. Header, footer and other items are left alone.
    /// </summary>
    void GrdOgretmenlerItemDataBoud(object sender, GridItemEventArgs e) {

        GridItem item = e.Item;

        switch (item.ItemType) {
            case GridItemType.Item:
            case GridItemType.AlternatingItem:
                ((GridDataItem)item)["KullaniciSifre"].Text = PortalSecurity.Decrypt(((GridDataItem)item)[BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_PASSWORD].Text);
                break;
        }
    }

    #endregion

    #region GrdOgretmenDersYetkileri
    /// <summary>
    /// Builds the permission grid with the OgretmenDersYetkiID, hidden OkulDersID, Ders name,
    /// SoruSayisi and CheckBox template columns. The command row on top holds the Select All and
    /// Deselect All links from MyCommandItemTemplate.
    /// </summary>
    void GrdOgretmenDersYetkileriCreate() {
        GrdOgretmenDersYetkileri = new bGrid();
        GrdOgretmenDersYetkileri.ID = "OGRDY";
        GrdOgretmenDersYetkileri.Width = Unit.Percentage(100);
        GrdOgretmenDersYetkileri.MasterTableView.Width = Unit.Percentage(100);
        GrdOgretmenDersYetkileri.MasterTableView.ID = "MTVOGRDY";
        GrdOgretmenDersYetkileri.AllowMultiRowSelection = false;
        GrdOgretmenDersYetkileri.ClientSettings.Selecting.AllowRowSelect = false;
        GrdOgretmenDersYetkileri.EnableAJAX = false;
        GrdOgretmenDersYetkileri.AllowPaging = false;
        GrdOgretmenDersYetkileri.AllowSorting = false;
        GrdOgretmenDersYetkileri.AutoGenerateColumns = false;
        GrdOgretmenDersYetkileri.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.Top;
        GrdOgretmenDersYetkileri.MasterTableView.CommandItemTemplate = new MyCommandItemTemplate();


        GrdOgretmenDersYetkileri.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.SB.Business.Entities.OgretmenDersYetkileriBLL.DAL.FIELD_OGRETMENDERSYETKIID, BelteRio.SB.Business.Entities.OgretmenDersYetkileriBLL.DAL.FIELD_OGRETMENDERSYETKIID, true, false);
        GrdOgretmenDersYetkileri.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.SB.Business.Entities.OgretmenDersYetkileriBLL.DAL.FIELD_OKULDERSID, BelteRio.SB.Business.Entities.OgretmenDersYetkileriBLL.DAL.FIELD_OKULDERSID, false, false);
        GrdOgretmenDersYetkileri.ColumnList.Add(bGridColumnType.Bound, BelteRio.GNL.Business.ResourceManager.GetString("Ogretmen_DersYetkiDersAdi"), "", BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERSADI, BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERSADI, true, Unit.Percentage(30), HorizontalAlign.Left);
        GrdOgretmenDersYetkileri.ColumnList.Add(bGridColumnType.Bound, BelteRio.GNL.Business.ResourceManager.GetString("Ogretmen_DersYetkiSoruSayisi"), "", BelteRio.SB.Business.Entities.OgretmenDersYetkileriBLL.DAL.FIELD_SORUSAYISI, BelteRio.SB.Business.Entities.OgretmenDersYetkileriBLL.DAL.FIELD_SORUSAYISI, true, Unit.Percentage(10), HorizontalAlign.Center);
        // The template receives the SoruSayisi field name so it can lock rows that already have
        // questions.
        GrdOgretmenDersYetkileri.ColumnList.Add(bGridColumnType.TemplateColumn, BelteRio.GNL.Business.ResourceManager.GetString("Ogretmen_DersYetkiYetkili"), "", "CheckBox", true, Unit.Percentage(10), new CheckBoxItemTemplate(BelteRio.SB.Business.Entities.OgretmenDersYetkileriBLL.DAL.FIELD_SORUSAYISI), HorizontalAlign.Center);

        GrdOgretmenDersYetkileri.ApplyColumns();
        GrdOgretmenDersYetkileri.Columns[0].ItemStyle.CssClass = "GridHeader";
        GrdOgretmenDersYetkileri.MasterTableView.AllowCustomSorting = false;

        GrdOgretmenDersYetkileri.NeedDataSource += new GridNeedDataSourceEventHandler(GrdOgretmenDersYetkileriNeedDataSource);
        GrdOgretmenDersYetkileri.ItemCommand += new GridCommandEventHandler(GrdOgretmenDersYetkileriItemCommand);

        pnlOgretmenDersYetkileri.Controls.Clear();
        pnlOgretmenDersYetkileri.Controls.Add(GrdOgretmenDersYetkileri);
    }

    /// <summary>
    /// Handles the command-row links. SelectAll checks every enabled box, and any other command,
    /// including DeselectAll, unchecks them. Disabled boxes, locked because SoruSayisi is above 0,
    /// keep their state. Nothing is stored until the panel's Save.
    /// </summary>
    void GrdOgretmenDersYetkileriItemCommand(object source, GridCommandEventArgs e) {

        bool isselected = false;
        
        switch (e.CommandName) {
            case "SelectAll":
                isselected = true;
                break;
        }

        foreach (GridDataItem item in GrdOgretmenDersYetkileri.Items) {            
            // Rebuilds the box ID with ChangeControlId from the cell and row ClientIDs, the same
            // way CheckBoxItemTemplate named it, so FindControl can find it.
            CheckBox CheckBox = (CheckBox)item["CheckBox"].FindControl(ChangeControlId(item["CheckBox"].ClientID, item["CheckBox"].Parent.ClientID));
            if (CheckBox.Enabled)
                CheckBox.Checked = isselected;
        }

    }
    #endregion

    #region Methods
    /// <summary>
    /// Runs on a row-click postback. Returns when no row is selected or when the same index is
    /// already stored, so clicking the stored row again does not rebind the permission grid.
    /// </summary>
    void GrdOgretmenlerSelectedIndexChanged(object sender, EventArgs e) {

        if (GrdOgretmenler == null)
            return;

        if (GrdOgretmenler.SelectedIndexes.Count <= 0)
            return;

        if (SelectedIndex == Convert.ToInt32(GrdOgretmenler.SelectedIndexes[0]))
            return;

        SelectedIndex = Convert.ToInt32(GrdOgretmenler.SelectedIndexes[0]);

        OgretmenDersYetkileriLoad();
    }

    /// <summary>
    /// Delete Ogretmen.
    /// </summary>
    void OgretmenDelete() {

        // Deletes in this order inside one transaction: Ogretmen, the user's OkulSoruBankasi rows,
        // OkulOgretmen, the role rows, the portal user and finally the Kisiler row. Any exception
        // rolls all of them back and shows the ExceptionManager message.
        BelteRio.GNL.Data.DAL DAL = new BelteRio.GNL.Data.DAL();
        System.Data.Common.DbTransaction DBTransaction = DAL.GetTransaction();

        try {

            BelteRio.SB.Business.Entities.OgretmenBLL OgretmenBLL = new BelteRio.SB.Business.Entities.OgretmenBLL();
            OgretmenBLL.Delete(OgretmenId, DBTransaction);

            BelteRio.SB.Business.Entities.OkulSoruBankasiBLL OkulSoruBankasi = new BelteRio.SB.Business.Entities.OkulSoruBankasiBLL();
            OkulSoruBankasi.DeleteByUserId(UserId, DBTransaction);

            BelteRio.GNL.Business.Entities.OkulOgretmenBLL OkulOgretmenBLL = new BelteRio.GNL.Business.Entities.OkulOgretmenBLL();
            OkulOgretmenBLL.Delete(OkulOgretmenId, DBTransaction);

            BelteRio.GNL.Business.Entities.PortalRolesBLL PortalRolesBLL = new BelteRio.GNL.Business.Entities.PortalRolesBLL();
            PortalRolesBLL.DeleteByUserId(UserId, DBTransaction);

            BelteRio.GNL.Business.Entities.PortalUsersBLL PortalUsersBLL = new BelteRio.GNL.Business.Entities.PortalUsersBLL();
            PortalUsersBLL.Delete(UserId, DBTransaction);

            BelteRio.GNL.Business.Entities.KisilerBLL KisilerBLL = new BelteRio.GNL.Business.Entities.KisilerBLL();
            KisilerBLL.Delete(KisiId, DBTransaction);

            // The grid refresh and form reset run after Commit, so the list drops the deleted row
            // and the ViewState ids are cleared.
            DBTransaction.Commit();

            GrdOgretmenler.Rebind();
            OgretmenNew();

            RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(BelteRio.GNL.Business.ResourceManager.GetString("Ogretmenler_SilmeBasarili")));

        } catch (Exception ex) {
            DBTransaction.Rollback();
            RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage((new BelteRio.GNL.Business.ExceptionManager(ex)).Message));
        }
    }

    /// <summary>
    /// Saves the form as one OgretmenBLL graph: Kisiler, PortalUsers, the role rows, OkulOgretmen
    /// and an OkulSoruBankasi entry. A user name already held by another UserId in the same kurum
    /// stops the save with lblWarning. Any exception is shown as a message and not rethrown.
    /// </summary>
    void OgretmenSave() {
        try {

            DataRow UserNameDataRow = BelteRio.GNL.Business.Entities.PortalUsersBLL.Get_ByKurumIDUserName(currentUser.RealKurumID, txtKullaniciAdi.Text);
            // A match on the current UserId is the record being edited and is allowed. For
            // example, editing user A with A's own name passes, while a new record (UserId empty)
            // with A's name is refused.
            if (UserNameDataRow != null) {
                if (UserId != UserNameDataRow[BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_USERID].ToString()) {
                    lblWarning.Text = BelteRio.GNL.Business.ResourceManager.GetString("Ogretmen_KullaniciAdiTekrari");
                    return;
                }
            } else
                lblWarning.Text = string.Empty;

            BelteRio.SB.Business.Entities.OgretmenBLL OgretmenBLL = new BelteRio.SB.Business.Entities.OgretmenBLL();
            // Looks up an existing Kisiler row by TC number so that a person already on file is
            // reused. Convert.ToInt64 throws on non-numeric input, and that exception lands in the
            // catch.
            BelteRio.GNL.Business.Entities.KisilerBLL KisilerBLL = BelteRio.GNL.Business.Entities.KisilerBLL.FindByTcKimlikNo(Convert.ToInt64(txtTcKimlikNo.Text.Trim()));
            KisiId = KisilerBLL.KisiID;

            OgretmenBLL.KisilerBLL.KisiID = KisiId;
            // Loads the found person first, so fields not on this form keep their stored values,
            // then overwrites the ones the form edits.
            OgretmenBLL.KisilerBLL.ConvertToEntity(OgretmenBLL.KisilerBLL.Get(OgretmenBLL.KisilerBLL.KisiID));
            OgretmenBLL.KisilerBLL.TCKimlikNo = long.Parse(txtTcKimlikNo.Text);
            OgretmenBLL.KisilerBLL.Adi = txtAd.Text;
            OgretmenBLL.KisilerBLL.Soyadi = txtSoyAd.Text;
            OgretmenBLL.KisilerBLL.CinsiyetID = ddlCinsiyet.SelectedValueInt32;
            OgretmenBLL.KisilerBLL.EPosta = txtEPosta.Text;
            OgretmenBLL.KisilerBLL.CepTelefonu = txtCepTelefonu.Text;
            OgretmenBLL.KisilerBLL.Yasamiyor = chkYasamiyor.Checked;

            OgretmenBLL.PortalUsersBLL.UserID = UserId;
            OgretmenBLL.PortalUsersBLL.KurumID = currentUser.RealKurumID;
            OgretmenBLL.PortalUsersBLL.KullaniciTurID = BelteRio.GNL.Enumeration.KullaniciTuru.Ogretmen;
            // If Encrypt throws, the text is stored as typed; Cevap below is handled the same way.
            try {
                OgretmenBLL.PortalUsersBLL.Password = PortalSecurity.Encrypt(txtKullaniciSifre.Text);
            }
            catch {
                OgretmenBLL.PortalUsersBLL.Password = txtKullaniciSifre.Text;
            }
            OgretmenBLL.PortalUsersBLL.UserName = txtKullaniciAdi.Text;
            OgretmenBLL.PortalUsersBLL.IsActive = chkAktif.Checked;
            OgretmenBLL.PortalUsersBLL.Soru = txtSoru.Text;
            try {

                OgretmenBLL.PortalUsersBLL.Cevap = PortalSecurity.Encrypt(txtCevap.Text);
            } catch {
                OgretmenBLL.PortalUsersBLL.Cevap = txtCevap.Text;
            }
            // SelectedDate is nullable, so .Value throws when no date is picked and the exception
            // goes to the catch.
            OgretmenBLL.PortalUsersBLL.KayitTarihi = dtpKayitTarihi.SelectedDate.Value;

            // Every listed role is added with its Selected flag, checked or not, so the BLL
            // receives the full set. Ogretmen is always passed as selected.
            addPortalRole(OgretmenBLL, BelteRio.GNL.Enumeration.Roller.Ogretmen, UserId, true, null);
            addPortalRole(OgretmenBLL, BelteRio.GNL.Enumeration.Roller.Admins, UserId, chkRolesAdmins.Checked, null);
            addPortalRole(OgretmenBLL, BelteRio.GNL.Enumeration.Roller.Admins_2, UserId, chkKomisyonUyesi.Checked, null);
            addPortalRole(OgretmenBLL, BelteRio.GNL.Enumeration.Roller.SinavGorevlisi, UserId, chkSinavGorevlisi.Checked, null);
            addPortalRole(OgretmenBLL, BelteRio.GNL.Enumeration.Roller.SoruAdmins, UserId, chkRolesSoruAdmins.Checked, null);
            addPortalRole(OgretmenBLL, BelteRio.GNL.Enumeration.Roller.OlcemedegerlendirmeUzmanı, UserId, chkrolesOlcemedegerlendirmeUzmani.Checked, null);
            addPortalRole(OgretmenBLL, BelteRio.GNL.Enumeration.Roller.Kasa_Unlimited, UserId, BCheckBox_Kasa.Checked, null);
            addPortalRole(OgretmenBLL, BelteRio.GNL.Enumeration.Roller.Taksit_Gorme, UserId, BCheckBox_TaksitGorme.Checked, null);
            addPortalRole(OgretmenBLL, BelteRio.GNL.Enumeration.Roller.Taksit_Degistirme, UserId, BCheckBox_TaksitDegistirme.Checked, null);

            // Only a selected IlceMEM role carries the chosen Ilce id; otherwise its IlceID is
            // null.
            if (chkRolesIlceMEM.Checked) {
                addPortalRole(OgretmenBLL, BelteRio.GNL.Enumeration.Roller.IlceMEM, UserId, chkRolesIlceMEM.Checked, BDropDownList_Ilce.SelectedValueInt32);
            } else {
                addPortalRole(OgretmenBLL, BelteRio.GNL.Enumeration.Roller.IlceMEM, UserId, chkRolesIlceMEM.Checked, null);
            }

            OgretmenBLL.OgretmenID = OgretmenId;
            OgretmenBLL.BransID = Convert.ToInt32(ddlBrans.SelectedValue);
            OgretmenBLL.OgretmenTurID = (BelteRio.GNL.Enumeration.OgretmenTuru)Convert.ToInt32(ddlOgretmenTuru.SelectedValue);

            OgretmenBLL.OkulOgretmenBLL.OkulOgretmenID = OkulOgretmenId;
            OgretmenBLL.OkulOgretmenBLL.OkulID = currentUser.RealOkulID;
            OgretmenBLL.OkulOgretmenBLL.IsKomisyonUyesi = chkKomisyonUyesi.Checked;

            // A new GUID is generated for the bank on every save, whether the record is new or
            // edited.
            OgretmenBLL.OkulSoruBankasiBLL.OkulSoruBankaID = System.Guid.NewGuid().ToString();
            OgretmenBLL.OkulSoruBankasiBLL.UserID = UserId;
            OgretmenBLL.OkulSoruBankasiBLL.OkulID = currentUser.RealOkulID;
            OgretmenBLL.OkulSoruBankasiBLL.BankaAdi = BelteRio.GNL.Business.ResourceManager.GetString("Ogretmen_OgretmenSoruBankasi");
            OgretmenBLL.OkulSoruBankasiBLL.IsAktif = true;

            // Save returns the KisiID, which is stored so that ChangeImage and later saves refer
            // to the saved person.
            KisiId = OgretmenBLL.Save();

            // Enables the photo control for the person just saved.
            ChangeImage();

            GrdOgretmenler.Rebind();

            RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(BelteRio.GNL.Business.ResourceManager.GetString("Ogretmenler_KayitBasarili")));

        } catch (Exception ex) {
            RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage((new BelteRio.GNL.Business.ExceptionManager(ex)).Message));
        }
    }

    /// <summary>
    /// Appends one PortalRolesBLL row to the OgretmenBLL's UserPortalRoles list, casting the enum
    /// to its int as RoleID. For example, a checked chkRolesAdmins adds (int)Roller.Admins with
    /// Selected true.
    /// </summary>
    void addPortalRole(BelteRio.SB.Business.Entities.OgretmenBLL ogretmenBll, BelteRio.GNL.Enumeration.Roller roleID, string userID, bool isselected, int? ilceID) {
        BelteRio.GNL.Business.Entities.PortalRolesBLL userRole = new BelteRio.GNL.Business.Entities.PortalRolesBLL();
        userRole.RoleID = Convert.ToInt32(roleID);
        userRole.UserID = userID;
        userRole.Selected = isselected;
        userRole.IlceID = ilceID;
        ogretmenBll.PortalRolesBLL.UserPortalRoles.Add(userRole);
    }

    /// <summary>
    /// Reset The page
    /// </summary>
    void OgretmenNew() {
        // Clears the ids first, so the next Save treats the form as a new record and Delete has no
        // stored ids. SelectedIndex -1 lets a click on any row reload permissions.
        UserId = string.Empty;
        KisiId = string.Empty;
        OgretmenId = string.Empty;
        OkulOgretmenId = string.Empty;
        SelectedIndex = -1;

        txtTcKimlikNo.Text = string.Empty;
        txtAd.Text = string.Empty;
        txtSoyAd.Text = string.Empty;
        ddlBrans.SelectedIndex = 0;
        chkKomisyonUyesi.Enabled = true;
        chkKomisyonUyesi.Checked = false;
        chkSinavGorevlisi.Checked = false;
        chkRolesAdmins.Checked = false;
        chkRolesSoruAdmins.Checked = false;
        chkRolesIlceMEM.Checked = false;
        BCheckBox_Kasa.Checked = false;
        BCheckBox_TaksitGorme.Checked = false;
        BCheckBox_TaksitDegistirme.Checked = false;
        chkrolesOlcemedegerlendirmeUzmani.Checked = false;
        ddlCinsiyet.SelectedIndex = 0;
        txtEPosta.Text = string.Empty;
        txtCepTelefonu.Text = string.Empty;
        txtKullaniciAdi.Text = string.Empty;
        txtKullaniciSifre.Text = string.Empty;
        // The value attribute is cleared too, because the edit command writes the decrypted value
        // there as well as into Text; the same applies to txtCevap.
        txtKullaniciSifre.Attributes["value"] = string.Empty;
        ddlOgretmenTuru.SelectedIndex = 0;
        txtSoru.Text = string.Empty;
        txtCevap.Text = string.Empty;
        txtCevap.Attributes["value"] = string.Empty;
        chkAktif.Checked = true;
        chkYasamiyor.Checked = false;
        dtpKayitTarihi.SelectedDate = DateTime.Today;

        // The photo control stays disabled with no owner until ChangeImage sets a KisiID for a
        // saved or edited person.
        Fotograf.Enabled = false;
        Fotograf.KisiID = string.Empty;
        Fotograf.FotografSahibi = BelteRio.WellaRix.DesktopModules.Components.Kisi.Foto.FotografSahipleri.Diger;
    }

    /// <summary>
    /// Load the teachers lesson permissions
    /// </summary>
    void OgretmenDersYetkileriLoad() {
        // Precondition: a row is selected in GrdOgretmenler, since SelectedItems[0] is read
        // directly. Rebind then triggers GrdOgretmenDersYetkileriNeedDataSource with the new
        // OkulOgretmenId.
        GridDataItem Item = (GridDataItem)GrdOgretmenler.SelectedItems[0];

        OkulOgretmenId = Item[BelteRio.GNL.Business.Entities.OkulOgretmenBLL.DAL.FIELD_OKULOGRETMENID].Text;
        GrdOgretmenDersYetkileri.Rebind();
    }

    void OgretmenDersYetkileriSave() {
        
        // For every row, a checked box saves an OgretmenDersYetkileri link of OkulOgretmenId and
        // OkulDersID, and an unchecked box deletes it, so the grid's state replaces the stored
        // set. Locked rows are checked and are therefore saved again.
        try {
            foreach (GridDataItem item in GrdOgretmenDersYetkileri.Items) {

                CheckBox CheckBox = (CheckBox)item["CheckBox"].FindControl(ChangeControlId(item["CheckBox"].ClientID, item["CheckBox"].Parent.ClientID));
                BelteRio.SB.Business.Entities.OgretmenDersYetkileriBLL OgretmenDersYetkileriBLL = new BelteRio.SB.Business.Entities.OgretmenDersYetkileriBLL();
                OgretmenDersYetkileriBLL.OkulOgretmenID = OkulOgretmenId;
                OgretmenDersYetkileriBLL.OkulDersID = item[BelteRio.SB.Business.Entities.OgretmenDersYetkileriBLL.DAL.FIELD_OKULDERSID].Text;

                if (CheckBox.Checked) {
                    OgretmenDersYetkileriBLL.Save();
                }
                else {
                    OgretmenDersYetkileriBLL.Delete();
                }
            }

            // For Dershane licences, the working hours are saved after the permissions.
            if (currentUser.LisansTipi == BelteRio.GNL.Enumeration.LisansTipleri.Dershane) {
                saveDersSaatleri();
            }

            RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(BelteRio.GNL.Business.ResourceManager.GetString("Ogretmenler_KayitBasarili")));

        } catch (Exception ex) {
            RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new BelteRio.GNL.Business.ExceptionManager(ex).Message));
        }
    }

    /// <summary>
    /// Reloads the hour rows for the OkulOgretmen and current DersYili and pairs them with the CS
    /// grid rows by index i, so CS must show the same rows in the same order. Each row has seven
    /// slots: ID1 to ID7 in the data, and TC_1 to TC_7 cells holding bCheckBox_grp1 to 7. All saves
    /// share one transaction, committed at the end or rolled back with the error shown.
    /// </summary>
    void saveDersSaatleri() {        
        if (OkulOgretmenId == "")
            return;

        DataSet ds = new FENRARIO.WEBDershane.Business.OkulOgretmenCalismaSaatleriBLL().Find(OkulOgretmenId, currentUser.DersYiliID);

        BelteRio.GNL.Data.DAL DAL = new BelteRio.GNL.Data.DAL();
        System.Data.Common.DbTransaction DBTransaction = DAL.GetTransaction();

        try {
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++) {
                DataRow row = ds.Tables[0].Rows[i];
                GridDataItem item = (GridDataItem)CS.MasterTableView.Items[i];
                FENRARIO.WEBDershane.Business.OkulOgretmenCalismaSaatleriBLL Bll = new FENRARIO.WEBDershane.Business.OkulOgretmenCalismaSaatleriBLL();

                // j runs from 1 to 7 inclusive to match the numbered columns. For example, j = 3
                // reads row["ID3"] and the bCheckBox_grp3 inside cell TC_3.
                for (int j = 1; j <= 7; j++) {
                    bCheckBox check = (bCheckBox)item["TC_" + j.ToString()].FindControl("bCheckBox_grp" + j.ToString());

                    Bll.OkulOgretmenCalismaSaatleriID = row["ID" + j.ToString()].ToString();
                    // A slot whose record does not load is skipped, so no new hour record is
                    // created here. A hidden box saves IsWork as false.
                    if (Bll.get(Bll.OkulOgretmenCalismaSaatleriID, DBTransaction)) {
                        if (!check.Visible) 
                            Bll.IsWork = false;
                        else
                            Bll.IsWork = check.Checked;
                        Bll.Save(DBTransaction);
                    }
                }

            }
            DBTransaction.Commit();
            // Clearing DataSource before Rebind makes CS fetch fresh data after the commit.
            CS.DataSource = null;
            CS.Rebind();
        } catch (Exception Ex) {
            DBTransaction.Rollback();
            new bMessageBox(this).showMessage(Ex.Message);
        }
    }

    /// <summary>
    /// Builds a short checkbox ID from a cell's ClientID by removing the row ClientID plus an
    /// underscore, appending _t, then removing every "ctl". For example, cell "g_ctl04_ctl01" in
    /// row "g_ctl04" gives "ctl01_t", then "01_t". CheckBoxItemTemplate names the box with it, and
    /// the grid handlers recompute it to find the box.
    /// </summary>
    private static string ChangeControlId(string containerClientId, string containerParentClientId) {
        string newID = containerClientId.Replace(containerParentClientId + "_", "") + "_t";
        return newID.Replace("ctl", "");
    }

    #endregion

    /// <summary>
    /// Supplies CS only for Dershane licences and when an OkulOgretmen is selected; otherwise no
    /// DataSource is set. It runs the same query as saveDersSaatleri, which relies on the row order
    /// matching.
    /// </summary>
    protected void CS_NeedDataSource(object sender, GridNeedDataSourceEventArgs e) {
        if (currentUser.LisansTipi != BelteRio.GNL.Enumeration.LisansTipleri.Dershane)
            return;
        if (OkulOgretmenId == "")
            return;

        CS.DataSource = new FENRARIO.WEBDershane.Business.OkulOgretmenCalismaSaatleriBLL().Find(OkulOgretmenId, currentUser.DersYiliID);
    }

    /// <summary>
    /// On duzenle, copies the clicked row's hidden and visible cells into the ViewState ids and the
    /// form, decrypting the password and answer. It then resets every role checkbox, rechecks those
    /// returned by GetRolesByUserID and hides the permission panel.
    /// </summary>
    void GrdOgretmenlerItemCommand(object source, GridCommandEventArgs e) {

        if (e.CommandName == "duzenle") {
            panelOgretmenDersYetkileri.Style[HtmlTextWriterStyle.Display] = "none";
            GridDataItem Item = (GridDataItem)e.Item;

            GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.SB.Business.Entities.OgretmenBLL.DAL.FIELD_OGRETMENTURID, BelteRio.SB.Business.Entities.OgretmenBLL.DAL.FIELD_OGRETMENTURID, false, false);
            GrdOgretmenler.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_YASAMIYOR, BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_YASAMIYOR, false, false);
            // These ids decide what Save updates and what Delete removes.
            UserId = Item[BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_USERID].Text;
            KisiId = Item[BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_KISIID].Text;
            OgretmenId = Item[BelteRio.SB.Business.Entities.OgretmenBLL.DAL.FIELD_OGRETMENID].Text;
            OkulOgretmenId = Item[BelteRio.GNL.Business.Entities.OkulOgretmenBLL.DAL.FIELD_OKULOGRETMENID].Text;

            txtTcKimlikNo.Text = Item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_TCKIMLIKNO].Text;
            txtAd.Text = Item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_ADI].Text;
            txtSoyAd.Text = Item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_SOYADI].Text;
            ddlBrans.SelectedValue = Item[BelteRio.SB.Business.Entities.OgretmenBLL.DAL.FIELD_BRANSID].Text;
            ddlCinsiyet.SelectedValue = Item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_CINSIYET_ID].Text;
            txtEPosta.Text = Item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_EPOSTA].Text;
            // An empty grid cell renders as &nbsp;, so the phone text is HTML-decoded and trimmed
            // to avoid putting that into the box.
            txtCepTelefonu.Text = Server.HtmlDecode(Item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_CEPTELEFONU].Text).Trim();
            txtKullaniciAdi.Text = Item[BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_USERNAME].Text;
            txtKullaniciSifre.Text = BelteRio.GNL.Business.PortalSecurity.Decrypt(Item[BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_PASSWORD].Text);
            txtKullaniciSifre.Attributes["value"] = BelteRio.GNL.Business.PortalSecurity.Decrypt(Item[BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_PASSWORD].Text);
            txtSoru.Text = Item[BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_SORU].Text;
            txtCevap.Text = BelteRio.GNL.Business.PortalSecurity.Decrypt(Item[BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_CEVAP].Text);
            txtCevap.Attributes["value"] = BelteRio.GNL.Business.PortalSecurity.Decrypt(Item[BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_CEVAP].Text);
            // Convert.ToBoolean expects the text True or False; any other cell text makes it
            // throw.
            chkAktif.Checked = Convert.ToBoolean(Item[BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_ISACTIVE].Text);
            dtpKayitTarihi.SelectedDate = Convert.ToDateTime(Item[BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_KAYITTARIHI].Text);
            ddlOgretmenTuru.SelectedValue = Item[BelteRio.SB.Business.Entities.OgretmenBLL.DAL.FIELD_OGRETMENTURID].Text;
            chkYasamiyor.Checked = Convert.ToBoolean(Item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_YASAMIYOR].Text);

            BelteRio.GNL.Business.Entities.PortalUsersBLL PortalUsersBLL = new BelteRio.GNL.Business.Entities.PortalUsersBLL();
            string[] Roles = PortalUsersBLL.GetRolesByUserID(UserId);

            // All role boxes are reset before the loop, so roles from the previously edited record
            // do not stay checked.
            chkRolesAdmins.Checked = false;
            chkRolesSoruAdmins.Checked = false;
            chkrolesOlcemedegerlendirmeUzmani.Checked = false;
            chkRolesIlceMEM.Checked = false;
            tdIlce.Visible = false;
            chkKomisyonUyesi.Enabled = true;
            chkKomisyonUyesi.Checked = false;
            chkSinavGorevlisi.Checked = false;
            BCheckBox_Kasa.Checked = false;
            BCheckBox_TaksitGorme.Checked = false;
            BCheckBox_TaksitDegistirme.Checked = false;

            // Dershane licences show the row with the Kasa and Taksit role boxes.
            if (currentUser.LisansTipi == BelteRio.GNL.Enumeration.LisansTipleri.Dershane)
                trDershaneYetkileri.Style[HtmlTextWriterStyle.Display] = "block;";

            foreach (string s in Roles) {
                // Role names that are not Roller members are skipped, so Enum.Parse below gets
                // only defined names. IsDefined matches case-sensitively, while Parse is told to
                // ignore case.
                if (!Enum.IsDefined(typeof(BelteRio.GNL.Enumeration.Roller), s)) {
                    continue;
                }

                BelteRio.GNL.Enumeration.Roller roles = (BelteRio.GNL.Enumeration.Roller)Enum.Parse(typeof(BelteRio.GNL.Enumeration.Roller), s, true);
                switch (roles) {
                    // Ogretmen, MTS and Memur have no checkbox and change nothing.
                    case BelteRio.GNL.Enumeration.Roller.Ogretmen:
                        break; 
                    case BelteRio.GNL.Enumeration.Roller.Admins:
                        chkRolesAdmins.Checked = true;
                        break;
                    case BelteRio.GNL.Enumeration.Roller.Admins_2:
                        // An Admins_2 user who already has KomisyonUye rows gets the box checked
                        // and disabled, so it cannot be unticked here.
                        DataSet ds = new BelteRio.SB.Business.Entities.KomisyonUyeBLL().FindByUserID(UserId);
                        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                            chkKomisyonUyesi.Enabled = false; 
                        chkKomisyonUyesi.Checked = true;
                        break;
                    case BelteRio.GNL.Enumeration.Roller.SinavGorevlisi:
                        chkSinavGorevlisi.Checked = true;
                        break;
                    case BelteRio.GNL.Enumeration.Roller.SoruAdmins:
                        chkRolesSoruAdmins.Checked = true;
                        break;
                    case BelteRio.GNL.Enumeration.Roller.IlceMEM:
                        chkRolesIlceMEM.Checked = true;
                        tdIlce.Visible = true;
                        // The first IlceID row found for the user selects the Ilce in the
                        // drop-down. That value must be one of the items loadIlce bound.
                        DataSet Ilce = PortalUsersBLL.GetMEMIlceIDByUserId(UserId);
                        if (Ilce.Tables.Count > 0 && Ilce.Tables[0].Rows.Count > 0) {
                            BDropDownList_Ilce.SelectedValue = Ilce.Tables[0].Rows[0][BelteRio.GNL.Business.Entities.PortalRolesBLL.DAL.FIELD_ILCEID].ToString();
                        }
                        break;
                    case BelteRio.GNL.Enumeration.Roller.MTS:
                        break;
                    case BelteRio.GNL.Enumeration.Roller.Memur:
                        break;
                    case BelteRio.GNL.Enumeration.Roller.OlcemedegerlendirmeUzmanı:
                        chkrolesOlcemedegerlendirmeUzmani.Checked = true;
                        break;

                    case BelteRio.GNL.Enumeration.Roller.Kasa_Unlimited:
                        BCheckBox_Kasa.Checked=true;
                        break;
                    case BelteRio.GNL.Enumeration.Roller.Taksit_Gorme:
                        BCheckBox_TaksitGorme.Checked = true;
                        break;
                    case BelteRio.GNL.Enumeration.Roller.Taksit_Degistirme:
                        BCheckBox_TaksitDegistirme.Checked = true;
                        break;
                }
            }

            // Points the photo control at the loaded person.
            ChangeImage();
        }

    }

    void loadOgretmen(GridCommandEventArgs e) {
    }

    /// <summary>
    /// Enables the photo control for KisiId. When KisiId is set, the owner image follows the
    /// selected gender: Erkek gives ErkekBuyuk and Kadın gives KizBuyuk. Any other value leaves
    /// FotografSahibi as it was.
    /// </summary>
    void ChangeImage() {
        Fotograf.KisiID = KisiId;
        Fotograf.Enabled = true;

        if (KisiId != string.Empty) {
            switch ((BelteRio.GNL.Enumeration.Cinsiyet)ddlCinsiyet.SelectedValueInt32) {
                case BelteRio.GNL.Enumeration.Cinsiyet.Erkek:
                    Fotograf.FotografSahibi = BelteRio.WellaRix.DesktopModules.Components.Kisi.Foto.FotografSahipleri.ErkekBuyuk;

                    break;

                case BelteRio.GNL.Enumeration.Cinsiyet.Kadın:
                    Fotograf.FotografSahibi = BelteRio.WellaRix.DesktopModules.Components.Kisi.Foto.FotografSahipleri.KizBuyuk;

                    break;
            }
        }
    }

    void GrdOgretmenlerNeedDataSource(object source, GridNeedDataSourceEventArgs e) {

        // Lists records for the user's kurum and okul, filtered by the active drop-down value
        // converted to Int16. ActiveLoad must have filled the drop-down first.
        GrdOgretmenler.DataSource = BelteRio.SB.Business.Entities.OgretmenBLL.Find_KurumIDOkulIDIsActive(currentUser.RealKurumID, currentUser.RealOkulID, Convert.ToInt16(ogretmenActiveDDL.SelectedValue));

    }

    /// <summary>
    /// Leaves the grid without data while no OkulOgretmen is chosen. After setting the data, it
    /// clears CS and rebinds it, so the working hours follow the same OkulOgretmenId.
    /// </summary>
    void GrdOgretmenDersYetkileriNeedDataSource(object source, GridNeedDataSourceEventArgs e) {

        if (OkulOgretmenId == null)
            return;
        if (OkulOgretmenId == string.Empty)
            return;
        GrdOgretmenDersYetkileri.DataSource = BelteRio.SB.Business.Entities.OgretmenDersYetkileriBLL.Find(OkulOgretmenId);
        CS.DataSource = null;
        CS.Rebind();
    }
    #region RAD Object Events

    /// <summary>
    /// Routes Delete and Save of the edit form; other button types do nothing here.
    /// </summary>
    protected void actionBarOgretmen_ActionBarClick(ActionBarEventArgs e) {
        switch (e.Button.Type) {
            case ActionBarButtonType.Delete:
                OgretmenDelete();
                break;
            case ActionBarButtonType.Save:
                OgretmenSave();
                break;
        }
    }

    /// <summary>
    /// Save writes the permissions and, for Dershane licences, the working hours.
    /// </summary>
    protected void actionBarOgretmenDersYetkileri_ActionBarClick(ActionBarEventArgs e) {
        switch (e.Button.Type) {
            case ActionBarButtonType.Save:
                OgretmenDersYetkileriSave();
                break;
            case ActionBarButtonType.Cancel:
                panelOgretmenDersYetkileri.Attributes["display"] = "none";
                break;
        }

    }

    /// <summary>
    /// DersYetkileri loads permissions for the selected row, and New clears the form.
    /// </summary>
    protected void actionBarOgretmenler_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.DersYetkileri:
                OgretmenDersYetkileriLoad();
                break;
            case ActionBarButtonType.New:
                OgretmenNew();
                break;
            case ActionBarButtonType.Main:
                // Passing false keeps the response from ending at the redirect call.
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default), false);
                break;
        }
    }

    #region RAM Ajax
    /// <summary>
    /// Handles client Ajax calls keyed by argument; empty inputs return at once. TCK checks whether
    /// the typed TC number belongs to another person who already has a user in the current kurum,
    /// and if so shows who, then clears and refocuses the box. UN checks the user name within the
    /// kurum and clears it when another UserId holds it.
    /// </summary>
    protected void RAM_AjaxRequest(object sender, AjaxRequestEventArgs e) {

        switch (e.Argument) {

            case "TCK":

                if (txtTcKimlikNo.Text.Trim() == string.Empty)
                    return;

                BelteRio.GNL.Business.Entities.KisilerBLL KisilerBLL = BelteRio.GNL.Business.Entities.KisilerBLL.FindByTcKimlikNo(Convert.ToInt64(txtTcKimlikNo.Text.Trim()));
                // The found person's TC must equal the input and differ from the person being
                // edited before other users are checked.
                if (KisilerBLL.TCKimlikNo == Convert.ToInt64(txtTcKimlikNo.Text.Trim()))
                    if (KisiId != KisilerBLL.KisiID) {
                        BelteRio.GNL.Business.Entities.PortalUsersBLL PortalUsers = new BelteRio.GNL.Business.Entities.PortalUsersBLL();
                        BelteRio.GNL.Business.Entities.KurumBLL KurumBLL = new BelteRio.GNL.Business.Entities.KurumBLL();
                        DataSet AllRecords = PortalUsers.FindByKisiIDForAllUsers(KisilerBLL.KisiID);
                        foreach (DataRow dr in AllRecords.Tables[0].Rows) {
                            // Only a user record in the current KurumID counts; matches in other
                            // kurum do not stop the entry.
                            if (dr[BelteRio.GNL.Business.Entities.KurumBLL.DAL.FIELD_KURUM_ID].ToString() == currentUser.KurumID) {
                                string kurumId = dr[BelteRio.GNL.Business.Entities.KurumBLL.DAL.FIELD_KURUM_ID].ToString();

                                KurumBLL.ConvertToEntity(BelteRio.GNL.Business.Entities.KurumBLL.FindByKurumID(kurumId));

                                // The format placeholders receive KurumAdi, AlriniaKodu, Adi and
                                // Soyadi, in this order.
                                new bMessageBox(this).showMessage(string.Format(BelteRio.GNL.Business.ResourceManager.GetString("OgrenciTanimlari_TCKimlikNoKullanimdaMsg"), KurumBLL.KurumAdi, KurumBLL.AlriniaKodu, KisilerBLL.Adi, KisilerBLL.Soyadi));

                                txtTcKimlikNo.Text = string.Empty;
                                txtTcKimlikNo.Focus();
                                return;
                            }
                        }
                    }
                break;

            case "UN":

                if (txtKullaniciAdi.Text.Trim() == string.Empty)
                    return;

                DataRow UserNameDataRow = BelteRio.GNL.Business.Entities.PortalUsersBLL.Get_ByKurumIDUserName(currentUser.RealKurumID, txtKullaniciAdi.Text.Trim());

                // Uses the same trimmed text as the lookup. A row for the current UserId is the
                // record being edited and is accepted.
                if (UserNameDataRow != null && UserNameDataRow[BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_USERNAME].ToString() == txtKullaniciAdi.Text.Trim()) {
                    if (UserId != UserNameDataRow[BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_USERID].ToString()) {
                        new bMessageBox(this).showMessage(BelteRio.GNL.Business.ResourceManager.GetString("Ogretmen_KullaniciAdiExist"));
                        txtKullaniciAdi.Text = string.Empty;
                        txtKullaniciAdi.Focus();
                        return;
                    }
                }
                
                break;
        }
    }
    #endregion

    protected void ogretmenActiveDDL_SelectedIndexChanged(object sender, EventArgs e) {
        // Refetches through GrdOgretmenlerNeedDataSource with the new filter value.
        GrdOgretmenler.Rebind();
    }

    /// <summary>
    /// Returns false only for an empty string; null or any other text gives true.
    /// </summary>
    protected bool chkVisible(string tarih) {
        if (tarih == "")
            return false;
        return true;
    }
    #endregion

    #region TEMPLATE Object Create METHODS

    /// <summary>
    /// Creates the duzenle link in each list row. Its CommandName is handled in
    /// GrdOgretmenlerItemCommand, it skips validation, and it runs setOgretmenDersYetkileriHidden
    /// and setOgretmenVisible with 'true' in the browser before posting back.
    /// </summary>
    [Serializable]
    class TemplateColumn : ITemplate {
        public void InstantiateIn(Control container) {
            bLinkButton button = new bLinkButton();
            button.ID = "duzenle";
            button.Text = BelteRio.GNL.Business.ResourceManager.GetString("Ogretmen_Duzenle");
            button.ForeColor = Color.Brown;
            button.Font.Bold = true;
            button.CommandName = "duzenle";
            button.CausesValidation = false;
            button.OnClientClick = "setOgretmenDersYetkileriHidden('true');setOgretmenVisible('true');";
            container.Controls.Add(button);
        }
    }

    /// <summary>
    /// Builds the Select All and Deselect All links for the permission grid's command row. Both are
    /// registered with RAM so that a click refreshes the grid by Ajax, and their command names
    /// reach GrdOgretmenDersYetkileriItemCommand.
    /// </summary>
    class MyCommandItemTemplate : ITemplate {

        protected bLinkButton btnSelectAll;
        protected bLinkButton btnDeselectAll;

        public void InstantiateIn(Control container) {

            btnSelectAll = new bLinkButton();
            btnSelectAll.ID = "btnSelectAll";
            btnSelectAll.Text = BelteRio.GNL.Business.ResourceManager.GetString("Ogretmen_DersYetkiSelectAll");
            btnSelectAll.CommandName = "SelectAll";

            // RAM and the grid are found by climbing a fixed number of Parent levels from the
            // command cell, so the nesting of grid and page controls must stay the same. A
            // different depth yields a wrong control or null, and the cast or call then throws.
            RadAjaxManager RAM = (RadAjaxManager)container.Parent.Parent.Parent.Parent.Parent.Parent.Parent.FindControl("RAM");
            bGrid GrdOgretmenDersYetkileri = (bGrid)container.Parent.Parent.Parent.Parent.Parent;

            RAM.AjaxSettings.AddAjaxSetting(btnSelectAll, GrdOgretmenDersYetkileri);
            RAM.AjaxSettings.AddAjaxSetting(btnSelectAll, btnSelectAll);

            btnDeselectAll = new bLinkButton();
            btnDeselectAll.ID = "btnDeselectAll";
            btnDeselectAll.Text = BelteRio.GNL.Business.ResourceManager.GetString("Ogretmen_DersYetkiDeselectAll");
            btnDeselectAll.CommandName = "DeselectAll";

            RAM.AjaxSettings.AddAjaxSetting(btnDeselectAll, GrdOgretmenDersYetkileri);
            RAM.AjaxSettings.AddAjaxSetting(btnDeselectAll, btnDeselectAll);

            container.Controls.Add(btnSelectAll);
            // A literal space separates the two links.
            container.Controls.Add(new LiteralControl(" "));
            container.Controls.Add(btnDeselectAll);
        }
    }

    /// <summary>
    /// Creates the per-row permission checkbox and sets its state when the row binds. DataField
    /// names the SoruSayisi column passed in by GrdOgretmenDersYetkileriCreate.
    /// </summary>
    class CheckBoxItemTemplate : ITemplate {
        private CheckBox CheckBox;
        private readonly string DataField;

        public CheckBoxItemTemplate(string dataField) {
            DataField = dataField;
        }

        public void InstantiateIn(Control container) {
            CheckBox = new CheckBox();
            // Named by ChangeControlId from the cell and row ClientIDs, matching the lookup in the
            // grid handlers.
            CheckBox.ID = ChangeControlId(container.ClientID, container.Parent.ClientID);
            CheckBox.DataBinding += CheckBoxDataBinding;
            container.Controls.Add(CheckBox);
        }

        /// <summary>
        /// SoruSayisi above 0 checks and disables the box, so it cannot be cleared. Otherwise a row
        /// with a stored OgretmenDersYetkiID starts checked, and a row without one starts unchecked
        /// and enabled. For example, SoruSayisi 5 locks the box; 0 with an id checks it; 0 without
        /// an id leaves it free.
        /// </summary>
        private void CheckBoxDataBinding(object sender, System.EventArgs e) {
            GridDataItem dataItem = CheckBox.NamingContainer as GridDataItem;
            // Items whose naming container is not a GridDataItem are skipped.
            if (dataItem == null)
                return;

            object soruSayisi = DataBinder.Eval(dataItem.DataItem, DataField);
            if (Convert.ToInt16(soruSayisi) > 0) {
                CheckBox.Checked = true;
                CheckBox.Enabled = false;
            } else {
                // An empty grid cell renders as &nbsp;, so that text means the row has no stored
                // permission yet.
                if (dataItem[BelteRio.SB.Business.Entities.OgretmenDersYetkileriBLL.DAL.FIELD_OGRETMENDERSYETKIID].Text != "&nbsp;") {
                    CheckBox.Checked = true;
                }
                else {

                    CheckBox.Checked = false;
                    CheckBox.Enabled = true;
                }
            }
        }
    }
    #endregion
}
