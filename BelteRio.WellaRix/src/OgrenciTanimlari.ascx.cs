/*
 * Drives an ASP.NET Web Forms page control for finding, registering, editing, stepping through and
 * deleting students, with extra fee, promissory-note and payment screens for the DERSHANE licence
 * type. The student being edited is identified by OgrenciID, KisiID, UserID, OkulSeviyeID and
 * SinifID, which are kept in ViewState between postbacks and drive every load, save and tab
 * switch. loadOgrenci fills the form in a fixed chain: student, then portal user, then person.
 * Saving runs checkTcKimlikNo, then SaveOgrenci, then loadOgrenci again. A Session flag makes
 * OnInit rebuild the dynamically loaded payments control on the next request.
 */
using System;
using System.Collections.Generic;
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
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SB.Business.Entities;
using BelteRio.DRS.Business.Entities;
using FENRARIO.WEBDershane.Business;
using FENRARIO.WEBDershane.Enumaration;
using BelteRio.KA.Data;
using System.Data.Common;
using BelteRio.SNV.Business.Entities;
using Telerik.WebControls;
using Microsoft.Reporting.WebForms;


public partial class DesktopModules_Sinav_OgrenciTanimlari : PortalModuleControl
{
    #region constants

    /// <summary>
    /// Session key whose presence makes OnInit recreate the payments child control.
    /// loadOgrenciOdemeleri sets it, and loadOgrenciTabs removes it every time a tab is loaded, so
    /// the child control is rebuilt only while the payments tab stays open.
    /// </summary>
    private const string SESSION_ODEME_KEY = "OgrenciTanimlari_ODEME";

    #endregion

    #region enums

    /// <summary>
    /// Tab numbers start at 1. loadOgrenciTabs, disableTabs and enableTabs subtract 1 to get the
    /// RadTabStrip index, so OgrenciBilgisi is tab 0 and OgrenciOdemeleri is tab 5.
    /// RadTabStrip_Ogrenci_Click converts the clicked tab's Value into this enum, so the tab values
    /// in the markup must follow this numbering.
    /// </summary>
    public enum OgrenciBilgisiradTabs
    {
        OgrenciBilgisi = 1,
        OgrenciYakinlari,
        OgrenciSinavlari,
        OgrenciDersleri,
        OgrenciSenetleri,
        OgrenciOdemeleri
    }

    #endregion

    #region properties


    /// <summary>
    /// ID of the loaded student, or an empty string when none is loaded. loadOgrenciTabs,
    /// DeleteOgrenci and bButton_ChangeTCKimlikNo_Click test for the empty string before doing any
    /// work.
    /// </summary>
    private string OgrenciID
    {
        get
        {
            if (ViewState["OgrenciID"] == null)
                return string.Empty;
            else
                return ViewState["OgrenciID"].ToString();
        }
        set
        {
            ViewState["OgrenciID"] = value;
        }
    }

    /// <summary>
    /// The getter reads only ViewState. The setter also copies the value into hiddenField_UserID,
    /// so the page's client-side script can see the current user ID.
    /// </summary>
    private string UserID
    {
        get
        {
            if (ViewState["UserID"] == null)
                return string.Empty;
            else
                return ViewState["UserID"].ToString();
        }
        set
        {
            hiddenField_UserID.Value = value;
            ViewState["UserID"] = value;
        }
    }

    /// <summary>
    /// Person record ID. SaveOgrenci treats the form as a new registration only when both this and
    /// UserID are empty.
    /// </summary>
    private string KisiID
    {
        get
        {
            if (ViewState["KisiID"] == null)
                return string.Empty;
            else
                return ViewState["KisiID"].ToString();
        }
        set
        {
            ViewState["KisiID"] = value;
        }
    }

    /// <summary>
    /// Level of the loaded student. It is taken from the tree, the search grid or the query string,
    /// and it is sent back to the search page as "osid" when the module is closed.
    /// </summary>
    private string OkulSeviyeID
    {
        get
        {
            if (ViewState["OkulSeviyeID"] == null)
                return string.Empty;
            else
                return ViewState["OkulSeviyeID"].ToString();
        }
        set
        {
            ViewState["OkulSeviyeID"] = value;
        }
    }

    /// <summary>
    /// Class ID, set only from the "sid" query string. actionBar_Click adds it to the search-page
    /// URL on Close.
    /// </summary>
    private string SinifID
    {
        get
        {
            if (ViewState["SinifID"] == null)
                return string.Empty;
            else
                return ViewState["SinifID"].ToString();
        }
        set
        {
            ViewState["SinifID"] = value;
        }
    }

    /// <summary>
    /// True only when the page was opened with an "oid" query string. actionBar_Click uses it to
    /// choose between the search page and the home page on Close.
    /// </summary>
    private bool ForEdit
    {
        get
        {
            if (ViewState["ForEdit"] == null)
                return false;
            else
                return (bool)ViewState["ForEdit"];
        }
        set
        {
            ViewState["ForEdit"] = value;
        }
    }

    /// <summary>
    /// Set by SaveOgrenci and txtTCKimlikNo_TextChanged from BaskaKurumdaKayitli, and reset to
    /// false at the start of each loadOgrenci.
    /// </summary>
    private bool OgrenciBaskaKurumdaKayitli
    {
        get
        {
            if (ViewState["OgrenciBaskaKurumdaKayitli"] == null)
                return false;
            else
                return (bool)ViewState["OgrenciBaskaKurumdaKayitli"];
        }
        set
        {
            ViewState["OgrenciBaskaKurumdaKayitli"] = value;
        }
    }

    #endregion

    #region events

    /// <summary>
    /// Runs before view state is restored. The payments control is added dynamically, so it has to
    /// be re-added on every request for its own postback events and state to work. The call passes
    /// false, so the child's parameters are not reset.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        grdOgrenciYakinlari.ApplyColumns();
        if (Session[SESSION_ODEME_KEY] != null)
            loadOgrenciOdemeleri(false);
    }

    /// <summary>
    /// Header texts are applied on every request. Everything after the IsPostBack check runs only
    /// on the first request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        grdOgrenciler.ApplyHeaderTexts();
        grdOgrenciYakinlari.ApplyHeaderTexts();
        BGrid_OgrenciSenetleri.ApplyHeaderTexts();

        if (Page.IsPostBack)
            return;


        clearAllInputs(true);
        dtpKayitTarihi.SelectedDate = DateTime.Today;
        abOgrenciYakinlari.Add(ActionBarButtonType.New);
        abOgrenciYakinlari.Add(ActionBarButtonType.Edit);
        abOgrenciYakinlari.Add(ActionBarButtonType.Delete);
        // ButtonList indexes follow the order of the Add calls above: 0 is New and 2 is Delete.
        // New skips validation, and Delete runs a client-side confirm before posting back.
        abOgrenciYakinlari.ButtonList[0].CausesValidation = false;
        abOgrenciYakinlari.ButtonList[2].ClientOnClick = "if(!OgrenciYakiniSil()) return false;";

        // The main bar's indexes are 0 previous, 1 next, 2 New, 3 Save, 4 Delete (with a confirm
        // message) and 5 Close.
        actionBar.ButtonList.Add(ActionBarButtonType.PreviousRecord, "OgrenciTanimlari_Onceki");
        actionBar.ButtonList.Add(ActionBarButtonType.NextRecord, "OgrenciTanimlari_Sonraki");
        actionBar.ButtonList.Add(ActionBarButtonType.New);
        actionBar.ButtonList.Add(ActionBarButtonType.Save);
        actionBar.ButtonList.Add(ActionBarButtonType.Delete, null, true, null, true, "OgrenciTanimlari_OgrenciSilmeMSG");
        actionBar.ButtonList.Add(ActionBarButtonType.Close);
        // New and Close skip page validation. Save first runs the client-side RequiredFieldControl
        // check.
        actionBar.ButtonList[2].CausesValidation = false;
        actionBar.ButtonList[3].ClientOnClick = "if(!RequiredFieldControl()) return false;";
        actionBar.ButtonList[5].CausesValidation = false;

        // Index 0 is a hidden PreviousRecord button. Index 2 is Delete, and
        // loadOgrenciAidatBilgileri enables it only when saved installments exist.
        bActionBar_SenetBilgileri.Add(ActionBarButtonType.PreviousRecord, "OgrenciTanimlari_SenetleriAyarla", true, null, true, "OgrenciTanimlari_SenetleriAyarlaMSG");
        bActionBar_SenetBilgileri.Add(ActionBarButtonType.Save);
        bActionBar_SenetBilgileri.Add(ActionBarButtonType.Delete, null, true, null, true, "OgrenciTanimlari_SenetleriSilMSG");
        bActionBar_SenetBilgileri.Add(ActionBarButtonType.Print);
        bActionBar_SenetBilgileri.ButtonList[0].Visible = false;

        // In bactionBar_SenetYazdir_ActionBarClick, Print prints the note and the PreviousRecord
        // button prints the payment plan.
        bactionBar_SenetYazdir.Add(ActionBarButtonType.Print);
        bactionBar_SenetYazdir.Add(ActionBarButtonType.PreviousRecord, "OgrenciTanimlari_OdemePlaniYazdir");



        // The fixed lists must be bound before any student is loaded from the query string, so
        // that loadOgrenci can select values in them.
        loadSabitValues();

        // The "oid" and "sid" query values are stored. The student is loaded only when "osid" is
        // also present.
        if (Request.QueryString["oid"] != null)
        {
            OgrenciID = Request.QueryString["oid"].ToString();
            ForEdit = true;
            if (Request.QueryString["sid"] != null)
                SinifID = Request.QueryString["sid"].ToString();
            if (Request.QueryString["osid"] != null)
            {
                OkulSeviyeID = Request.QueryString["osid"].ToString();
                // Loads the student given by the query string, then tries to select it in the
                // class tree.
                loadOgrenci();
                selectSinifWithOgrenci();
            }
        }

        // The note tab (index 4) and the payments tab (index 5) are shown only to DERSHANE
        // licences whose user has the ObrorenUser role.
        bool isInRole = currentUser.LisansTipi == LisansTipleri.DERSHANE && currentUser.Kullanici.isInRole(Roller.ObrorenUser);
        RadTabStrip_Ogrenci.Tabs[4].Visible = isInRole;
        RadTabStrip_Ogrenci.Tabs[5].Visible = isInRole;

        ddlAramaKriteri.DataSourceEnum = typeof(KisiAramaKriterleri);
    }

    /// <summary>
    /// Rebinds the list of schools a student came from and puts a blank item at index 0. The blank
    /// item's "" value means no school is selected, and clearAllInputs relies on index 0 existing.
    /// </summary>
    private void loadOgrenciGeldigiOkulCombo()
    {
        bDropDownList_GeldigiOkul.Items.Clear();

        bDropDownList_GeldigiOkul.DataTextField = OgrencininGeldigiOkullarBLL.DAL.FIELD_OKULADI;
        bDropDownList_GeldigiOkul.DataValueField = OgrencininGeldigiOkullarBLL.DAL.FIELD_OGRENCININGELDIGIOKULID;
        bDropDownList_GeldigiOkul.DataSource = new OgrencininGeldigiOkullarBLL().Find();
        bDropDownList_GeldigiOkul.DataBind();

        bDropDownList_GeldigiOkul.Items.Insert(0, new ListItem("", ""));
        bDropDownList_GeldigiOkul.SelectedIndex = 0;
    }

    /// <summary>
    /// Binds the gender, level and class lists, plus the sort list whose values are "0" and "1".
    /// loadOgrenci(bool) compares the sort value with "0". DERSHANE licences also get their extra
    /// lists, popups and fee definitions.
    /// </summary>
    private void loadSabitValues()
    {
        loadCinsiyet();
        loadSeviyeler();

        bDropDownList_OgrenciSiralama.Items.Clear();
        bDropDownList_OgrenciSiralama.Items.Add(new ListItem(ResourceManager.GetString("OgrenciTanimlari_AdaGore"), "0"));
        bDropDownList_OgrenciSiralama.Items.Add(new ListItem(ResourceManager.GetString("OgrenciTanimlari_SoyadaGore"), "1"));
        bDropDownList_OgrenciSiralama.SelectedIndex = 0;

        if (currentUser.LisansTipi == LisansTipleri.DERSHANE)
        {
            divDershaneOgrenciBilgileri.Visible = true;
            tableOgrenciDershane.Visible = true;
            // For DERSHANE, classes are chosen through the course programme, so the level row is
            // hidden.
            trSeviyeler.Style[System.Web.UI.HtmlTextWriterStyle.Display] = "none";

            loadOgrenciGeldigiOkulCombo();
            loadDersProgrami();
            loadRehberOgretmen();
            bDropDownList_KursTipi.DataSourceEnum = typeof(KursTipleri);
            bDropDownList_Brans.DataSourceEnum = typeof(Branslar);
            bDropDownList_Referanslar.DataSourceEnum = typeof(Referanslar);


            // Each button opens a popup. The definitions page gets a Tab parameter from 0 to 5
            // that picks which of its tabs opens. The matching refresh buttons rebind the lists
            // after the popup has been used.
            string url = redirect.URLbWindow(Redirect.WebDershane.Menu_DersProgramiTanimlama);
            BButton_DersProgrami.OnClientClick = "RadShowWindow('" + url + "&Popup=1', 800, 600); return false;";
            url = redirect.URLbWindow(Redirect.WebDershane.Menu_Tanimlamalar);
            BButtonGeldigiOkul.OnClientClick = "RadShowWindow('" + url + "&Popup=1&Tab=0', 600, 400); return false;";
            BButton_Evraklar.OnClientClick = "RadShowWindow('" + url + "&Popup=1&Tab=1', 600, 400); return false;";
            BButton_Ucret.OnClientClick = "RadShowWindow('" + url + "&Popup=1&Tab=2', 600, 400); return false;";
            BButtonIndirim.OnClientClick = BButtonIndirim2.OnClientClick = BButtonIndirim3.OnClientClick = "RadShowWindow('" + url + "&Popup=1&Tab=3', 600, 400); return false;";
            BButtonKrediKartiTuru.OnClientClick = "RadShowWindow('" + url + "&Popup=1&Tab=4', 600, 400); return false;";
            BButton_OdemeYeri.OnClientClick = "RadShowWindow('" + url + "&Popup=1&Tab=5', 600, 400); return false;";

            BDropDownListPesinatOdemeTuru.DataSourceEnum = typeof(AlacakTurleri);
            // Picks the third entry of the AlacakTurleri list and the first entry of the
            // VadeTurleri list as starting values.
            BDropDownListPesinatOdemeTuru.SelectedIndex = 2;
            BDropDownList_VadeBelgeTipi.DataSourceEnum = typeof(VadeTurleri);
            BDropDownList_VadeBelgeTipi.SelectedIndex = 0;

            loadDershaneSabitTanimlari();
        }
    }

    private void loadCinsiyet()
    {
        ddlCinsiyeti.DataSourceEnum = typeof(Cinsiyet);
        ddlCinsiyeti.DataBind();
    }

    /// <summary>
    /// Binds the levels of the user's school and education year, then reloads the classes for the
    /// selected level.
    /// </summary>
    private void loadSeviyeler()
    {
        ddlSeviyeler.DataTextField = SeviyeBLL.DAL.FIELD_SEVIYE_ACIKLAMA;
        ddlSeviyeler.DataValueField = OkulSeviyeleriBLL.DAL.FIELD_OKULSEVIYEID;
        ddlSeviyeler.DataSource = OkulSeviyeleriBLL.Find_ByOkulIDEgitimYiliID(currentUser.RealOkulID, currentUser.EgitimYili);
        ddlSeviyeler.DataBind();

        loadSiniflar();
    }

    /// <summary>
    /// DERSHANE licences take classes from the selected course programme, others from the selected
    /// level. During the first load, loadSeviyeler runs before loadDersProgrami. At that point the
    /// programme list is empty and SelectedIndex is -1, so the method returns with the class list
    /// cleared.
    /// </summary>
    private void loadSiniflar()
    {
        ddlSiniflar.Items.Clear();
        ddlSiniflar.DataValueField = SiniflarBLL.DAL.FIELD_SINIFID;
        ddlSiniflar.DataTextField = SiniflarBLL.DAL.SP_SINIFACIKLAMA;

        if (currentUser.LisansTipi == LisansTipleri.DERSHANE)
        {
            if (bDropDownList_DersProgrami.SelectedIndex == -1) return;
            ddlSiniflar.DataSource = new DersProgramlariBLL().FindByDersProgramiID(bDropDownList_DersProgrami.SelectedValue);
        }
        else
            ddlSiniflar.DataSource = new SiniflarBLL().FindByOkulSeviyeID(ddlSeviyeler.SelectedValue);

        ddlSiniflar.DataBind();
    }

    /// <summary>
    /// Resets the form. Passing false keeps KisiID, OgrenciID and UserID, which loadOgrenci uses
    /// before setting them again. The loadOgrenciTabs call also drops the payments Session flag and
    /// shows only the first tab.
    /// </summary>
    private void clearAllInputs(bool isVariablesClear)
    {
        if (isVariablesClear)
        {
            KisiID = string.Empty;
            OgrenciID = string.Empty;
            UserID = string.Empty;
        }

        bButton_ChangeTCKimlikNo.Enabled = false;
        divTCKimlikNo.Visible = false;

        loadOgrenciTabs(OgrenciBilgisiradTabs.OgrenciBilgisi);


        bPanelOgrenciBilgisi.Text = ResourceManager.GetString("OgrenciTanimlari_OgrenciBilgisi");
        bPanelOgrenciYakinlari.Text = ResourceManager.GetString("OgrenciTanimlari_OgrenciYakinlari");
        bPanelOgrenciSenetleri.Text = ResourceManager.GetString("OgrenciTanimlari_OgrenciSenetleri");

        RadTabStrip_Ogrenci.SelectedIndex = 0;
        Component_Kisi_OgrenciAdres OgrenciAdresi;
        // The address component is found by its control ID. An empty EntityID followed by load()
        // shows a blank address.
        OgrenciAdresi = (Component_Kisi_OgrenciAdres)this.FindControl("OgrenciAdresi");
        OgrenciAdresi.EntityID = "";
        OgrenciAdresi.load();

        txtAdi.Text = string.Empty;
        txtEPosta.Text = string.Empty;
        txtCepTelefonu.Text = string.Empty;
        txtHatirlatmaSorusu.Text = string.Empty;
        txtHatirlatmaSorusuCevabi.Text = string.Empty;
        // The value attribute of the password-style boxes is cleared as well as Text, so no
        // earlier value is rendered.
        txtHatirlatmaSorusuCevabi.Attributes["value"] = string.Empty;
        txtKullaniciAdi.Text = string.Empty;
        txtNumarasi.Text = string.Empty;
        txtSifre.Text = string.Empty;
        txtSifre.Attributes["value"] = string.Empty;
        // A new student must enter a password. loadOgrenci turns this validator off when a
        // password is already stored.
        rfvSifre.Enabled = true;
        txtSoyadi.Text = string.Empty;
        txtTCKimlikNo.Text = string.Empty;
        chkAktifMi.Checked = true;
        chkYasamiyor.Checked = false;
        dtpKayitTarihi.Clear();
        BDateTimePickerDogumTarihi.Clear();
        OgrenciFotograf.KisiID = string.Empty;
        OgrenciFotograf.FotografSahibi = BelteRio.WellaRix.DesktopModules.Components.Kisi.Foto.FotografSahipleri.Ogrenci;

        divMesajlar.Visible = false;
        divSinavlar.Visible = false;




        //DERSHANE ONLY CONTROLS
        if (currentUser.LisansTipi == LisansTipleri.DERSHANE)
        {
            bDropDownList_GeldigiOkul.SelectedIndex = 0;
            bCheckbox_EskiDonemden.Checked = false;
            bCheckbox_KayitSilindi.Checked = false;
            BDateTimePicker_KayitSilinmeTarihi.Clear();
            BTextBox_KayitSilinmeNedeni.Text = "";
            bCheckbox_YonetimeUgra.Checked = false;
            BTextBox_Aciklamalar.Text = "";
            bButton_OgrenciEvraklari.OnClientClick = "";
            bButton_OgrenciEvraklari.Enabled = false;
            bCheckboxKontenjan.Checked = false;
            divSenetBasimi.Style[System.Web.UI.HtmlTextWriterStyle.Display] = "none";
            BDropDownListKrediKartiTuru.SelectedIndex = 0;
            BDropDownListKrediKartiTuru.Style[System.Web.UI.HtmlTextWriterStyle.Display] = "none";
        }
    }

    /// <summary>
    /// Selects the level of the given class, and for DERSHANE also its programme and course type.
    /// Then it reloads the classes and selects the class. The order matters, because loadSiniflar
    /// reads the level or programme selection to decide which classes to bind.
    /// </summary>
    private void loadSinifDropdownList(string sinifID)
    {
        SiniflarBLL sbll = new SiniflarBLL();
        sbll.Get(sinifID);
        ddlSeviyeler.SelectedValue = sbll.OkulSeviyeID;

        if (currentUser.LisansTipi == LisansTipleri.DERSHANE)
        {
            bDropDownList_DersProgrami.SelectedValue = sbll.DersProgramiID;
            loadKursTipi();
        }

        loadSiniflar();
        ddlSiniflar.SelectedValue = sinifID;
    }

    /// <summary>
    /// Asks OgrencilerBLL for the neighbouring student of the current one, based on the typed first
    /// name. The order is by first name when the sort list holds "0", otherwise by surname. On
    /// success the new ID is stored and the form reloaded; otherwise a not-found message is shown.
    /// </summary>
    private void loadOgrenci(bool isNext)
    {
        if (OgrenciID == null) return;
        OgrencilerBLL obll = new OgrencilerBLL();
        if (obll.GetPreviousOrNext(OgrenciID, txtAdi.Text, isNext, bDropDownList_OgrenciSiralama.SelectedValue == "0"))
        {
            OgrenciID = obll.OgrenciID;
            loadOgrenci();
        }
        else
            new bMessageBox(this).showMessage("OgrenciTanimlari_OgrenciBulunamadi");
    }

    /// <summary>
    /// Fills the whole form for OgrenciID. It first clears the inputs while keeping the IDs, and
    /// stops there when no student is selected. The TC change button is still left enabled in that
    /// case.
    /// </summary>
    private void loadOgrenci()
    {
        OgrenciBaskaKurumdaKayitli = false;
        clearAllInputs(false);

        bButton_ChangeTCKimlikNo.Enabled = true;

        if (OgrenciID == string.Empty)
            return;

        OgrencilerBLL obll = new OgrencilerBLL();
        obll.Get(OgrenciID, false);

        // The user is looked up by the student's UserID and the person by that user's KisiID, so
        // the student record must be loaded first.
        obll.PortalUsersBLL.ConvertToEntity(PortalUsersBLL.Get(obll.UserID));
        obll.KisilerBLL.ConvertToEntity(new KisilerBLL().Get(obll.PortalUsersBLL.KisiID));

        KisiID = obll.KisilerBLL.KisiID;

        Component_Kisi_OgrenciAdres OgrenciAdresi;
        OgrenciAdresi = (Component_Kisi_OgrenciAdres)this.FindControl("OgrenciAdresi");
        OgrenciAdresi.EntityID = KisiID;
        OgrenciAdresi.load();


        ddlCinsiyeti.SelectedValueInt32 = obll.KisilerBLL.CinsiyetID;
        txtAdi.Text = obll.KisilerBLL.Adi;
        txtSoyadi.Text = obll.KisilerBLL.Soyadi;
        txtTCKimlikNo.Text = obll.KisilerBLL.TCKimlikNo.ToString();
        txtEPosta.Text = obll.KisilerBLL.EPosta;
        chkYasamiyor.Checked = obll.KisilerBLL.Yasamiyor;
        txtCepTelefonu.Text = obll.KisilerBLL.CepTelefonu;
        BDateTimePickerDogumTarihi.SelectedDate = obll.KisilerBLL.DogumTarihi;

        loadSinifDropdownList(obll.SinifID);


        txtNumarasi.Text = obll.OgrenciNumarasi.ToString();

        txtKullaniciAdi.Text = obll.PortalUsersBLL.UserName;
        txtOsymSifre.Text = obll.OsymSifre;
        // Adds the suffix " (TC-Adi Soyadi)" to every panel title so the student can be identified
        // on each tab.
        string popuptitle = " (" + txtTCKimlikNo.Text + "-" + txtAdi.Text + " " + txtSoyadi.Text + ")";
        bPanelOgrenciBilgisi.Text = ResourceManager.GetString("OgrenciTanimlari_OgrenciBilgisi") + popuptitle;
        bPanelOgrenciYakinlari.Text = ResourceManager.GetString("OgrenciTanimlari_OgrenciYakinlari") + popuptitle;
        bPanelOgrenciSenetleri.Text = ResourceManager.GetString("OgrenciTanimlari_OgrenciSenetleri") + popuptitle;
        bPanelOgrenciSinavlari.Text = ResourceManager.GetString("OgrenciTanimlari_OgrenciSinavlari") + popuptitle;
        bPanelOgrenciDersleri.Text = ResourceManager.GetString("OgrenciTanimlari_OgrenciDersleri") + popuptitle;

        // When a password is stored, the box stays empty and the validator is turned off.
        // SaveOgrenci keeps the stored password unless new text is typed. The reminder answer at
        // 475 follows the same rule.
        if (obll.PortalUsersBLL.Password != string.Empty)
        {
            txtSifre.Attributes.Remove("value");
            rfvSifre.Enabled = false;
        }

        txtHatirlatmaSorusu.Text = obll.PortalUsersBLL.Soru;
        if (obll.PortalUsersBLL.Cevap != string.Empty)
        {
            txtHatirlatmaSorusuCevabi.Attributes.Remove("value");
        }
        chkAktifMi.Checked = obll.PortalUsersBLL.IsActive;
        dtpKayitTarihi.SelectedDate = obll.PortalUsersBLL.KayitTarihi;
        // The UserID setter also updates the hidden field used by client script.
        UserID = obll.PortalUsersBLL.UserID;

        divMesajlar.Visible = true;
        // Binds the student's exam announcements to the ROT rotator. ROT_ItemDataBound then wires
        // each item's link.
        DataSet dsMessages = new SinavDuyurulariBLL().Find(obll.UserID);
        ROT.DataSource = dsMessages;
        ROT.DataBind();

        divSinavlar.Visible = true;
        OgrenciSinavlariMain.UserID = obll.UserID;
        OgrenciSinavlariMain.load();

        // Must run after ddlCinsiyeti is set, because ChangeImage picks the photo placeholder from
        // the selected gender.
        ChangeImage();

        // The extra DERSHANE fields are filled only when an OgrenciBilgileri row exists. Otherwise
        // they keep their cleared values and the documents button stays disabled.
        if (currentUser.LisansTipi == LisansTipleri.DERSHANE)
        {
            OgrenciBilgileriBLL ogrA = new OgrenciBilgileriBLL();
            if (ogrA.Get(OgrenciID))
            {
                if (ogrA.OgrencininGeldigiOkulID != null)
                    bDropDownList_GeldigiOkul.SelectedValue = ogrA.OgrencininGeldigiOkulID;
                bCheckboxKontenjan.Checked = ogrA.IsKontenjan;
                bCheckbox_EskiDonemden.Checked = ogrA.IsEskiDonemden;
                bCheckbox_KayitSilindi.Checked = ogrA.IsKayitSilindi;
                if (ogrA.KayitSilinmeTarihi != null)
                    BDateTimePicker_KayitSilinmeTarihi.SelectedDate = ogrA.KayitSilinmeTarihi;
                BTextBox_KayitSilinmeNedeni.Text = ogrA.KayitSilinmeNedeni;
                bCheckbox_YonetimeUgra.Checked = ogrA.IsYonetimeUgra;
                BTextBox_Aciklamalar.Text = ogrA.Aciklama;
                // The enum values are converted to int, or to an int string, to match how the
                // enum-bound lists store their values.
                bDropDownList_Referanslar.SelectedValue = ((int)ogrA.Referans).ToString();
                bDropDownList_Brans.SelectedValueInt32 = (int)ogrA.Brans;

                string url = redirect.URLbWindow(Redirect.WebDershane.Menu_OgrenciEvraklari);
                bButton_OgrenciEvraklari.Enabled = true;
                bButton_OgrenciEvraklari.OnClientClick = "RadShowWindow('" + url + "&ID=" + OgrenciID + "', 300, 400); return false;";
            }

        }
        // Rebind raises grdOgrenciYakinlari_NeedDataSource, which reads the new OgrenciID.
        grdOgrenciYakinlari.Rebind();
    }

    /// <summary>
    /// Builds one root node per class from rows of the school and year. A node is added each time
    /// the class ID differs from the previous row, so rows must come grouped by class. For example,
    /// rows A, A, B give two nodes. Classes with students get server-side expansion, which loads
    /// the students lazily in bTreeView_OkulOgrencileri_NodeExpand.
    /// </summary>
    public void loadOkulOgrencileri()
    {
        bTreeView_OkulOgrencileri.Nodes.Clear();
        DataSet ds = new OgrencilerBLL().Find(currentUser.RealOkulID, currentUser.EgitimYili);
        // Starting value compared with the first row's class ID, so that the first row opens a
        // node.
        string prevSinifID = "@@@@@@@@@";
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            if (prevSinifID != dr[OgrencilerBLL.DAL.FIELD_SINIFID].ToString())
            {
                prevSinifID = dr[OgrencilerBLL.DAL.FIELD_SINIFID].ToString();

                RadTreeNode node = new RadTreeNode();
                node.Text = dr[SiniflarBLL.DAL.FIELD_SINIFKODU] + " (" + dr[SiniflarBLL.DAL.SP_SINIFOGRENCISAYISI] + ")";
                node.Value = dr[OgrencilerBLL.DAL.FIELD_SINIFID].ToString();
                if ((int)dr[SiniflarBLL.DAL.SP_SINIFOGRENCISAYISI] > 0)
                    node.ExpandMode = ExpandMode.ServerSide;
                bTreeView_OkulOgrencileri.Nodes.Add(node);
            }
        }
    }

    /// <summary>
    /// Gives the photo component the person ID and picks a boy or girl placeholder from the gender.
    /// Any other gender leaves the owner type that clearAllInputs set.
    /// </summary>
    private void ChangeImage()
    {
        OgrenciFotograf.KisiID = KisiID;
        OgrenciFotograf.Enabled = true;

        if (KisiID == string.Empty)
            return;

        switch ((Cinsiyet)ddlCinsiyeti.SelectedValueInt32)
        {
            case Cinsiyet.Erkek:
                OgrenciFotograf.FotografSahibi = BelteRio.WellaRix.DesktopModules.Components.Kisi.Foto.FotografSahipleri.ErkekOgrenci;
                break;
            case Cinsiyet.Kiz:
                OgrenciFotograf.FotografSahibi = BelteRio.WellaRix.DesktopModules.Components.Kisi.Foto.FotografSahipleri.KizOgrenci;
                break;
            default:
                return;
        }
    }

    /// <summary>
    /// Finds the root node of the selected class and calls the expand handler directly to fill its
    /// children. It then selects the child whose value is "OgrenciID@OkulSeviyeID", the same format
    /// that NodeExpand builds.
    /// </summary>
    private void selectSinifWithOgrenci()
    {
        RadTreeNode node = bTreeView_OkulOgrencileri.Nodes.FindNodeByValue(ddlSiniflar.SelectedValue);
        if (node != null)
        {
            node.Expanded = true;
            bTreeView_OkulOgrencileri_NodeExpand(node, new RadTreeNodeEventArgs(node));

            node = bTreeView_OkulOgrencileri.FindNodeByValue(OgrenciID + "@" + OkulSeviyeID); //ogrenciid@okulseviyeid
            if (node != null)
                node.Selected = true;
        }
    }

    /// <summary>
    /// For a new registration (KisiID and UserID both empty) it first checks that new registrations
    /// are allowed. It then reuses any person with the typed TC number, and that person's user in
    /// the current institution if there is one. For an existing record it reloads the person and
    /// the user. Form values are then copied into the person, user, role and student objects. The
    /// student, the address and, for DERSHANE, the extra info are saved in one transaction. Errors
    /// are shown as messages and are not rethrown.
    /// </summary>
    private void SaveOgrenci()
    {
        try
        {
            KisilerBLL kbll = new KisilerBLL();
            PortalUsersBLL pbll = new PortalUsersBLL();

            if (KisiID == string.Empty && UserID == string.Empty)
            {
                string msg;
                if (yeniOgrenciKayitDisableControl(out msg))
                {
                    new bMessageBox(this).showMessage(msg);
                    return;
                }

                // Convert.ToInt64 throws on a TC number that is not numeric. The outer catch shows
                // that error.
                kbll = KisilerBLL.FindByTcKimlikNo(Convert.ToInt64(txtTCKimlikNo.Text.Trim()));

                OgrenciBaskaKurumdaKayitli = BaskaKurumdaKayitli(kbll.KisiID);

                if (kbll.KisiID != string.Empty)
                {
                    KisiID = kbll.KisiID;

                    // Takes the first user of this person that belongs to the current institution.
                    // If there is none, UserID stays empty.
                    DataSet ds = new PortalUsersBLL().FindByKisiIDForAllUsers(KisiID);
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            if (dr[KurumBLL.DAL.FIELD_KURUM_ID].ToString() == currentUser.RealKurumID)
                            {
                                UserID = dr[PortalUsersBLL.DAL.FIELD_USERID].ToString();
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                kbll.ConvertToEntity(kbll.Get(KisiID));
                pbll.ConvertToEntity(new PortalUsersBLL().FindByKisiID(kbll.KisiID));
            }

            PortalRolesBLL pr = new PortalRolesBLL();
            OgrencilerBLL obll = new OgrencilerBLL();



            kbll.Adi = txtAdi.Text;
            kbll.CinsiyetID = ddlCinsiyeti.SelectedValueInt32;
            kbll.EPosta = txtEPosta.Text;
            // For a person not yet in the system, KisiID is still empty at this point.
            kbll.KisiID = KisiID;
            kbll.Soyadi = txtSoyadi.Text;
            kbll.TCKimlikNo = Convert.ToInt64(txtTCKimlikNo.Text);
            kbll.Yasamiyor = chkYasamiyor.Checked;
            kbll.CepTelefonu = txtCepTelefonu.Text;
            kbll.DogumTarihi = BDateTimePickerDogumTarihi.SelectedDate;


            pbll.Adi = txtAdi.Text;
            pbll.IsActive = chkAktifMi.Checked;
            pbll.KayitTarihi = dtpKayitTarihi.SelectedDate.Value;
            pbll.KisiID = kbll.KisiID;
            pbll.KullaniciTurID = KullaniciTuru.Ogrenci;
            pbll.KullaniciTuruAciklama = BelteRio.GNL.Business.ResourceManager.GetEnumDescription(typeof(KullaniciTuru), KullaniciTuru.Ogrenci);
            pbll.KurumID = currentUser.RealKurumID;

            // The password and reminder answer are replaced only when new text is typed or nothing
            // is stored yet. Leaving the box empty on an existing student keeps the stored value.
            if (txtSifre.Text != string.Empty || string.IsNullOrEmpty(pbll.Password))
            {
                try
                {
                    pbll.Password = PortalSecurity.Encrypt(txtSifre.Text);
                }
                catch
                {
                    pbll.Password = txtSifre.Text;
                }
            }
            pbll.Soru = txtHatirlatmaSorusu.Text;
            if (txtHatirlatmaSorusuCevabi.Text != string.Empty || string.IsNullOrEmpty(pbll.Cevap))
            {
                try
                {
                    pbll.Cevap = PortalSecurity.Encrypt(txtHatirlatmaSorusuCevabi.Text);
                }
                catch
                {
                    pbll.Cevap = txtHatirlatmaSorusuCevabi.Text;
                }
            }
            pbll.Soyadi = txtSoyadi.Text;
            pbll.UserID = UserID;
            pbll.UserName = txtKullaniciAdi.Text;


            // Gives the user the student role, marked as selected.
            pr.RoleID = Convert.ToInt32(Roller.Ogrenci);
            pr.Selected = true;
            pr.UserID = UserID;


            obll.KisilerBLL = kbll;
            obll.OgrenciID = OgrenciID;
            obll.OgrenciNumarasi = Convert.ToInt64(txtNumarasi.Text);
            obll.OsymSifre = txtOsymSifre.Text;
            obll.PortalRolesBLL.UserPortalRoles.Add(pr);
            obll.PortalUsersBLL = pbll;
            obll.SinifID = ddlSiniflar.SelectedValue;
            obll.UserID = UserID;


            // The student, the address and the DERSHANE info are committed together. Rollback is
            // attempted only while the transaction still has a connection.
            using (DbTransaction trans = OgrencilerBLL.DAL.GetTransaction())
            {
                try
                {
                    // Save returns the student ID. For a new student this is the new ID, and the
                    // address and OgrenciBilgileri rows below are keyed by it.
                    OgrenciID = obll.Save(trans);
                    OkulSeviyeID = ddlSeviyeler.SelectedValue;

                    Component_Kisi_OgrenciAdres OgrenciAdresi;
                    OgrenciAdresi = (Component_Kisi_OgrenciAdres)this.FindControl("OgrenciAdresi");
                    OgrenciAdresi.EntityID = pbll.KisiID;
                    OgrenciAdresi.save(trans);


                    if (currentUser.LisansTipi == LisansTipleri.DERSHANE)
                    {
                        OgrenciBilgileriBLL ogr = new OgrenciBilgileriBLL();
                        // Loads any existing row. OgrenciID is then set anyway, so a new row is
                        // created for a student that has none.
                        ogr.Get(OgrenciID);
                        ogr.OgrenciID = OgrenciID;
                        ogr.OgrencininGeldigiOkulID = bDropDownList_GeldigiOkul.SelectedValue;
                        ogr.IsEskiDonemden = bCheckbox_EskiDonemden.Checked;
                        ogr.IsKayitSilindi = bCheckbox_KayitSilindi.Checked;
                        ogr.KayitSilinmeTarihi = BDateTimePicker_KayitSilinmeTarihi.SelectedDate;
                        ogr.KayitSilinmeNedeni = BTextBox_KayitSilinmeNedeni.Text;
                        ogr.IsYonetimeUgra = bCheckbox_YonetimeUgra.Checked;
                        ogr.Aciklama = BTextBox_Aciklamalar.Text;

                        ogr.Referans = (Referanslar)bDropDownList_Referanslar.SelectedValueInt32;
                        ogr.Brans = (Branslar)bDropDownList_Brans.SelectedValueInt32;
                        ogr.IsKontenjan = bCheckboxKontenjan.Checked;
                        ogr.Save(trans);
                    }

                    trans.Commit();

                }
                catch (Exception ex)
                {
                    new bMessageBox(this).showMessage("OgrenciTanimlari_OgrenciSaveError" + "\n" + new ExceptionManager(ex).Message);
                    if (trans.Connection != null)
                        trans.Rollback();
                }
            }
        }
        catch (Exception ex)
        {
            new bMessageBox(this).showMessage("OgrenciTanimlari_OgrenciSaveError" + "\n" + new ExceptionManager(ex).Message);
        }
    }

    /// <summary>
    /// Refuses when no student is loaded. After a successful delete it clears the form and the
    /// stored IDs.
    /// </summary>
    private void DeleteOgrenci()
    {
        if (OgrenciID == "")
        {
            new bMessageBox(this).showMessage("OgrenciTanimlari_OgrenciSecilmeli");
            return;
        }

        try
        {
            new OgrencilerBLL().Delete(OgrenciID);

            clearAllInputs(true);
        }
        catch (Exception ex)
        {
            new bMessageBox(this).showMessage("OgrenciTanimlari_OgrenciSilinemedi" + "\n" + new ExceptionManager(ex).Message);
        }
    }

    /// <summary>
    /// Returns false and shows the "TC in use" message in three cases. First, the TC belongs to a
    /// different person from the loaded one. Second, nothing is loaded and the TC's person has no
    /// student role. Third, that person is a student other than the loaded one. An unknown TC
    /// returns true. For example, with nothing loaded and a person whose only role is Ogrenci, it
    /// returns true.
    /// </summary>
    private bool checkTcKimlikNo()
    {
        bool result = false;
        KisilerBLL kbll = KisilerBLL.FindByTcKimlikNo(Convert.ToInt64(txtTCKimlikNo.Text.Trim()));

        if ((KisiID != string.Empty) && (KisiID != kbll.KisiID))
        {
            string strMessage = string.Format(ResourceManager.GetString("OgrenciTanimlari_TCKimlikNoKullanimda"), kbll.Adi, kbll.Soyadi, kbll.SP_FIELD_SINIFI.ToString(), kbll.SP_FIELD_OGRENCINUMARASI.ToString());
            new bMessageBox(this).showMessage(strMessage);
            return result;
        }
        else if ((KisiID == string.Empty) && (kbll.KisiID != string.Empty))
        {
            PortalUsersBLL pbll = new PortalUsersBLL();
            pbll.ConvertToEntity(new PortalUsersBLL().FindByKisiID(kbll.KisiID));

            string[] roles = pbll.GetRolesByUserID(pbll.UserID);
            List<Roller> lRoller = new List<Roller>();
            Roller r;
            foreach (string sRol in roles)
            {
                // Enum.Parse throws if a role name is not a Roller member. The exception reaches
                // the catch in actionBar_Click.
                r = (Roller)Enum.Parse(typeof(Roller), sRol);
                lRoller.Add(r);
            }

            if (lRoller.Contains(Roller.Ogrenci) == false)
            {
                string strMessage = string.Format(ResourceManager.GetString("OgrenciTanimlari_TCKimlikNoKullanimda"), kbll.Adi, kbll.Soyadi, kbll.SP_FIELD_SINIFI.ToString(), kbll.SP_FIELD_OGRENCINUMARASI.ToString());
                new bMessageBox(this).showMessage(strMessage);
                return result;
            }

            OgrencilerBLL ogrbll = new OgrencilerBLL();
            ogrbll.GetByUserID(pbll.UserID);

            if ((OgrenciID != string.Empty) && (Convert.ToString(ogrbll.OgrenciID) != OgrenciID))
            {
                string strMessage = string.Format(ResourceManager.GetString("OgrenciTanimlari_TCKimlikNoKullanimda"), kbll.Adi, kbll.Soyadi, kbll.SP_FIELD_SINIFI.ToString(), kbll.SP_FIELD_OGRENCINUMARASI.ToString());
                new bMessageBox(this).showMessage(strMessage);
                return result;
            }
        }

        result = true;
        return result;
    }

    /// <summary>
    /// Both helpers convert each enum value to a zero-based tab index, for example OgrenciSenetleri
    /// (5) to Tabs[4].
    /// </summary>
    private void disableTabs(params OgrenciBilgisiradTabs[] rTabs)
    {
        foreach (OgrenciBilgisiradTabs tab in rTabs)
            RadTabStrip_Ogrenci.Tabs[(int)tab - 1].Enabled = false;
    }

    private void enableTabs(params OgrenciBilgisiradTabs[] rTabs)
    {
        foreach (OgrenciBilgisiradTabs tab in rTabs)
            RadTabStrip_Ogrenci.Tabs[(int)tab - 1].Enabled = true;
    }

    /// <summary>
    /// Set by BaskaKurumdaKayitli to the first other institution found. It is not kept in
    /// ViewState, so it can only be read in the same request, as txtTCKimlikNo_TextChanged does
    /// right after the call.
    /// </summary>
    private string ogrencianotherKurumID = string.Empty;
    /// <summary>
    /// Returns true when any user record of the person belongs to another institution and is
    /// active. For example, rows (current institution, active) and (other institution, inactive)
    /// give false.
    /// </summary>
    private bool BaskaKurumdaKayitli(string kisiId)
    {
        bool result = false;

        ogrencianotherKurumID = string.Empty;

        DataSet ds = new PortalUsersBLL().FindByKisiIDForAllUsers(kisiId);
        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr[KurumBLL.DAL.FIELD_KURUM_ID].ToString() != currentUser.RealKurumID && (bool)dr[PortalUsersBLL.DAL.FIELD_ISACTIVE])
                {
                    result = true;
                    ogrencianotherKurumID = dr[KurumBLL.DAL.FIELD_KURUM_ID].ToString();
                    break;
                }
            }
        }

        return result;

    }

    /// <summary>
    /// Rejects a new TC that already belongs to a student of this institution and education year.
    /// If the person holding the new TC is active in another institution, ChangeTCKimlikNo makes
    /// the change. Otherwise the current person's TC and the user name are set to the new number.
    /// On any error the transaction is rolled back and the exception rethrown.
    /// </summary>
    private bool saveNewTCKimlikNo()
    {
        Int64 newTC = BTextBox_TcKimlikNoYeni.Int64Value;

        DataSet _ds = new KisilerBLL().Find(KisiAramaTipleri.OgrenciArama, KisiAramaKriterleri.TCKimlikNo, newTC.ToString(), currentUser.RealKurumID, currentUser.EgitimYili, false, false);
        if (_ds.Tables.Count > 0 && _ds.Tables[0].Rows.Count > 0)
        {
            new bMessageBox(this).showMessage("OgrenciTanimlari_TCKimlikNoYeni_ZatenKayitliMSG");
            return false;
        }


        // The transaction is opened before the two person lookups, but those lookups do not use
        // it.
        DbTransaction trans = new DAL().GetTransaction();


        KisilerBLL k = KisilerBLL.FindByTcKimlikNo(newTC);
        KisilerBLL k2 = KisilerBLL.FindByTcKimlikNo(txtTCKimlikNo.Int64Value);
        try
        {
            if (BaskaKurumdaKayitli(k.KisiID))
            {
                new KisilerBLL().ChangeTCKimlikNo(txtTCKimlikNo.Int64Value, newTC, currentUser.RealKurumID, trans);
            }
            else
            {
                k2.TCKimlikNo = newTC;
                k2.Save(trans);

                PortalUsersBLL p = new PortalUsersBLL();
                p.ConvertToEntity(p.FindByKisiID(k2.KisiID, trans));
                p.UserName = newTC.ToString();
                p.Save(trans);
            }
            trans.Commit();
        }
        catch (Exception ex)
        {
            trans.Rollback();
            throw ex;
        }

        return true;
    }

    /// <summary>
    /// Deletes only the first selected relative, then rebinds the grid. Errors are shown as
    /// messages.
    /// </summary>
    private void DeleteOgrenciYakini()
    {
        if (grdOgrenciYakinlari.SelectedIDs.Count == 0)
            return;

        try
        {
            new OgrenciYakinlariBLL().Delete(grdOgrenciYakinlari.SelectedIDs[0].ToString());

            grdOgrenciYakinlari.Rebind();
        }
        catch (Exception ex)
        {
            new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
        }

    }

    /// <summary>
    /// Returns true with a message key when new student registration is switched off. A branch
    /// institution is checked against its parent first and then against itself. A main institution
    /// is checked only against itself. The two message keys tell which level blocked the
    /// registration.
    /// </summary>
    private bool yeniOgrenciKayitDisableControl(out string msg)
    {
        bool result = false;
        msg = string.Empty;

        if (!currentUser.isAnaKurum)
        {
            KurumBLL ankbll = new KurumBLL();
            ankbll.KurumID = currentUser.AnaKurumID;
            ankbll.Get();
            if (ankbll.IsYeniOgrenciKayitDisable)
            {
                msg = "KurumBilgisi_YeniOgrenciKaydiPasifMsg";
                result = true;
            }
            else
            {
                KurumBLL kbll = new KurumBLL();
                kbll.KurumID = currentUser.RealKurumID;
                kbll.Get();
                if (kbll.IsYeniOgrenciKayitDisable)
                {
                    msg = "KurumBilgisi_YeniOgrenciKaydiKurumPasifMsg";
                    result = true;
                }
            }
        }
        else
        {
            KurumBLL kbll = new KurumBLL();
            kbll.KurumID = currentUser.RealKurumID;
            kbll.Get();
            if (kbll.IsYeniOgrenciKayitDisable)
            {
                msg = "KurumBilgisi_YeniOgrenciKaydiKurumPasifMsg";
                result = true;
            }
        }

        return result;
    }

    /// <summary>
    /// Drops the payments Session flag, closes the search and class popups and hides every tab
    /// panel before showing the chosen one. Any tab other than the first needs a loaded student;
    /// otherwise it falls back to tab 0 with a message.
    /// </summary>
    private void loadOgrenciTabs(OgrenciBilgisiradTabs tab)
    {
        if (Session[SESSION_ODEME_KEY] != null)
            Session.Remove(SESSION_ODEME_KEY);

        divOgrenciArama.Style[System.Web.UI.HtmlTextWriterStyle.Display] = "none";
        divSinif.Style[System.Web.UI.HtmlTextWriterStyle.Display] = "none";

        divOgrenciBilgisi.Visible = divOgrenciSenetleri.Visible = divOgrenciYakinlari.Visible = divOgrenciOdemeleri.Visible = divOgrenciSinavlari.Visible = divOgrenciDersleri.Visible = false;

        if (tab != OgrenciBilgisiradTabs.OgrenciBilgisi && OgrenciID == string.Empty)
        {
            new bMessageBox(this).showMessage("OgrenciTanimlari_OgrenciSecimiYapilmali");
            RadTabStrip_Ogrenci.SelectedIndex = 0;
            divOgrenciBilgisi.Visible = true;
            return;
        }

        RadTabStrip_Ogrenci.SelectedIndex = (int)tab - 1;
        switch (tab)
        {
            case OgrenciBilgisiradTabs.OgrenciBilgisi:
                divOgrenciBilgisi.Visible = true;
                break;
            case OgrenciBilgisiradTabs.OgrenciYakinlari:
                // Setting DataSource to null before Rebind makes the grid raise NeedDataSource for
                // fresh data.
                grdOgrenciYakinlari.DataSource = null;
                grdOgrenciYakinlari.Rebind();
                divOgrenciYakinlari.Visible = true;
                break;
            case OgrenciBilgisiradTabs.OgrenciSenetleri:
                divOgrenciSenetleri.Visible = true;
                loadOgrenciAidatBilgileri();
                break;
            case OgrenciBilgisiradTabs.OgrenciOdemeleri:
                // loadOgrenciOdemeleri decides for itself whether the payments panel is visible.
                loadOgrenciOdemeleri(true);
                break;
            case OgrenciBilgisiradTabs.OgrenciSinavlari:
                divOgrenciSinavlari.Visible = true;
                OgrenciSinavlari.loadOgrenciSinavlari(OgrenciID);
                break;
            case OgrenciBilgisiradTabs.OgrenciDersleri:
                divOgrenciDersleri.Visible = true;
                OgrenciDersleri.loadOgrenciDersleri(OgrenciID);
                break;
            default:
                break;
        }
    }

    #region DERSHANE FUNCTIONS

    /// <summary>
    /// Binds the programmes of the user's lesson year with a blank item at index 0. That blank item
    /// means SelectedIndex is 0 rather than -1 in later checks.
    /// </summary>
    private void loadDersProgrami()
    {
        bDropDownList_DersProgrami.Items.Clear();

        bDropDownList_DersProgrami.DataTextField = DersProgramlariBLL.DAL.FIELD_DERSPROGRAMIADI;
        bDropDownList_DersProgrami.DataValueField = DersProgramlariBLL.DAL.FIELD_DERSPROGRAMIID;
        bDropDownList_DersProgrami.DataSource = new DersProgramlariBLL().Find(currentUser.DersYiliID);
        bDropDownList_DersProgrami.DataBind();

        bDropDownList_DersProgrami.Items.Insert(0, new ListItem("", ""));
        bDropDownList_DersProgrami.SelectedIndex = 0;
    }

    /// <summary>
    /// Rebinds the credit card type, discount, fee type and payment place lists. The current
    /// selection is remembered before each bind and restored if that value still exists, so a
    /// refresh after the popup edits keeps the user's choices. The three discount lists share one
    /// DataSet, and their blank items are inserted after binding.
    /// </summary>
    private void loadDershaneSabitTanimlari()
    {
        string selectedID = BDropDownListKrediKartiTuru.SelectedValue;
        BDropDownListKrediKartiTuru.DataTextField = BelteRio.DRS.Business.Entities.KrediKartiTurleriBLL.DAL.FIELD_KREDIKARTITURU;
        BDropDownListKrediKartiTuru.DataValueField = BelteRio.DRS.Business.Entities.KrediKartiTurleriBLL.DAL.FIELD_KREDIKARTITURID;
        BDropDownListKrediKartiTuru.DataSource = new BelteRio.DRS.Business.Entities.KrediKartiTurleriBLL().Find();
        BDropDownListKrediKartiTuru.DataBind();
        if (selectedID != string.Empty && BDropDownListKrediKartiTuru.Items.FindByValue(selectedID) != null)
            BDropDownListKrediKartiTuru.SelectedValue = selectedID;

        BDropDownList_Indirim1.DataTextField = BDropDownList_Indirim2.DataTextField = BDropDownList_Indirim3.DataTextField = BelteRio.DRS.Business.Entities.IndirimTurleriBLL.DAL.FIELD_INDIRIMTURU;
        BDropDownList_Indirim1.DataValueField = BDropDownList_Indirim2.DataValueField = BDropDownList_Indirim3.DataValueField = BelteRio.DRS.Business.Entities.IndirimTurleriBLL.DAL.FIELD_INDIRIMTURID;
        DataSet dsIndirim = new BelteRio.DRS.Business.Entities.IndirimTurleriBLL().Find();
        selectedID = BDropDownList_Indirim1.SelectedValue;
        string selectedID2 = BDropDownList_Indirim2.SelectedValue;
        string selectedID3 = BDropDownList_Indirim3.SelectedValue;
        BDropDownList_Indirim1.DataSource = BDropDownList_Indirim2.DataSource = BDropDownList_Indirim3.DataSource = dsIndirim;
        BDropDownList_Indirim1.DataBind();
        BDropDownList_Indirim2.DataBind();
        BDropDownList_Indirim3.DataBind();

        BDropDownList_Indirim1.Items.Insert(0, new ListItem("", ""));
        BDropDownList_Indirim2.Items.Insert(0, new ListItem("", ""));
        BDropDownList_Indirim3.Items.Insert(0, new ListItem("", ""));

        if (selectedID != string.Empty && BDropDownList_Indirim1.Items.FindByValue(selectedID) != null)
            BDropDownList_Indirim1.SelectedValue = selectedID;
        if (selectedID2 != string.Empty && BDropDownList_Indirim2.Items.FindByValue(selectedID2) != null)
            BDropDownList_Indirim2.SelectedValue = selectedID2;
        if (selectedID3 != string.Empty && BDropDownList_Indirim3.Items.FindByValue(selectedID3) != null)
            BDropDownList_Indirim3.SelectedValue = selectedID3;

        selectedID = BDropDownListUcretTuru.SelectedValue;
        BDropDownListUcretTuru.DataTextField = BelteRio.DRS.Business.Entities.UcretTurleriBLL.DAL.FIELD_UCRETTURU;
        BDropDownListUcretTuru.DataValueField = BelteRio.DRS.Business.Entities.UcretTurleriBLL.DAL.FIELD_UCRETTURID;
        BDropDownListUcretTuru.DataSource = new BelteRio.DRS.Business.Entities.UcretTurleriBLL().Find();
        BDropDownListUcretTuru.DataBind();
        if (selectedID != string.Empty && BDropDownListUcretTuru.Items.FindByValue(selectedID) != null)
            BDropDownListUcretTuru.SelectedValue = selectedID;

        selectedID = BDropDownList_OdemeYeri.SelectedValue;
        BDropDownList_OdemeYeri.DataTextField = BelteRio.DRS.Business.Entities.OdemeYerleriBLL.DAL.FIELD_ODEMEYERI;
        BDropDownList_OdemeYeri.DataValueField = BelteRio.DRS.Business.Entities.OdemeYerleriBLL.DAL.FIELD_ODEMEYERID;
        BDropDownList_OdemeYeri.DataSource = new BelteRio.DRS.Business.Entities.OdemeYerleriBLL().Find();
        BDropDownList_OdemeYeri.DataBind();
        if (selectedID != string.Empty && BDropDownList_OdemeYeri.Items.FindByValue(selectedID) != null)
            BDropDownList_OdemeYeri.SelectedValue = selectedID;

        bDropDownList_SenetKagitTuru.DataSourceEnum = typeof(SenetKagitTurleri);
    }

    private void loadRehberOgretmen()
    {
        bDropDownList_RehberOgretmen.Items.Clear();

        bDropDownList_RehberOgretmen.DataTextField = KisilerBLL.DAL.SP_FIELD_ADISOYADI;
        bDropDownList_RehberOgretmen.DataValueField = OgretmenBLL.DAL.FIELD_OGRETMENID;
        bDropDownList_RehberOgretmen.DataSource = new OgretmenBLL().FindForRehberOgretmen(currentUser.RealOkulID);
        bDropDownList_RehberOgretmen.DataBind();

        bDropDownList_RehberOgretmen.Items.Insert(0, new ListItem("", ""));
    }

    /// <summary>
    /// Sets the course type from the selected programme, or to 0 when nothing is selected.
    /// </summary>
    private void loadKursTipi()
    {
        if (bDropDownList_DersProgrami.SelectedIndex == -1)
        {
            bDropDownList_KursTipi.SelectedValueInt32 = 0;
            return;
        }

        string dersProgramiID = bDropDownList_DersProgrami.SelectedValue;
        DersProgramlariBLL bbll = new DersProgramlariBLL();
        bbll.Get(dersProgramiID);
        bDropDownList_KursTipi.SelectedValueInt32 = (int)bbll.KursTipi;
    }

    /// <summary>
    /// Calculates a discount as a percentage of the fee. When discounts are not all taken from the
    /// main fee, the second applies to the fee minus the first and the third to the fee minus the
    /// first two. For example, a fee of 1000 with 10% and 10% gives 100 and then 90; with the
    /// checkbox set it gives 100 and 100. An empty discount type or a zero fee clears the box.
    /// Totals are recalculated either way.
    /// </summary>
    private void loadIndirim(bTextBox bTextBoxIndirim, string IndirimTurID)
    {
        decimal pesinat = bTextBox_Ucret.DecimalValue.Value;
        if (IndirimTurID == "" || pesinat == 0)
        {
            bTextBoxIndirim.Text = "";
        }
        else
        {
            BelteRio.DRS.Business.Entities.IndirimTurleriBLL bbll = new BelteRio.DRS.Business.Entities.IndirimTurleriBLL();
            if (bbll.Get(IndirimTurID))
            {
                decimal indirimTutari = pesinat;

                if (!bCheckBox_IndirimAnaParadan.Checked)
                {
                    // The cascading case is chosen by the text box's control ID, so these IDs must
                    // match the markup.
                    switch (bTextBoxIndirim.ID)
                    {
                        case "bTextBoxIndirim2":
                            indirimTutari -= (bTextBoxIndirim1.DecimalValue.Value);
                            break;
                        case "bTextBoxIndirim3":
                            indirimTutari -= (bTextBoxIndirim1.DecimalValue.Value + bTextBoxIndirim2.DecimalValue.Value);
                            break;
                        default:
                            break;
                    }
                }
                bTextBoxIndirim.DecimalValue = (indirimTutari * bbll.IndirimOrani) / 100;

            }
        }

        ToplamUcretHesapla();
    }

    /// <summary>
    /// The total is the fee minus the three discounts, never below 0. The amount to split into
    /// installments is that total minus the down payment. For example, 1000 − 100 − 90 = 810, and
    /// with a down payment of 210 the installment amount is 600. A zero fee blanks the fee and
    /// total boxes.
    /// </summary>
    private void ToplamUcretHesapla()
    {
        decimal ucret = bTextBox_Ucret.DecimalValue.Value;

        if (ucret == 0)
        {
            bTextBox_ToplamOdenecek.Text = bTextBox_Ucret.Text = "";
        }
        else
        {
            decimal ucretToplam = (ucret - bTextBoxIndirim1.DecimalValue.Value - bTextBoxIndirim2.DecimalValue.Value - bTextBoxIndirim3.DecimalValue.Value);
            bTextBox_ToplamOdenecek.DecimalValue = (ucretToplam > 0 ? ucretToplam : 0);
        }

        bTextBox_VadeYapilacakTutar.DecimalValue = bTextBox_ToplamOdenecek.DecimalValue - bTextBoxPesinat.DecimalValue;
    }

    /// <summary>
    /// Resets the fee inputs to their defaults. The down payment type value becomes 1, the dates
    /// become today and the first installment falls one month later. If the fee type can be loaded,
    /// its Tutar fills the fee, the total and the installment amount.
    /// </summary>
    private void clearOgrenciAidatBilgileri(string ucretTurID)
    {
        bTextBox_Ucret.Text = "";
        bCheckBox_IndirimAnaParadan.Checked = false;
        bTextBoxIndirim1.Text = "";
        bTextBoxIndirim2.Text = "";
        bTextBoxIndirim3.Text = "";
        BDropDownList_Indirim1.SelectedIndex = 0;
        BDropDownList_Indirim2.SelectedIndex = 0;
        BDropDownList_Indirim3.SelectedIndex = 0;
        bTextBoxPesinat.Text = "";
        bTextBox_VadeSayisi.Text = "";
        BDropDownListPesinatOdemeTuru.SelectedValueInt32 = 1;
        BDateTimePickerPesinatOdemeTarihi.SelectedDate = DateTime.Now;
        BDateTimePicker_IlkVadeTarihi.SelectedDate = DateTime.Now.AddMonths(1);
        BDateTimePicker_TanzimTarihi.SelectedDate = DateTime.Now;
        bTextBox_FaturaNo.Text = "";
        bTextBox_MakbuzNo.Text = "";
        BDropDownList_VadeBelgeTipi.SelectedValueInt32 = 0;
        BDropDownList_OdemeYeri.SelectedIndex = 0;

        BelteRio.DRS.Business.Entities.UcretTurleriBLL ubll = new BelteRio.DRS.Business.Entities.UcretTurleriBLL();
        if (ubll.Get(ucretTurID))
        {
            bTextBox_Ucret.DecimalValue = ubll.Tutar;
            bTextBox_ToplamOdenecek.DecimalValue = ubll.Tutar;
            bTextBox_VadeYapilacakTutar.DecimalValue = ubll.Tutar;
        }

        tdOgrenciSenetBilgileri.Visible = false;
        BButton_Vadelendir.Enabled = true;
        divSenetBasimi.Style[HtmlTextWriterStyle.Display] = "none";
    }

    /// <summary>
    /// Remembers the selected fee type, clears the form and then loads the saved fee info for the
    /// student and that type. A quota student triggers the client function SenetDiv(true). The
    /// saved installment count fills the count box, and Delete is enabled only when installments
    /// exist. The grid rebind lets NeedDataSource choose between saved and generated rows.
    /// </summary>
    private void loadOgrenciAidatBilgileri()
    {
        string selectedUcretTurID = "";
        if (BDropDownListUcretTuru.Items.Count > 0)
            selectedUcretTurID = BDropDownListUcretTuru.SelectedValue;

        clearOgrenciAidatBilgileri(selectedUcretTurID);

        if (OgrenciID != "")
        {
            OgrenciBilgileriBLL ogrA = new OgrenciBilgileriBLL();
            if (ogrA.Get(OgrenciID))
            {
                bCheckbox_KontenjanSenet.Checked = ogrA.IsKontenjan;
                if (ogrA.IsKontenjan)
                    Page.ClientScript.RegisterStartupScript(GetType(), "SenetDiv", "SenetDiv(true);", true);
            }


            BelteRio.DRS.Business.Entities.OgrenciAidatBilgileriBLL ogrBbll = new BelteRio.DRS.Business.Entities.OgrenciAidatBilgileriBLL();
            if (ogrBbll.GetByOgrenciIDUcretTurID(OgrenciID, selectedUcretTurID))
            {
                BDropDownListUcretTuru.SelectedValue = ogrBbll.UcretTurID;
                bTextBox_Ucret.DecimalValue = ogrBbll.Ucret;
                bCheckBox_IndirimAnaParadan.Checked = ogrBbll.IsIndirimAnaUcrettenYapilsin;
                bTextBoxIndirim1.DecimalValue = ogrBbll.IndirimTutari1;
                bTextBoxIndirim2.DecimalValue = ogrBbll.IndirimTutari2;
                bTextBoxIndirim3.DecimalValue = ogrBbll.IndirimTutari3;
                BDropDownList_Indirim1.SelectedValue = ogrBbll.IndirimTurID1;
                BDropDownList_Indirim2.SelectedValue = ogrBbll.IndirimTurID2;
                BDropDownList_Indirim3.SelectedValue = ogrBbll.IndirimTurID3;
                bTextBoxPesinat.DecimalValue = ogrBbll.PesinatTutari;
                BDropDownListPesinatOdemeTuru.SelectedValueInt32 = (int)ogrBbll.PesinatTurID;
                BDateTimePickerPesinatOdemeTarihi.SelectedDate = ogrBbll.PesinatOdemeTarihi;
                if (ogrBbll.PesinatKrediKartiTurID == null)
                    BDropDownListKrediKartiTuru.SelectedIndex = 0;
                else
                {
                    BDropDownListKrediKartiTuru.SelectedValue = ogrBbll.PesinatKrediKartiTurID;
                    BDropDownListKrediKartiTuru.Style[System.Web.UI.HtmlTextWriterStyle.Display] = "block";
                }
                bTextBox_FaturaNo.Text = ogrBbll.PesinatFaturaNo;
                bTextBox_MakbuzNo.Text = ogrBbll.PesinatMakbuzNo;
                bTextBox_YuvarlamaTutari.Text = ogrBbll.YuvarlamaTutari.ToString();
                BDropDownList_VadeBelgeTipi.SelectedValueInt32 = (int)ogrBbll.VadeTurID;
                BDropDownList_OdemeYeri.SelectedValue = ogrBbll.OdemeYerID;
                BDateTimePicker_TanzimTarihi.SelectedDate = ogrBbll.TanzimTarihi;
            }
            ToplamUcretHesapla();

            DataSet ds = new OgrenciAidatDetaylariBLL().FindByOgrenciIDUcretTurID(OgrenciID, selectedUcretTurID);

            bool dsIsEmpty = ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0;
            if (!dsIsEmpty)
            {
                bTextBox_VadeSayisi.Text = ds.Tables[0].Rows.Count.ToString();
            }

            bActionBar_SenetBilgileri.ButtonList[2].Enabled = !dsIsEmpty;

            BGrid_OgrenciSenetleri.DataSource = null;
            BGrid_OgrenciSenetleri.Rebind();
        }
    }

    /// <summary>
    /// Saves in one transaction. It clears the quota flag, inserts or updates the fee info with a
    /// new Guid when none exists, and stores zero discounts and blank selections as null. Each grid
    /// row is then saved as an installment. The code commits even when the installment sum differs
    /// from the amount to be split; it only warns. Afterwards the fee view is reloaded.
    /// </summary>
    private void SaveOgrenciAidatBilgileri(bool isMessage)
    {
        BelteRio.DRS.Business.Entities.OgrenciAidatDetaylariBLL bbll = new BelteRio.DRS.Business.Entities.OgrenciAidatDetaylariBLL();
        DataSet ds = bbll.FindByOgrenciIDUcretTurID(OgrenciID, BDropDownListUcretTuru.SelectedValue);
        bool dsIsEmpty = ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0;

        DAL dal = new DAL();
        using (DbTransaction trans = dal.GetTransaction())
        {
            try
            {
                OgrenciBilgileriBLL ogr = new OgrenciBilgileriBLL();
                ogr.Get(OgrenciID);
                if (ogr.IsKontenjan)
                {
                    ogr.IsKontenjan = false;
                    ogr.Save(trans);
                }

                BelteRio.DRS.Business.Entities.OgrenciAidatBilgileriBLL ogrBbll = new BelteRio.DRS.Business.Entities.OgrenciAidatBilgileriBLL();
                if (!ogrBbll.GetByOgrenciIDUcretTurID(OgrenciID, BDropDownListUcretTuru.SelectedValue))
                    ogrBbll.OgrenciAidatBilgiID = Guid.NewGuid().ToString();
                ogrBbll.OgrenciID = OgrenciID;
                ogrBbll.UcretTurID = BDropDownListUcretTuru.SelectedValue;
                ogrBbll.Ucret = bTextBox_Ucret.DecimalValue.Value;
                ogrBbll.IsIndirimAnaUcrettenYapilsin = bCheckBox_IndirimAnaParadan.Checked;
                ogrBbll.IndirimTutari1 = bTextBoxIndirim1.DecimalValue == 0 ? (decimal?)null : bTextBoxIndirim1.DecimalValue;
                ogrBbll.IndirimTutari2 = bTextBoxIndirim2.DecimalValue == 0 ? (decimal?)null : bTextBoxIndirim2.DecimalValue;
                ogrBbll.IndirimTutari3 = bTextBoxIndirim3.DecimalValue == 0 ? (decimal?)null : bTextBoxIndirim3.DecimalValue;
                ogrBbll.IndirimTurID1 = BDropDownList_Indirim1.SelectedValue == "" ? null : BDropDownList_Indirim1.SelectedValue;
                ogrBbll.IndirimTurID2 = BDropDownList_Indirim2.SelectedValue == "" ? null : BDropDownList_Indirim2.SelectedValue;
                ogrBbll.IndirimTurID3 = BDropDownList_Indirim3.SelectedValue == "" ? null : BDropDownList_Indirim3.SelectedValue;
                ogrBbll.PesinatTutari = bTextBoxPesinat.DecimalValue.Value;
                ogrBbll.PesinatTurID = (AlacakTurleri)BDropDownListPesinatOdemeTuru.SelectedValueInt32;
                ogrBbll.PesinatOdemeTarihi = BDateTimePickerPesinatOdemeTarihi.SelectedDate;
                ogrBbll.PesinatFaturaNo = bTextBox_FaturaNo.Text.Trim();
                ogrBbll.PesinatMakbuzNo = bTextBox_MakbuzNo.Text.Trim();
                ogrBbll.PesinatKrediKartiTurID = BDropDownListKrediKartiTuru.SelectedValue == "" ? null : BDropDownListKrediKartiTuru.SelectedValue;
                ogrBbll.YuvarlamaTutari = bTextBox_YuvarlamaTutari.Int32Value;
                ogrBbll.VadeTurID = (VadeTurleri)BDropDownList_VadeBelgeTipi.SelectedValueInt32;
                ogrBbll.OdemeYerID = BDropDownList_OdemeYeri.SelectedValue;
                ogrBbll.TanzimTarihi = BDateTimePicker_TanzimTarihi.SelectedDate.Value;
                ogrBbll.IsTekSenet = bCheckbox_TekSenet.Checked;
                ogrBbll.TekSenetVadeTarihi = BDateTimePicker_TekSenetVadeTarihi.SelectedDate;
                ogrBbll.KefilBilgileri = bTextBox_Kefil.Text;
                ogrBbll.SenetKesilenKisiID = bDropDownList_SenetKiminAdina.SelectedValue;
                ogrBbll.Save(trans);

                int gridItemCount = BGrid_OgrenciSenetleri.MasterTableView.Items.Count;
                decimal vadeToplamTutari = 0;
                for (int i = 0; i < gridItemCount; i++)
                {
                    GridDataItem dataItem = BGrid_OgrenciSenetleri.MasterTableView.Items[i];
                    bTextBox BelgeNumarasi = (bTextBox)((GridEditableItem)dataItem)["BelgeNumarasi"].FindControl("bTextBox_BelgeNumarasi");
                    bTextBox VadeTarihi = (bTextBox)((GridEditableItem)dataItem)["VadeTarihi"].FindControl("bTextBox_VadeTarihi");
                    bTextBox Tutar = (bTextBox)((GridEditableItem)dataItem)["Tutar"].FindControl("bTextBox_VadeTutari");
                    bTextBox Aciklama = (bTextBox)((GridEditableItem)dataItem)["Aciklama"].FindControl("bTextBox_Aciklama");

                    // With saved installments, grid row i updates saved row i by position.
                    // Otherwise each row gets a new Guid.
                    if (dsIsEmpty || i >= BGrid_OgrenciSenetleri.MasterTableView.Items.Count)
                        bbll.OgrenciAidatDetayID = Guid.NewGuid().ToString();
                    else
                    {
                        DataRow dr = ds.Tables[0].Rows[i];
                        bbll.OgrenciAidatDetayID = dr[OgrenciAidatDetaylariBLL.DAL.FIELD_OGRENCIAIDATDETAYID].ToString();
                    }
                    bbll.OgrenciAidatBilgiID = ogrBbll.OgrenciAidatBilgiID;
                    bbll.BelgeNumarasi = BelgeNumarasi.Text.Trim();
                    // Convert.ToDateTime parses with the current culture. A parse failure lands in
                    // the catch and rolls back.
                    bbll.VadeTarihi = Convert.ToDateTime(VadeTarihi.Text.Trim());
                    bbll.Tutar = Tutar.DecimalValue.Value;
                    bbll.Aciklama = Aciklama.Text.Trim();
                    bbll.Save(trans);

                    vadeToplamTutari += bbll.Tutar;
                }

                decimal yapilanAidat = bTextBox_VadeYapilacakTutar.DecimalValue.Value;
                // For example, three installments of 200 against 610 to split show the warning,
                // but the data is still committed.
                if (vadeToplamTutari != yapilanAidat)
                    if (isMessage)
                        new bMessageBox(this).showMessage("OgrenciTanimlari_OgrenciAidatSaveVadeTutarError");

                trans.Commit();

                if (isMessage)
                    new bMessageBox(this).showMessage("OgrenciTanimlari_OgrenciAidatSaveOK");

                loadOgrenciAidatBilgileri();
            }
            catch (Exception ex)
            {
                new bMessageBox(this).showMessage("OgrenciTanimlari_OgrenciAidatSaveERROR" + "\n" + new ExceptionManager(ex).Message);
                trans.Rollback();
            }
        }
    }

    /// <summary>
    /// Takes the fee info ID from the first saved installment row and deletes that fee info, then
    /// reloads. Without installments it only shows a message.
    /// </summary>
    private void DeleteOgrenciAidatBilgileri()
    {
        try
        {
            BelteRio.DRS.Business.Entities.OgrenciAidatDetaylariBLL bbll = new BelteRio.DRS.Business.Entities.OgrenciAidatDetaylariBLL();
            DataSet ds = bbll.FindByOgrenciIDUcretTurID(OgrenciID, BDropDownListUcretTuru.SelectedValue);
            bool dsIsEmpty = ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0;

            if (dsIsEmpty)
                new bMessageBox(this).showMessage("OgrenciTanimlari_SenetBilgileriYOK");
            else
            {
                BelteRio.DRS.Business.Entities.OgrenciAidatBilgileriBLL ogrBbll = new BelteRio.DRS.Business.Entities.OgrenciAidatBilgileriBLL();


                ogrBbll.Delete(ds.Tables[0].Rows[0][OgrenciAidatBilgileriBLL.DAL.FIELD_OGRENCIAIDATBILGIID].ToString());

                new bMessageBox(this).showMessage("OgrenciTanimlari_SenetBilgileriDELETED");

                loadOgrenciAidatBilgileri();
            }
        }
        catch (Exception ex)
        {
            new bMessageBox(this).showMessage("OgrenciTanimlari_SenetBilgileriDELETEERROR" + "\n" + new ExceptionManager(ex).Message);
        }
    }

    /// <summary>
    /// Shows the print section and fills the list of people the note can be issued to. The student
    /// comes first and the relatives follow. The last relative marked as guardian is preselected,
    /// at index i + 1 because the student is at 0. A saved fee record then overrides the
    /// single-note settings and the chosen person.
    /// </summary>
    private void OgrenciSenetBasimiPrepare()
    {
        divSenetBasimi.Style[System.Web.UI.HtmlTextWriterStyle.Display] = "block";

        OgrencilerBLL obll = new OgrencilerBLL();
        obll.Get(OgrenciID, false);

        obll.PortalUsersBLL.ConvertToEntity(PortalUsersBLL.Get(obll.UserID));
        obll.KisilerBLL.ConvertToEntity(new KisilerBLL().Get(obll.PortalUsersBLL.KisiID));

        bDropDownList_SenetKiminAdina.Items.Clear();
        bDropDownList_SenetKiminAdina.Items.Add(new ListItem(obll.KisilerBLL.Adi + " " + obll.KisilerBLL.Soyadi, obll.KisilerBLL.KisiID));


        DataSet dsYakin = new OgrenciYakinlariBLL().FindByOgrenciId(OgrenciID);
        int veliSelectedIndex = 0;
        DataRow dr;
        string text, value;
        for (int i = 0; i < dsYakin.Tables[0].Rows.Count; i++)
        {
            dr = dsYakin.Tables[0].Rows[i];
            text = dr[KisilerBLL.DAL.FIELD_ADI].ToString() + " " + dr[KisilerBLL.DAL.FIELD_SOYADI].ToString();
            value = dr[KisilerBLL.DAL.FIELD_KISI_ID].ToString();
            bDropDownList_SenetKiminAdina.Items.Add(new ListItem(text, value));

            if ((bool)dr[OgrenciYakinlariBLL.DAL.FIELD_VELI])
                veliSelectedIndex = i + 1;
        }

        bDropDownList_SenetKiminAdina.SelectedIndex = veliSelectedIndex;

        BelteRio.DRS.Business.Entities.OgrenciAidatBilgileriBLL ogrBbll = new BelteRio.DRS.Business.Entities.OgrenciAidatBilgileriBLL();
        if (ogrBbll.GetByOgrenciIDUcretTurID(OgrenciID, BDropDownListUcretTuru.SelectedValue))
        {
            bCheckbox_TekSenet.Checked = ogrBbll.IsTekSenet;
            BDateTimePicker_TekSenetVadeTarihi.SelectedDate = ogrBbll.TekSenetVadeTarihi;
            bTextBox_Kefil.Text = ogrBbll.KefilBilgileri;

            bDropDownList_SenetKiminAdina.SelectedValue = ogrBbll.SenetKesilenKisiID;
        }
    }

    /// <summary>
    /// Saves silently first so the report reads current data. The due date is cut to the first 10
    /// characters of DateTime.ToString, which depends on the culture's date format.
    /// </summary>
    private void PrintOdemePlani()
    {
        SaveOgrenciAidatBilgileri(false);


        ReportParameters rp = new ReportParameters();
        rp.ReportPath = "/FENRARIO.WebDershane.Reports/SenetBasimi_OdemePlani";

        ReportParameter[] rpsLast = new ReportParameter[5];
        rpsLast[0] = new ReportParameter(OgrencilerBLL.DAL.FIELD_OGRENCIID, OgrenciID);
        rpsLast[1] = new ReportParameter(OgrenciAidatBilgileriBLL.DAL.FIELD_UCRETTURID, BDropDownListUcretTuru.SelectedValue);
        rpsLast[2] = new ReportParameter("SenetDuzenlenecekKisiID", bDropDownList_SenetKiminAdina.SelectedValue);
        rpsLast[3] = new ReportParameter("KefilBilgileri", bTextBox_Kefil.Text);
        rpsLast[4] = new ReportParameter("VadeTarihi", !BDateTimePicker_TekSenetVadeTarihi.SelectedDate.HasValue ? "" : BDateTimePicker_TekSenetVadeTarihi.SelectedDate.ToString().Substring(0, 10));

        rp.RptParameters = rpsLast;

        ReportManager rm = new ReportManager(Page, rp);
        rm.Execute();
    }

    /// <summary>
    /// Paper type "0" or "1" selects the report. A single note adds a suffix to the report path and
    /// a fifth date parameter. The first four parameters are the same in both cases.
    /// </summary>
    private void PrintSenet()
    {
        SaveOgrenciAidatBilgileri(false);

        ReportParameters rp = new ReportParameters();
        switch (bDropDownList_SenetKagitTuru.SelectedValue)
        {
            case "0":
                rp.ReportPath = "/FENRARIO.WebDershane.Reports/SenetBasimi_Duz_A5";
                break;
            case "1":
                rp.ReportPath = "/FENRARIO.WebDershane.Reports/SenetBasimi_Duz_A4";
                break;
            default:
                break;
        }

        ReportParameter[] rps;
        if (bCheckbox_TekSenet.Checked)
        {
            rp.ReportPath += "_TekSenet";

            rps = new ReportParameter[5];
            rps[4] = new ReportParameter("VadeTarihi", !BDateTimePicker_TekSenetVadeTarihi.SelectedDate.HasValue ? "" : BDateTimePicker_TekSenetVadeTarihi.SelectedDate.ToString().Substring(0, 10));
        }
        else
            rps = new ReportParameter[4];

        rps[0] = new ReportParameter(OgrencilerBLL.DAL.FIELD_OGRENCIID, OgrenciID);
        rps[1] = new ReportParameter(OgrenciAidatBilgileriBLL.DAL.FIELD_UCRETTURID, BDropDownListUcretTuru.SelectedValue);
        rps[2] = new ReportParameter("SenetDuzenlenecekKisiID", bDropDownList_SenetKiminAdina.SelectedValue);
        rps[3] = new ReportParameter("KefilBilgileri", bTextBox_Kefil.Text);

        rp.RptParameters = rps;

        ReportManager rm = new ReportManager(Page, rp);
        rm.Execute();
    }

    #endregion

    #region FINANCE FUNTIONS

    /// <summary>
    /// Works only for DERSHANE. It loads the payments control with the fixed ID "OO", so that the
    /// copy OnInit recreates matches the previous request. Parameters are passed only when the tab
    /// is opened. It then sets the Session flag that keeps the control alive across postbacks.
    /// </summary>
    private void loadOgrenciOdemeleri(bool isSetParameters)
    {
        divOgrenciOdemeleri.Visible = false;

        if (currentUser.LisansTipi != LisansTipleri.DERSHANE)
            return;

        try
        {
            divOgrenciOdemeleri.Visible = true;

            PortalModuleControl ogrOE = (PortalModuleControl)LoadControl("~/MODULES/Ogrenci/OgrenciOdemeleri.ascx");
            ogrOE.ID = "OO";
            divOgrenciOdemeleri.Controls.Clear();
            divOgrenciOdemeleri.Controls.Add(ogrOE);

            if (isSetParameters)
                ogrOE.SetParameters(OgrenciID, BDropDownListUcretTuru.SelectedValue);

            Session[SESSION_ODEME_KEY] = true;
        }
        catch (Exception ex)
        {
            new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
        }
    }

    #endregion

    /// <summary>
    /// The tab's Value must hold the OgrenciBilgisiradTabs number.
    /// </summary>
    protected void RadTabStrip_Ogrenci_Click(object sender, TabStripEventArgs e)
    {
        OgrenciBilgisiradTabs selectedTab = (OgrenciBilgisiradTabs)Convert.ToInt32(e.Tab.Value);
        loadOgrenciTabs(selectedTab);
    }

    /// <summary>
    /// Makes each rotator link call the client-side onClick with the item's hidden ID and cancel
    /// the postback.
    /// </summary>
    protected void ROT_ItemDataBound(object sender, RadRotatorItemEventArgs e)
    {
        RadRotatorFrame RRF = e.Item;

        ((LinkButton)RRF.FindControl("lnkBtn")).OnClientClick = "onClick('" + ((HiddenField)RRF.FindControl("hdnID")).Value + "');return false;";
    }

    protected void bTextBox_Indirim_TextChanged(object sender, EventArgs e)
    {
        ToplamUcretHesapla();
    }

    /// <summary>
    /// Discounts are based on the fee, so a fee change clears them before the totals are
    /// recalculated.
    /// </summary>
    protected void bTextBox_Ucret_TextChanged(object sender, EventArgs e)
    {
        bTextBoxIndirim1.Text = bTextBoxIndirim2.Text = bTextBoxIndirim3.Text = "";
        ToplamUcretHesapla();
    }

    protected void BDropDownListUcretTuru_SelectedIndexChanged(object sender, EventArgs e)
    {
        loadOgrenciAidatBilgileri();
    }

    protected void BDropDownList_Indirim1_SelectedIndexChanged(object sender, EventArgs e)
    {
        loadIndirim(bTextBoxIndirim1, BDropDownList_Indirim1.SelectedValue);
    }

    protected void BDropDownList_Indirim2_SelectedIndexChanged(object sender, EventArgs e)
    {
        loadIndirim(bTextBoxIndirim2, BDropDownList_Indirim2.SelectedValue);
    }

    protected void BDropDownList_Indirim3_SelectedIndexChanged(object sender, EventArgs e)
    {
        loadIndirim(bTextBoxIndirim3, BDropDownList_Indirim3.SelectedValue);
    }

    /// <summary>
    /// The course type and class list both depend on the selected programme.
    /// </summary>
    protected void bDropDownList_DersProgrami_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (currentUser.LisansTipi != LisansTipleri.DERSHANE)
            return;

        loadKursTipi();
        loadSiniflar();
    }

    protected void BButton_DersProgramiRefresh_Click(object sender, EventArgs e)
    {
        loadDersProgrami();
    }

    /// <summary>
    /// Shows the card type controls only when the down payment type is credit card.
    /// </summary>
    protected void BDropDownListPesinatOdemeTuru_SelectedIndexChanged(object sender, EventArgs e)
    {
        string style = BDropDownListPesinatOdemeTuru.SelectedValueInt32 == (int)AlacakTurleri.KrediKarti ? "block" : "none";
        BButtonKrediKartiTuru.Style[System.Web.UI.HtmlTextWriterStyle.Display] = style;
        BDropDownListKrediKartiTuru.Style[System.Web.UI.HtmlTextWriterStyle.Display] = style;
    }

    /// <summary>
    /// Rebind raises NeedDataSource, which generates the installment plan when none is saved.
    /// </summary>
    protected void BButton_Vadelendir_Click(object sender, EventArgs e)
    {
        BGrid_OgrenciSenetleri.DataSource = null;
        BGrid_OgrenciSenetleri.Rebind();
    }

    /// <summary>
    /// Needs an installment count above 0 and an amount above 0; otherwise the section stays
    /// hidden. Without saved installments, it generates a plan from the amount, count, first due
    /// date and rounding amount. With saved installments it shows them and disables Vadelendir, so
    /// the plan cannot be regenerated until they are deleted.
    /// </summary>
    protected void BGrid_OgrenciSenetleri_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        tdOgrenciSenetBilgileri.Visible = false;
        BButton_Vadelendir.Enabled = true;

        decimal vadeYapilacakTutar = bTextBox_VadeYapilacakTutar.DecimalValue.Value;
        int vadeSayisi = (int)bTextBox_VadeSayisi.Int64Value;
        int yuvarlamaTutari = (int)bTextBox_YuvarlamaTutari.Int64Value;
        if (vadeSayisi <= 0 || vadeYapilacakTutar <= 0)
            return;

        tdOgrenciSenetBilgileri.Visible = true;

        BelteRio.DRS.Business.Entities.OgrenciAidatDetaylariBLL bbll = new BelteRio.DRS.Business.Entities.OgrenciAidatDetaylariBLL();
        DataSet ds = bbll.FindByOgrenciIDUcretTurID(OgrenciID, BDropDownListUcretTuru.SelectedValue);
        bool dsIsEmpty = ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0;

        if (dsIsEmpty)
        {
            BGrid_OgrenciSenetleri.DataSource = new OgrenciBilgileriBLL().Find_OgrenciOdemeleri(vadeYapilacakTutar, vadeSayisi, BDateTimePicker_IlkVadeTarihi.SelectedDate.Value, yuvarlamaTutari);
            return;
        }

        BGrid_OgrenciSenetleri.DataSource = ds;
        BButton_Vadelendir.Enabled = false;
    }

    protected void bActionBar_SenetBilgileri_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Save:
                SaveOgrenciAidatBilgileri(true);
                break;
            case ActionBarButtonType.Delete:
                DeleteOgrenciAidatBilgileri();
                break;
            case ActionBarButtonType.Print:
                OgrenciSenetBasimiPrepare();
                break;
            default:
                break;
        }

        bCheckbox_TekSenet.CheckedChanged += new EventHandler(bCheckbox_TekSenet_CheckedChanged);
    }

    /// <summary>
    /// The single-note due date can be edited only while the single-note box is checked.
    /// </summary>
    protected void bCheckbox_TekSenet_CheckedChanged(object sender, EventArgs e)
    {
        BDateTimePicker_TekSenetVadeTarihi.Enabled = bCheckbox_TekSenet.Checked;

        bactionBar_SenetYazdir.ActionBarClick += new ActionBarEventHandler(bactionBar_SenetYazdir_ActionBarClick);
    }

    protected void bactionBar_SenetYazdir_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Print:
                PrintSenet();
                break;
            case ActionBarButtonType.PreviousRecord:
                PrintOdemePlani();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Requires a down payment above 0 and saved installments. It then saves silently and refreshes
    /// the person list so the receipt uses the saved person.
    /// </summary>
    protected void bButton_PesinatMakbuzuYazdir_Click(object sender, EventArgs e)
    {
        if (bTextBoxPesinat.DecimalValue <= 0)
        {
            new bMessageBox(this).showMessage("OgrenciTanimlari_PesinatGirilmeliMSG");
            return;
        }

        DataSet ds = new OgrenciAidatDetaylariBLL().FindByOgrenciIDUcretTurID(OgrenciID, BDropDownListUcretTuru.SelectedValue);
        if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
        {
            new bMessageBox(this).showMessage("OgrenciTanimlari_VadeYapilmaliMSG");
            return;
        }

        SaveOgrenciAidatBilgileri(false);
        OgrenciSenetBasimiPrepare();

        ReportParameters rp = new ReportParameters();
        rp.ReportPath = "/FENRARIO.WebDershane.Reports/SenetBasimi_PesinatMakbuzu";

        ReportParameter[] rps = new ReportParameter[3];
        rps[0] = new ReportParameter(OgrencilerBLL.DAL.FIELD_OGRENCIID, OgrenciID);
        rps[1] = new ReportParameter(OgrenciAidatBilgileriBLL.DAL.FIELD_UCRETTURID, BDropDownListUcretTuru.SelectedValue);
        rps[2] = new ReportParameter("SenetDuzenlenecekKisiID", bDropDownList_SenetKiminAdina.SelectedValue);

        rp.RptParameters = rps;

        ReportManager rm = new ReportManager(Page, rp);
        rm.Execute();
    }

    /// <summary>
    /// Reloads the fee definition lists after they are edited in the definitions popup.
    /// </summary>
    protected void BButtonSenetBilgileriRefresh_Click(object sender, EventArgs e)
    {
        loadDershaneSabitTanimlari();
    }

    protected void BButtonGeldigiOkulRefresh_Click(object sender, EventArgs e)
    {
        loadOgrenciGeldigiOkulCombo();
    }

    /// <summary>
    /// Only level-1 (student) nodes load a student. Their value "studentID@levelID" is split at the
    /// first "@".
    /// </summary>
    protected void bTreeView_OkulOgrencileri_NodeClick(object o, RadTreeNodeEventArgs e)
    {
        if (bTreeView_OkulOgrencileri.SelectedNode == null) return;
        if (bTreeView_OkulOgrencileri.SelectedNode.Level != 1) return;


        string selectedValue = bTreeView_OkulOgrencileri.SelectedNode.Value;
        int index = selectedValue.IndexOf("@");
        OgrenciID = selectedValue.Substring(0, index);
        OkulSeviyeID = selectedValue.Substring(index + 1);

        loadOgrenci();
    }

    protected void grdOgrenciYakinlari_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        grdOgrenciYakinlari.DataSource = new OgrenciYakinlariBLL().FindByOgrenciId(OgrenciID);
    }

    /// <summary>
    /// Rebuilds the class node's children every time it expands. Each child's value uses the
    /// "OgrenciID@OkulSeviyeID" format that NodeClick and selectSinifWithOgrenci rely on.
    /// </summary>
    protected void bTreeView_OkulOgrencileri_NodeExpand(object o, RadTreeNodeEventArgs e)
    {
        string sinifID = e.NodeClicked.Value;
        e.NodeClicked.Nodes.Clear();


        DataSet ds = new OgrencilerBLL().FindBySinifID(sinifID, false);

        RadTreeNode node;
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            node = new RadTreeNode();
            node.Text = dr[KisilerBLL.DAL.FIELD_ADI] + " " + dr[KisilerBLL.DAL.FIELD_SOYADI] + " - " + dr[OgrencilerBLL.DAL.FIELD_OGRENCINUMARASI];
            node.Value = dr[OgrencilerBLL.DAL.FIELD_OGRENCIID] + "@" + dr[SiniflarBLL.DAL.FIELD_OKULSEVIYEID];
            e.NodeClicked.Nodes.Add(node);
        }
    }

    /// <summary>
    /// Does nothing for an empty search. No match shows a message, and exactly one match is loaded
    /// directly. Several matches open the search popup, whose grid repeats the same query in
    /// grdOgrenciler_NeedDataSource.
    /// </summary>
    protected void btnAra_Click(object sender, EventArgs e)
    {
        tdSearchOgrenci.Visible = false;
        if (txtArananDeger.Text.Trim() == string.Empty)
            return;

        DataSet ds = new KisilerBLL().Find(KisiAramaTipleri.OgrenciArama, (KisiAramaKriterleri)ddlAramaKriteri.SelectedValueInt32, txtArananDeger.Text, currentUser.RealKurumID, currentUser.EgitimYili, false, false);

        if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
        {
            new bMessageBox(this).showMessage("OgrenciTanimlari_OgrenciBulunamadi");
            return;
        }
        else if (ds.Tables[0].Rows.Count == 1)
        {
            DataRow dr = ds.Tables[0].Rows[0];
            OgrenciID = dr[OgrencilerBLL.DAL.FIELD_OGRENCIID].ToString();
            OkulSeviyeID = dr[OkulSeviyeleriBLL.DAL.FIELD_OKULSEVIYEID].ToString();
            loadOgrenci();
            divOgrenciArama.Style[HtmlTextWriterStyle.Display] = "none";
        }
        else
        {
            grdOgrenciler.DataSource = null;
            grdOgrenciler.Rebind();

            divOgrenciArama.Style[HtmlTextWriterStyle.Display] = "block";
            divOgrenciArama.Style[HtmlTextWriterStyle.Height] = "300px";
            divOgrenciArama.Style[HtmlTextWriterStyle.Width] = "600px";
        }

    }

    /// <summary>
    /// Save runs only after checkTcKimlikNo passes. Exceptions thrown from that check are shown
    /// here. Close returns to the search page with the level and class when the page was opened for
    /// editing.
    /// </summary>
    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Close:
                if (!ForEdit)
                    Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                else
                    Response.Redirect(redirect.URL(Redirect.Sinavlar.OgrenciArama) + "&osid=" + OkulSeviyeID + "&sid=" + SinifID);
                break;
            case ActionBarButtonType.Save:
                try
                {
                    if (checkTcKimlikNo())
                    {
                        SaveOgrenci();
                        loadOgrenci();
                        new bMessageBox(this).showMessage("OgrenciTanimlari_KayitBasarili");
                    }
                }
                catch (Exception ex)
                {
                    new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
                }
                break;
            case ActionBarButtonType.New:
                clearAllInputs(true);
                break;
            case ActionBarButtonType.PreviousRecord:
                loadOgrenci(false);
                break;
            case ActionBarButtonType.NextRecord:
                loadOgrenci(true);
                break;
            case ActionBarButtonType.Delete:
                DeleteOgrenci();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// New and Edit open the relative popup through a startup script that runs on window load. Edit
    /// passes the IDs from the cells of the first selected row. Both use the same script key, so
    /// only one script is registered per response.
    /// </summary>
    protected void abOgrenciYakinlari_Click(ActionBarEventArgs e)
    {
        string url = string.Empty;

        switch (e.Button.Type)
        {
            case ActionBarButtonType.New:
                url = redirect.URLbWindow(Redirect.Sinavlar.Menu_OgrenciYakinlari);
                url += "&" + OgrenciYakinlariBLL.DAL.FIELD_OGRENCIID + "=" + OgrenciID;
                Page.ClientScript.RegisterStartupScript(GetType(), "ogrenciYakini", "window.onload = function(){ RadShowWindow('" + url + "', 700, 600);return false;}", true);

                break;
            case ActionBarButtonType.Edit:
                if (grdOgrenciYakinlari.SelectedItems.Count == 0)
                    return;

                url = redirect.URLbWindow(Redirect.Sinavlar.Menu_OgrenciYakinlari);
                url += "&" + OgrenciYakinlariBLL.DAL.FIELD_OGRENCIID + "=" + OgrenciID;
                url += "&" + OgrenciYakinlariBLL.DAL.FIELD_OGRENCIYAKINLARIID + "=" + ((GridDataItem)grdOgrenciYakinlari.SelectedItems[0])[OgrenciYakinlariBLL.DAL.FIELD_OGRENCIYAKINLARIID].Text;
                url += "&" + OgrenciYakinlariBLL.DAL.FIELD_KISIID + "=" + ((GridDataItem)grdOgrenciYakinlari.SelectedItems[0])[OgrenciYakinlariBLL.DAL.FIELD_KISIID].Text;
                url += "&" + PortalUsersBLL.DAL.FIELD_USERID + "=" + ((GridDataItem)grdOgrenciYakinlari.SelectedItems[0])[PortalUsersBLL.DAL.FIELD_USERID].Text;
                Page.ClientScript.RegisterStartupScript(GetType(), "ogrenciYakini", "window.onload = function(){ RadShowWindow('" + url + "', 700, 600);return false;}", true);
                break;
            case ActionBarButtonType.Delete:
                DeleteOgrenciYakini();

                break;

        }
    }

    protected void ddlSeviyeler_SelectedIndexChanged(object sender, EventArgs e)
    {
        loadSiniflar();
    }

    /// <summary>
    /// Binds search results only for a non-empty search term, and shows the results area only then.
    /// </summary>
    protected void grdOgrenciler_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        tdSearchOgrenci.Visible = false;

        if (txtArananDeger.Text.Trim() == string.Empty)
            return;

        grdOgrenciler.DataSource = new KisilerBLL().Find(KisiAramaTipleri.OgrenciArama, (KisiAramaKriterleri)ddlAramaKriteri.SelectedValueInt32, txtArananDeger.Text, currentUser.RealKurumID, currentUser.EgitimYili, false, false);

        tdSearchOgrenci.Visible = true;
    }

    /// <summary>
    /// Resets to the first tab, rebuilds the class tree and shows the class popup.
    /// </summary>
    protected void bButton_sinif_Click(object sender, EventArgs e)
    {
        loadOgrenciTabs(OgrenciBilgisiradTabs.OgrenciBilgisi);
        
        loadOkulOgrencileri();
        divSinif.Style[HtmlTextWriterStyle.Display] = "block";
    }

    protected void bButton_close_Click(object sender, EventArgs e)
    {
        divSinif.Style[HtmlTextWriterStyle.Display] = "none";
    }

    /// <summary>
    /// Loads the first selected search row's student and closes the search popup.
    /// </summary>
    protected void bButton_LoadOgrenciFromSearchGrid_Click(object sender, EventArgs e)
    {
        if (grdOgrenciler.SelectedItems.Count <= 0)
            return;

        OgrenciID = ((GridDataItem)grdOgrenciler.SelectedItems[0])[OgrencilerBLL.DAL.FIELD_OGRENCIID].Text;
        OkulSeviyeID = ((GridDataItem)grdOgrenciler.SelectedItems[0])[OkulSeviyeleriBLL.DAL.FIELD_OKULSEVIYEID].Text;
        loadOgrenci();
        divOgrenciArama.Style[HtmlTextWriterStyle.Display] = "none";
    }

    protected void btnOgrenciYakinlari_Click(object sender, EventArgs e)
    {
        grdOgrenciYakinlari.DataSource = null;
        grdOgrenciYakinlari.Rebind();
    }

    /// <summary>
    /// An empty or non-numeric TC clears the form. If no student of this institution and year has
    /// the TC, the person is looked up across the system. A person active in another institution is
    /// offered for deactivation, and their TC box is blanked. A known person's details are copied
    /// in, and the TC becomes the default number, user name, password, question and answer. If a
    /// student matches, that student is loaded.
    /// </summary>
    protected void txtTCKimlikNo_TextChanged(object sender, EventArgs e)
    {
        string str_ogrenciTc = txtTCKimlikNo.Text.Trim();

        long ogrenciTc;

        if (txtTCKimlikNo.Text.Trim() == string.Empty || !long.TryParse(str_ogrenciTc, out ogrenciTc))
        {
            clearAllInputs(true);
            return;
        }

        DataSet ds = new KisilerBLL().Find(KisiAramaTipleri.OgrenciArama, KisiAramaKriterleri.TCKimlikNo, str_ogrenciTc, currentUser.RealKurumID, currentUser.EgitimYili, false, false);

        if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
        {
            KisilerBLL kbll = KisilerBLL.FindByTcKimlikNo(Convert.ToInt64(ogrenciTc));

            clearAllInputs(true);

            OgrenciBaskaKurumdaKayitli = BaskaKurumdaKayitli(kbll.KisiID);

            if (OgrenciBaskaKurumdaKayitli)
            {
                KurumBLL kurumbll = new KurumBLL();
                kurumbll.KurumID = ogrencianotherKurumID;
                kurumbll.Get();


                // The TC and name are kept in hidden fields and in ViewState so that
                // OgrenciyiPasifYap can restore them after the TC box is blanked.
                hiddenField_TcKimlikNo.Value = kbll.TCKimlikNo.ToString();
                ViewState["PasifTcKimlikNo"] = kbll.TCKimlikNo.ToString();
                hiddenField_Adi.Value = kbll.Adi;
                hiddenField_Soyadi.Value = kbll.Soyadi;

                divOgrenciAktif.Visible = true;
                bLegendLabel_UserAktif.Text = kbll.TCKimlikNo.ToString() + " / " + kbll.Adi + " " + kbll.Soyadi;
                bLabel_UserAktif.Text = string.Format(ResourceManager.GetString("OgrenciTanimlari_UserAktif_KullaniciUyari"), kurumbll.KurumAdi);

                new bMessageBox(this).showMessage(string.Format(ResourceManager.GetString("OgrenciTanimlari_OgrenciBaskaKurumdaKayitli"), str_ogrenciTc, kurumbll.KurumAdi));

                txtTCKimlikNo.Text = "";

                return;
            }
            else if (kbll.TCKimlikNo != 0)
            {
                txtAdi.Text = kbll.Adi;
                txtSoyadi.Text = kbll.Soyadi;
                ddlCinsiyeti.SelectedValueInt32 = kbll.CinsiyetID;
                txtEPosta.Text = kbll.EPosta;
                txtCepTelefonu.Text = kbll.CepTelefonu;
                BDateTimePickerDogumTarihi.SelectedDate = kbll.DogumTarihi;
                chkYasamiyor.Checked = kbll.Yasamiyor;
            }

            txtTCKimlikNo.Text = txtNumarasi.Text = txtKullaniciAdi.Text = txtSifre.Text = txtHatirlatmaSorusu.Text = txtHatirlatmaSorusuCevabi.Text = str_ogrenciTc;
            dtpKayitTarihi.SelectedDate = DateTime.Today;
            txtAdi.Focus();
        }
        else
        {
            bButton_ChangeTCKimlikNo.Enabled = true;
            OgrenciID = ds.Tables[0].Rows[0][OgrencilerBLL.DAL.FIELD_OGRENCIID].ToString();
            OkulSeviyeID = ds.Tables[0].Rows[0][OkulSeviyeleriBLL.DAL.FIELD_OKULSEVIYEID].ToString();
            loadOgrenci();
        }


    }

    /// <summary>
    /// Hides the panel for either choice. Only Pasif goes on to OgrenciyiPasifYap.
    /// </summary>
    protected void bactionBar_UserAktif_ActionBarClick(ActionBarEventArgs e)
    {
        divOgrenciAktif.Visible = false;

        switch (e.Button.Type)
        {
            case ActionBarButtonType.Pasif:
                OgrenciyiPasifYap();

                break;
            case ActionBarButtonType.Close:

                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Opens the TC change panel, prefilled with the current TC, only when a student is loaded.
    /// </summary>
    protected void bButton_ChangeTCKimlikNo_Click(object sender, EventArgs e)
    {
        if (OgrenciID == string.Empty)
            return;

        divTCKimlikNo.Visible = true;
        BTextBox_TcKimlikNoYeni.Text = txtTCKimlikNo.Text;
    }

    /// <summary>
    /// After a successful change, the new number is copied into both the TC and the user name
    /// boxes.
    /// </summary>
    protected void bactionBar_TCKimlikNoYeni_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Cancel:
                divTCKimlikNo.Visible = false;
                break;
            case ActionBarButtonType.Save:
                if (saveNewTCKimlikNo())
                {
                    divTCKimlikNo.Visible = false;
                    txtTCKimlikNo.Text = txtKullaniciAdi.Text = BTextBox_TcKimlikNoYeni.Text;
                }
                break;
            default:
                break;
        }
    }
    #endregion

    /// <summary>
    /// Uses the TC that txtTCKimlikNo_TextChanged stored in ViewState and calls UpdatePasif with
    /// it. It then puts the TC and name back from the hidden fields and moves focus to the surname.
    /// Without a stored TC it shows a message.
    /// </summary>
    private void OgrenciyiPasifYap()
    {
        Int64 newTC;
        if (ViewState["PasifTcKimlikNo"] != null && Int64.TryParse(ViewState["PasifTcKimlikNo"].ToString(), out newTC))
        {
            new PortalUsersDAL().UpdatePasif(newTC);
            txtTCKimlikNo.Text = hiddenField_TcKimlikNo.Value;
            txtAdi.Text = hiddenField_Adi.Value;
            txtSoyadi.Text = hiddenField_Soyadi.Value;
            txtSoyadi.Focus();
            divOgrenciAktif.Visible = false;
        }
        else
            new bMessageBox(this).showMessage("OgrenciTanimlari_TCKimlikNoTanimsiz");
    }
}
