/*
 * Edits one portal user's account and the linked person record from a web user control. On first
 * load the page chooses a user id, either from the session when opened through the user choice
 * menu or the signed-in user's own id. LoadUser then fills the form, and along the way it loads
 * the roles, picks a photo placeholder and applies the student password rules in checkOgrenciUser.
 * UserId, KisiId and Roles are kept in ViewState so they survive postbacks. The Save button runs
 * SaveUser, which writes both records in one transaction, reloads the form and reapplies the
 * student rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.WebControls;
using System.Web;
using System.Web.Security;
using System.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.GNL.Business.Entities;
using BelteRio.Enumeration;
using BelteRio.OD.Business;
using BelteRio.Web.ToolboxControls.Component;

public class DesktopModules_Sabitler_KullaniciBilgisi : PortalModuleControl
{
    protected System.Web.UI.WebControls.Panel pnlKisi;
    protected System.Web.UI.WebControls.Panel pnlFoto;
    protected BelteRio.WellaRix.DesktopModules.Components.Kisi.Foto Fotograf;
    protected bLabel lblKullaniciAdi;
    protected bTextBox txtKullaniciAdi;
    protected bRequiredFieldValidator rfvKullaniciAdi;
    protected bLabel lblPassword;
    protected bTextBox txtPassword;
    protected bRequiredFieldValidator rfvPassword;
    protected bLegendLabel bLegendLabelPassWordChange;
    protected bLabel BLabel1;
    protected bTextBox txtTCKimlikNo;
    protected bRequiredFieldValidator BRequiredFieldValidator3;
    protected bLabel lblAdi;
    protected bTextBox txtAdi;
    protected bRequiredFieldValidator BRequiredFieldValidator1;
    protected bLabel lblSoyadi;
    protected bTextBox txtSoyadi;
    protected bRequiredFieldValidator BRequiredFieldValidator2;
    protected bLabel lblCinsiyeti;
    protected bDropDownList ddlCinsiyeti;
    protected bLabel BLabel2;
    protected bTextBox txtEMail;
    protected bRequiredFieldValidator BRequiredFieldValidator4;
    protected bLabel lblCepTelefonu;
    protected bTextBox txtCepTelefonu;
    protected bLabel lblKayitTarihi;
    protected bDateTimePicker dtpKayitTarihi;
    protected bRequiredFieldValidator rfvKayitTarihi;
    protected bLabel lblAktifMi;
    protected bCheckBox chkAktifMi;
    protected bLabel lblSoru;
    protected bTextBox txtSoru;
    protected bRequiredFieldValidator rfvSoru;
    protected bLabel lblCevap;
    protected bTextBox txtCevap;
    protected bRequiredFieldValidator rfvCevap;
    protected bActionBar actionBar;
    protected BelteRio.WellaRix.DesktopModules.Sabitler.KullaniciBilgisiViewer kullaniciBilgisiViewer;
    // The loaded user's password, decrypted for the student's check only; never written into the page.
    private string storedPassword;

    /// <summary>
    /// Kept in ViewState so a Save postback still knows which user the form shows. An unset value
    /// reads as an empty string, not null.
    /// </summary>
    private string UserId
    {
        get
        {
            if (ViewState["UserId"] == null)
                return String.Empty;
            return ViewState["UserId"].ToString();
        }
        set
        {
            ViewState["UserId"] = value;
        }
    }
    /// <summary>
    /// Person id of the loaded user, copied from the user row by LoadUser. It stays empty until
    /// LoadUser runs, and it drives the photo and the person read and save.
    /// </summary>
    private string KisiId
    {
        get
        {
            if (ViewState["KisiId"] == null)
                return String.Empty;
            return ViewState["KisiId"].ToString();
        }
        set
        {
            ViewState["KisiId"] = value;
        }
    }
    /// <summary>
    /// On first read the getter stores a new empty list in ViewState and returns it. Because the
    /// list lives in ViewState, callers can Add to it directly and the additions persist across
    /// postbacks.
    /// </summary>
    private List<Roller> Roles
    {
        get
        {
            if (ViewState["Roles"] == null)
            {
                Roles = new List<Roller>();
                return Roles;
            }
            return (List<Roller>)ViewState["Roles"];
        }
        set
        {
            ViewState["Roles"] = value;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything below runs only on the first request. On postbacks the controls keep their
        // ViewState values, and only event handlers act.
        if (Page.IsPostBack) return;

        // The gender list must be bound before LoadUser sets its selected value and ChangeImage
        // reads it.
        loadCinsiyet();

        // Save becomes index 0 and Close index 1. checkOgrenciUser toggles ButtonList[1], so this
        // order matters.
        actionBar.ButtonList.Add(ActionBarButtonType.Save);
        actionBar.ButtonList.Add(ActionBarButtonType.Close);

        // Opened from the user choice (Menu_KullaniciBilgileri), the editor loads the user it handed over.
        UserId = Request.Url.Query.StartsWith(redirect.getUrl(Redirect.Sabitler.Menu_KullaniciBilgileri.ToString())) ? Session["SelectedUser"].ToString() : base.currentUser.Kullanici.UserID;
        // LoadUser reads UserId, so the id must be assigned first.
        LoadUser();
        kullaniciBilgisiViewer.Load(this.UserId);
    }

    private void loadCinsiyet()
    {
        ddlCinsiyeti.DataSourceEnum = typeof(Cinsiyet);
        ddlCinsiyeti.DataBind();
    }

    /// <summary>
    /// Passes the person id to the photo control and, when a person is linked, picks a default
    /// picture from the role and the selected gender. Students get the boy or girl student image,
    /// and everyone else gets the adult male or female image. A gender value matching neither case
    /// leaves FotografSahibi unchanged.
    /// </summary>
    private void ChangeImage()
    {
        Fotograf.KisiID = this.KisiId;
        if (this.KisiId != String.Empty)
        {
            // Relies on LoadUserRoles having filled Roles, which LoadUser does just before calling
            // this.
            if (Roles.Contains(Roller.Ogrenci))
            {
                Cinsiyet cins = (Cinsiyet)ddlCinsiyeti.SelectedValueInt32;
                switch (cins)
                {
                    case Cinsiyet.Erkek: Fotograf.FotografSahibi = BelteRio.WellaRix.DesktopModules.Components.Kisi.Foto.FotografSahipleri.ErkekOgrenci; break;
                    case Cinsiyet.Kadin: Fotograf.FotografSahibi = BelteRio.WellaRix.DesktopModules.Components.Kisi.Foto.FotografSahipleri.KizOgrenci; break;
                }
            }
            else
            {
                Cinsiyet cins = (Cinsiyet)ddlCinsiyeti.SelectedValueInt32;
                switch (cins)
                {
                    case Cinsiyet.Erkek: Fotograf.FotografSahibi = BelteRio.WellaRix.DesktopModules.Components.Kisi.Foto.FotografSahipleri.ErkekBuyuk; break;
                    case Cinsiyet.Kadin: Fotograf.FotografSahibi = BelteRio.WellaRix.DesktopModules.Components.Kisi.Foto.FotografSahipleri.KizBuyuk; break;
                }
            }
        }
    }

    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            // Close leaves for the home page without saving.
            case ActionBarButtonType.Close: Response.Redirect(this.redirect.URL(Redirect.AnaSayfa.Default)); break;
            case ActionBarButtonType.Save: SaveUser(); break;
        }
    }

    /// <summary>
    /// Gets the role names for UserId and parses each one into the Roller enum; a name with no
    /// matching member makes Enum.Parse throw. The parsed entries are appended to whatever Roles
    /// already holds.
    /// </summary>
    private void LoadUserRoles()
    {
        BelteRio.GNL.Business.Entities.PortalUsersBLL user = new BelteRio.GNL.Business.Entities.PortalUsersBLL();

        string[] role = user.GetRolesByUserID(this.UserId);

        foreach (string rolName in role)
        {
            Roller role1 = (Roller)Enum.Parse(typeof(Roller), rolName);
            Roles.Add(role1);
        }
    }

    /// <summary>
    /// These rules key on the signed-in user, not the edited one. A student whose institution has
    /// IsOgrenciSifreChange off cannot edit the password. If changes are allowed and the student's
    /// stored password equals the user name, the change notice shows, and the menu, logo and Close
    /// button are disabled so the page cannot be left.
    /// </summary>
    private void checkOgrenciUser()
    {
        KurumBLL kurum = new KurumBLL();
        kurum.KurumID = base.currentUser.KurumID;
        kurum.Get();

        if (base.currentUser.Kullanici.isInRole(Roller.Ogrenci) && kurum.IsOgrenciSifreChange == false)
        {
            txtPassword.Enabled = false;
        }
        // storedPassword is a plain field set only by LoadUser in the current request. After a
        // failed save it was never set, so this comparison is false and the else branch runs.
        if (base.currentUser.Kullanici.isInRole(Roller.Ogrenci) && storedPassword == txtKullaniciAdi.Text && kurum.IsOgrenciSifreChange)
        {
            bLegendLabelPassWordChange.Visible = true;
            if (Page.Master != null) ((RadMenu)Page.Master.FindControl("mM")).Enabled = false;
            if (Page.Master != null) ((System.Web.UI.WebControls.ImageButton)Page.Master.FindControl("logo")).Enabled = false;
            actionBar.ButtonList[1].Enabled = false;
        }
        else
        {
            bLegendLabelPassWordChange.Visible = false;
            if (Page.Master != null) ((RadMenu)Page.Master.FindControl("mM")).Enabled = true;
            if (Page.Master != null) ((System.Web.UI.WebControls.ImageButton)Page.Master.FindControl("logo")).Enabled = true;
            actionBar.ButtonList[1].Enabled = true;
        }

        // A MaxKurumSayisi of 90 or more (for example 90 or 120) locks the identity number, the
        // names and the active flag. At 89 they stay editable.
        if (base.currentUser.MaxKurumSayisi >= 90)
        {
            txtTCKimlikNo.ReadOnly = true;
            txtAdi.ReadOnly = true;
            txtSoyadi.ReadOnly = true;
            chkAktifMi.Enabled = false;
        }
    }       

    /// <summary>
    /// Reads the user row for UserId, then the person row for the KisiId found there, and copies
    /// both into the form. The password goes only into storedPassword, so txtPassword stays empty.
    /// </summary>
    private void LoadUser()
    {
        BelteRio.GNL.Business.Entities.PortalUsersBLL user = new BelteRio.GNL.Business.Entities.PortalUsersBLL();
        user.ConvertToEntity(BelteRio.GNL.Business.Entities.PortalUsersBLL.Get(this.UserId));

        this.KisiId = user.KisiID;
        txtKullaniciAdi.Text = user.UserName;
        // An existing password turns off the required validator, so the field may be left blank on
        // save to keep the old value.
        if (user.Password != String.Empty)
        {
            
            // If decryption throws, the stored value is used as is, so the comparison with the
            // user name still works on it.
            try
            {
                storedPassword = BelteRio.GNL.Business.PortalSecurity.Decrypt(user.Password);
            }
            catch
            {
                storedPassword = user.Password;
            }
            rfvPassword.Enabled = false;
        }
        dtpKayitTarihi.SelectedDate = user.KayitTarihi;
        chkAktifMi.Checked = user.IsActive;
        txtSoru.Text = user.Soru;
        // As with the password, an existing answer makes the field optional. Its value attribute
        // is also removed.
        if (user.Cevap != String.Empty)
        {
            txtCevap.Attributes.Remove("value");
            rfvCevap.Enabled = false;
        }

        BelteRio.GNL.Business.Entities.KisilerBLL kisi = new BelteRio.GNL.Business.Entities.KisilerBLL();
        kisi.ConvertToEntity(kisi.Get(this.KisiId));

        txtTCKimlikNo.Text = kisi.TCKimlikNo.ToString();
        txtAdi.Text = kisi.Adi;
        txtSoyadi.Text = kisi.Soyadi;
        txtCepTelefonu.Text = kisi.CepTelefonu;
        ddlCinsiyeti.SelectedValueInt32 = kisi.CinsiyetID;
        txtEMail.Text = kisi.EPosta;

        // Roles must be loaded before ChangeImage, which tests for the student role.
        this.LoadUserRoles();
        this.ChangeImage();
        checkOgrenciUser();
    }

    /// <summary>
    /// Builds the user entity from the current row plus the form values. A failure at this stage
    /// shows the message and returns before any write.
    /// </summary>
    private void SaveUser()
    {
        PortalUsersBLL user = new PortalUsersBLL();

        try
        {
            DataRow dbUser = PortalUsersBLL.Get(this.UserId);
            user.ConvertToEntity(dbUser);

            user.UserID = this.UserId;
            user.KisiID = this.KisiId;
            user.KurumID = base.currentUser.KurumID;
            user.UserName = txtKullaniciAdi.Text;
            // A blank field keeps the stored password. A new entry, or a row with no password yet,
            // is encrypted and stored, so a blank field with no stored password encrypts the empty
            // text.
            if (txtPassword.Text != string.Empty || string.IsNullOrEmpty(user.Password))
            {
                try
                {
                    user.Password = BelteRio.GNL.Business.PortalSecurity.Encrypt(txtPassword.Text);
                }
                catch
                {
                    user.Password = txtPassword.Text;
                }
            }
            // SelectedDate.Value throws when no date is chosen, and the catch below then aborts
            // the save.
            user.KayitTarihi = dtpKayitTarihi.SelectedDate.Value;
            user.IsActive = chkAktifMi.Checked;
            user.Soru = txtSoru.Text;
            // The answer follows the same keep-or-replace rule as the password.
            if (txtCevap.Text != string.Empty || string.IsNullOrEmpty(user.Cevap))
            {
                try
                {
                    user.Cevap = BelteRio.GNL.Business.PortalSecurity.Encrypt(txtCevap.Text);
                }
                catch
                {
                    user.Cevap = txtCevap.Text;
                }
            }
        }
        catch (Exception ex)
        {
            ExceptionManager exManager = new BelteRio.GNL.Business.ExceptionManager(ex);
            bMessageBox bM = new bMessageBox(this);
            bM.showMessage(exManager.Message);
            return;
        }

        DAL dal = new DAL();
        // Both saves share this transaction, so a failure in the person update also rolls back the
        // user update.
        System.Data.Common.DbTransaction transaction = dal.GetTransaction();
        try
        {
            // Save returns the user id, which replaces UserId in ViewState.
            UserId = user.Save(transaction);
            KisilerBLL kisi=new KisilerBLL();
            kisi.ConvertToEntity(kisi.Get(this.KisiId));
            kisi.Adi=txtAdi.Text.Trim();
            kisi.Soyadi=txtSoyadi.Text.Trim();
            // Convert.ToInt64 throws on empty or non-numeric text, which rolls back both writes
            // and shows the message.
            kisi.TCKimlikNo = Convert.ToInt64(txtTCKimlikNo.Text);
            kisi.EPosta=txtEMail.Text.Trim();
            kisi.CepTelefonu=txtCepTelefonu.Text;
            kisi.CinsiyetID=ddlCinsiyeti.SelectedValueInt32;
            kisi.Save(transaction);

            transaction.Commit();
            // Reloading after the commit refreshes the form, roles, photo and storedPassword from
            // the saved data.
            LoadUser();
        }
        catch (Exception ex)
        {
            transaction.Rollback();
            ExceptionManager exManager = new BelteRio.GNL.Business.ExceptionManager(ex);
            bMessageBox bM = new bMessageBox(this);
            bM.showMessage(exManager.Message);
        }
        finally
        {
            if (transaction != null)
                transaction.Dispose();
        }
        // Runs after both success and failure, so the menu, logo and Close button match the
        // current state.
        checkOgrenciUser();
    }
}
