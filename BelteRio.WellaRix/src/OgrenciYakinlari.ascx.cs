/*
 * Runs a pop-up form for adding or editing a student's relative, who is stored as a person, a
 * portal user, a link to the student, a role and an address. On the first load the ids come from
 * the query string and are kept in ViewState, and LoadUser fills the form from them. Save runs
 * SaveUser, which checks and copies the form into entities and then writes them all in one
 * transaction. An AJAX request with the argument "TC" looks up the typed identity number and
 * either rejects a number that belongs to a student or loads that person for editing.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Web;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.WellaRix.DesktopModules.Components.Kisi;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;

public partial class DesktopModules_Sinav_OgrenciYakinlari : PortalModuleControl
{
    #region properties

    private string OgrenciYakinlariId
    {
        get { return ViewState["OgrenciYakinlariId"] == null ? String.Empty : ViewState["OgrenciYakinlariId"].ToString(); }
        set { ViewState["OgrenciYakinlariId"] = value; }
    }

    private string OgrenciId
    {
        get { return ViewState["OgrenciId"] == null ? String.Empty : ViewState["OgrenciId"].ToString(); }
        set { ViewState["OgrenciId"] = value; }
    }

    private string UserId
    {
        get { return ViewState["UserId"] == null ? String.Empty : ViewState["UserId"].ToString(); }
        // Also copies the id into a hidden field, so page script can read the current user id.
        set { hiddenField_UserID.Value = value; ViewState["UserId"] = value; }
    }

    private string KisiId
    {
        get { return ViewState["KisiId"] == null ? String.Empty : ViewState["KisiId"].ToString(); }
        set { ViewState["KisiId"] = value; }
    }

    private string UserRoleId
    {
        get { return ViewState["UserRoleId"] == null ? String.Empty : ViewState["UserRoleId"].ToString(); }
        set { ViewState["UserRoleId"] = value; }
    }

    private List<PortalRolesBLL> UserRoles
    {
        get
        {
            // Creates an empty list and stores it in ViewState on first read, so callers never get
            // null.
            if (ViewState["UserRoles"] == null)
            {
                UserRoles = new List<PortalRolesBLL>();
                return UserRoles;
            }
            return (List<PortalRolesBLL>)ViewState["UserRoles"];
        }
        set { ViewState["UserRoles"] = value; }
    }

    #endregion

    #region Eventlar

    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks keep the ids, lists and buttons from ViewState, so they are set up only on the
        // first request.
        if (this.Page.IsPostBack) return;

        loadCinsiyet();
        LoadUserRoles();

        actionBar.ButtonList.Add(ActionBarButtonType.Save);
        actionBar.ButtonList.Add(ActionBarButtonType.Cancel);
        // Cancel closes the window on the client; the server-side redirect in actionBar_Click is a
        // separate path for the same button.
        actionBar.ButtonList[1].ClientOnClick = "radCloseWindow();";

        //İsteye göre yakınının bilgilerini düzenle

        if

            (Request.QueryString[OgrenciYakinlariBLL.DAL.FIELD_OGRENCIYAKINLARIID] != null)
        {
            OgrenciYakinlariId = Request.QueryString[OgrenciYakinlariBLL.DAL.FIELD_OGRENCIYAKINLARIID];
        }


        if

            (Request.QueryString[OgrenciYakinlariBLL.DAL.FIELD_OGRENCIID] != null)
        {
            OgrenciId = Request.QueryString[OgrenciYakinlariBLL.DAL.FIELD_OGRENCIID];
        }

        if

            (Request.QueryString[OgrenciYakinlariBLL.DAL.FIELD_KISIID] != null)
        {
            KisiId = Request.QueryString[OgrenciYakinlariBLL.DAL.FIELD_KISIID];
        }
        if

            (Request.QueryString[PortalUsersBLL.DAL.FIELD_USERID] != null)
        {
            UserId = Request.QueryString[PortalUsersBLL.DAL.FIELD_USERID];
        }
        // The date defaults to today and is replaced by the stored date when LoadUser finds a
        // user.
        dtpKayitTarihi.SelectedDate = DateTime.Today;

        LoadUser();
    }

    private void loadCinsiyet()
    {
        ddlCinsiyeti.DataSourceEnum = typeof(Cinsiyet);
        ddlCinsiyeti.DataBind();
    }

    private void ChangeImage()
    {
        Fotograf.KisiID = KisiId;

        // With no person yet, the photo owner is left unchanged; a gender other than Erkek or Kiz
        // also leaves it as it was.
        if (KisiId != string.Empty)
        {
            switch ((Cinsiyet)ddlCinsiyeti.SelectedValueInt32)
            {
                case Cinsiyet.Erkek:
                    Fotograf.FotografSahibi = Foto.FotografSahipleri.ErkekBuyuk;
                    break;
                case Cinsiyet.Kiz:
                    Fotograf.FotografSahibi = Foto.FotografSahipleri.KizBuyuk;
                    break;
            }
        }
    }

    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Cancel: Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default)); break;
            case ActionBarButtonType.Save: SaveUser(); break;
        }
    }

    private void LoadUserRoles()
    {
        // Each option's text comes from resources keyed by the enum name, and its value is the
        // enum's integer, which SaveUser writes as RoleID.
        ddlYakinlikDerecesi.Items.Add(new ListItem(ResourceManager.GetString(Roller.Anne.ToString()), Convert.ToInt32(Roller.Anne).ToString()));
        ddlYakinlikDerecesi.Items.Add(new ListItem(ResourceManager.GetString(Roller.Baba.ToString()), Convert.ToInt32(Roller.Baba).ToString()));
        ddlYakinlikDerecesi.Items.Add(new ListItem(ResourceManager.GetString(Roller.Vasi.ToString()), Convert.ToInt32(Roller.Vasi).ToString()));
    }

    private void LoadUser()
    {
        // A new relative has no user id, so the form stays blank.
        if (string.IsNullOrEmpty(UserId)) return;

        PortalUsersBLL userEn = new PortalUsersBLL();
        userEn.ConvertToEntity(PortalUsersBLL.Get(UserId));

        UserRoles = new PortalRolesBLL().FindByUserID(UserId);

        // The three roles are checked in turn and a later match overwrites an earlier one. A user
        // holding both Baba and Vasi ends up with Vasi selected and Vasi's UserRoleId, which
        // SaveUser then updates.
        PortalRolesBLL roleEn = UserRoles.Find(delegate(PortalRolesBLL role) { return role.RoleID == Convert.ToInt32(Roller.Baba); });
        if (roleEn != null)
        {
            ddlYakinlikDerecesi.SelectedValueInt32 = Convert.ToInt32(Roller.Baba);
            UserRoleId = roleEn.UserRoleID;
        }

        roleEn = UserRoles.Find(delegate(PortalRolesBLL role) { return role.RoleID == Convert.ToInt32(Roller.Anne); });
        if (roleEn != null)
        {
            ddlYakinlikDerecesi.SelectedValueInt32 = Convert.ToInt32(Roller.Anne);
            UserRoleId = roleEn.UserRoleID;
        }

        roleEn = UserRoles.Find(delegate(PortalRolesBLL role) { return role.RoleID == Convert.ToInt32(Roller.Vasi); });
        if (roleEn != null)
        {
            ddlYakinlikDerecesi.SelectedValueInt32 = Convert.ToInt32(Roller.Vasi);
            UserRoleId = roleEn.UserRoleID;
        }

        KisiId = userEn.KisiID;

        txtKullaniciAdi.Text = userEn.UserName;

        // When a password is already stored, the box is emptied and no longer required. A blank
        // box on save then keeps the stored value.
        if (userEn.Password != string.Empty)
        {
            txtPassword.Attributes.Remove("value");
            rfvPassword.Enabled = false;
        }

        dtpKayitTarihi.SelectedDate = userEn.KayitTarihi;
        chkAktifMi.Checked = userEn.IsActive;
        txtSoru.Text = userEn.Soru;

        // The stored answer is kept out of the box the same way; a blank box on save keeps it.
        if (userEn.Cevap != string.Empty)
        {
            txtCevap.Attributes.Remove("value");
        }

        KisilerBLL kisiEn = new KisilerBLL();
        kisiEn.ConvertToEntity(kisiEn.Get(KisiId));

        txtTCKimlikNo.Text = kisiEn.TCKimlikNo.ToString();
        txtAdi.Text = kisiEn.Adi;
        txtSoyadi.Text = kisiEn.Soyadi;
        txtCepTelefonu.Text = kisiEn.CepTelefonu;
        ddlCinsiyeti.SelectedValueInt32 = kisiEn.CinsiyetID;
        txtEMail.Text = kisiEn.EPosta;

        OgrenciYakinlariBLL yakinlariEntity = new OgrenciYakinlariBLL();
        yakinlariEntity.Get(OgrenciYakinlariId);
        chkVeli.Checked = yakinlariEntity.Veli;

        ChangeImage();

        // The address control is found by id and keyed by the person id before it loads, and
        // SaveUser uses the same order.
        Component_Kisi_KisiAdres _adres = (Component_Kisi_KisiAdres)FindControl("kisiAdresi");
        _adres.EntityID = KisiId;
        _adres.load();
    }

    private void SaveUser()
    {
        KisilerBLL ENKisiler = new KisilerBLL();
        PortalUsersBLL ENPortalUsers = new PortalUsersBLL();
        OgrenciYakinlariBLL ENOgrenciYakinlari = new OgrenciYakinlariBLL();
        PortalRolesBLL ENPortalRoles = new PortalRolesBLL();

        try
        {
            // With neither id known, the typed identity number picks the person, and that person's
            // user becomes the record to update.
            if (string.IsNullOrEmpty(KisiId) && string.IsNullOrEmpty(UserId))
            {
                // A non-numeric identity number throws here; the catch below shows the message and
                // returns before any transaction is opened.
                ENKisiler = KisilerBLL.FindByTcKimlikNo(Convert.ToInt64(txtTCKimlikNo.Text.Trim()));

                KisiId = ENKisiler.KisiID;
                ENPortalUsers.ConvertToEntity(new PortalUsersBLL().FindByKisiID(ENKisiler.KisiID));
                UserId = ENPortalUsers.UserID;
            }

            else
            {
                ENKisiler.ConvertToEntity(ENKisiler.Get(KisiId));
                ENPortalUsers.ConvertToEntity(new PortalUsersBLL().FindByKisiID(ENKisiler.KisiID));
            }


            // Form values are copied over the loaded entities, so fields not on the form keep
            // their stored values.
            ENKisiler.KisiID = KisiId;
            ENKisiler.CinsiyetID = ddlCinsiyeti.SelectedValueInt32;
            ENKisiler.Adi = txtAdi.Text.Trim();
            ENKisiler.Soyadi = txtSoyadi.Text.Trim();
            ENKisiler.TCKimlikNo = Convert.ToInt64(txtTCKimlikNo.Text);
            ENKisiler.EPosta = txtEMail.Text.Trim();
            ENKisiler.CepTelefonu = txtCepTelefonu.Text;

            ENPortalUsers.UserID = UserId;
            ENPortalUsers.KurumID = currentUser.RealKurumID;
            ENPortalUsers.KisiID = KisiId;
            // The relative's portal account is given the Ogrenci user type.
            ENPortalUsers.KullaniciTurID = KullaniciTuru.Ogrenci;

            // The password is replaced only when a new one is typed or none is stored yet.
            if (txtPassword.Text != string.Empty || string.IsNullOrEmpty(ENPortalUsers.Password))
            {
                try
                {
                    ENPortalUsers.Password = PortalSecurity.Encrypt(txtPassword.Text);
                }
                catch
                {
                    ENPortalUsers.Password = txtPassword.Text;
                }
            }

            ENPortalUsers.UserName = txtKullaniciAdi.Text;
            ENPortalUsers.IsActive = chkAktifMi.Checked;
            ENPortalUsers.Soru = txtSoru.Text;

            // The answer follows the same rule as the password: it is replaced only when typed or
            // when none is stored.
            if (txtCevap.Text != string.Empty || string.IsNullOrEmpty(ENPortalUsers.Cevap))
            {
                try
                {
                    ENPortalUsers.Cevap = PortalSecurity.Encrypt(txtCevap.Text);
                }
                catch
                {
                    ENPortalUsers.Cevap = txtCevap.Text;
                }
            }

            ENPortalUsers.KayitTarihi = dtpKayitTarihi.SelectedDate.Value;
        }

        catch (Exception ex)
        {
            new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
            return;
        }

        // One transaction covers the person, user, relative link, role and address, so a failure
        // in any of them leaves none saved.
        DbTransaction trans = OgrenciYakinlariBLL.DAL.GetTransaction();
        Component_Kisi_KisiAdres _adres;

        try
        {
            // Each Save returns the id of the row it wrote. The person id goes into the user
            // before the user is saved, and both ids then feed the link and the role.
            ENPortalUsers.KisiID = ENKisiler.Save(trans);

            ENPortalUsers.UserID = ENPortalUsers.Save(trans);

            // The new ids are written back to ViewState, so a second Save in the same window
            // updates these rows instead of adding new ones.
            KisiId = ENPortalUsers.KisiID;
            UserId = ENPortalUsers.UserID;

            ENOgrenciYakinlari.OgrenciYakinlariID = OgrenciYakinlariId;
            ENOgrenciYakinlari.KisiID = ENPortalUsers.KisiID;
            ENOgrenciYakinlari.OgrenciID = OgrenciId;
            ENOgrenciYakinlari.Veli = chkVeli.Checked;

            OgrenciYakinlariId = ENOgrenciYakinlari.Save(trans);

            ENPortalRoles.UserRoleID = UserRoleId;
            ENPortalRoles.UserID = ENPortalUsers.UserID;
            ENPortalRoles.RoleID = ddlYakinlikDerecesi.SelectedValueInt32;

            // The selected kinship degree becomes the role id. The returned UserRoleId is kept so
            // that a later save updates this role row.
            UserRoleId = ENPortalRoles.SaveForOgrenciYakinlari(trans);

            _adres = (Component_Kisi_KisiAdres)FindControl("kisiAdresi");
            _adres.EntityID = KisiId;
            _adres.save(trans);

            trans.Commit();
            // Reloads the form from the stored rows after the commit, so the password and answer
            // boxes go back to their cleared state.
            LoadUser();
        }

        catch (Exception ex)
        {
            // Any failure rolls back every write in this method and shows the message; the ids
            // already set in ViewState during this attempt are not restored.
            trans.Rollback();
            new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
        }

        finally
        {
            if (trans != null) trans.Dispose();
        }
    }

    private void tcKimlikNoControl()
    {
        // An empty identity number does nothing, and focus stays where it is.
        if (txtTCKimlikNo.Text.Trim() != string.Empty)
        {
            KisilerBLL _entityKisi = KisilerBLL.FindByTcKimlikNo(Convert.ToInt64(txtTCKimlikNo.Text.Trim()));

            if (_entityKisi.KisiID != string.Empty)
            {
                PortalUsersBLL _entityUser = new PortalUsersBLL();
                _entityUser.ConvertToEntity(new PortalUsersBLL().FindByKisiID(_entityKisi.KisiID));
                // Looks for the Ogrenci role among the roles of the user linked to the found
                // person.
                PortalRolesBLL _entityRole = new PortalRolesBLL().FindByUserID(_entityUser.UserID).Find(delegate(PortalRolesBLL role) { return role.RoleID == (int)Roller.Ogrenci; });
                // A number that belongs to a student is rejected: the message gives the student's
                // name, class and number, and the identity, user name and question boxes are
                // cleared.
                if (_entityRole != null)
                {
                    string errorMessage = string.Format(ResourceManager.GetString("OgrenciTanimlari_TCKimlikNoKullanimda"), _entityKisi.Adi, _entityKisi.Soyadi, _entityKisi.SP_FIELD_SINIFI.ToString(), _entityKisi.SP_FIELD_OGRENCINUMARASI);
                    new bMessageBox(this).showMessage(errorMessage);
                    txtTCKimlikNo.Text = string.Empty;
                    txtKullaniciAdi.Text = string.Empty;
                    txtSoru.Text = string.Empty;
                    txtTCKimlikNo.Focus();

                    return;
                }

                // A person who exists but is not a student is taken over: their ids are adopted
                // and the form is refilled, so saving updates that person instead of creating a
                // new one.
                KisiId = _entityKisi.KisiID;
                UserId = _entityUser.UserID;
                LoadUser();
            }
            // Reached both when no person matched and after one was loaded, so the user can go on
            // to the name field.
            txtAdi.Focus();
        }
    }

    protected void RAM_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // Only the "TC" argument is handled; any other AJAX argument is ignored.
        if (e.Argument == "TC")
        {
            tcKimlikNoControl();
        }
    }


    #endregion


}
