/*
 * Lets a user create or edit a student entry for the active exam. An entry is made of a person
 * record, a portal user with the student role, and an exam-student row that places the person in
 * an exam class. Page_Load builds a two-button action bar. Save first rejects an identity number
 * that is already registered as a student at the school for the exam's level and school year. It
 * then writes the user, the person and the exam entry inside one database transaction and reloads
 * the form from what was stored. The user, person and exam-student IDs are kept in session state,
 * so they survive postbacks and are passed into each save; clearInputs resets them and loadOgrenci
 * refills the form from them.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;

public class DesktopModules_Sinav_SinavYeniKayit : PortalModuleControl {
    protected bLegendLabel lLblKisiselBilgiler;
    protected bLabel lblCinsiyeti;
    protected bDropDownList ddlCinsiyeti;
    protected bLabel lblAdi;
    protected bTextBox txtAdi;
    protected bRequiredFieldValidator rfvAdi;
    protected bLabel lblSoyadi;
    protected bTextBox txtSoyadi;
    protected bRequiredFieldValidator rfvSoyadi;
    protected bLabel lblTCKimlikNo;
    protected bTextBox txtTCKimlikNo;
    protected bRequiredFieldValidator rfvTCKimlikNo;
    protected bLabel BLabel1;
    protected bTextBox BTextBox_SinavSinifi;
    protected bLabel lblEPostaNo;
    protected bTextBox txtEPosta;
    protected bLabel lblCepTelefonu;
    protected bTextBox txtCepTelefonu;
    protected bLabel lblYasamiyor;
    protected bCheckBox chkYasamiyor;
    protected bLegendLabel lLblKullaniciBilgileri;
    protected bLabel lblKullaniciAdi;
    protected bTextBox txtKullaniciAdi;
    protected bRequiredFieldValidator rfvKullaniciAdi;
    protected bLabel lblSifre;
    protected bTextBox txtSifre;
    protected bRequiredFieldValidator rfvSifre;
    protected bLabel lblHatirlatmaSorusu;
    protected bTextBox txtHatirlatmaSorusu;
    protected bLabel lblHatirlatmaSorusuCevabi;
    protected bTextBox txtHatirlatmaSorusuCevabi;
    protected bLabel lblAktifMi;
    protected bCheckBox chkAktifMi;
    protected bLabel lblKayitTarihi;
    protected bDateTimePicker dtpKayitTarihi;
    protected bRequiredFieldValidator rfvKayitTarihi;
    protected bActionBar actionBar;
    protected bLinkButton lnkCsvDosyasindanSinavaOgrenciAktarimi;
    protected HiddenField hiddenField_UserID;
    protected bWindow BWindow;

    /// <summary>
    /// Exam the entry belongs to, kept in ViewState so it stays with this page across postbacks; an
    /// unset value reads as an empty string, and Page_Load fills it from the user's active exam.
    /// </summary>
    public string SinavID {
        get {
            if (ViewState["SinavID_SYS"] == null)
                return string.Empty;

            return ViewState["SinavID_SYS"].ToString();
        }
        set { ViewState["SinavID_SYS"] = value; }
    }

    /// <summary>
    /// User ID of the entry being edited, kept in Session so it is shared by every page of the same
    /// session; it reads as empty when unset. The setter also copies the value into
    /// hiddenField_UserID so it reaches the browser.
    /// </summary>
    private string UserID {
        get {
            if (Session["SinavYeniKayitUserID"] == null)
                return string.Empty;

            return Session["SinavYeniKayitUserID"].ToString();
        }
        set {
            hiddenField_UserID.Value = value;
            Session["SinavYeniKayitUserID"] = value;
        }
    }

    private string KisiID {
        get {
            if (Session["SinavYeniKayitKisiID"] == null)
                return string.Empty;

            return Session["SinavYeniKayitKisiID"].ToString();
        }
        set { Session["SinavYeniKayitKisiID"] = value; }
    }

    /// <summary>
    /// ID of the exam-student row; loadValuesForSinavOgrenciID derives UserID and KisiID from it,
    /// and SaveForSinav passes it to the save. It is public so a host can set it before calling
    /// loadOgrenci.
    /// </summary>
    public string SinavOgrenciID {
        get {
            if (Session["SinavYeniKayitSinavOgrenciID"] == null)
                return string.Empty;

            return Session["SinavYeniKayitSinavOgrenciID"].ToString();
        }
        set { Session["SinavYeniKayitSinavOgrenciID"] = value; }
    }
    public delegate void saveCompletedDelegate();
    /// <summary>
    /// Raised after a successful save, before the form is reloaded; it is not raised when the save
    /// fails or when the identity number is already taken.
    /// </summary>
    public event saveCompletedDelegate saveCompleted;


    protected void Page_Load(object sender, EventArgs e) {
        if (!Page.IsPostBack) {
            clearInputs();

            // The CSV import link is hidden once the active exam has been marked as evaluated.
            SinavlarBLL sinavBll = new SinavlarBLL().Get(currentUser.AktifSinavID);

            if (sinavBll.IsDegerlendirildi == true)
                lnkCsvDosyasindanSinavaOgrenciAktarimi.Visible = false;        
        }

        // Buttons are added only when the list is empty, so later loads that find them already
        // present do not append duplicates; by order of adding, index 0 is ClearOrNew and index 1
        // is Save.
        if (actionBar.ButtonList.Count == 0) {
            actionBar.ButtonList.Add(ActionBarButtonType.ClearOrNew);
            actionBar.ButtonList.Add(ActionBarButtonType.Save);

            // The Save button runs the client function RequiredFieldControl first, and a false
            // result stops the postback. Clear skips validation so it works on an empty form.
            actionBar.ButtonList[1].ClientOnClick = "if(!RequiredFieldControl()) return false;";
            actionBar.ButtonList[0].CausesValidation = false;
            actionBar.ButtonList[1].ValidatioGroup = "YeniKayit";
        }

        if (SinavID == string.Empty)
            SinavID = currentUser.AktifSinavID;
        
        // The gender list is bound from the Cinsiyet enum on every request, on the first load and
        // on postbacks alike.
        loadCinsiyetler();
    }

    #region Actionbar
    protected void actionBar_Click(ActionBarEventArgs e) {
        switch (e.Button.Type) {
            case ActionBarButtonType.ClearOrNew:
                clearInputs();
                actionBar.ButtonList[1].Enabled = true;
                break;

            case ActionBarButtonType.Save:

                string msg;
                // A duplicate identity number stops the save and shows which registered student
                // holds it; both buttons are re-enabled on this path and on the save path.
                if (TCKimlikNoExist(out msg)) {
                    actionBar.ButtonList[0].Enabled = true;
                    actionBar.ButtonList[1].Enabled = true;
                    new bMessageBox(this).showMessage(msg);
                    return;
                }
                
                // loadOgrenci runs only after a committed save and rebuilds the form from the
                // stored rows, using the IDs that SaveOgrenci just wrote to session.
                if (SaveOgrenci()) {
                    if (saveCompleted != null)
                        saveCompleted();

                    loadOgrenci();
                }

                actionBar.ButtonList[0].Enabled = true;
                actionBar.ButtonList[1].Enabled = true;
                break;
        }
    }
    #endregion

    /// <summary>
    /// Returns true with a formatted message when a student with the typed identity number exists
    /// for the user's school year, the active exam's level and the user's school. The text must
    /// parse as Int64, because Convert.ToInt64 throws otherwise.
    /// </summary>
    private bool TCKimlikNoExist(out string msg) {
        bool result = false;
        msg = string.Empty;

        SinavlarBLL sinavBll = new SinavlarBLL().Get(currentUser.AktifSinavID);
        OgrencilerBLL ogrBll = new OgrencilerBLL().FindByTcKimlikNoEgitimYiliSeviyeOkulId(Convert.ToInt64(txtTCKimlikNo.Text.Trim()),
            currentUser.EgitimYili, sinavBll.SeviyeID, currentUser.OkulID);

        if (ogrBll != null) {
            // The resource string is filled with the existing student's first name, last name,
            // class and student number, in that order.
            msg = string.Format(ResourceManager.GetString("SinavYeniKayit_SinavOgrencisiKurumdaKayitli"), ogrBll.KisilerBLL.Adi, ogrBll.KisilerBLL.Soyadi,
                ogrBll.KisilerBLL.SP_FIELD_SINIFI, ogrBll.KisilerBLL.SP_FIELD_OGRENCINUMARASI);
            result = true;
        }

        return result;
    }

    private bool SaveOgrenci() {
        // When an exam-student ID is set, this refreshes UserID and KisiID from the stored rows,
        // so the save targets that user and person rather than whatever values were left in
        // session.
        loadValuesForSinavOgrenciID();
        bool result;

        KisilerBLL kisiBll = new KisilerBLL();

        kisiBll.Adi = txtAdi.Text;
        kisiBll.CinsiyetID = Convert.ToInt32(ddlCinsiyeti.SelectedValue);
        kisiBll.EPosta = txtEPosta.Text;
        kisiBll.CepTelefonu = txtCepTelefonu.Text;
        kisiBll.KisiID = KisiID;
        kisiBll.Soyadi = txtSoyadi.Text;
        kisiBll.TCKimlikNo = Convert.ToInt64(txtTCKimlikNo.Text);
        kisiBll.Yasamiyor = chkYasamiyor.Checked;

        PortalUsersBLL usersBll = new PortalUsersBLL();

        usersBll.Adi = txtAdi.Text;
        usersBll.IsActive = chkAktifMi.Checked;
        usersBll.KayitTarihi = dtpKayitTarihi.SelectedDate.Value;
        usersBll.KisiID = kisiBll.KisiID;
        usersBll.KullaniciTurID = KullaniciTuru.CALISAN;
        usersBll.KullaniciTuruAciklama = string.Empty;
        usersBll.KurumID = currentUser.KurumID;
        // The password and the reminder answer are stored through PortalSecurity.Encrypt;
        // loadOgrenci reverses both with Decrypt.
        usersBll.Password = PortalSecurity.Encrypt(txtSifre.Text);
        usersBll.Soru = txtHatirlatmaSorusu.Text;
        usersBll.Cevap = PortalSecurity.Encrypt(txtHatirlatmaSorusuCevabi.Text);
        usersBll.Soyadi = txtSoyadi.Text;
        usersBll.UserID = UserID;
        usersBll.UserName = txtKullaniciAdi.Text;

        // The student role is attached with Selected set to true and uses the UserID known before
        // the save, which is empty for a new entry.
        PortalRolesBLL portalRolesBll = new PortalRolesBLL();
        portalRolesBll.RoleID = Convert.ToInt32(Roller.OGRENCI);
        portalRolesBll.Selected = true;
        portalRolesBll.UserID = UserID;

        usersBll.PortalRolesBLL.UserPortalRoles.Add(portalRolesBll);

        usersBll.KisilerBLL = kisiBll;

        // The user, person and exam-student writes share one transaction. Any exception rolls back
        // the transaction, shows the exception message and returns false.
        var transaction = new DAL().GetTransaction();

        try {
            usersBll.SaveWithKisi(transaction);
            // The IDs produced by the save are written back to session before SaveForSinav runs,
            // because it reads UserID to link the exam entry.
            UserID = usersBll.UserID;
            KisiID = usersBll.KisilerBLL.KisiID;
            SinavOgrenciID = SaveForSinav(transaction);

            transaction.Commit();
            result = true;
        } catch (Exception exc) {
            transaction.Rollback();

            result = false;
            new bMessageBox(this).showMessage(new ExceptionManager(exc).Message);
        }

        return result;
    }

    /// <summary>
    /// Places the student in the first class of SinavID whose MekanID is null, using the school's
    /// entry for the active exam, and returns the ID that Save gives back. It returns an empty
    /// string when there are no tables, no such class or no school entry; the caller then stores
    /// that empty string as SinavOgrenciID and still commits.
    /// </summary>
    private string SaveForSinav(System.Data.Common.DbTransaction transaction) {
        SinavSiniflariBLL sinavSinifiBll = new SinavSiniflariBLL();
        DataSet sinifDataSet = sinavSinifiBll.Find(SinavID, transaction);

        if (sinifDataSet.Tables.Count > 0) {
            // For example, if classes A (MekanID 5) and B (MekanID null) are returned, only B
            // matches and becomes the student's class.
            DataRow[] mekanIDnullRows = sinifDataSet.Tables[0].Select("MekanID is null");

            if (mekanIDnullRows.Length > 0) {
                DataSet sinavOkullariBll = new SinavOkullariBLL().Find_ByOkulIDSinavID(currentUser.OkulID, currentUser.AktifSinavID);
            
                if (sinavOkullariBll.Tables[0].Rows.Count > 0) {
                    sinavSinifiBll.ConvertToEntity(mekanIDnullRows[0]);

                    SinavOgrencileriBLL sinavOgrBll = new SinavOgrencileriBLL();

                    sinavOgrBll.SinavOgrenciID = SinavOgrenciID;
                    sinavOgrBll.SinavSinifID = sinavSinifiBll.SinavSinifID;
                    sinavOgrBll.UserID = UserID;
                    // Booklet, target school, student number and seat order start empty or zero,
                    // and the class code comes from the free-text field.
                    sinavOgrBll.SinavKitapcikID = string.Empty;
                    sinavOgrBll.SinavaGirecegiOkulID = string.Empty;
                    sinavOgrBll.SinavOkulID = sinavOkullariBll.Tables[0].Rows[0][SinavOkullariBLL.DAL.FIELD_SINAVOKULID].ToString();
                    sinavOgrBll.OgrenciNumarasi = 0;
                    sinavOgrBll.MekanYeriSiraNo = 0;
                    sinavOgrBll.SinifKodu = BTextBox_SinavSinifi.Text.Trim();

                    return sinavOgrBll.Save(transaction);
                }
            }
        }

        return string.Empty;
    }

    private void loadCinsiyetler() {
        ddlCinsiyeti.DataSourceEnum = typeof(Cinsiyet);
    }

    private void loadValuesForSinavOgrenciID() {
        // With no exam-student ID nothing changes. Otherwise UserID comes from the stored row, and
        // KisiID is looked up from that user only when the user ID is not empty.
        if (SinavOgrenciID != string.Empty) {
            SinavOgrencileriBLL sinavOgrencileriBll = new SinavOgrencileriBLL();

            sinavOgrencileriBll.Get(SinavOgrenciID);
            UserID = sinavOgrencileriBll.UserID;

            if(UserID != "") {
                DataRow portalUser = PortalUsersBLL.Get(UserID);
                
                KisiID = portalUser[PortalUsersBLL.DAL.FIELD_KISIID].ToString();
            }
        }
    }

    public void loadOgrenci() {
        // clearInputs also empties SinavOgrenciID, so its value is saved here and restored
        // afterwards; this lets a caller set SinavOgrenciID and then call this method to load that
        // entry.
        string sinavOgrenciID = SinavOgrenciID;
        clearInputs();

        SinavOgrenciID = sinavOgrenciID;
        dtpKayitTarihi.SelectedDate = DateTime.Today;

        loadValuesForSinavOgrenciID();

        // If any of the three IDs is still empty, the form stays cleared with today as the
        // registration date.
        if (UserID == string.Empty || KisiID == string.Empty || SinavOgrenciID == string.Empty)
            return;

        PortalUsersBLL portalUsersBll = new PortalUsersBLL();
        portalUsersBll.ConvertToEntity(PortalUsersBLL.Get(UserID));

        KisilerBLL kisiBll = new KisilerBLL();

        kisiBll.ConvertToEntity(kisiBll.Get(KisiID));

        txtAdi.Text = kisiBll.Adi;
        txtEPosta.Text = kisiBll.EPosta;
        txtCepTelefonu.Text = kisiBll.CepTelefonu;
        txtHatirlatmaSorusu.Text = portalUsersBll.Soru;
        txtHatirlatmaSorusuCevabi.Text = PortalSecurity.Decrypt(portalUsersBll.Cevap);
        txtHatirlatmaSorusuCevabi.Attributes["value"] = PortalSecurity.Decrypt(portalUsersBll.Cevap);
        txtKullaniciAdi.Text = portalUsersBll.UserName;
        txtSifre.Text = PortalSecurity.Decrypt(portalUsersBll.Password);
        txtSifre.Attributes["value"] = PortalSecurity.Decrypt(portalUsersBll.Password);
        txtSoyadi.Text = kisiBll.Soyadi;
        txtTCKimlikNo.Text = kisiBll.TCKimlikNo.ToString();
        ddlCinsiyeti.SelectedValue = kisiBll.CinsiyetID.ToString();
        dtpKayitTarihi.SelectedDate = portalUsersBll.KayitTarihi; ;
        chkAktifMi.Checked = portalUsersBll.IsActive;
        chkYasamiyor.Checked = kisiBll.Yasamiyor;

        SinavOgrencileriBLL sinavOgrenciYenibll = new SinavOgrencileriBLL();
        // The class code is read from a fresh load of the exam-student row.
        sinavOgrenciYenibll.Get(SinavOgrenciID);

        BTextBox_SinavSinifi.Text = sinavOgrenciYenibll.SinifKodu;
    }

    /// <summary>
    /// Resets the three session IDs and the hidden field along with the inputs; the gender choice,
    /// the active checkbox and SinavID keep their current values.
    /// </summary>
    private void clearInputs() {
        KisiID = string.Empty;
        UserID = string.Empty;
        SinavOgrenciID = string.Empty;

        txtAdi.Text = string.Empty;
        txtEPosta.Text = string.Empty;
        txtCepTelefonu.Text = string.Empty;
        txtHatirlatmaSorusu.Text = string.Empty;
        txtHatirlatmaSorusuCevabi.Text = string.Empty;
        txtKullaniciAdi.Text = string.Empty;
        txtSifre.Text = string.Empty;
        txtSoyadi.Text = string.Empty;
        txtTCKimlikNo.Text = string.Empty;
        chkYasamiyor.Checked = false;
        hiddenField_UserID.Value = string.Empty;

        BTextBox_SinavSinifi.Text = string.Empty;

        dtpKayitTarihi.SelectedDate = DateTime.Today;
    }

    protected void lnkCsvDosyasindanSinavaOgrenciAktarimi_Click(object sender, EventArgs e) {
        // Leaves this page for the screen that imports exam students from a file.
        Response.Redirect(redirect.URL(Redirect.BilgiYukleme.Menu_DosyadanSinavOgrencisiAktarim));        
    }
}
