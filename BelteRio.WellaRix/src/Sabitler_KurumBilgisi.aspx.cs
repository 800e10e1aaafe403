/*
 * Shows and edits the current user's institution record and its linked contact and address rows:
 * names, codes, types, SMS and SMTP settings, logos and online exam text. On the first request it
 * binds the lookup dropdowns, loads the institution and fills the controls. It keeps the
 * institution, contact and address ids in ViewState so that postbacks update the same rows. Save
 * writes the address, contact and institution, plus the user's school copy if one exists, inside
 * one database transaction. Logo uploads save straight to the institution outside that transaction
 * and manage a cached JPEG under ~/Kaynaklar that LoadKurum recreates when missing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CuteEditor;
using Telerik.WebControls;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SNV.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.KA.Data;
using BelteRio.KA.Business;
using System.IO;

public partial class Sabitler_KurumBilgisi : PortalModuleControl
{

    #region Private Property
    /// <summary>
    /// Kept in ViewState so it survives postbacks. The getter calls ToString directly, so it throws
    /// NullReferenceException if it is read before anything has been stored.
    /// </summary>
    private string KurumId
    {
        get { return ViewState["KurumId"].ToString(); }
        set { ViewState["KurumId"] = value; }
    }
    /// <summary>
    /// Convert.ToString turns a missing ViewState entry into an empty string, so SaveKurum passes
    /// "" to the contact entity when no contact row was loaded.
    /// </summary>
    private string IletisimBilgiId
    {
        get { return Convert.ToString(ViewState["IletisimBilgiId"]); }
        set { ViewState["IletisimBilgiId"] = value; }
    }
    /// <summary>
    /// Like KurumId, this getter throws when ViewState has no entry; SaveKurum therefore seeds it
    /// through Convert.ToString before reading it.
    /// </summary>
    private string AdresId
    {
        get { return ViewState["AdresId"].ToString(); }
        set { ViewState["AdresId"] = value; }
    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request; on postbacks the controls restore from ViewState
        // and only the event handlers run.
        if (IsPostBack) return;

        // These three buttons are the ones whose types bactionBar_Click switches on; the Delete
        // entry carries the resource key KurumDelete_MSG.
        bactionBar.ButtonList.Add(ActionBarButtonType.Delete, null, true, null, true, "KurumDelete_MSG", null, false);
        bactionBar.ButtonList.Add(ActionBarButtonType.Save);
        bactionBar.ButtonList.Add(ActionBarButtonType.Back);

        // The dropdowns must be bound before LoadKurum, because LoadKurum picks entries by
        // SelectedValue and needs their items to exist.
        FillDropDownList();
        // The institution shown is the user's RealKurumID, while the upload handlers and SaveKurum
        // address the row by currentUser.KurumID.
        KurumId = base.currentUser.RealKurumID;
        LoadKurum();
        loadLogoScripts();
    }

    /// <summary>
    /// Registers two client functions. The upload control's file-selected handler hides the upload
    /// button, clears a file with a bad extension and alerts, sets fileSelected, and shows the
    /// button again only for a valid file. FileControl returns false with an alert until a valid
    /// file has been selected.
    /// </summary>
    private void loadLogoScripts()
    {
        // Resource strings and the upload button's ClientID are concatenated into the script text,
        // so the ids match the rendered control.
        string strScript = "function KurumLogoUploaderOnClientFileSelected(radUpload, eventArgs) { " +
        "document.getElementById('"+bButton_UploadLogo.ClientID+"').style.visibility='hidden'; " +
            " var selectedFileName = eventArgs.FileInputField.value.toLowerCase(); " +
            "  if(selectedFileName.length == 0) " +
            "  { " +
            "    fileSelected=false;return; " +
            "  } " +
            "  else " +
            "  { " +
            "    if(!radUpload.ValidateExtensions()) " +
            "    { " +
            "      radUpload.ClearFileInputAt(0); " +
            "      alert('" + ResourceManager.GetString("SinavOptikDosyalari_InvalidExtension") + "'); " +
            "      fileSelected=false;return; " +
            "    } " +
            "  } " +
            "  fileSelected = true; " +
            "document.getElementById('" + bButton_UploadLogo.ClientID + "').style.visibility='visible';} " +
            "function FileControl() { " +
            "  if(!fileSelected) " +
            "  { " +
            "    alert('" + ResourceManager.GetString("KurumLogoDosyasiniSeciniz") + "'); " +
            "    return false; " +

        "  } " +
            "  else " +
            "    return true; " +
            "} ";
        // The key "ScriptBlock" makes the block register at most once per page; passing true makes
        // the framework wrap it in script tags.
        if (!Page.ClientScript.IsStartupScriptRegistered("ScriptBlock"))
        {
            Page.ClientScript.RegisterStartupScript(typeof(Page), "ScriptBlock", strScript, true);
        }
    }

    protected void bactionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Delete:
                try
                {
                    // Deletes the row for RealKurumID. On success it emits a script that moves the
                    // parent window to the forms login URL.
                    KurumBLL.DAL.Delete(currentUser.RealKurumID);
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "Reload", "parent.window.location.href='" + FormsAuthentication.LoginUrl + "';", true);
                }
                catch (Exception ex)
                {
                    // Any exception from the delete is shown to the user as a message box built
                    // from its Message.
                    Page.ClientScript.RegisterStartupScript(this.GetType(), "MSG", new bMessageBox(this).getInformationMessage(ex.Message));
                }
                break;
            case ActionBarButtonType.Back:
                // Response.Redirect ends the current response, so nothing after it in this request
                // runs.
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
            case ActionBarButtonType.Save:
                SaveKurum();
                break;
        }
    }

    protected void ddlIl_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The district list depends on the selected province, so it is rebound on every province
        // change.
        FillIlceler();
    }

    protected void ddlIlceler_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Setting the validator's InitialValue to the placeholder item's value makes the
        // required-field check treat "Belirtilmemiş" as no selection.
        if (ddlIlceAdi.SelectedItem.Text.Trim() == "Belirtilmemiş")
            rfvIlceAdi.InitialValue = ddlIlceAdi.SelectedValue;
    }

    private void FillDropDownList()
    {
        // The public/private choice is bound from the KurumNitelikleri enum rather than from the
        // database.
        BDropDownListDevletOzel.DataSourceEnum = typeof(KurumNitelikleri);
        FillKurumTuru();
        // FillIller must run before FillIlceler, because the district query reads the selected
        // province value.
        FillAlriniaKurumTuru();
        FillYerlesimYeri();
        FillIller();
        FillIlceler();
    }

    private void FillKurumTuru()
    {
        // Parent-type licenses see a single fixed entry built from the Velilerimiz enum value
        // instead of the database list.
        if (base.currentUser.LisansTipi == LisansTipleri.Veli)
        {
            ddlKurumTuru.Items.Clear();
            ddlKurumTuru.Items.Add(new ListItem(ResourceManager.GetEnumDescription(typeof(OkulTurleri) , OkulTurleri.Velilerimiz), ((int)OkulTurleri.Velilerimiz).ToString()));
            ddlKurumTuru.SelectedIndex = 0;
        }
        else
        {
            ddlKurumTuru.DataValueField = KurumTurBLL.DAL.FIELD_KURUMTUR_ID;
            ddlKurumTuru.DataTextField = KurumTurBLL.DAL.FIELD_KURUMTUR_ACIKLAMA;
            ddlKurumTuru.DataSource = KurumTurBLL.Find();
            ddlKurumTuru.DataBind();
        }
    }

    private void FillAlriniaKurumTuru()
    {
        if (base.currentUser.LisansTipi == LisansTipleri.Veli)
        {
            ddlAlriniaKurumTuru.Items.Clear();
            // The text comes from the OkulTurleri description, while the value is the integer of
            // ALRINIAKurumTurleri.Velilerimiz.
            ddlAlriniaKurumTuru.Items.Add(new ListItem(ResourceManager.GetEnumDescription(typeof(OkulTurleri), OkulTurleri.Velilerimiz),((int)ALRINIAKurumTurleri.Velilerimiz).ToString()));
            ddlAlriniaKurumTuru.SelectedIndex = 0;
        }
        else
        {
            ddlAlriniaKurumTuru.DataValueField = AlriniaKurumTurBLL.DAL.FIELD_MEBKURUMTUR_ID;
            ddlAlriniaKurumTuru.DataTextField = AlriniaKurumTurBLL.DAL.FIELD_MEBKURUMTUR;
            ddlAlriniaKurumTuru.DataSource = AlriniaKurumTurBLL.Find();
            ddlAlriniaKurumTuru.DataBind();
        }
    }
    private void FillYerlesimYeri()
    {
        ddlYerlesimYeri.DataValueField = YerlesimYeriBLL.DAL.FIELD_YERLESIMYER_ID;
        ddlYerlesimYeri.DataTextField = YerlesimYeriBLL.DAL.FIELD_YERLESIMYERI;
        ddlYerlesimYeri.DataSource = YerlesimYeriBLL.Find();
        ddlYerlesimYeri.DataBind();
    }

    private void FillIller()
    {
        ddlIlAdi.DataValueField = IlBLL.DAL.FIELD_IL_ID;
        ddlIlAdi.DataTextField = IlBLL.DAL.FIELD_ILADI;
        ddlIlAdi.DataSource = IlBLL.Find();
        ddlIlAdi.DataBind();
        // Selecting the first province guarantees that FillIlceler, called next, has a province
        // value to filter on.
        ddlIlAdi.SelectedIndex = 0;
    }

    private void FillIlceler()
    {
        ddlIlceAdi.DataValueField = IlceBLL.DAL.FIELD_ILCE_ID;
        ddlIlceAdi.DataTextField = IlceBLL.DAL.FIELD_ILCEADI;
        // The district list is filtered by the current province; Convert.ToInt32 throws if the
        // province value is not numeric.
        ddlIlceAdi.DataSource = IlceBLL.Find_ByIlID(System.Convert.ToInt32(ddlIlAdi.SelectedValue));
        ddlIlceAdi.DataBind();

        // After a rebind the first district is selected, so the placeholder check is repeated here
        // as well as in the change handler.
        if (ddlIlceAdi.SelectedItem.Text.Trim() == "Belirtilmemiş")
            rfvIlceAdi.InitialValue = ddlIlceAdi.SelectedValue;
    }

    private void LoadKurum()
    {
        // Both images start hidden and become visible only when the matching logo bytes are found
        // below.
        ImageKurum.Visible = false;
        Image_UploadOnlineSinavLogo.Visible = false;

        KurumBLL kurum = new KurumBLL();
        kurum.ConvertToEntity(KurumBLL.Get(this.KurumId));

        // An empty KurumID means no row was found; the form then keeps the defaults set by the
        // dropdown binding.
        if (kurum.KurumID == string.Empty) return;
        txtKurumAdi.Text = kurum.KurumAdi;
        txtALRINIAKodu.Text = kurum.AlriniaKodu.ToString();
        ddlKurumTuru.SelectedValue = kurum.KurumTurID.ToString();
        ddlAlriniaKurumTuru.SelectedValue = kurum.AlriniaKurumTurID.ToString();
        BDropDownListDevletOzel.SelectedValueInt32 = ((int)kurum.KurumNitelikID);
        chkAcik.Checked = kurum.Acik;
        dtpHizmeteGirisTarihi.SelectedDate = kurum.HizmeteGirisTarihi;
        txtSMSKullaniciAdi.Text = kurum.SMSUserName;
        txtSMSPassword.Text = kurum.SMSPassword;
        // A TextBox in password mode does not render Text back to the browser; setting the value
        // attribute writes the stored password into the markup.
        txtSMSPassword.Attributes["value"] = kurum.SMSPassword;
        ddlYerlesimYeri.SelectedValue = ((int)kurum.YerlesimYeri).ToString();
        txtSmtpUserName.Text = kurum.SmtpUserName;
        txtSmtpPassword.Text = kurum.SmtpPassword;
        txtSmtpHost.Text = kurum.SmtpHost;
        txtSmtpPort.Text = kurum.SmtpPort.ToString();
        chkSmtpEnableSsl.Checked = kurum.SmtpEnableSsl;
        BCheckBox_OgrenciSifreChange.Checked = kurum.IsOgrenciSifreChange;
        // For a branch institution, a main institution with new registrations disabled locks this
        // checkbox and shows a notice. SaveKurum skips the flag when the checkbox is disabled, so
        // the stored value is kept.
        if (!base.currentUser.isAnaKurum)
        {
            KurumBLL kurumBLL = new KurumBLL();
            kurumBLL.KurumID = base.currentUser.AnaKurumID;
            kurumBLL.Get();
            if (kurumBLL.IsYeniOgrenciKayitDisable == true)
            {
                lblYeniOgrenciKaydiPasifMsg.Visible = true;
                chkYeniOgrenciKayitDisable.Enabled = false;
            }
            else
            {
                chkYeniOgrenciKayitDisable.Checked = kurum.IsYeniOgrenciKayitDisable;
            }
        }
        else
        {
            chkYeniOgrenciKayitDisable.Checked = kurum.IsYeniOgrenciKayitDisable;
        }

        // The logo is cached as a JPEG named by currentUser.KurumID and written only when that
        // file is missing. FileMode.CreateNew would throw if the file already existed. The upload
        // handlers delete or rewrite it so that a new logo appears here.
        if (kurum.Logo != null)
        {
            string filename = "~/Kaynaklar/" + base.currentUser.KurumID + ".jpg";
            if (!System.IO.File.Exists(Server.MapPath(filename)))
            {
                System.IO.FileStream fs = new System.IO.FileStream(Server.MapPath(filename), System.IO.FileMode.CreateNew);
                System.IO.BinaryWriter w = new System.IO.BinaryWriter(fs);
                w.Write(kurum.Logo);
                w.Close();
                fs.Close();
            }
            ImageKurum.ImageUrl = filename;
            ImageKurum.Visible = true;
        }

        if (kurum.OnlineSinavLogo != null)
        {
            // The same caching scheme applies to the online exam logo, with an "OnlineSinavLogo_"
            // prefix on the file name.
            string filename = "~/Kaynaklar/OnlineSinavLogo_" + base.currentUser.KurumID + ".jpg";
            if (!System.IO.File.Exists(Server.MapPath(filename)))
            {
                System.IO.FileStream fs = new System.IO.FileStream(Server.MapPath(filename), System.IO.FileMode.CreateNew);
                System.IO.BinaryWriter w = new System.IO.BinaryWriter(fs);
                w.Write(kurum.OnlineSinavLogo);
                w.Close();
                fs.Close();
            }
            Image_UploadOnlineSinavLogo.ImageUrl = filename;
            Image_UploadOnlineSinavLogo.Visible = true;
        }

        // The viewer is cleared first, so a null description leaves it empty instead of keeping
        // old text.
        BViever_OnlineSinavAciklamasi.Text = "";
        if (kurum.OnlineSinavAciklamasi != null)
            BViever_OnlineSinavAciklamasi.SetText(kurum.OnlineSinavAciklamasi);

        // Follows the chain institution → contact → address → district → province, stopping at the
        // first link that is not found. The contact and address ids are stored in ViewState so
        // SaveKurum updates those same rows.
        string IletisimID = kurum.IletisimBilgiID;
        if (IletisimID == string.Empty) return;
        this.IletisimBilgiId = IletisimID;

        IletisimBilgiBLL iletisimBilgiEntity = new IletisimBilgiBLL();
        iletisimBilgiEntity.ConvertToEntity(IletisimBilgiBLL.Get(IletisimID));
        if (iletisimBilgiEntity.IletisimBilgiID != string.Empty)
        {
            txtEPosta.Text = iletisimBilgiEntity.EPosta;
            txtWebAdresi.Text = iletisimBilgiEntity.WebAdresi;
            string adresID = iletisimBilgiEntity.AdresID;
            this.AdresId = adresID;
            AdresBLL adresEntity = new AdresBLL();
            adresEntity.ConvertToEntity(AdresBLL.Get(adresID));
            if (adresEntity.AdresID != string.Empty)
            {
                txtAdres.Text = adresEntity.Adres;
                txtPostaKodu.Text = adresEntity.PostaKodu;
                txtSemt.Text = adresEntity.Semt;
                txtBeldeAdi.Text = adresEntity.BeldeAdi;
                txtKoyAdi.Text = adresEntity.KoyAdi;
                string ilceId = adresEntity.IlceID.ToString();
                if (ilceId != string.Empty)
                {
                    IlceBLL ilceEntity = new IlceBLL();
                    ilceEntity.ConvertToEntity(IlceBLL.Get(ilceId));
                    // An IlceID of 0 means the district lookup found nothing, and the province and
                    // district selections are then left alone.
                    if (ilceEntity.IlceID != 0)
                    {
                        // The order matters: select the province, rebind its districts, then
                        // select the district, which only exists in the rebound list.
                        ddlIlAdi.SelectedValue = ilceEntity.IlID.ToString();
                        FillIlceler();
                        ddlIlceAdi.SelectedValue = ilceId;
                    }
                }
            }
        }
    }

    private void SaveKurum()
    {
        // All writes share one transaction from KurumBLL.DAL. It commits only after every save
        // succeeds; any exception, including a parse failure, rolls everything back.
        using (DbTransaction trans = KurumBLL.DAL.GetTransaction())
        {
            try
            {
                // Reading ViewState through Convert.ToString yields "" when no address was loaded,
                // so the AdresId getter will not throw later.
                this.AdresId = Convert.ToString(ViewState["AdresId"]);
                // An address is written only when a district is selected. Save returns the address
                // id, which the contact row then references.
                if (ddlIlceAdi.SelectedValue != "")
                {
                    AdresBLL adresEntity = new AdresBLL(this.AdresId, System.Convert.ToInt32(ddlIlceAdi.SelectedValue), txtAdres.Text, txtPostaKodu.Text, txtSemt.Text, txtBeldeAdi.Text, txtKoyAdi.Text, true);
                    this.AdresId = adresEntity.Save(trans);
                }
                // The contact and institution are saved only when an address id exists, and the
                // institution only when the contact save returned an id.
                if (this.AdresId != string.Empty)
                {
                    IletisimBilgiBLL iletisimBilgiEntity = new IletisimBilgiBLL(this.IletisimBilgiId, this.AdresId, txtEPosta.Text, txtWebAdresi.Text);
                    this.IletisimBilgiId = iletisimBilgiEntity.Save(trans);

                    if (this.IletisimBilgiId != string.Empty)
                    {
                        // Convert.ToDateTime(null) returns DateTime.MinValue, which is stored when
                        // no date is picked.
                        System.DateTime HizmeteGirisTarihi = System.Convert.ToDateTime(null);
                        if (dtpHizmeteGirisTarihi.SelectedDate != null)
                            HizmeteGirisTarihi = dtpHizmeteGirisTarihi.SelectedDate.Value;

                        KurumBLL kurum = new KurumBLL();
                        kurum.KurumID = currentUser.KurumID;
                        // Reloading the row first means columns not on this form, such as the
                        // logos, keep their stored values when the form fields are written over
                        // it.
                        kurum.Get();  
                        kurum.KurumAdi = txtKurumAdi.Text;
                        kurum.KurumTurID = System.Convert.ToInt32(ddlKurumTuru.SelectedValue);
                        kurum.AlriniaKurumTurID = System.Convert.ToInt32(ddlAlriniaKurumTuru.SelectedValue);
                        kurum.KurumNitelikID = ((KurumNitelikleri)BDropDownListDevletOzel.SelectedValueInt32);

                        kurum.YerlesimYeri = (YerlesimYeri)System.Convert.ToInt32(ddlYerlesimYeri.SelectedValue);
                        kurum.IletisimBilgiID = this.IletisimBilgiId;
                        // Int64.Parse and the Convert.ToInt32 of the SMTP port below throw on
                        // empty or non-numeric text; the catch then rolls the transaction back.
                        kurum.AlriniaKodu = Int64.Parse(txtALRINIAKodu.Text);
                        kurum.Acik = chkAcik.Checked;
                        kurum.HizmeteGirisTarihi = HizmeteGirisTarihi;
                        kurum.SMSUserName = txtSMSKullaniciAdi.Text;
                        kurum.SMSPassword = txtSMSPassword.Text;

                        kurum.SmtpUserName = txtSmtpUserName.Text;
                        kurum.SmtpPassword = txtSmtpPassword.Text;
                        kurum.SmtpHost = txtSmtpHost.Text;
                        kurum.SmtpPort = Convert.ToInt32(txtSmtpPort.Text);
                        kurum.SmtpEnableSsl = chkSmtpEnableSsl.Checked;

        
                        // A disabled checkbox means the main institution has locked the flag, so
                        // the value loaded by Get is kept.
                        if (chkYeniOgrenciKayitDisable.Enabled == true)
                            kurum.IsYeniOgrenciKayitDisable = chkYeniOgrenciKayitDisable.Checked;

                        #region MasterMind
                        kurum.OnlineSinavAciklamasi = BViever_OnlineSinavAciklamasi.GetText();
                        kurum.IsOgrenciSifreChange = BCheckBox_OgrenciSifreChange.Checked;
                        #endregion MasterMind

                        // KurumId takes the id returned by Save, and LoadKurum reads it after the
                        // commit.
                        this.KurumId = kurum.Save(trans);
                    }
                }

                // If the user's RealOkulID matches a school row, that school's address, contact,
                // name, types and code are overwritten from the same form in the same transaction.
                // This runs even when the institution block above was skipped.
                DataRow drOkul = OkulBLL.FindByOkulID(currentUser.RealOkulID);
                if (drOkul != null)
                {
                    OkulBLL okulEntity = new OkulBLL();
                    okulEntity.ConvertToEntity(OkulBLL.Get(drOkul[OkulBLL.DAL.FIELD_OKUL_ID].ToString()));

                    IletisimBilgiBLL iletisimBilgiEntity = new IletisimBilgiBLL();
                    iletisimBilgiEntity.ConvertToEntity(IletisimBilgiBLL.Get(drOkul[IletisimBilgiBLL.DAL.FIELD_ILETISIMBILGI_ID].ToString()));
                    AdresBLL adresEntity = new AdresBLL();
                    adresEntity.ConvertToEntity(AdresBLL.Get(drOkul[AdresBLL.DAL.FIELD_ADRES_ID].ToString()));

                    // Convert.ToInt32 throws here when no district is selected, which rolls back
                    // the institution changes too.
                    adresEntity.IlceID = System.Convert.ToInt32(ddlIlceAdi.SelectedValue);
                    adresEntity.Adres = txtAdres.Text;
                    adresEntity.PostaKodu = txtPostaKodu.Text;
                    adresEntity.Semt = txtSemt.Text;
                    adresEntity.BeldeAdi = txtBeldeAdi.Text;
                    adresEntity.KoyAdi = txtKoyAdi.Text;
                    adresEntity.Irtibat = true;
                    adresEntity.Save(trans);

                    // The contact row is pointed at the address id after the address save, then
                    // saved itself.
                    iletisimBilgiEntity.AdresID = adresEntity.AdresID;
                    iletisimBilgiEntity.EPosta = txtEPosta.Text;
                    iletisimBilgiEntity.WebAdresi = txtWebAdresi.Text;
                    iletisimBilgiEntity.Save(trans);

                    okulEntity.OkulAdi = txtKurumAdi.Text;
                    okulEntity.IletisimBilgiID = iletisimBilgiEntity.IletisimBilgiID;
                    okulEntity.KurumTurID = System.Convert.ToInt32(ddlKurumTuru.SelectedValue);
                    okulEntity.AlriniaKurumTurID = System.Convert.ToInt32(ddlAlriniaKurumTuru.SelectedValue);
                    okulEntity.OkulAdi = txtKurumAdi.Text;
                    okulEntity.ALRINIAKodu = Int64.Parse(txtALRINIAKodu.Text);


                    okulEntity.Save(trans);
                }

                // After the commit, the form is reloaded from the database so the controls and the
                // ViewState ids match what was stored.
                trans.Commit();

                LoadKurum();
                RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(ResourceManager.GetString("KurumTanimlama_KayitBasarili")));

            }
            catch (Exception exc)
            {
                // The rollback undoes every save made in this transaction, and the user sees the
                // message from ExceptionManager.
                trans.Rollback();
                RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(exc).Message));
            }
        }
    }

    


    /// <summary>
    /// Each uploaded file is read into memory and saved on the institution with a plain Save
    /// outside any transaction. The cached JPEG is then only deleted, so LoadKurum writes the new
    /// one after the redirect.
    /// </summary>
    protected void BUpload_UploadOnlineSinavLogo_Click(object sender, EventArgs e)
    {
        foreach (UploadedFile file in BUpload_UploadOnlineSinavLogo.UploadedFiles)
        {
            // The buffer is sized from the stream length and filled with a single Read of
            // ContentLength bytes.
            byte[] content = new byte[file.InputStream.Length];
            file.InputStream.Read(content, 0, file.ContentLength);

            KurumBLL kurum = new KurumBLL();
            kurum.KurumID = base.currentUser.KurumID ;
            kurum.Get();
            kurum.OnlineSinavLogo = content;
            kurum.Save();

            string filename = Server.MapPath("~/Kaynaklar/OnlineSinavLogo_" + base.currentUser.KurumID + ".jpg");
            if (System.IO.File.Exists(filename))
            {
                // Resetting the attributes to Normal lets File.Delete remove the file even if it
                // was marked read-only.
                System.IO.File.SetAttributes(filename, System.IO.FileAttributes.Normal);
                System.IO.File.Delete(filename);
            }

            Response.ClearContent();
            // Response.Redirect ends the response, so the loop handles only the first uploaded
            // file and the page reloads through a fresh GET.
            Response.Redirect(redirect.URL(Redirect.Sabitler.Menu_KurumBilgisi));
        }
    }

   

    /// <summary>
    /// Does the same as the online exam logo upload, but rewrites the cached JPEG immediately
    /// instead of leaving it for LoadKurum.
    /// </summary>
    protected void bButton_UploadLogo_Click(object sender, EventArgs e)
    {
        foreach (UploadedFile file in KurumLogoUploader.UploadedFiles)
        {
            byte[] content = new byte[file.InputStream.Length];
            file.InputStream.Read(content, 0, file.ContentLength);

            KurumBLL kurum = new KurumBLL();
            kurum.KurumID = base.currentUser.KurumID;
            kurum.Get();
            kurum.Logo = content;
            kurum.Save();

            string filename = Server.MapPath("~/Kaynaklar/" + base.currentUser.KurumID + ".jpg");
            if (System.IO.File.Exists(filename))
            {
                System.IO.File.SetAttributes(filename, System.IO.FileAttributes.Normal);
                System.IO.File.Delete(filename);
            }
            // CreateNew succeeds here because any existing file was just deleted above.
            System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.CreateNew);
            System.IO.BinaryWriter w = new System.IO.BinaryWriter(fs);

            w.Write(content);
            w.Flush();
            w.Close();
            fs.Close();

            // ClearContent discards any output buffered so far before the redirect back to the
            // institution menu page.
            Response.ClearContent();
            Response.Redirect(redirect.URL(Redirect.Sabitler.Menu_KurumBilgisi));
        }
    }
}
