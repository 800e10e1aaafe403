/*
 * An ASP.NET user control that creates, edits and deletes one exam record (SinavlarBLL) for the
 * user's active exam. On the first request Page_Load picks the exam id from the "sid" query string
 * or from currentUser, stores the exam and the current teacher's permission row in ViewState, and
 * then either jumps to a tab or fills the form through loadFirstValues, which calls loadSinav for
 * an existing exam. Choosing an exam type rebuilds the level, scoring, application-mode and
 * booklet inputs through loadsinavValuesForSinavTuru. Save runs saveSinav, which writes the exam
 * and its default related rows in one transaction. Delete runs deleteSinav; if that throws, client
 * script can trigger bButton_Sil2 to remove the related rows first. The exam id is kept in
 * ViewState and the active exam in currentUser, so saves and deletes update both and refresh the
 * main page.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;

using BelteRio.OD.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SNV.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Data;

public class DesktopModules_Sinav_YeniSinav : PortalModuleControl
{
    #region Controls

    /// <summary>
    /// Clicked from the startup script that deleteSinav registers after a failed delete; its
    /// handler removes the exam together with its related records.
    /// </summary>
    protected bButton bButton_Sil2;
    protected bLegendLabel bLegendLabel_AktifSinav;
    protected SinavTabs sinavTab;
    protected bLabel Label1;
    protected bDropDownList bDropDownList_SinavTuru;
    protected bRequiredFieldValidator br1;
    /// <summary>
    /// Row shown only when the selected exam type is TeogYgs; it holds the link to another exam.
    /// </summary>
    protected HtmlTableRow trYGS;
    protected bLabel BLabelYGS;
    /// <summary>
    /// Value holds the linked exam's id and Text shows "code / description"; saveSinav stores
    /// Value, or null when it is empty.
    /// </summary>
    protected bTextBox bTextBoxYGS;
    protected bButton bButtonYGS;
    protected bDropDownList bDropDownListYGS;
    protected bLabel BLabel1;
    protected bDropDownList bDropDownList_SinavSeviyesi;
    protected bRequiredFieldValidator BRequiredFieldValidator1;
    protected bLabel BLabel2;
    protected bDropDownList bDropDownList_SinavUygulamaSekli;
    protected bRequiredFieldValidator BRequiredFieldValidator2;
    protected bLabel BLabel4;
    protected bDropDownList bDropDownListKitapcikSayisi;
    protected bRequiredFieldValidator BRequiredFieldValidator3;
    protected bLabel BLabel5;
    protected bTextBox bTextBox_SinavKodu;
    protected bRequiredFieldValidator BRequiredFieldValidator4;
    protected bLabel BLabel6;
    protected bTextBox bTextBox_SinavAciklamasi;
    protected bRequiredFieldValidator BRequiredFieldValidator5;
    protected bLabel BLabel7;
    protected bDateTimePicker bDateTimePicker_SinavTarihi;
    protected bRequiredFieldValidator BRequiredFieldValidator6;
    protected bLabel BLabel3;
    protected Telerik.WebControls.RadTimePicker radTimePicker_SinavSaati;
    protected bRequiredFieldValidator BRequiredFieldValidator8;
    protected bLabel BLabel13;
    protected bDateTimePicker dtpSinavBitisTarihi;
    protected bRequiredFieldValidator BRequiredFieldValidator9;
    /// <summary>
    /// Server-side check that the combined end date and time is later than the combined start date
    /// and time; it is the only validator saveSinav waits for.
    /// </summary>
    protected bCustomValidator bCustomValidator_BitisTarihi;
    protected bLabel BLabel14;
    protected Telerik.WebControls.RadTimePicker tpSinavBitisSaati;
    protected bRequiredFieldValidator BRequiredFieldValidator10;
    protected bLabel BLabel26;
    protected bDateTimePicker BDateTimePicker_SonBasimOnayTarihi;
    protected bLabel BLabel8;
    /// <summary>
    /// Duration in minutes; loadFirstValues sets it to 60, and a change to the end time recomputes
    /// it when start and end fall on the same day.
    /// </summary>
    protected bTextBox bTextBox_SinavSuresi;
    protected bRequiredFieldValidator BRequiredFieldValidator7;
    protected bLabel BLabel9;
    protected bTextBox bTextBox_DogruSilenYanlisSayisi;
    protected bLabel BLabel10;
    protected bCheckBox bCheckBox_PuanlarYuvarlansin;
    protected HtmlTableRow trDigerOgretmenlerGorsun;
    protected bLabel BLabel16;
    protected bCheckBox bCheckBox_DigerOgretmenlerGorsun;
    protected bButton btnSinaviGorebilecekOgretmenler;
    protected HtmlTableRow trOgrenciVeliSinavVisible;
    protected bLabel BLabel20;
    protected bCheckBox chkOgrenciVeliSinavVisible;
    protected HtmlTableRow trOrtalamaHesaplansin;
    protected bLabel BLabel11;
    protected bCheckBox bCheckBox_OrtalamaHesaplansin;
    protected HtmlTableRow trSiralamadaYasKontrolu;
    protected bLabel BLabel12;
    protected bCheckBox bCheckBox_SiralamadaYasKontrolu;
    protected HtmlTableRow trIsAlistirma;
    protected bLabel BLabel15;
    protected bCheckBox chkIsAlistirma;
    protected bLabel lblOgrSoruIncele;
    protected bCheckBox chkOgrenciSinavSoruVisible;
    protected bLabel BLabel17;
    protected bCheckBox BCheckBox_IsKayitliSoru;
    protected bLabel BLabel18;
    protected bCheckBox BCheckBox_IsKayitliKonu;
    protected bLabel BLabel19;
    protected bDropDownList bDropDownList_SoruNumaralandirmaBicimi;
    protected bLabel BLabel21;
    protected bCheckBox chkIsSinavOgrencisiToOgrenciSave;
    protected bLabel BLabel22;
    protected bCheckBox BCheckBox_IsVeliSiralamaHidden;
    protected bLabel BLabel23;
    protected bCheckBox BCheckBox_IsPuanaGoreSiralama;
    protected bLabel BLabel24;
    protected bDropDownList bDropDownList_SinavSoruSecimTuru;
    protected bLabel BLabel25;
    protected bCheckBox BCheckBox_isAltKurumHidden;
    protected bLinkButton btnSinavBilgileriKopyala;
    protected bActionBar bActionBar;
    protected bActionButton btnNew;
    protected bActionButton btnDelete;
    protected bActionButton btnSave;
    protected bActionButton btnExit;
    protected bLegendLabel blegendLabelDisable;
    protected bWindow BWindow;
    /// <summary>
    /// Made visible when the FenrarioDegerlendirme exam type is chosen.
    /// </summary>
    protected bLegendLabel lblTeogsAciklamasi;

    #endregion

    #region Properties

    /// <summary>
    /// Exam being edited. A value in ViewState wins; only when the key is missing does it fall back
    /// to currentUser.AktifSinavID. New and delete store "", which is not null, so afterwards the
    /// property returns "" and saveSinav treats the next save as a new exam.
    /// </summary>
    private string sinavID
    {
        get
        {
            if (ViewState["YeniSinav_SinavID"] != null)
                return ViewState["YeniSinav_SinavID"].ToString();
            else
                return base.currentUser.AktifSinavID;
        }
        set { ViewState["YeniSinav_SinavID"] = value; }
    }

    /// <summary>
    /// Active exam as loaded in Page_Load, kept in ViewState across postbacks; SinaviAcan and
    /// SinaviDegistirmeYetkisi read its owner and evaluation flag.
    /// </summary>
    private SinavlarBLL AktifSinav
    {
        get { if (ViewState["AktifSinav"] == null) return null; else return (SinavlarBLL)ViewState["AktifSinav"]; }
        set { ViewState["AktifSinav"] = value; }
    }

    /// <summary>
    /// The current teacher's permission row for the active exam; SinaviDegistirmeYetkisi reads
    /// IsDegistirebilir from it.
    /// </summary>
    private SinaviGorebilecekOgretmenlerBLL SinavOgretmen
    {
        get { if (ViewState["SinavOgretmen"] == null) return null; else return (SinaviGorebilecekOgretmenlerBLL)ViewState["SinavOgretmen"]; }
        set { ViewState["SinavOgretmen"] = value; }
    }
    #endregion

    #region Page Events

    /// <summary>
    /// Runs its setup only on the first request; postbacks rely on ViewState and the event
    /// handlers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Page.IsPostBack) return;

        // A "sid" in the query string makes that exam the user's active exam and writes the change
        // to cookie and session, so the code below loads the exam that was asked for.
        if (Request.QueryString["sid"] != null)
        {
            sinavID = Request.QueryString["sid"].ToString();

            // The module runs in DesktopDefault.aspx, framed by the main page: there is no master page.
            DropDownList dd = (DropDownList)Page.Master?.FindControl("sinavlarDdl");
            if (dd != null) dd.SelectedValue = sinavID;
            SinavlarBLL sinav = new SinavlarBLL(); sinav.Get(sinavID);
            base.currentUser.AktifSinavID = sinav.SinavID;
            base.currentUser.AktifSinavTuru = sinav.SinavTurID;
            base.currentUser.AktifSinavUygulamaSekli = sinav.SinavUygulamaSekliID;
            base.currentUser.AktifSinavOkulID = sinav.OkulID;
            CurrentUser.WriteCookieAndSession(Page, base.currentUser);
        }

        // Loaded after the possible switch above, so it always matches the current AktifSinavID.
        AktifSinav = new SinavlarBLL().Get(base.currentUser.AktifSinavID);

        SinavOgretmen = new SinaviGorebilecekOgretmenlerBLL().Get(base.currentUser.AktifSinavID, base.currentUser.Kullanici.OkulOgretmenID);

        // With a "tab" parameter the number is cast to a tab and loadFirstValues is skipped, so
        // the form fields are not filled on this request; a non-numeric value makes
        // Convert.ToInt16 throw.
        if (Request.QueryString["tab"] != null)
            sinavTab.setNextdTab((SinavTabs.radTabs)Convert.ToInt16(Request.QueryString["tab"].ToString()));
        else
            this.loadFirstValues(true);


    }

    #endregion
    #region Sinav Tur Events

    /// <summary>
    /// Index 0 is the blank entry that loadFirstValues inserts, so choosing it leaves the dependent
    /// lists as they are.
    /// </summary>
    protected void bDropDownList_SinavTuru_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (bDropDownList_SinavTuru.SelectedIndex <= 0) return;
        loadsinavValuesForSinavTuru();
    }

    #endregion

    #region ActionBar Events

    /// <summary>
    /// Dispatches on the action bar button type; Print and unknown types do nothing.
    /// </summary>
    protected void bActionBar_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.New:
                // Clearing the id makes the next save create a new exam with a fresh Guid instead
                // of updating the current one.
                sinavID = "";
                loadFirstValues(false);
                break;
            case ActionBarButtonType.Save:
                // saveSinav handles its own errors and validation, so the session key below is
                // cleared and the master's exam list refilled even when the save returned early or
                // was rolled back.
                saveSinav();
                Session["SESSION_KEY_SINAV_BILGISI"] = null;
                Session.Remove("SESSION_KEY_SINAV_BILGISI");
                ((MainMaster)Page.Master)?.SinavDoldur();
                break;
            case ActionBarButtonType.Delete:
                deleteSinav();
                break;
            case ActionBarButtonType.Print:
                break;
            case ActionBarButtonType.Exit:
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
            default:
                break;
        }
    }

    #endregion

    #region tpSinavBitisTarihi Events
    /// <summary>
    /// Builds full start and end values from each date picker plus the hour and minute of its time
    /// picker, with seconds fixed at ":00". On the same day a start of 09:00 and an end of 10:00 is
    /// valid, and an end of 09:00 is invalid because the test is &lt;=. Any exception, such as an
    /// empty time picker, marks the input invalid.
    /// </summary>
    protected void bCustomValidator_BitisTarihi_ServerValidate(object source, ServerValidateEventArgs args)
    {
        args.IsValid = true;

        try
        {
            // The date goes through ToString and DateTime.Parse, so the round trip uses the
            // current culture's date format.
            DateTime baslamaTarihi = DateTime.Parse(bDateTimePicker_SinavTarihi.DbSelectedDate.ToString());
            object[] t1 = { radTimePicker_SinavSaati.SelectedDate.Value.Hour, ":", radTimePicker_SinavSaati.SelectedDate.Value.Minute, ":00" };
            baslamaTarihi = baslamaTarihi.Add(TimeSpan.Parse(string.Concat(t1)));
            DateTime bitisTarihi = DateTime.Parse(dtpSinavBitisTarihi.DbSelectedDate.ToString());
            object[] t2 = { tpSinavBitisSaati.SelectedDate.Value.Hour, ":", tpSinavBitisSaati.SelectedDate.Value.Minute, ":00" };
            bitisTarihi = bitisTarihi.Add(TimeSpan.Parse(string.Concat(t2)));

            if (bitisTarihi <= baslamaTarihi)
                args.IsValid = false;
        }
        catch
        {
            args.IsValid = false;
        }
    }
    #endregion

    #region Yardýmcý Metotlar
    /// <summary>
    /// Only on the handler for the end-time change: when both dates are equal, the duration becomes
    /// the difference in whole minutes. For example 09:00 to 10:30 gives 90, and an end before the
    /// start gives a negative number.
    /// </summary>
    protected void tpSinavBitisSaati_SelectedDateChanged(object sender, Telerik.WebControls.SelectedDateChangedEventArgs e)
    {
        if (bDateTimePicker_SinavTarihi.SelectedDate != dtpSinavBitisTarihi.SelectedDate) return;

        TimeSpan baslangic =
            new TimeSpan(radTimePicker_SinavSaati.SelectedDate.Value.Hour, radTimePicker_SinavSaati.SelectedDate.Value.Minute, 0);

        TimeSpan bitis =
            new TimeSpan(tpSinavBitisSaati.SelectedDate.Value.Hour, tpSinavBitisSaati.SelectedDate.Value.Minute, 0);

        bTextBox_SinavSuresi.Text =
            bitis.Subtract(baslangic).TotalMinutes.ToString();
    }
    #endregion

    #region Asil Islemler
    /// <summary>
    /// Resets every input to defaults, builds the exam-type list for the user's role and school
    /// group, and then shows either a blank new exam or the active exam through loadSinav. Pass
    /// false to force the new-exam state even when an exam is active.
    /// </summary>
    private void loadFirstValues(bool loadSinavValues)
    {
        blegendLabelDisable.Visible = false;
        bTextBox_DogruSilenYanlisSayisi.Text = "";
        bTextBox_SinavAciklamasi.Text = "";
        bTextBox_SinavKodu.Text = "";
        // A 60-minute default that matches the 09:00 start and 10:00 end set below.
        bTextBox_SinavSuresi.Text = "60";
        bTextBoxYGS.Value = string.Empty;
        bTextBoxYGS.Text = string.Empty;

        bDropDownList_SinavTuru.Items.Clear();
        bDropDownList_SinavSeviyesi.Items.Clear();
        bDropDownList_SinavUygulamaSekli.Items.Clear();
        bDropDownListKitapcikSayisi.Items.Clear();

        bDateTimePicker_SinavTarihi.Clear();
        bDateTimePicker_SinavTarihi.SelectedDate = DateTime.Now;
        radTimePicker_SinavSaati.Clear();
        // The fixed date only carries the time; the validator and saveSinav read nothing but Hour
        // and Minute from this picker.
        radTimePicker_SinavSaati.SelectedDate = DateTime.Parse("09.04.2010").Add(TimeSpan.Parse("09:00"));

        dtpSinavBitisTarihi.Clear();
        dtpSinavBitisTarihi.SelectedDate = DateTime.Now;
        tpSinavBitisSaati.Clear();
        tpSinavBitisSaati.SelectedDate = DateTime.Parse("09.04.2010").Add(TimeSpan.Parse("10:00"));

        BDateTimePicker_SonBasimOnayTarihi.Clear();
        BDateTimePicker_SonBasimOnayTarihi.SelectedDate = DateTime.Now;

        bCheckBox_PuanlarYuvarlansin.Checked = false;
        bCheckBox_OrtalamaHesaplansin.Checked = false;
        bCheckBox_SiralamadaYasKontrolu.Checked = false;
        chkIsAlistirma.Checked = false;
        chkOgrenciSinavSoruVisible.Checked = false;
        chkOgrenciVeliSinavVisible.Checked = false;

        BCheckBox_IsKayitliSoru.Checked = true;
        BCheckBox_IsKayitliKonu.Checked = true;
        chkIsSinavOgrencisiToOgrenciSave.Checked = false;

        bDropDownList_SoruNumaralandirmaBicimi.DataSourceEnum = typeof(SoruNumaralandirmaBicimleri);
        bDropDownList_SoruNumaralandirmaBicimi.SelectedValueInt32 = 1;

        bDropDownList_SinavSoruSecimTuru.DataSourceEnum = typeof(SinavSoruOlusturmaTurleri);
        bDropDownList_SinavSoruSecimTuru.SelectedValueInt32 = 3;

        // The role checks are else-if in the order Admin, Teacher, Ogretmen, so a user with
        // several roles gets the list of the first role that matches. Admins get an enum category
        // filter, and the others get fixed items chosen by school group.
        if (base.currentUser.Kullanici.Roller.Contains(Roller.Admin))
        {
            switch (base.currentUser.OkulGrubu)
            {
                case OkulGrup.Ilkogretim:
                    bDropDownList_SinavTuru.EnumAmbient = ResourceManager.GetEnumAmbient(typeof(SinavTurleri), SinavTurleri.IlkOgretim);
                    break;
                case OkulGrup.Genel:
                    bDropDownList_SinavTuru.EnumAmbient = ResourceManager.GetEnumAmbient(typeof(SinavTurleri), SinavTurleri.OdpSchool);
                    break;
                default:
                    bDropDownList_SinavTuru.EnumAmbient = "";
                    break;
            }
            bDropDownList_SinavTuru.EnumCategory = Roller.Admin.ToString();
            bDropDownList_SinavTuru.DataSourceEnumCategory = typeof(SinavTurleri);
        }
        else if (base.currentUser.Kullanici.Roller.Contains(Roller.Teacher))
        {
            switch (base.currentUser.OkulGrubu)
            {
                case OkulGrup.Ilkogretim:
                    bDropDownList_SinavTuru.Items.Add(new ListItem(ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(SinavTurleri), SinavTurleri.IlkOgretim)), Convert.ToInt32(SinavTurleri.IlkOgretim).ToString()));
                    bDropDownList_SinavTuru.Items.Add(new ListItem(ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(SinavTurleri), SinavTurleri.AlistirmaSinavi)), Convert.ToInt32(SinavTurleri.AlistirmaSinavi).ToString()));
                    bDropDownList_SinavTuru.Items.Add(new ListItem(ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(SinavTurleri), SinavTurleri.Dershane)), Convert.ToInt32(SinavTurleri.Dershane).ToString()));
                    break;
                case OkulGrup.Genel:
                    bDropDownList_SinavTuru.Items.Add(new ListItem(ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(SinavTurleri), SinavTurleri.OdpSchool)), Convert.ToInt32(SinavTurleri.OdpSchool).ToString()));
                    bDropDownList_SinavTuru.Items.Add(new ListItem(ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(SinavTurleri), SinavTurleri.TeogAlistirmaSinavi)), Convert.ToInt32(SinavTurleri.TeogAlistirmaSinavi).ToString()));
                    bDropDownList_SinavTuru.Items.Add(new ListItem(ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(SinavTurleri), SinavTurleri.GenelSinav)), Convert.ToInt32(SinavTurleri.GenelSinav).ToString()));
                    break;
                // An unmatched school group adds nothing here, leaving a non-admin with only the
                // blank entry inserted below.
                default:
                    break;
            }
        }
        else if (base.currentUser.Kullanici.Roller.Contains(Roller.Ogretmen))
        {
            switch (base.currentUser.OkulGrubu)
            {
                case OkulGrup.Ilkogretim:
                    bDropDownList_SinavTuru.Items.Add(new ListItem(ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(SinavTurleri), SinavTurleri.IlkOgretim)), Convert.ToInt32(SinavTurleri.IlkOgretim).ToString()));
                    break;
                case OkulGrup.Genel:
                    bDropDownList_SinavTuru.Items.Add(new ListItem(ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(SinavTurleri), SinavTurleri.OdpSchool)), Convert.ToInt32(SinavTurleri.OdpSchool).ToString()));
                    break;
                default:
                    break;
            }

        }



        // The blank first entry forces an explicit choice; the SelectedIndexChanged handler
        // ignores it.
        bDropDownList_SinavTuru.Items.Insert(0, "");

        // New-exam state: there is no saved exam yet to share or copy, so those two buttons stay
        // disabled.
        if (base.currentUser.AktifSinavID == "" || !loadSinavValues)
        {
            bLegendLabel_AktifSinav.Text = ResourceManager.GetString("YeniSinav_YeniSinav");
            // yeni sinav
            btnSinaviGorebilecekOgretmenler.Enabled = false;
            btnSinavBilgileriKopyala.Enabled = false;
        }
        else
        {
            loadSinav();
        }
        redirect.URLbWindow(Redirect.Sinavlar.Menu_SinavYonetimi_SinavBilgisiViewer);
        // Clicking the legend opens the exam info viewer for the active exam in a 680x420 window.
        bLegendLabel_AktifSinav.Attributes.Add("onclick", "return RadShowWindow('" + redirect.URLbWindow(Redirect.Sinavlar.Menu_SinavYonetimi_SinavBilgisiViewer) + "&sid=" + base.currentUser.AktifSinavID + "',680,420);");
        bLegendLabel_AktifSinav.Attributes.Add("onmouseover", "this.style.cursor='hand';");

        // Index 1 gets the delete confirmation key; setActionBarButtons relies on the same button
        // order when it enables or disables by index.
        bActionBar.ButtonList[1].ConfirmationMessage = "YeniSinav_SinavDeleteMsg";
    }

    /// <summary>
    /// Fetches the active exam again and fills the form from it. The type list is cut to the single
    /// saved type, so the type cannot be changed on an existing exam.
    /// </summary>
    private void loadSinav()
    {
        SinavlarBLL sinav = new SinavlarBLL(); sinav.Get(base.currentUser.AktifSinavID);


        bLegendLabel_AktifSinav.Text = sinav.SinavKodu + " -> " + sinav.SinavAciklamasi + " -> " + sinav.SinavTarihi + " (" + sinav.SinavSuresi + ")";


        bDropDownList_SinavTuru.Items.Clear();
        bDropDownList_SinavTuru.Items.Add(createItem(sinav.SinavTurID));
        bDropDownList_SinavTuru.SelectedIndex = 0;
        // Must run before the selections below, because it fills the level and application-mode
        // lists that they select from. It also resets the scoring count and the dates to defaults,
        // which the stored values below then overwrite.
        loadsinavValuesForSinavTuru();

        BCheckBox_IsKayitliSoru.Checked = sinav.IsKayitliSoru;
        BCheckBox_IsKayitliKonu.Checked = sinav.IsKayitliKonu;
        chkIsSinavOgrencisiToOgrenciSave.Checked = sinav.IsSinavOgrencisiToOgrenciSave;
        bDropDownList_SoruNumaralandirmaBicimi.SelectedValueInt32 = (int)sinav.SoruNumaralandirmaBicimleriID;

        bDropDownList_SinavSeviyesi.SelectedValueInt32 = (int)sinav.SeviyeID;
        bDropDownList_SinavUygulamaSekli.SelectedValueInt32 = (int)sinav.SinavUygulamaSekliID;
        bDropDownListKitapcikSayisi.SelectedValueInt32 = (int)sinav.SinavKitapcikTurID;

        bTextBox_SinavKodu.Text = sinav.SinavKodu;
        bTextBox_SinavAciklamasi.Text = sinav.SinavAciklamasi;

        bDateTimePicker_SinavTarihi.DbSelectedDate = sinav.SinavTarihi;
        radTimePicker_SinavSaati.DbSelectedDate = sinav.SinavTarihi;

        dtpSinavBitisTarihi.DbSelectedDate = sinav.SinavBitisTarihi;
        tpSinavBitisSaati.DbSelectedDate = sinav.SinavBitisTarihi;

        BDateTimePicker_SonBasimOnayTarihi.DbSelectedDate = sinav.SonBasilabilirOnayTarihi;

        bTextBox_SinavSuresi.Text = sinav.SinavSuresi.ToString();
        bTextBox_DogruSilenYanlisSayisi.Text = sinav.DogruSilenYanlisSayisi.ToString();

        bCheckBox_PuanlarYuvarlansin.Checked = sinav.PuanlarYuvarlansinMi;
        bCheckBox_OrtalamaHesaplansin.Checked = sinav.OrtalamaVeSapmaHesaplansinMi;
        bCheckBox_SiralamadaYasKontrolu.Checked = sinav.SiralamadaYasKontroluYapilsinMi;
        chkIsAlistirma.Checked = sinav.IsAlistirma;
        chkOgrenciSinavSoruVisible.Checked = sinav.isOgrenciSinavSoruVisible;
        chkOgrenciVeliSinavVisible.Checked = sinav.isOgrenciVeliSinavVisible;

        // Same rule as in loadsinavValuesForSinavTuru, applied to the stored type.
        trYGS.Visible = (sinav.SinavTurID == SinavTurleri.TeogYgs);

        // The "other teachers can see" row is shown only to admins, but its checkbox is loaded and
        // saved for every user.
        trDigerOgretmenlerGorsun.Visible = base.currentUser.Kullanici.isInRole(Roller.Admin);
        bCheckBox_DigerOgretmenlerGorsun.Checked = sinav.isOtherTeachers;

        BCheckBox_IsVeliSiralamaHidden.Checked = sinav.IsVeliSiralamaHidden;

        BCheckBox_IsPuanaGoreSiralama.Checked = sinav.IsPuanaGoreSiralama;
        bDropDownList_SinavSoruSecimTuru.SelectedValueInt32 = (int)sinav.SinavSoruSecimTuru;

        BCheckBox_isAltKurumHidden.Checked = sinav.IsAltKurumHidden;

        // When a linked exam id is stored, that exam is loaded only to build the "code /
        // description" text; the id goes into Value.
        if (sinav.YGSSinavID != string.Empty)
        {
            SinavlarBLL ygsSinav = new SinavlarBLL();
            ygsSinav.Get(sinav.YGSSinavID);
            bTextBoxYGS.Value = sinav.YGSSinavID;
            bTextBoxYGS.Text = ygsSinav.SinavKodu + " / " + ygsSinav.SinavAciklamasi;
        }

        // Enables the buttons by ownership and edit rights; this has to run before the two checks
        // below, which can disable button 0 again.
        setActionBarButtons(sinav.UserID != base.currentUser.Kullanici.UserID);

        // Runs after setActionBarButtons so it overrides the enabled state set there.
        if (base.currentUser.AktifFenrarioProgramID == FenrarioProgramlari.Erken)
            bActionBar.ButtonList[0].Enabled = false;          //Erken Cagda sinav eklentisi yapilamaz

        if (!base.currentUser.isAnaKurum && base.currentUser.MaxKurumSayisi > 90)
            bActionBar.ButtonList[0].Enabled = false;
    }

    /// <summary>
    /// Writes the form to a new or existing exam and ensures the default category, classroom,
    /// institution and school rows exist. All writes share one transaction that is committed at the
    /// end, and any exception rolls it back and shows the message.
    /// </summary>
    private void saveSinav()
    {
        // ilk once gerekli validationlarý yapalým.
        Page.Validate();
        //sadece tarih aralýk  validatorunun valid olmasýný bekliyorum digerleri default degerler aldýðý için sorun yok
        if (!bCustomValidator_BitisTarihi.IsValid)
            return;

        // The transaction is opened before the try block so that the catch can roll it back.
        DbTransaction transaction = (new SinavlarDAL()).GetTransaction();
        try
        {
            SinavlarBLL sinav = new SinavlarBLL();

            // A non-empty id updates that exam. An empty id creates a new one owned by the current
            // user, school and education year.
            if (sinavID != "")
                sinav.Get(sinavID);
            else
            {
                sinav.SinavID = Guid.NewGuid().ToString();
                sinav.OkulID = base.currentUser.RealOkulID;
                sinav.UserID = base.currentUser.Kullanici.UserID;
                sinav.EgitimYiliID = base.currentUser.EgitimYili;
            }

            sinav.SinavTurID = (SinavTurleri)bDropDownList_SinavTuru.SelectedValueInt32;
            sinav.SeviyeID = (Seviyeler)bDropDownList_SinavSeviyesi.SelectedValueInt32;
            sinav.SinavUygulamaSekliID = (SinavUygulamaSekilleri)bDropDownList_SinavUygulamaSekli.SelectedValueInt32;
            sinav.SinavKitapcikTurID = (SinavKitapcikTurleri)bDropDownListKitapcikSayisi.SelectedValueInt32;
            sinav.KitapcikSayisi = Convert.ToInt16(bDropDownListKitapcikSayisi.SelectedValueInt32);

            sinav.SinavKodu = bTextBox_SinavKodu.Text.Trim();
            sinav.SinavAciklamasi = bTextBox_SinavAciklamasi.Text.Trim();

            // The same date-plus-time combination as the validator, so what is saved is the same
            // value the validator checked.
            DateTime baslamaTarihi = DateTime.Parse(bDateTimePicker_SinavTarihi.DbSelectedDate.ToString());
            object[] t1 = { radTimePicker_SinavSaati.SelectedDate.Value.Hour, ":", radTimePicker_SinavSaati.SelectedDate.Value.Minute, ":00" };
            sinav.SinavTarihi = baslamaTarihi.Add(TimeSpan.Parse(string.Concat(t1)));

            DateTime bitisTarihi = DateTime.Parse(dtpSinavBitisTarihi.DbSelectedDate.ToString());
            object[] t2 = { tpSinavBitisSaati.SelectedDate.Value.Hour, ":", tpSinavBitisSaati.SelectedDate.Value.Minute, ":00" };
            sinav.SinavBitisTarihi = bitisTarihi.Add(TimeSpan.Parse(string.Concat(t2)));

            sinav.SonBasilabilirOnayTarihi = (DateTime?)BDateTimePicker_SonBasimOnayTarihi.DbSelectedDate;
            // int.Parse throws on a non-numeric duration, which goes to the catch, rolls back and
            // shows a message.
            sinav.SinavSuresi = int.Parse(bTextBox_SinavSuresi.Text.Trim());
            sinav.KitapcikSayisi = 0;

            // An empty count is saved as 0; a non-empty value that is not a number throws in
            // Int16.Parse.
            if (bTextBox_DogruSilenYanlisSayisi.Text.Trim() == "")
                sinav.DogruSilenYanlisSayisi = (short)0;
            else
                sinav.DogruSilenYanlisSayisi = Int16.Parse(bTextBox_DogruSilenYanlisSayisi.Text.Trim());
            sinav.PuanlarYuvarlansinMi = bCheckBox_PuanlarYuvarlansin.Checked;
            sinav.OrtalamaVeSapmaHesaplansinMi = bCheckBox_OrtalamaHesaplansin.Checked;
            sinav.SiralamadaYasKontroluYapilsinMi = bCheckBox_SiralamadaYasKontrolu.Checked;
            sinav.IsAlistirma = chkIsAlistirma.Checked;
            sinav.isOgrenciSinavSoruVisible = chkOgrenciSinavSoruVisible.Checked;
            sinav.isOgrenciVeliSinavVisible = chkOgrenciVeliSinavVisible.Checked;
            sinav.YGSSinavID = bTextBoxYGS.Value == "" ? null : bTextBoxYGS.Value;
            sinav.isOtherTeachers = bCheckBox_DigerOgretmenlerGorsun.Checked;

            sinav.IsKayitliKonu = BCheckBox_IsKayitliKonu.Checked;
            sinav.IsSinavOgrencisiToOgrenciSave = chkIsSinavOgrencisiToOgrenciSave.Checked;

            // A stored question cannot be required without a stored topic: unchecking the topic
            // option forces the question option off in both the record and the checkbox.
            if (!sinav.IsKayitliKonu)
            {
                sinav.IsKayitliSoru = false;
                BCheckBox_IsKayitliSoru.Checked = false;
            }
            else
                sinav.IsKayitliSoru = BCheckBox_IsKayitliSoru.Checked;

            sinav.SoruNumaralandirmaBicimleriID = (SoruNumaralandirmaBicimleri)bDropDownList_SoruNumaralandirmaBicimi.SelectedValueInt32;
            sinav.IsPuanaGoreSiralama = BCheckBox_IsPuanaGoreSiralama.Checked;
            sinav.IsVeliSiralamaHidden = BCheckBox_IsVeliSiralamaHidden.Checked;
            sinav.SinavSoruSecimTuru = (SinavSoruOlusturmaTurleri)bDropDownList_SinavSoruSecimTuru.SelectedValueInt32;

            sinav.IsAltKurumHidden = BCheckBox_isAltKurumHidden.Checked;

            sinav.Save(transaction);

            // Keeping the saved id makes a second save in this session update the same record.
            sinavID = sinav.SinavID;

            // kategori secimi kaydet
            SinavKategorileriBLL.SaveWithDefaultValuesBySinavIDSinavTurID(sinavID, sinav.SinavTurID, transaction);
            SinavBolumKategoriCarpimKatsayilariBLL.SaveWithDefaultValuesBySinavID(sinavID, sinav.SinavTurID, transaction);
            SinavSiniflariBLL sinif = new SinavSiniflariBLL();
            // Only when the exam has no classroom rows is a single default "SINIF" room added, so
            // repeated saves do not add more.
            DataSet dataSet_Sinif = new SinavSiniflariBLL().Find(sinavID, transaction);

            if (dataSet_Sinif.Tables[0].Rows.Count == 0)
            {
                sinif.SinavSinifID = Guid.NewGuid().ToString();
                sinif.SinavID = sinavID;
                sinif.MekanID = null;
                sinif.SinifKodu = "SINIF";
                sinif.Aciklama = "";
                sinif.SinavTarihi = sinav.SinavTarihi;
                sinif.Save(transaction);
            }

            BagliKurumBLL bkBLL = new BagliKurumBLL();
            // If no linked-institution row exists for the user's institution, bkBLL keeps its
            // initial values and its BagliKurumID is saved as it is.
            DataSet dataSet_BagliKurum = bkBLL.findByAltKurumID(base.currentUser.RealKurumID);

            if (dataSet_BagliKurum.Tables[0].Rows.Count > 0)
                bkBLL.ConvertToEntity(dataSet_BagliKurum.Tables[0].Rows[0]);

            SinavKurumlariBLL sBLL = new SinavKurumlariBLL();
            sBLL.GetBySinavIDKurumID(sinavID, base.currentUser.RealKurumID);
            // An empty SinavKurumID after the lookup means no row exists for this exam and
            // institution, so one is created.
            if (sBLL.SinavKurumID == "")
            {
                sBLL.SinavKurumID = Guid.NewGuid().ToString();
                sBLL.SinavID = sinavID;
                sBLL.BagliKurumID = bkBLL.BagliKurumID;
                sBLL.Save(transaction);
            }

            SinavOkullariBLL sobBLL = new SinavOkullariBLL();
            // The lookup returns false when the school is not yet attached to the exam's
            // institution row; only then is a row added.
            if (!sobBLL.GetBySinavKurumIDOkulID(sBLL.SinavKurumID, base.currentUser.RealOkulID, transaction))
            {
                sobBLL.SinavOkulID = Guid.NewGuid().ToString();
                sobBLL.SinavKurumID = sBLL.SinavKurumID;
                sobBLL.OkulID = base.currentUser.RealOkulID;
                sobBLL.Save(transaction);
            }

            transaction.Commit();

            // currentUser is updated only after the commit, so a rolled-back save leaves the
            // session as it was.
            base.currentUser.AktifSinavTuru = sinav.SinavTurID;
            base.currentUser.AktifSinavUygulamaSekli = sinav.SinavUygulamaSekliID;

            // True after a new exam is saved: the new exam becomes active and the main page is
            // refreshed to show it.
            if (base.currentUser.AktifSinavID != sinavID)
            {
                base.currentUser.AktifSinavID = sinavID;
                base.currentUser.AktifSinavOkulID = base.currentUser.OkulID;

                redirect.RefreshMainPage(Page);
            }
        }
        catch (Exception x)
        {
            transaction.Rollback();

            bMessageBox mb = new bMessageBox(this);
            mb.showMessage(new ExceptionManager(x).Message);
        }

    }

    /// <summary>
    /// Rebuilds the inputs that depend on the selected exam type with three switches: allowed
    /// levels, the scoring count and whether it can be edited, and application modes for the role.
    /// It then fills the booklet list and sets both dates to today. Types not named in the first
    /// switch leave the level list empty.
    /// </summary>
    private void loadsinavValuesForSinavTuru()
    {
        bDropDownList_SinavSeviyesi.Items.Clear();

        trYGS.Visible = ((SinavTurleri)bDropDownList_SinavTuru.SelectedValueInt32 == SinavTurleri.TeogYgs);

        switch ((SinavTurleri)bDropDownList_SinavTuru.SelectedValueInt32)
        {
            case SinavTurleri.IlkOgretimDegerlendirme:
                bDropDownList_SinavSeviyesi.Items.Add(createItem(Seviyeler.IlkOgretim1Sinifi));
                bDropDownList_SinavSeviyesi.Items.Add(createItem(Seviyeler.IlkOgretim2Sinifi));
                bDropDownList_SinavSeviyesi.Items.Add(createItem(Seviyeler.IlkOgretim3Sinifi));
                break;
            case SinavTurleri.DorduncuSinifDegerlendirme:
                bDropDownList_SinavSeviyesi.Items.Add(createItem(Seviyeler.IlkOgretim4Sinifi));
                break;
            case SinavTurleri.SenaryoSinav:
                bDropDownList_SinavSeviyesi.Items.Add(createItem(Seviyeler.Ortaokul5Sinifi));
                break;
            // This type is not in the scoring switch below, so the "0" and the disabled state set
            // here remain.
            case SinavTurleri.FenrarioDegerlendirme:
                bDropDownList_SinavSeviyesi.Items.Add(createItem(Seviyeler.IlkOgretim2Sinifi));
                bDropDownList_SinavSeviyesi.Items.Add(createItem(Seviyeler.IlkOgretim3Sinifi));
                bDropDownList_SinavSeviyesi.Items.Add(createItem(Seviyeler.IlkOgretim4Sinifi));
                bDropDownList_SinavSeviyesi.Items.Add(createItem(Seviyeler.Ortaokul5Sinifi));
                bTextBox_DogruSilenYanlisSayisi.Text = "0";
                bTextBox_DogruSilenYanlisSayisi.Enabled = false;
                lblTeogsAciklamasi.Visible = true;
                break;
            case SinavTurleri.TeogSinav:
            case SinavTurleri.TeogYgs:
                bDropDownList_SinavSeviyesi.EnumCategory = ResourceManager.GetEnumCategory(typeof(Seviyeler), Seviyeler.Ortaokul7Sinifi);
                bDropDownList_SinavSeviyesi.DataSourceEnumCategory = typeof(Seviyeler);
                // A default level is set only for a new exam; for an existing one loadSinav
                // selects the stored level afterwards.
                if (sinavID == string.Empty)
                    bDropDownList_SinavSeviyesi.SelectedValueInt32 = (int)Seviyeler.DokuzuncuSinif;
                break;
            case SinavTurleri.OdpSchool:
            case SinavTurleri.GenelSinav:
            case SinavTurleri.TeogAlistirmaSinavi:
                bDropDownList_SinavSeviyesi.EnumCategory = ResourceManager.GetEnumCategory(typeof(Seviyeler), Seviyeler.Ortaokul7Sinifi);
                bDropDownList_SinavSeviyesi.DataSourceEnumCategory = typeof(Seviyeler);
                break;
            case SinavTurleri.IlkOgretim:
            case SinavTurleri.Dershane:
            case SinavTurleri.AlistirmaSinavi:
                bDropDownList_SinavSeviyesi.EnumCategory = ResourceManager.GetEnumCategory(typeof(Seviyeler), Seviyeler.AnaSinifi);
                bDropDownList_SinavSeviyesi.DataSourceEnumCategory = typeof(Seviyeler);
                break;
            default:
                break;
        }

        // For example, Dershane gives 3 and leaves the box editable, while AlistirmaSinavi gives 0
        // and disables it. A type that is not listed keeps the earlier text and enabled state.
        switch ((SinavTurleri)bDropDownList_SinavTuru.SelectedValueInt32)
        {
            case SinavTurleri.IlkOgretimDegerlendirme:
            case SinavTurleri.DorduncuSinifDegerlendirme:
            case SinavTurleri.SenaryoSinav:
            case SinavTurleri.IlkOgretim:
            case SinavTurleri.Dershane:
                bTextBox_DogruSilenYanlisSayisi.Text = Convert.ToString(3);
                bTextBox_DogruSilenYanlisSayisi.Enabled = true;
                break;
            case SinavTurleri.OdpSchool:
            case SinavTurleri.TeogSinav:
            case SinavTurleri.TeogYgs:
            case SinavTurleri.GenelSinav:
                bTextBox_DogruSilenYanlisSayisi.Text = Convert.ToString(4);
                bTextBox_DogruSilenYanlisSayisi.Enabled = true;
                break;
            case SinavTurleri.AlistirmaSinavi:
            case SinavTurleri.TeogAlistirmaSinavi:
                bTextBox_DogruSilenYanlisSayisi.Text = Convert.ToString(0);
                bTextBox_DogruSilenYanlisSayisi.Enabled = false;
                break;
        }
        bDropDownList_SinavUygulamaSekli.Items.Clear();
        switch ((SinavTurleri)bDropDownList_SinavTuru.SelectedValueInt32)
        {
            case SinavTurleri.IlkOgretim:
            case SinavTurleri.OdpSchool:
                bDropDownList_SinavUygulamaSekli.Items.Add(createItem(SinavUygulamaSekilleri.FenrarioKarneliDegerlendirme));
                break;

            case SinavTurleri.AlistirmaSinavi:
            case SinavTurleri.TeogAlistirmaSinavi:
                // The roles are checked in the same Admin, Teacher, Ogretmen order as in
                // loadFirstValues; the last role gets only the first application mode.
                if (base.currentUser.Kullanici.Roller.Contains(Roller.Admin))
                {
                    bDropDownList_SinavUygulamaSekli.Items.Add(createItem(SinavUygulamaSekilleri.FenrarioKarneliDegerlendirme));
                    bDropDownList_SinavUygulamaSekli.Items.Add(createItem(SinavUygulamaSekilleri.FenrarioKarnesiz));
                }
                else if (base.currentUser.Kullanici.Roller.Contains(Roller.Teacher))
                {
                    bDropDownList_SinavUygulamaSekli.Items.Add(createItem(SinavUygulamaSekilleri.FenrarioKarneliDegerlendirme));
                    bDropDownList_SinavUygulamaSekli.Items.Add(createItem(SinavUygulamaSekilleri.FenrarioKarnesiz));
                }
                else if (base.currentUser.Kullanici.Roller.Contains(Roller.Ogretmen))
                {
                    bDropDownList_SinavUygulamaSekli.Items.Add(createItem(SinavUygulamaSekilleri.FenrarioKarneliDegerlendirme));
                }
                break;
            default:
                if (base.currentUser.Kullanici.Roller.Contains(Roller.Admin))
                {
                    bDropDownList_SinavUygulamaSekli.Items.Add(createItem(SinavUygulamaSekilleri.FenrarioKarneliDegerlendirme));
                    bDropDownList_SinavUygulamaSekli.Items.Add(createItem(SinavUygulamaSekilleri.GARTEDORKarneliDegerlendirme));
                }
                else if (base.currentUser.Kullanici.Roller.Contains(Roller.Teacher))
                {
                    bDropDownList_SinavUygulamaSekli.Items.Add(createItem(SinavUygulamaSekilleri.FenrarioKarneliDegerlendirme));
                    bDropDownList_SinavUygulamaSekli.Items.Add(createItem(SinavUygulamaSekilleri.GARTEDORKarneliDegerlendirme));
                }
                else if (base.currentUser.Kullanici.Roller.Contains(Roller.Ogretmen))
                {
                    bDropDownList_SinavUygulamaSekli.Items.Add(createItem(SinavUygulamaSekilleri.FenrarioKarneliDegerlendirme));
                }
                break;

        }

        bDropDownListKitapcikSayisi.DataSourceEnum = typeof(SinavKitapcikTurleri);
        // Both dates are reset to today whenever the type changes; loadSinav writes the stored
        // dates after this call.
        bDateTimePicker_SinavTarihi.DbSelectedDate = DateTime.Today;
        dtpSinavBitisTarihi.DbSelectedDate = bDateTimePicker_SinavTarihi.SelectedDate;

    }


    /// <summary>
    /// Each overload uses the enum description as the text and the enum's integer as the value, so
    /// SelectedValueInt32 can be cast back to the enum.
    /// </summary>
    private ListItem createItem(SinavTurleri s)
    {
        return new ListItem(ResourceManager.GetEnumDescription(typeof(SinavTurleri), s), ((int)s).ToString());
    }

    private ListItem createItem(SinavUygulamaSekilleri s)
    {
        return new ListItem(ResourceManager.GetEnumDescription(typeof(SinavUygulamaSekilleri), s), ((int)s).ToString());
    }

    private ListItem createItem(Seviyeler seviye)
    {
        return new ListItem(ResourceManager.GetEnumDescription(typeof(Seviyeler), seviye), ((int)seviye).ToString());
    }

    /// <summary>
    /// First tries a plain delete. On success it clears the id and the active exam, resets the form
    /// and refreshes the main page.
    /// </summary>
    private void deleteSinav()
    {
        if (sinavID == "") return;

        try
        {
            SinavlarBLL sinav = new SinavlarBLL();
            sinav.Delete(sinavID);
            bMessageBox mb = new bMessageBox(this);
            mb.showMessage("yeniSinav_DeleteOK");
            sinavID = "";
            loadFirstValues(false);

            base.currentUser.AktifSinavID = "";
            redirect.RefreshMainPage(Page);
        }
        catch
        {
            string conf = "function sorusil2(msg){" +
                    "if (!confirm(msg)) return false;" +
                    "var obj = document.getElementById('" + bButton_Sil2.ClientID + "');" +
                    "obj.click();}" +
                    "sorusil2('" + ResourceManager.GetString("YeniSinav_SoruSil2") + "');";

            Page.ClientScript.RegisterStartupScript(this.GetType(), "SORUSIL2", conf, true);
        }
    }

    /// <summary>
    /// Deletes the exam's coefficient, optical file, student and question rows and then the exam in
    /// one transaction, so a failure at any step rolls back all of them. The related rows are
    /// deleted before the exam they refer to.
    /// </summary>
    protected void bButton_Sil2_Click(object sender, EventArgs e)
    {
        DbTransaction transaction = (new SinavlarDAL()).GetTransaction();

        try
        {
            // 1. sinav ile iliskisi olan butun kayitlari siliyoruz.
            new SinavBolumKategoriCarpimKatsayilariBLL().DeleteBySinavID(sinavID, transaction);
            new SinavOptikDosyalariBLL().DeleteBySinavID(sinavID, transaction);
            new SinavOgrencileriBLL().DeleteBySinavID(sinavID, transaction);
            new SinavSorulariBLL().DeleteBySinavID(sinavID, transaction);

            // 6. sinavi siliyoruz
            new SinavlarBLL().Delete(sinavID, transaction);
            transaction.Commit();
            sinavID = string.Empty;
            loadFirstValues(false);
            base.currentUser.AktifSinavID = string.Empty;

            redirect.RefreshMainPage(Page);
        }
        catch (Exception x)
        {
            transaction.Rollback();

            bMessageBox mb = new bMessageBox(this);
            mb.showMessage(new ExceptionManager(x).Message);
        }
    }
    #endregion

    #region YGS
    /// <summary>
    /// Picking an exam from the list links it and shows its code and description; picking the blank
    /// entry removes the link.
    /// </summary>
    protected void bDropDownListYGS_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (bDropDownListYGS.SelectedValue != string.Empty)
        {
            SinavlarBLL ygsSinav = new SinavlarBLL();
            ygsSinav.Get(bDropDownListYGS.SelectedValue);
            bTextBoxYGS.Value = bDropDownListYGS.SelectedValue;
            bTextBoxYGS.Text = ygsSinav.SinavKodu + " / " + ygsSinav.SinavAciklamasi;
        }
        else
        {
            bTextBoxYGS.Value = string.Empty;
            bTextBoxYGS.Text = string.Empty;
        }
    }

    /// <summary>
    /// Shows and fills the list of exams that can be linked for the user's school, with a blank
    /// first entry, and preselects the current link.
    /// </summary>
    protected void bButtonYGS_Click(object sender, EventArgs e)
    {
        bDropDownListYGS.Visible = true;

        DataSet dsYGSSinavlar = new SinavlarBLL().FindForLYS(base.currentUser.OkulID);
        bDropDownListYGS.DataTextField = SinavlarBLL.DAL.FIELD_SINAVACIKLAMASI;
        bDropDownListYGS.DataValueField = SinavlarBLL.DAL.FIELD_SINAVID;
        bDropDownListYGS.DataSource = dsYGSSinavlar;
        bDropDownListYGS.DataBind();

        bDropDownListYGS.Items.Insert(0, "");
        bDropDownListYGS.SelectedValue = bTextBoxYGS.Value;
    }
    #endregion

    #region Sinav Uygulama Secimi
    /// <summary>
    /// For an existing exam this only reapplies the button rules and returns. For a new exam it
    /// unlocks the booklet list, and mode 1 copies the start date into the end date.
    /// </summary>
    protected void bDropDownList_SinavUygulamaSekli_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(sinavID))
        {
            SinavlarBLL sinav = new SinavlarBLL(); sinav.Get(base.currentUser.AktifSinavID);
            setActionBarButtons(sinav.UserID != base.currentUser.Kullanici.UserID);
            return;
        }

        bDropDownListKitapcikSayisi.ReadOnly = false;
        switch (bDropDownList_SinavUygulamaSekli.SelectedValueInt32)
        {
            case 1://GARTEDOR
                dtpSinavBitisTarihi.SelectedDate = bDateTimePicker_SinavTarihi.SelectedDate;
                break;
            case 2://FENRARIO degerlendirmeli
            case 3://FENRARIO degerlendirmesiz
                break;
            default:
                break;
        }
    }

    #endregion

    #region Geneller

    /// <summary>
    /// The owner of the active exam gets the sharing popup, copying and buttons 0, 2 and 3, with
    /// button 1 only when SinaviDegistirmeYetkisi allows it. Anyone else gets buttons 0 and 3 only
    /// and sees the disabled notice.
    /// </summary>
    private void setActionBarButtons(Boolean sinavIsOtherUser)
    {

        if (SinaviAcan())
        {

            btnSinaviGorebilecekOgretmenler.Enabled = true;
            btnSinaviGorebilecekOgretmenler.Attributes.Add("onclick",
                "RadShowWindow('" + redirect.URLbWindow(Redirect.Sinavlar.Menu_SinavYonetimi_SinaviGorebilecekOgretmenler) + "',800,600);return false;"
                );

            blegendLabelDisable.Visible = false;
            btnSinavBilgileriKopyala.Enabled = true;
            bActionBar.ButtonList[0].Enabled = true;

            // For the owner, the second clause of SinaviDegistirmeYetkisi always matches its user
            // id, so button 1 is enabled exactly when the exam has not been evaluated.
            if (SinaviDegistirmeYetkisi())
                bActionBar.ButtonList[1].Enabled = true;
            else
                bActionBar.ButtonList[1].Enabled = false;

            bActionBar.ButtonList[2].Enabled = true;
            bActionBar.ButtonList[3].Enabled = true;
        }
        else
        {
            btnSinaviGorebilecekOgretmenler.Enabled = false;
            btnSinaviGorebilecekOgretmenler.Attributes.Remove("onclick");

            blegendLabelDisable.Visible = true;
            btnSinavBilgileriKopyala.Enabled = false;
            bActionBar.ButtonList[0].Enabled = true;
            bActionBar.ButtonList[1].Enabled = false;
            bActionBar.ButtonList[2].Enabled = false;
            bActionBar.ButtonList[3].Enabled = true;
        }
    }

    /// <summary>
    /// Edit is allowed while the exam is not evaluated and either the permission row allows changes
    /// or the user owns the exam. An evaluated exam cannot be edited by anyone.
    /// </summary>
    private Boolean SinaviDegistirmeYetkisi()
    {
        return (!AktifSinav.IsDegerlendirildi && SinavOgretmen.IsDegistirebilir) ||
            (!AktifSinav.IsDegerlendirildi && AktifSinav.UserID == base.currentUser.Kullanici.UserID);
    }

    /// <summary>
    /// Ownership is checked against the exam cached in Page_Load, not the one loaded again in
    /// loadSinav.
    /// </summary>
    private Boolean SinaviAcan()
    {
        return AktifSinav.UserID == base.currentUser.Kullanici.UserID;
    }

    #endregion

    /// <summary>
    /// Works only for a saved exam. It opens the exam selection window with the current type and
    /// level in the query string, through a startup script that runs on window load.
    /// </summary>
    protected void btnSinavBilgileriKopyala_Click(object sender, EventArgs e)
    {
        if (sinavID == string.Empty)
            return;

        string url = redirect.URLbWindow(Redirect.Sinavlar.Menu_SinavYonetimi_SinavSecimi);

        url += "&" + SinavlarBLL.DAL.FIELD_SINAVTURID + "=" + bDropDownList_SinavTuru.SelectedValue +
            "&" + SinavlarBLL.DAL.FIELD_SEVIYEID + "=" + bDropDownList_SinavSeviyesi.SelectedValue;


        Page.ClientScript.RegisterStartupScript(this.GetType(), "sinavSec",
           "window.onload = function(){ RadShowWindow('" + url + "', 680, 420);return false;}", true);
    }
}
