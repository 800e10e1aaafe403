/*
 * A user-control code-behind that registers a new institution (kurum) together with its school,
 * default accounts and links, all in one database transaction. load fills the drop-downs, clears
 * every input and enables or disables the action bar depending on whether the current user belongs
 * to the main institution. The action bar's Save runs KurumSave, which saves about twenty records
 * in dependency order, feeding each returned ID into the next, and then commits. The record IDs
 * live in ViewState so they survive postbacks: an empty ID means "create with a new Guid", and
 * SetDefaultValuesForAllControls empties them after a successful save. A text-changed handler
 * rejects an Alrinia code already held by another institution, and the province list drives the
 * district list and its required-field validator.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Enumeration;
using System.Data.Common;
using BelteRio.SB.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;

public partial class DesktopModules_Sabitler_KurumTanimlama : PortalModuleControl
{
    #region FIELD

    /// <summary>
    /// Each ID property below reads and writes one ViewState key and returns an empty string when
    /// the key is absent; KurumSave treats that empty value as "generate a new Guid", then stores
    /// the ID returned by the matching Save.
    /// </summary>
    private string KurumAdresId
    {
        get { return ViewState["KurumAdresId"] == null ? System.String.Empty : ViewState["KurumAdresId"].ToString(); }
        set { ViewState["KurumAdresId"] = value; }
    }

    private string KurumIletisimBilgiId
    {
        get { return ViewState["KurumIletisimBilgiId"] == null ? System.String.Empty : ViewState["KurumIletisimBilgiId"].ToString(); }
        set { ViewState["KurumIletisimBilgiId"] = value; }
    }

    private string KurumId
    {
        get { return ViewState["KurumId"] == null ? System.String.Empty : ViewState["KurumId"].ToString(); }
        set { ViewState["KurumId"] = value; }
    }

    private string UstBagliKurumId
    {
        get { return ViewState["UstBagliKurumId"] == null ? System.String.Empty : ViewState["UstBagliKurumId"].ToString(); }
        set { ViewState["UstBagliKurumId"] = value; }
    }

    private string BagliKurumId
    {
        get { return ViewState["BagliKurumId"] == null ? System.String.Empty : ViewState["BagliKurumId"].ToString(); }
        set { ViewState["BagliKurumId"] = value; }
    }

    private string OkulAdresId
    {
        get { return ViewState["OkulAdresId"] == null ? System.String.Empty : ViewState["OkulAdresId"].ToString(); }
        set { ViewState["OkulAdresId"] = value; }
    }

    private string OkulIletisimBilgiId
    {
        get { return ViewState["OkulIletisimBilgiId"] == null ? System.String.Empty : ViewState["OkulIletisimBilgiId"].ToString(); }
        set { ViewState["OkulIletisimBilgiId"] = value; }
    }

    private string OkulId
    {
        get { return ViewState["OkulId"] == null ? System.String.Empty : ViewState["OkulId"].ToString(); }
        set { ViewState["OkulId"] = value; }
    }

    private string OkulSoruBankaId
    {
        get { return ViewState["OkulSoruBankaId"] == null ? System.String.Empty : ViewState["OkulSoruBankaId"].ToString(); }
        set { ViewState["OkulSoruBankaId"] = value; }
    }

    private string KisiId
    {
        get { return ViewState["KisiId"] == null ? System.String.Empty : ViewState["KisiId"].ToString(); }
        set { ViewState["KisiId"] = value; }
    }

    private string UserId
    {
        get { return ViewState["UserId"] == null ? System.String.Empty : ViewState["UserId"].ToString(); }
        set { ViewState["UserId"] = value; }
    }

    private string OgretmenId
    {
        get { return ViewState["OgretmenId"] == null ? System.String.Empty : ViewState["OgretmenId"].ToString(); }
        set { ViewState["OgretmenId"] = value; }
    }

    private string OkulOgretmenId
    {
        get { return ViewState["OkulOgretmenId"] == null ? System.String.Empty : ViewState["OkulOgretmenId"].ToString(); }
        set { ViewState["OkulOgretmenId"] = value; }
    }

    private string OgretmenOkulSoruBankaId
    {
        get { return ViewState["OgretmenOkulSoruBankaId"] == null ? System.String.Empty : ViewState["OgretmenOkulSoruBankaId"].ToString(); }
        set { ViewState["OgretmenOkulSoruBankaId"] = value; }
    }

    /// <summary>
    /// Defaults to false when the ViewState key is missing; load, the New and Save actions and
    /// SetDefaultValuesForAllControls all set it back to true.
    /// </summary>
    private bool YeniKayit
    {
        get { return ViewState["YeniKayit"] == null ? false : (bool)ViewState["YeniKayit"]; }
        set { ViewState["YeniKayit"] = value; }
    }
    /// <summary>
    /// Not kept in ViewState, so it starts as false on every request and becomes true only after
    /// the transaction in KurumSave commits.
    /// </summary>
    private bool kayitBasarili;
    #endregion

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
    }

    /// <summary>
    /// Does no work, so the action bar buttons, drop-down lists and default values are set up only
    /// when load runs.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }

    /// <summary>
    /// Adds New and then Save, so ButtonList[0] is New and ButtonList[1] is Save; the index-based
    /// lines here and in actionBarKurumTanimlama_ActionBarClick rely on that order.
    /// </summary>
    public void load()
    {
        actionBarKurumTanimlama.ButtonList.Add(ActionBarButtonType.New);
        actionBarKurumTanimlama.ButtonList.Add(ActionBarButtonType.Save);

        // The New button skips validation so a half-filled form can be reset without passing the
        // validators.
        actionBarKurumTanimlama.ButtonList[0].CausesValidation = false;

        FillDropDownLists();

        SetDefaultValuesForAllControls();

        YeniKayit = true;
        actionBarKurumTanimlama.ButtonList[1].Enabled = true;

        // Only a main-institution user may define sub-institutions; anyone else gets both buttons
        // disabled and an informational legend instead of focus on the name box.
        if (!currentUser.isAnaKurum)
        {
            actionBarKurumTanimlama.ButtonList[0].Enabled = actionBarKurumTanimlama.ButtonList[1].Enabled = false;
            bLegendLabel_Bilgi.Text = ResourceManager.GetString("KurumTanimlama_SadeceAnaKurum");
        }
        else
        {
            txtKurumAdi.Focus();
            bLegendLabel_Bilgi.Text = ResourceManager.GetString("KurumTanimlama_AltKurumTanimlama");
        }
    }

    /// <summary>
    /// Returns the number of rows in the first table that findByAltKurumID gives back for the
    /// current user's KurumID.
    /// </summary>
    private int checkKurumSayisi()
    {
        BagliKurumBLL bagliKurum = new BagliKurumBLL();
        DataSet ds = bagliKurum.findByAltKurumID(currentUser.KurumID);
        int kurumSayisi = ds.Tables[0].Rows.Count;
        return kurumSayisi;
    }

    /// <summary>
    /// Saves addresses, contact info, institution, school, school question bank, two people, two
    /// portal users, four role links, two teachers, two school-teacher links, a teacher question
    /// bank and the parent link, in that order, each using IDs returned by earlier saves. Any
    /// exception, including FormatException or OverflowException from the numeric conversions of
    /// the inputs, rolls everything back and shows the exception message. On failure the ID
    /// properties keep the Guids generated here, so a retry reuses the same IDs.
    /// </summary>
    private void KurumSave()
    {
        // Every Save call below receives this transaction, so nothing is persisted until Commit
        // near the end.
        using (DbTransaction transaction = KurumBLL.DAL.GetTransaction())
        {
            try
            {
                #region KURUM ADRES
                AdresBLL adres_kurum = new AdresBLL();

                // An empty ID means a new record, so a Guid is generated; an ID kept from an
                // earlier attempt is reused instead.
                if (KurumAdresId == String.Empty)
                {
                    KurumAdresId = Guid.NewGuid().ToString();
                }

                adres_kurum.AdresID = KurumAdresId;
                adres_kurum.IlceID = Convert.ToInt32(ddlIlceAdi.SelectedValue);
                adres_kurum.Adres = txtAdres.Text; //Adres
                adres_kurum.PostaKodu = txtPostaKodu.Text; //PostaKodu
                adres_kurum.Semt = txtSemt.Text; //Semt
                adres_kurum.BeldeAdi = txtBeldeAdi.Text; //BeldeAdi
                adres_kurum.KoyAdi = txtKoyAdi.Text; //KoyAdi
                adres_kurum.Irtibat = true; //Irtibat

                // The ID returned by Save replaces the property, and that returned value is what
                // the contact-info record links to.
                KurumAdresId = adres_kurum.Save(transaction);
                #endregion

                #region OKUL ADRES
                // The school gets its own address record with a separate ID but the same field
                // values as the institution address.
                AdresBLL okulAdres = new AdresBLL();

                if (OkulAdresId == String.Empty)
                {
                    OkulAdresId = Guid.NewGuid().ToString();
                }

                okulAdres.AdresID = OkulAdresId;
                okulAdres.IlceID = adres_kurum.IlceID; //IlceID
                okulAdres.Adres = adres_kurum.Adres; //Adres
                okulAdres.PostaKodu = adres_kurum.PostaKodu; //PostaKodu
                okulAdres.Semt = adres_kurum.Semt; //Semt
                okulAdres.BeldeAdi = adres_kurum.BeldeAdi; //BeldeAdi
                okulAdres.KoyAdi = adres_kurum.KoyAdi; //KoyAdi
                okulAdres.Irtibat = true; //Irtibat

                OkulAdresId = okulAdres.Save(transaction);
                #endregion

                #region SET IletisimBilgisi
                // Contact info is saved after the address because it points to KurumAdresId; the
                // school contact info below likewise points to OkulAdresId.
                IletisimBilgiBLL iletisimBilgi_kurum = new IletisimBilgiBLL();

                if (KurumIletisimBilgiId == String.Empty)
                {
                    KurumIletisimBilgiId = Guid.NewGuid().ToString();
                }

                iletisimBilgi_kurum.IletisimBilgiID = KurumIletisimBilgiId;
                iletisimBilgi_kurum.AdresID = KurumAdresId; //AdresID
                iletisimBilgi_kurum.EPosta = txtEPosta.Text; //EPosta
                iletisimBilgi_kurum.WebAdresi = txtWebAdresi.Text; //WebAdresi

                KurumIletisimBilgiId = iletisimBilgi_kurum.Save(transaction);
                #endregion

                #region OKUL IletisimBilgi
                IletisimBilgiBLL okulIletisimBilgi = new IletisimBilgiBLL();

                if (OkulIletisimBilgiId == String.Empty)
                {
                    OkulIletisimBilgiId = Guid.NewGuid().ToString();
                }

                okulIletisimBilgi.IletisimBilgiID = OkulIletisimBilgiId;
                okulIletisimBilgi.AdresID = OkulAdresId;
                okulIletisimBilgi.EPosta = iletisimBilgi_kurum.EPosta;
                okulIletisimBilgi.WebAdresi = iletisimBilgi_kurum.WebAdresi;

                OkulIletisimBilgiId = okulIletisimBilgi.Save(transaction);
                #endregion

                #region KURUM
                // The institution is saved after its contact info so kurum.IletisimBilgiID can
                // hold the ID returned above.
                KurumBLL kurum = new KurumBLL();

                if (KurumId == String.Empty)
                {
                    KurumId = Guid.NewGuid().ToString();
                }

                kurum.KurumID = KurumId;
                kurum.KurumAdi = txtKurumAdi.Text;
                kurum.KurumTurID = Convert.ToInt32(ddlKurumTuru.SelectedValue);
                kurum.AlriniaKurumTurID = Convert.ToInt32(ddlAlriniaKurumTuru.SelectedValue);
                kurum.YerlesimYeri = (YerlesimYeri)Convert.ToInt32(ddlYerlesimYeri.SelectedValue);
                kurum.IletisimBilgiID = KurumIletisimBilgiId;
                // Int64.Parse throws on an empty or non-numeric code, which lands in the catch and
                // rolls back everything saved so far.
                kurum.AlriniaKodu = Int64.Parse(txtAlriniaKodu.Text);
                kurum.Acik = chkAcik.Checked;
                // The service-start date is assigned only when one was picked; otherwise the
                // property keeps whatever default KurumBLL gives it.
                if (dtpHizmeteGirisTarihi.SelectedDate.HasValue)
                    kurum.HizmeteGirisTarihi = dtpHizmeteGirisTarihi.SelectedDate.Value;
                kurum.SMSUserName = txtSMSKullaniciAdi.Text;
                kurum.SMSPassword = txtSMSPassword.Text;
                KurumId = kurum.Save(transaction);
                #endregion

                #region OKUL
                OkulBLL okul = new OkulBLL();

                if (OkulId == String.Empty)
                {
                    OkulId = Guid.NewGuid().ToString();
                }

                okul.OkulID = OkulId;
                okul.IletisimBilgiID = OkulIletisimBilgiId;
                okul.KurumID = KurumId;
                okul.KurumTurID = kurum.KurumTurID;
                okul.AlriniaKurumTurID = kurum.AlriniaKurumTurID;
                okul.OkulAdi = kurum.KurumAdi;
                okul.ALRINIAKodu = kurum.AlriniaKodu;
                okul.OgretimSuresi = Convert.ToInt32(ddlOgretimSuresi.SelectedValue);

                OkulId = okul.Save(transaction);

                #endregion

                #region OKUL SORU BANKASI
                // The school question bank needs the school's ID, so it is saved after the school;
                // a school ID is obtained the same way as above.
                OkulSoruBankasiBLL okulSoruBankasi = new OkulSoruBankasiBLL();
                if (OkulSoruBankaId == String.Empty)
                {
                    OkulSoruBankaId = Guid.NewGuid().ToString();
                }

                okulSoruBankasi.OkulSoruBankaID = OkulSoruBankaId;
                okulSoruBankasi.OkulID = OkulId;
                okulSoruBankasi.BankaAdi = @"Okul Soru Bankasi";
                okulSoruBankasi.IsAktif = true;
                OkulSoruBankaId = okulSoruBankasi.Save(transaction);
                // An empty returned ID is treated as a failed save and thrown, so the catch rolls
                // back the whole transaction.
                if (OkulSoruBankaId == String.Empty)
                {
                    throw new Exception("Error : OkulSoruBankasi.Save");
                }
                #endregion

                #region KISILER
                // Two person records are created: "admin", whose national ID number is the Alrinia
                // code, and "bilsaadmin" below.
                KisilerBLL kisiler = new KisilerBLL();

                if (KisiId == String.Empty)
                {
                    KisiId = Guid.NewGuid().ToString();
                }

                kisiler.KisiID = KisiId;
                kisiler.CinsiyetID = 1;
                kisiler.Adi = "admin";
                kisiler.Soyadi = "admin";
                kisiler.TCKimlikNo = Int64.Parse(txtAlriniaKodu.Text);
                kisiler.EPosta = txtEPosta.Text;
                kisiler.Yasamiyor = false;

                KisiId = kisiler.Save(transaction);

                // kisiler0 is assigned the same instance as kisiler, so CinsiyetID, EPosta and
                // Yasamiyor set above carry over and only the fields reassigned below change.
                KisilerBLL kisiler0 = new KisilerBLL();
                kisiler0 = kisiler;
                kisiler0.KisiID = Guid.NewGuid().ToString();
                kisiler0.Adi = "bilsaadmin";
                kisiler0.Soyadi = "bilsaadmin";
                // Appending "0" to the text multiplies the code by ten: a code of 12345 gives
                // 123450, which keeps the second person's number apart from the first; a code near
                // the Int64 limit overflows and rolls back.
                kisiler0.TCKimlikNo = Int64.Parse(txtAlriniaKodu.Text +"0");
                kisiler0.KisiID = kisiler0.Save(transaction);
               
                #endregion

                #region PORTAL USER
                // The portal user links the new institution to the "admin" person and is typed as
                // a main-institution user.
                PortalUsersBLL users = new PortalUsersBLL();

                if (UserId == String.Empty)
                {
                    UserId = Guid.NewGuid().ToString();
                }

                users.UserID = UserId;
                users.KurumID = KurumId;
                users.KisiID = KisiId;
                users.KullaniciTurID = KullaniciTuru.AnaKurum;
                try
                {
                    users.Password = PortalSecurity.Encrypt("12345"); //password
                }
                catch
                {
                    users.Password = "12345";
                }
                users.UserName = "admin";
                users.IsActive = true;
                users.Soru = "admin:12345"; //Soru
                try
                {
                    users.Cevap = PortalSecurity.Encrypt("admin:12345"); //Cevap;
                }
                catch
                {
                    users.Cevap = "admin:12345"; //Cevap;
                }
                users.KayitTarihi = DateTime.Now;

                UserId = users.Save(transaction);

                // users0 is assigned the same instance as users, so KurumID, KullaniciTurID,
                // Password, IsActive, Cevap and KayitTarihi carry over; only the user name,
                // question, user ID and person ID change.
                PortalUsersBLL users0 = new PortalUsersBLL();

                users0 = users;
                users0.UserName = "bilsaadmin";
                users0.Soru = "bilsaadmin:12345"; //Soru
                users0.UserID = Guid.NewGuid().ToString();
                users0.KisiID = kisiler0.KisiID;

                users0.UserID = users0.Save(transaction);
                #endregion

                #region PortalRoles Ekleme
                // The first user gets the SistemYoneticisi and KurumYoneticisi roles; the second
                // user gets SistemYoneticisi and FENRARIO. Each link is a fresh PortalRolesBLL
                // instance.
                PortalRolesBLL portalRoles = new PortalRolesBLL();
                portalRoles.UserID = UserId;
                portalRoles.RoleID = Convert.ToInt32(Roller.SistemYoneticisi);
                portalRoles.Save(transaction);

                portalRoles = new PortalRolesBLL();
                portalRoles.UserID = UserId;
                portalRoles.RoleID = Convert.ToInt32(Roller.KurumYoneticisi);
                portalRoles.Save(transaction);

                portalRoles = new PortalRolesBLL();
                portalRoles.UserID = users0.UserID;
                portalRoles.RoleID = Convert.ToInt32(Roller.SistemYoneticisi);
                portalRoles.Save(transaction);

                portalRoles = new PortalRolesBLL();
                portalRoles.UserID = users0.UserID;
                portalRoles.RoleID = Convert.ToInt32(Roller.FENRARIO);
                portalRoles.Save(transaction);

                #endregion

                #region ADMIN ØGRETMEN
                // The teacher record uses the person's ID as its own ID, so the "admin" teacher
                // shares KisiId and the second teacher below shares kisiler0.KisiID.
                if (OgretmenId == String.Empty)
                {
                    OgretmenId = KisiId;
                }

                OgretmenBLL ogretmen = new OgretmenBLL();
                ogretmen.OgretmenID = OgretmenId;
                ogretmen.BransID = 0;
                ogretmen.OgretmenTurID = OgretmenTuru.Resmi;
                ogretmen.Save(transaction);

                OgretmenBLL ogretmen0 = new OgretmenBLL();
                ogretmen0.OgretmenID = kisiler0.KisiID;
                ogretmen0.BransID = 0;
                ogretmen0.OgretmenTurID = OgretmenTuru.Resmi;
                ogretmen0.Save(transaction);
               
                #endregion

                #region ADMIN OKUL BAGLANTISI
                // Unlike the other IDs, this one always gets a new Guid, even when a value is held
                // from an earlier attempt.
                OkulOgretmenId = Guid.NewGuid().ToString();
                OkulOgretmenBLL okulOgretmen = new OkulOgretmenBLL();

                okulOgretmen.OkulOgretmenID = OkulOgretmenId;
                okulOgretmen.OkulID = OkulId;
                okulOgretmen.OgretmenID = ogretmen.OgretmenID;
                okulOgretmen.IsKomisyonUyesi = false;
                okulOgretmen.Save(transaction);

                // okulOgretmen0 is assigned the same instance as okulOgretmen, so OkulID and
                // IsKomisyonUyesi carry over and only the link ID and teacher ID are replaced
                // before saving.
                OkulOgretmenBLL okulOgretmen0 = new OkulOgretmenBLL();
                okulOgretmen0 = okulOgretmen;
                okulOgretmen0.OkulOgretmenID = Guid.NewGuid().ToString();
                okulOgretmen0.OgretmenID = ogretmen0.OgretmenID;
                okulOgretmen0.Save(transaction);
                #endregion

                #region ADMIN ØGRETMEN SORU BANKASI
                // The teacher question bank belongs to the same school and is tied to the first
                // portal user through UserID.
                if (OgretmenOkulSoruBankaId == String.Empty)
                {
                    OgretmenOkulSoruBankaId = Guid.NewGuid().ToString();
                }

                OkulSoruBankasiBLL okulSoruBankasiOgretmen = new OkulSoruBankasiBLL();
                okulSoruBankasiOgretmen.OkulSoruBankaID = OgretmenOkulSoruBankaId;
                okulSoruBankasiOgretmen.OkulID = OkulId;
                okulSoruBankasiOgretmen.UserID = UserId;
                okulSoruBankasiOgretmen.BankaAdi = @"Öğretmen Soru Bankası";
                okulSoruBankasiOgretmen.OlusturulmaTarihi = DateTime.Now;
                okulSoruBankasiOgretmen.IsAktif = true;
                okulSoruBankasiOgretmen.Save(transaction);
                #endregion
                #region BagliKurum
                // Records the new institution as a child of the current user's institution; the
                // generated ID is kept in UstBagliKurumId and the returned ID in BagliKurumId.
                BagliKurumBLL bagliKurum = new BagliKurumBLL();

                if (UstBagliKurumId == String.Empty)
                {
                    UstBagliKurumId = Guid.NewGuid().ToString();
                }

                bagliKurum.BagliKurumID = UstBagliKurumId;
                bagliKurum.UstKurumID = currentUser.KurumID;
                bagliKurum.KurumID = KurumId;
                BagliKurumId = bagliKurum.Save(transaction);
                #endregion
                #region KurumEtiket
                bagliKurum = new BagliKurumBLL();
                // The commit comes only after every save above succeeded, and kayitBasarili is set
                // after it so the caller clears the form only on a real commit.
                transaction.Commit();
                kayitBasarili = true;

                Page.ClientScript.RegisterStartupScript(GetType(), "MSG",new bMessageBox(this).getInformationMessage(ResourceManager.GetString("KurumTanimlama_KayitBasarili")),true);

                #endregion
            }
            catch (Exception ex)
            {
                // Rolling back undoes every save made through the transaction; the ViewState IDs
                // are left as they are.
                transaction.Rollback();
                Page.ClientScript.RegisterStartupScript(GetType(), "MSG", new bMessageBox(this).getInformationMessage(new  ExceptionManager(ex).Message), true);
            }
        }
    }

    #region SetDefaultValuesForAllControls
    /// <summary>
    /// Resets every input and every ViewState ID so the next save creates entirely new records.
    /// </summary>
    private void SetDefaultValuesForAllControls()
    {
        txtKurumAdi.Text = string.Empty;
        txtAlriniaKodu.Text = string.Empty;
        txtSMSKullaniciAdi.Text = string.Empty;
        txtSMSPassword.Text = string.Empty;
        // The value attribute is cleared separately from Text so no value set through Attributes
        // is rendered back.
        txtSMSPassword.Attributes["value"] = string.Empty;

        txtAdres.Text = string.Empty;
        txtPostaKodu.Text = string.Empty;
        txtSemt.Text = string.Empty;
        txtBeldeAdi.Text = string.Empty;
        txtKoyAdi.Text = string.Empty;
        txtEPosta.Text = string.Empty;
        txtWebAdresi.Text = string.Empty;

        ddlAlriniaKurumTuru.SelectedIndex = 0;
        // Index 3 requires the settlement-type list to hold at least four items, otherwise setting
        // SelectedIndex throws.
        ddlYerlesimYeri.SelectedIndex = 3;
        ddlIlAdi.SelectedIndex = 0;
        ddlIlceAdi.SelectedIndex = 0;
        ddlOgretimSuresi.SelectedIndex = 0;
        ddlOgretimSuresi.SelectedIndex = 0;
        chkAcik.Checked = false;

        // Emptying the IDs is what makes the next KurumSave generate new Guids instead of reusing
        // the last saved records.
        KurumAdresId = string.Empty;
        KurumIletisimBilgiId = string.Empty;
        KurumId = string.Empty;
        UstBagliKurumId = string.Empty;
        BagliKurumId = string.Empty;

        OkulAdresId = string.Empty;
        OkulIletisimBilgiId = string.Empty;
        OkulId = string.Empty;
        OkulSoruBankaId = string.Empty;
        KisiId = string.Empty;
        UserId = string.Empty;
        OgretmenId = string.Empty;
        OkulOgretmenId = string.Empty;
        OgretmenOkulSoruBankaId = string.Empty;
        YeniKayit = true;

    }
    #endregion

    #region ACTION BAR CLICK
    /// <summary>
    /// Handles the action bar buttons by type: New resets the form, Save runs KurumSave and Back
    /// leaves the page.
    /// </summary>
    protected void actionBarKurumTanimlama_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.New:
                #region New
                SetDefaultValuesForAllControls();
                YeniKayit = true;
                actionBarKurumTanimlama.ButtonList[1].Enabled = true;
                break;
            #endregion
            case ActionBarButtonType.Save:
                #region Save
                KurumSave();

                // On failure the inputs and IDs stay, so the user can correct the form and save
                // again with the same generated IDs.
                if (kayitBasarili)
                    SetDefaultValuesForAllControls();
                YeniKayit = true;
                actionBarKurumTanimlama.ButtonList[1].Enabled = true;
                break;

            #endregion
            // Back sends the user to the portal's default home page.
            case ActionBarButtonType.Back:
                #region Back
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
            #endregion
            default:
                break;
        }
    }
    #endregion

    #region Il Combobox
    /// <summary>
    /// Rebinds the district list to the districts of the chosen province.
    /// </summary>
    protected void ddlIlAdi_SelectedIndexChanged(object sender, EventArgs e)
    {
        #region SELECT ILCE
        FillIlceler(ddlIlAdi, ddlIlceAdi);

        // When the selected district value is 0, it becomes the validator's InitialValue, so the
        // required-field check fails until another district is picked.
        if (ddlIlceAdi.SelectedValueInt32 == 0)
        {
            rfvIlceAdi.InitialValue = ddlIlceAdi.SelectedValue;
        }
        #endregion
    }

    protected void ddlIlceAdi_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlIlceAdi.SelectedValueInt32 == 0)
        {
            rfvIlceAdi.InitialValue = ddlIlceAdi.SelectedValue;
        }
    }
    #endregion

    #region txtAlriniaKodu
    /// <summary>
    /// Checks that the typed Alrinia code is not already held by another institution, clearing the
    /// box and showing a message when it is.
    /// </summary>
    protected void txtAlriniaKoduTextChanged(object sender, EventArgs e)
    {
        long alriniaKodu;
        // A code that does not parse as a long is left in the box without a message; KurumSave
        // will reject it later.
        if (!Int64.TryParse(txtAlriniaKodu.Text, out alriniaKodu))
            return;
        KurumBLL kbll = KurumBLL.FindByAlriniaKodu(alriniaKodu);

        // In both branches the code is kept only when the lookup's KurumID equals the current
        // KurumId; for a new record with an empty KurumId that means the lookup must also return
        // an empty ID.
        if (YeniKayit)
        {
            if (KurumId == String.Empty && kbll.KurumID != String.Empty)
            {
                txtAlriniaKodu.Text = string.Empty;
                Page.ClientScript.RegisterStartupScript(this.GetType(), "MSG", new bMessageBox(this).getInformationMessage(ResourceManager.GetString("KurumTanimlama_AlriniaKoduKayitli")), true);
            }
            else if (KurumId != kbll.KurumID)
            {
                txtAlriniaKodu.Text = string.Empty;
                Page.ClientScript.RegisterStartupScript(this.GetType(), "MSG", new bMessageBox(this).getInformationMessage(ResourceManager.GetString("KurumTanimlama_AlriniaKoduKayitli")), true);
            }
        }
        else
        {
            // For an existing record with no KurumId held, no check is made at all.
            if (KurumId == String.Empty)
                return;

            if (KurumId != kbll.KurumID)
            {
                txtAlriniaKodu.Text = string.Empty;
                Page.ClientScript.RegisterStartupScript(this.GetType(), "MSG", new bMessageBox(this).getInformationMessage(ResourceManager.GetString("KurumTanimlama_AlriniaKoduKayitli")), true);
            }
        }
    }
    #endregion

    #region FILL DROP DOWN LISTS
    /// <summary>
    /// The district list is filled after the province list because FillIller selects the first
    /// province and FillIlceler reads that selection.
    /// </summary>
    private void FillDropDownLists()
    {
        FillKurumTuru(ddlKurumTuru);
        FillAlriniaKurumTuru(ddlAlriniaKurumTuru);
        FillYerlesimYeri(ddlYerlesimYeri);
        FillIller(ddlIlAdi);
        FillIlceler(ddlIlAdi, ddlIlceAdi);
        FillOgretimSuresi();
    }

    private void FillKurumTuru(ListControl control)
    {
        control.Items.Clear();
        // Holds a single item taken from the current user's school type: the text is its enum
        // description and the value is its integer, which KurumSave converts back with
        // Convert.ToInt32.
        control.Items.Add(new ListItem(ResourceManager.GetEnumDescription(typeof(OkulTurleri), currentUser.OkulTuru), ((int)currentUser.OkulTuru).ToString()));
        control.SelectedIndex=0;
    }

    private void FillAlriniaKurumTuru(ListControl control)
    {
        control.Items.Clear();
        int AlriniaKurumTurID=0;
        // Maps the current user's school type to a fixed Alrinia type ID; any other school type
        // leaves it at 0, which KurumSave then saves as is.
        switch (currentUser.OkulTuru)
        {
            case OkulTurleri.AnaOkulu:
                AlriniaKurumTurID = 36; break;
            case OkulTurleri.Ilkogretimokulu:
                AlriniaKurumTurID = 38;break;
            case OkulTurleri.KurumAdaHaline:
                AlriniaKurumTurID = 522;break;
        }
        control.Items.Add(new ListItem(ResourceManager.GetEnumDescription(typeof(OkulTurleri), currentUser.OkulTuru), AlriniaKurumTurID.ToString()));

        control.SelectedIndex = 0;
    }

    /// <summary>
    /// Binds the settlement types from YerlesimYeriBLL.Find; each item's value is the ID that
    /// KurumSave casts to the YerlesimYeri enum.
    /// </summary>
    private static void FillYerlesimYeri(ListControl control)
    {
        control.DataValueField = YerlesimYeriBLL.DAL.FIELD_YERLESIMYER_ID;
        control.DataTextField = YerlesimYeriBLL.DAL.FIELD_YERLESIMYERI;
        control.DataSource = YerlesimYeriBLL.Find();
        control.DataBind();
    }

    private static void FillIller(ListControl control)
    {

        control.DataValueField = IlBLL.DAL.FIELD_IL_ID;
        control.DataTextField = IlBLL.DAL.FIELD_ILADI;
        control.DataSource = IlBLL.Find();
        control.DataBind();
        control.SelectedIndex = 0;
    }

    /// <summary>
    /// Reads the selected value of the first control as an integer province ID, so that control
    /// must already have a numeric selection when this runs.
    /// </summary>
    private static void FillIlceler(ListControl control, ListControl updatedControl)
    {
        updatedControl.DataValueField = IlceBLL.DAL.FIELD_ILCE_ID;
        updatedControl.DataTextField = IlceBLL.DAL.FIELD_ILCEADI;
        updatedControl.DataSource = IlceBLL.Find_ByIlID(Convert.ToInt32(control.SelectedValue));
        updatedControl.DataBind();
    }

    /// <summary>
    /// Each item's text doubles as its value, so KurumSave's Convert.ToInt32 of the selection
    /// yields 3, 4, 5 or 8.
    /// </summary>
    private void FillOgretimSuresi()
    {
        ddlOgretimSuresi.Items.Add("3");
        ddlOgretimSuresi.Items.Add("4");
        ddlOgretimSuresi.Items.Add("5");
        ddlOgretimSuresi.Items.Add("8");
        ddlOgretimSuresi.DataBind();
    }
    #endregion FILL DROP DOWN LISTS
}
