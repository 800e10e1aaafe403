/*
 * Runs the exam scoring page of a portal module. On every request it reloads the active exam and
 * the current teacher's exam rights into ViewState, then picks the scoring tab, or the messaging
 * tab when the query string carries SMS=1. It enables the buttons according to those rights. Save
 * runs the score calculation and can post announcements, and cancel undoes the results and deletes
 * the exam's generated document folder. Parent report preparation keeps the exam's school IDs in
 * Session and walks that list, in the click loop and on timer ticks, by the Session index
 * veliOkulSira. The messaging tab binds a grid of students who sat the exam and sends SMS or
 * e-mail report links for the selected rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;
using System.Web.UI;
using System.Web.UI.WebControls;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;

using BelteRio.SNV.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.OD.Business.Entities;
using BelteRio.OD.Business.App_Entities;
using BelteRio.OD.Enumeration;
using BelteRio.WellaRix.DesktopModules.Ogrenci;
using BelteRio.WellaRix.DesktopModules.Reports;

using Telerik.WebControls;


/// <summary>
/// Protected control fields are wired to the markup's controls by ID, and state that must outlive a
/// request is kept only in the ViewState and Session properties below.
/// </summary>
public class SinavPuanHesaplama : PortalModuleControl
{
    /// <summary>
    /// Session key under which the list of exam school IDs waiting for report generation is kept
    /// between the click handler and the timer ticks.
    /// </summary>
    private const string SESSION_KEY_OKULLAR = "SESSION_KEY_OKULLAR";
    /// <summary>
    /// Name of the cookie that remembers the last admin e-mail address; the same string is also the
    /// value key inside the cookie.
    /// </summary>
    private const string ADMIN_EMAIL_COOKIE_NAME = "COOKIE_ADMIN_TO_EMAIL_ADDRESS";

    protected SinavTabs sinavTab;
    protected System.Web.UI.HtmlControls.HtmlTable TableMain;
    protected bCheckBox chkDuyurular;
    protected bCheckBox BCheckBox_SinavaGirmeyenler;
    protected bActionBar actionBarHesaplama;
    protected bCheckBox bcheckboxOptikFormDegerlendirme;
    protected bLabel LblSinavIptalUyari;
    protected bLinkButton bLinkButton_SinavPuanHesaplama_Iptal;
    protected bLinkButton bLinkButton_SinavVeliRaporlariniHazirlama;
    protected RadAjaxTimer RadAjaxTimer1;
    protected bLabel bLabel_SinavVeliRaporlariniHazirlama;
    protected System.Web.UI.HtmlControls.HtmlTable tableSMS;
    protected bGrid grdSinavOgrencileri;
    protected bLabel lblSmsKime;
    protected bDropDownList ddlMesajGondermeSecenekleri;
    protected bButton btnSmsGonder;
    protected bLabel BLabel1;
    protected bTextBox bTextBox_EMailAdmin;
    protected bButton BButton_EmailAdmin;
    protected bLabel BLabel2;
    protected bButton BButton_EmailOgrenci;

    /// <summary>
    /// Active exam ID kept in ViewState; it reads as an empty string, never null, before Page_Load
    /// first sets it.
    /// </summary>
    private String SinavID
    {
        get
        {
            if (this.ViewState["SinavID"] == null)
                return String.Empty;
            return this.ViewState["SinavID"].ToString();
        }
        set
        {
            this.ViewState["SinavID"] = value;
        }
    }
    /// <summary>
    /// Zero-based index of the school being processed, kept in Session rather than ViewState so
    /// timer ticks see the value left by the click handler and by earlier ticks; it reads as 0 when
    /// unset.
    /// </summary>
    private int veliOkulSira
    {
        get
        {
            if (this.Session["veliOkulSira"] == null) return 0;
            return (int)this.Session["veliOkulSira"];
        }
        set
        {
             this.Session["veliOkulSira"] = value;
        }
    }
    /// <summary>
    /// Active exam entity cached in ViewState by Page_Load; the permission checks read its fields,
    /// so they must run after it is set.
    /// </summary>
    private SinavlarBLL AktifSinav
    {
        get
        {
            if (this.ViewState["AktifSinav"] == null) return null;
            return (SinavlarBLL)this.ViewState["AktifSinav"];
        }
        set
        {
            this.ViewState["AktifSinav"] = value;
        }
    }
    /// <summary>
    /// The current teacher's rights on the active exam, cached in ViewState by Page_Load for the
    /// permission checks.
    /// </summary>
    private SinaviGorebilecekOgretmenlerBLL SinavOgretmen
    {
        get
        {
            if (this.ViewState["SinavOgretmen"] == null) return null;
            return (SinaviGorebilecekOgretmenlerBLL)this.ViewState["SinavOgretmen"];
        }
        set
        {
            this.ViewState["SinavOgretmen"] = value;
        }
    }

    #region Event Handlers
    /// <summary>
    /// Grid columns are applied before the base initialization runs, so the column set is in place
    /// before later page stages use the grid.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        grdSinavOgrencileri.ApplyColumns();
        base.OnInit(e);
    }
    /// <summary>
    /// Runs on every request, postbacks included, so the exam, the teacher's rights and the button
    /// states are rebuilt each time from the current user's active exam.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        this.SinavID = currentUser.AktifSinavID;
        SinavlarBLL sinavbll = new SinavlarBLL();
        sinavbll.Get(SinavID);        
        AktifSinav = new SinavlarBLL().Get(currentUser.AktifSinavID);
        // Rights are looked up for the pair formed by the active exam and the user's teacher
        // record at the school.
        SinavOgretmen = new SinaviGorebilecekOgretmenlerBLL().Get(currentUser.AktifSinavID, currentUser.Kullanici.OkulOgretmenID);   

        // SMS=1 switches to the messaging tab; the grid and drop-down are filled only on the first
        // request, so postbacks keep the user's row selection and recipient choice.
        if (Request.QueryString["SMS"] != null && Request.QueryString["SMS"] == "1")
        {
            this.sinavTab.ActiveSinavTabID = (int)SinavTabs.radTabs.SMS;
            if (!Page.IsPostBack) loadSMS();
        }
        else
            this.sinavTab.ActiveSinavTabID = (int)SinavTabs.radTabs.SinavHesaplama;

        // The Save button is added only when the action bar is empty, so repeated loads don't add
        // it twice.
        if (actionBarHesaplama.ButtonList.Count == 0)
            actionBarHesaplama.ButtonList.Add(ActionBarButtonType.Save, "YeniSinav_Hesapla");

        // Calculation reads no form input that needs checking, so the Save button skips
        // validators.
        actionBarHesaplama.ButtonList[0].CausesValidation = false;

        // Both links ask the browser for confirmation first; returning false from confirm cancels
        // the postback.
        this.bLinkButton_SinavPuanHesaplama_Iptal.OnClientClick = "return confirm('" + ResourceManager.GetString("YeniSinav_IptalMsg") + "');";
        this.bLinkButton_SinavVeliRaporlariniHazirlama.OnClientClick = "return confirm('" + ResourceManager.GetString("YeniSinav_SinavVeliRaporlariniHazirlamaMsg") + "');";

        // Every action starts disabled and is re-enabled only by the checks below, so a user with
        // neither right sees all of them off.
        actionBarHesaplama.ButtonList[0].Enabled = false;
        this.bLinkButton_SinavPuanHesaplama_Iptal.Enabled = false;
        this.btnSmsGonder.Enabled = false;
        this.BButton_EmailAdmin.Enabled = false;
        this.BButton_EmailOgrenci.Enabled = false;

        // Calculation needs the exam to be not yet evaluated, plus either teacher edit rights or
        // ownership of the exam.
        if (SinaviDegistirmeYetkisi())
            actionBarHesaplama.ButtonList[0].Enabled = true;

        // Cancel and messaging need edit rights or ownership whatever the evaluation state.
        if (DegistirmeYetkisi())
        {
            this.bLinkButton_SinavPuanHesaplama_Iptal.Enabled = true;
            this.btnSmsGonder.Enabled = true;
            this.BButton_EmailAdmin.Enabled = true;
            this.BButton_EmailOgrenci.Enabled = true;
        }
    }
    /// <summary>
    /// Unchecking the box only shows a warning; nothing is changed here.
    /// </summary>
    protected void ChkSinavIptalCheckedChanged(object sender, EventArgs e)
    {
        if (!((bCheckBox)sender).Checked)
            new bMessageBox(this).showMessage(ResourceManager.GetString("SinavPuanHesaplama_Iptal_Uyarisi"));
    }
    /// <summary>
    /// If the cancellation throws, control jumps to the catch, which skips both the success message
    /// and the folder deletion.
    /// </summary>
    protected void bLinkButton_SinavPuanHesaplama_Iptal_Click(object sender, EventArgs e)
    {
        try
        {
            SinavHesaplamaBLL sinavHesaplamaBLL = new SinavHesaplamaBLL();
            // The optic form checkbox value is passed on to the cancellation, which decides its
            // effect.
            sinavHesaplamaBLL.SinavSonuclariIptal(SinavID, bcheckboxOptikFormDegerlendirme.Checked);
            new bMessageBox(this).showMessage(ResourceManager.GetString("YeniSinav_IptalSuccessMsg"));
            deleteSinavPDFDirectory(SinavID);
        }
        catch (Exception exp)
        {
            new bMessageBox(this).showMessage(new ExceptionManager(exp).Message);
        }
    }
    /// <summary>
    /// Clears and recreates the exam's folder under WordDocs in the site root, stores the school
    /// IDs in Session, and generates reports for every school in a loop before sending the parent
    /// window to the exams menu.
    /// </summary>
    protected void bLinkButton_SinavVeliRaporlariniHazirlama_Click(object sender, EventArgs e)
    {
        // For exam ID 42 and a site root of C:\site\, the path is C:\site\WordDocs\42.
        string path = Path.Combine(Server.MapPath("~/"), "WordDocs\\" + SinavID);
        try
        {
            deleteSinavPDFDirectory(SinavID);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // Each row of the first table is one school entry of the exam, and its SINAVOKULID
            // value becomes one list item.
            DataSet okullar = SinavKurumlariBLL.FindBySinavIDBagliKurumID(this.SinavID);
            this.veliOkulSira = 0;
            List<string> acilacakOkullar = new List<string>();
            foreach (DataRow dr in okullar.Tables[0].Rows)
            {
                acilacakOkullar.Add(dr[SinavOkullariBLL.DAL.FIELD_SINAVOKULID].ToString());
            }
            // Any list left from an earlier run is replaced, so the timer never resumes an old set
            // of schools.
            if (Session[SESSION_KEY_OKULLAR] != null)
            {
                Session.Remove(SESSION_KEY_OKULLAR);
            }
            Session.Add(SESSION_KEY_OKULLAR, acilacakOkullar);
            // The disabled link and the visible progress label mark the running job in the
            // browser.
            bLinkButton_SinavVeliRaporlariniHazirlama.Enabled = false;
            bLabel_SinavVeliRaporlariniHazirlama.Style[HtmlTextWriterStyle.Display] = "block";
            // veliOkulSira is set before each call because OkulaAitPDFHazirla reads it to print
            // the position part of its progress label.
            for (int i = 0; i < acilacakOkullar.Count; i++)
            {
                veliOkulSira = i;
                OkulaAitPDFHazirla(acilacakOkullar[i], acilacakOkullar.Count);
            }
            // Substring(2) drops the first two characters of the URL returned by redirect.URL
            // before it is used as the new location.
            string URL = redirect.URL(Redirect.Sinavlar.Menu_SinavYonetimi_Sinavlarim).Substring(2);
            // The startup script sets the parent window's location, which reloads the enclosing
            // page once this response has rendered.
            Page.ClientScript.RegisterStartupScript(this.GetType(), "Reload", "parent.window.location.href='" + URL +"';", true); 
        }
        catch (Exception exp)
        {
            new bMessageBox(this).showMessage(new ExceptionManager(exp).Message);
        }
    }
    /// <summary>
    /// The Sira cell is filled with the grid's item count at bind time plus one, so the number
    /// shown depends on how many items the grid holds when the row is bound.
    /// </summary>
    protected void grdSinavOgrencileri_ItemDataBound(object sender, Telerik.WebControls.GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            GridDataItem item = (GridDataItem)e.Item;
            (item)["Sira"].Text = (this.grdSinavOgrencileri.Items.Count + 1).ToString();
        }
    }
    /// <summary>
    /// Only the Save button type is handled; any other type leaves the switch with no action.
    /// </summary>
    protected void bActionBarHesaplama_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Save:

                try
                {
                    SinavHesaplamaBLL sinavHesaplamaBLL = new SinavHesaplamaBLL();
                    // The second argument carries the checkbox for students who did not sit the
                    // exam into the calculation.
                    sinavHesaplamaBLL.SinavHesapla(SinavID, BCheckBox_SinavaGirmeyenler.Checked);
                    
                    // When announcements are wanted, the exam folder is deleted and announcement
                    // texts built from seven resource strings are saved for the active exam.
                    if (chkDuyurular.Checked)
                    {
                        string baslik = ResourceManager.GetString("YeniSinav_SinavDuyurusu");
                        string adi = ResourceManager.GetString("YeniSinav_SayinOgrencimiz");
                        string metin1 = ResourceManager.GetString("YeniSinav_TarihindeGirmisOldugunuz");
                        string metin2 = ResourceManager.GetString("YeniSinav_SinavDuyuruMsgGenel");
                        string metin3 = ResourceManager.GetString("YeniSinav_Sayin");
                        string metin4 = ResourceManager.GetString("YeniSinav_Yetkilisi");
                        string metin5 = ResourceManager.GetString("YeniSinav_Tarihindeki");

                        // Uses currentUser.AktifSinavID directly; Page_Load copied the same value
                        // into SinavID on this request.
                        deleteSinavPDFDirectory(currentUser.AktifSinavID);
                        new SinavDuyurulariBLL().SaveForSinavSonuc(currentUser.AktifSinavID, baslik, adi, metin1, metin2, metin3, metin4, metin5);
                    }
                    // The completion message shows only if the calculation and the announcements
                    // both finished; any exception is shown through ExceptionManager instead.
                    string mesaj = ResourceManager.GetString("YeniSinav_HesaplamaTamamlandi"); 
                    new bMessageBox(this).showMessage(mesaj);                                       
                }
                catch (Exception exp)
                {
                    new bMessageBox(this).showMessage(new ExceptionManager(exp).Message);
                }
                break;
        }
    }
    /// <summary>
    /// Loads the exam for its type and fetches scores for every grid row, not only the selected
    /// ones. It then builds one phone item for each selected student who has a number for the
    /// chosen recipient, and shows the text that SMSManager returns.
    /// </summary>
    protected void btnSmsGonder_Click(object sender, EventArgs e)
    {
        try
        {

            SinavlarBLL sinavBLL = new SinavlarBLL();
            sinavBLL.Get(SinavID);
            OgrenciPuanlariBLL puanBll = new OgrenciPuanlariBLL();
            // The XML lists all grid rows; the row selection is applied later, in getPhoneItems.
            DataSet ogrList = puanBll.FindForSms((int)sinavBLL.SinavTurID, MakeSinavOgrencileriXml());
            

            // When no table comes back there are no scores to send, so the user is told and
            // nothing is sent.
            if (ogrList.Tables.Count == 0)
            {
                new bMessageBox(this).showMessage(ResourceManager.GetString("SinavPuanHesaplama_SmsPuanYokMsg"));
                return;
            }
            List<PhoneItem> phoneItems = getPhoneItems(sinavBLL, ogrList);
            SMSManager smsManager = new SMSManager();
            // The drop-down was filled from MesajGonderimTipleri, so SelectedIndex + 1 maps item 0
            // to enum value 1; this relies on the enum values starting at 1 and following the item
            // order.
            string message = smsManager.sendSms(currentUser.RealKurumID, SMSMesajTipleri.YeniSinavSonuclari, phoneItems, (MesajGonderimTipleri)this.ddlMesajGondermeSecenekleri.SelectedIndex + 1);
            new bMessageBox(this).showMessage(message);
        }
        catch (Exception exp)
        {
            // This handler shows the raw exception message rather than passing it through
            // ExceptionManager.
            new bMessageBox(this).showMessage(exp.Message);
        }
    }
    /// <summary>
    /// Each tick generates reports for the school at veliOkulSira in the Session list and then
    /// advances the index. After the last school the list is removed and the timer stopped, so
    /// later ticks do nothing. With three schools, ticks handle indexes 0, 1 and 2, and the third
    /// tick stops the timer.
    /// </summary>
    protected void RadAjaxTimer1_Tick(object sender, Telerik.WebControls.TickEventArgs e)
    {
        if (Session[SESSION_KEY_OKULLAR] != null)
        {
            List<string> sinavOkullar = (List<string>)Session[SESSION_KEY_OKULLAR];
            OkulaAitPDFHazirla(sinavOkullar[this.veliOkulSira], sinavOkullar.Count);            
            this.veliOkulSira++;
            if (this.veliOkulSira >= sinavOkullar.Count)
            {
                Session.Remove(SESSION_KEY_OKULLAR);
                this.RadAjaxTimer1.Stop();
                this.RadAjaxTimer1.AutoStart = false;
            }
        }
    }
    /// <summary>
    /// The grid gets data only while the SMS table is visible, so the scoring tab never queries the
    /// students.
    /// </summary>
    protected void grdSinavOgrencileri_NeedDataSource(object sender, Telerik.WebControls.GridNeedDataSourceEventArgs e)
    {
        if (this.tableSMS.Visible)
        {
            grdSinavOgrencileri.DataSource = new SinavOgrencileriBLL().FindBySinavIDForSinavaGirenOgrenciler(currentUser.AktifSinavID);
        }
    }
    /// <summary>
    /// Remembers the entered address in a cookie for 300 days, then sends that address one HTML
    /// message holding a report link for each selected student.
    /// </summary>
    protected void BButton_EmailAdmin_Click(object sender, EventArgs e)
    {
        string EMail = this.bTextBox_EMailAdmin.Text.Trim();
        // An empty address ends the handler with no cookie written and no mail sent.
        if (EMail == "")
            return;

        // Removing the cookie from the request changes only this request's collection; the
        // browser's copy is replaced by the response cookie of the same name.
        this.Request.Cookies.Remove(ADMIN_EMAIL_COOKIE_NAME);
        HttpCookie cookie = new HttpCookie(ADMIN_EMAIL_COOKIE_NAME);
        cookie.Values.Add(ADMIN_EMAIL_COOKIE_NAME, EMail);
        cookie.Expires = DateTime.Now.AddDays(300);
        this.Response.Cookies.Add(cookie);

        // The exam's date and description make up the subject, and the institution entity supplies
        // the SMTP settings and the sender address.
        SinavlarBLL sinavBLL = new SinavlarBLL();
        sinavBLL.Get(SinavID);

        KurumBLL kurumBLL = new KurumBLL();
        kurumBLL.KurumID = currentUser.KurumID;

        kurumBLL.Get();
        string konu = sinavBLL.SinavTarihi.ToLongDateString() + "/" + sinavBLL.SinavAciklamasi + " " + ResourceManager.GetString("SinavPuanHesaplama_SinavSonuclari");
        string text = "<html>";

        foreach (GridDataItem item in grdSinavOgrencileri.SelectedItems)
        {

            // The link base is the current URL path cut at its last slash, so for a page path
            // ending in /app/Page.aspx the links begin with the part ending in /app.
            string Link = this.Request.Url.GetLeftPart(UriPartial.Path);
            Link = Link.Substring(0, Link.LastIndexOf("/"));

            // Grid cell texts go into the HTML as they are; each link carries ReportType=1, the
            // exam ID, the student's user ID and the exam type ID.
            text += "<a href='" + Link + "/DesktopModules/Reports/ExternalReports.aspx?ReportType=1&" +
                ExternalReports.PARAM_SINAVID + "=" + SinavID + "&" +
                ExternalReports.PARAM_USERID + "=" + item[OgrencilerBLL.DAL.FIELD_USERID].Text + "&" +
                ExternalReports.PARAM_SINAVTURID + "=" + ((int)sinavBLL.SinavTurID).ToString() + "'>" +
                item[KisilerBLL.DAL.FIELD_ADI].Text + " " + item[KisilerBLL.DAL.FIELD_SOYADI].Text +
                "(" + item[OgrencilerBLL.DAL.FIELD_OGRENCINUMARASI].Text + ") " + ResourceManager.GetString("SinavPuanHesaplama_SinavSonucBelgesi") + "</a><br><br>";
        }
        text += "</html>";

        // SendMail is configured through per-thread static fields from the institution's SMTP settings before
        // each send.
        SendMail._host = kurumBLL.SmtpHost;
        SendMail._username = kurumBLL.SmtpUserName;
        SendMail._password = kurumBLL.SmtpPassword;
        SendMail._port = kurumBLL.SmtpPort;

        // An empty return is treated as success, and any other text is shown as the error.
        string ErrorText = SendMail.MailSend(EMail, kurumBLL.SmtpUserName, konu, text, "");
        if (ErrorText == "")
            new bMessageBox(this).showMessage("SinavPuanHesaplama_MSGOK");
        else
            new bMessageBox(this).showMessage(ErrorText);

    }
    /// <summary>
    /// Sends each selected student a message at the student's own address. The first failure shows
    /// its error and returns, so later students are not mailed and no success message is shown.
    /// </summary>
    protected void BButton_EmailOgrenci_Click(object sender, EventArgs e)
    {

        SinavlarBLL sinavBLL = new SinavlarBLL();
        sinavBLL.Get(SinavID);

        KurumBLL kurumBLL = new KurumBLL();
        kurumBLL.KurumID = currentUser.KurumID;

        kurumBLL.Get();
        string konu = sinavBLL.SinavTarihi.ToLongDateString() + "/" + sinavBLL.SinavAciklamasi + " " + ResourceManager.GetString("SinavPuanHesaplama_SinavSonuclari");

        foreach (GridDataItem item in grdSinavOgrencileri.SelectedItems)
        {
            string EMail = Server.HtmlDecode(item[KisilerBLL.DAL.FIELD_EPOSTA].Text).Trim();
            // Students with no e-mail address (an empty cell's &nbsp;) are skipped.
            if (EMail == "")
                continue;

            string Link = this.Request.Url.GetLeftPart(UriPartial.Path);
            Link = Link.Substring(0, Link.LastIndexOf("/"));


            string text = "<html><a href='" + Link + "/DesktopModules/Reports/ExternalReports.aspx?ReportType=1&" +
                ExternalReports.PARAM_SINAVID + "=" + SinavID + "&" +
                ExternalReports.PARAM_USERID + "=" + item[OgrencilerBLL.DAL.FIELD_USERID].Text + "&" +
                ExternalReports.PARAM_SINAVTURID + "=" + ((int)sinavBLL.SinavTurID).ToString() + "'>" +
                item[KisilerBLL.DAL.FIELD_ADI].Text + " " + item[KisilerBLL.DAL.FIELD_SOYADI].Text +
                "(" + item[OgrencilerBLL.DAL.FIELD_OGRENCINUMARASI].Text + ") " + ResourceManager.GetString("SinavPuanHesaplama_SinavSonucBelgesi") + "</a><br><br>";
            text += "</html>";

            // SMTP settings are reassigned before every send, so each call sees the current
            // institution's values in the static fields.
            SendMail._host = kurumBLL.SmtpHost;
            SendMail._username = kurumBLL.SmtpUserName;
            SendMail._password = kurumBLL.SmtpPassword;
            SendMail._port = kurumBLL.SmtpPort;

            string ErrorText = SendMail.MailSend(EMail, kurumBLL.SmtpUserName, konu, text, "");
            if (ErrorText != "")
            {
                new bMessageBox(this).showMessage(ErrorText);
                return;
            }
        }
        new bMessageBox(this).showMessage("SinavPuanHesaplama_MSGOK");
    }
    #endregion

    #region Methods
    /// <summary>
    /// Prefills the admin address from the cookie, binds the grid, and swaps the scoring table for
    /// the SMS table. It then fills the recipient drop-down from MesajGonderimTipleri with the
    /// first item selected.
    /// </summary>
    private void loadSMS()
    {
        if (this.Request.Cookies[ADMIN_EMAIL_COOKIE_NAME] != null)
        {
            HttpCookie cookie = this.Request.Cookies.Get(ADMIN_EMAIL_COOKIE_NAME);
            this.bTextBox_EMailAdmin.Text = cookie.Values[ADMIN_EMAIL_COOKIE_NAME];
        }
        grdSinavOgrencileri.Rebind();
        TableMain.Visible = false;
        tableSMS.Visible = true;
        tableSMS.Style[HtmlTextWriterStyle.Display] = "block";
        ddlMesajGondermeSecenekleri.Items.Clear();
        ddlMesajGondermeSecenekleri.DataSourceEnum = typeof(MesajGonderimTipleri);
        ddlMesajGondermeSecenekleri.Items[0].Selected = true;
    }
    /// <summary>
    /// Builds a Nodes element with one Dugum child per grid row; each child carries the row's
    /// trimmed, decoded SinavOgrenciID under the attribute named by FIELD_SINAVOGRENCIID.
    /// </summary>
    private string MakeSinavOgrencileriXml()
    {
        StringBuilder sb = new StringBuilder();
        // The writer must be closed before the builder is read, so that buffered output reaches
        // it.
        XmlWriter xw = XmlWriter.Create(sb);
        if (xw != null)
        {
            xw.WriteStartElement("Nodes");
            foreach (GridDataItem item in this.grdSinavOgrencileri.Items)
            {
                xw.WriteStartElement("Dugum");
                xw.WriteAttributeString(SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID, Server.HtmlDecode(item["SinavOgrenciID"].Text).Trim());
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.Close();
        }
        return sb.ToString();
    }
    /// <summary>
    /// Matches each selected grid row to its score row in ds by SINAVOGRENCIID, skipping rows with
    /// no usable phone or no score row. The message holds the name, surname, a label, the short
    /// exam date, a label, the exam type name, a label and the scores picked by exam type.
    /// </summary>
    private List<PhoneItem> getPhoneItems(SinavlarBLL sinav, DataSet ds)
    {
        List<PhoneItem> returnList = new List<PhoneItem>();

        string ogrenci = ResourceManager.GetString("SMSManager_Ogrenci");
        string tarih = ResourceManager.GetString("SMSManager_Tarih");
        string sinavSonuclari = ResourceManager.GetString("SMSManager_SinavSonuclari");

        foreach (GridDataItem item in this.grdSinavOgrencileri.SelectedItems)
        {
            PhoneItem phoneItem = this.GetPhoneItem(item, (MesajGonderimTipleri)this.ddlMesajGondermeSecenekleri.SelectedIndex + 1);
            if (phoneItem != null)
            {
                // Builds a filter of the form FIELD='id' with the field constant's value as the
                // column name, matched against the first table of ds.
                String guid = SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID + "='" + Server.HtmlDecode(item[SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID].Text).Trim() + "'";
                DataRow[] drs = ds.Tables[0].Select(guid);
                // Only the first matching score row is used.
                if (drs.Length != 0)
                {
                    phoneItem.Mesaj = Server.HtmlDecode(item["Adi"].Text).Trim() + " " +
                        Server.HtmlDecode(item["Soyadi"].Text).Trim() + " " +
                        ogrenci + " " + sinav.SinavTarihi.ToShortDateString() + " " + tarih + " " + sinav.SinavTurID.ToString() + " " + sinavSonuclari + " " ;

                    // Score columns are named by the integer value of a PuanTipleri member, so
                    // each score is read with that number as the column name and written as
                    // Name:value. Exam types not listed here get no scores added but are still
                    // sent.
                    switch (sinav.SinavTurID)
                    {
                        case SinavTurleri.LGS:
                            phoneItem.Mesaj += PuanTipleri.Tamami.ToString() + ":" + drs[0][((int)PuanTipleri.Tamami).ToString()].ToString();
                            break;
                        case SinavTurleri.KPSS:
                            phoneItem.Mesaj += PuanTipleri.KPSS.ToString() + ":" + drs[0][((int)PuanTipleri.KPSS).ToString()].ToString();
                            break;
                        case SinavTurleri.YGS:
                            phoneItem.Mesaj += PuanTipleri.YGS.ToString() + ":" + drs[0][((int)PuanTipleri.YGS).ToString()].ToString();
                            break;
                        case SinavTurleri.DYS_Bahcelievler:
                            // DYS_Bahcelievler adds six pairs separated by spaces, with no space
                            // after the last one.
                            phoneItem.Mesaj += PuanTipleri.YetenekligiGelistirme.ToString() + ":" + drs[0][((int)PuanTipleri.YetenekligiGelistirme).ToString()].ToString() + " ";
                            phoneItem.Mesaj += PuanTipleri.BursaHazirlayacakOrtalama.ToString() + ":" + drs[0][((int)PuanTipleri.BursaHazirlayacakOrtalama).ToString()].ToString() + " ";
                            phoneItem.Mesaj += PuanTipleri.BursaHazirlayacakStandartSapma.ToString() + ":" + drs[0][((int)PuanTipleri.BursaHazirlayacakStandartSapma).ToString()].ToString() + " ";
                            phoneItem.Mesaj += PuanTipleri.YKSHazirlayacakOrtalama.ToString() + ":" + drs[0][((int)PuanTipleri.YKSHazirlayacakOrtalama).ToString()].ToString() + " ";
                            phoneItem.Mesaj += PuanTipleri.YKSHazirlayacakStandartSapma.ToString() + ":" + drs[0][((int)PuanTipleri.YKSHazirlayacakStandartSapma).ToString()].ToString() + " ";
                            phoneItem.Mesaj += PuanTipleri.YKSHazirlayacak.ToString() + ":" + drs[0][((int)PuanTipleri.YKSHazirlayacak).ToString()].ToString();
                            break;
                        case SinavTurleri.DYS_Seckin:
                            // DYS_Seckin adds eleven pairs separated by spaces, with no space
                            // after the last one.
                            phoneItem.Mesaj += PuanTipleri.YDTDil.ToString() + ":" + drs[0][((int)PuanTipleri.YDTDil).ToString()].ToString() + " ";
                            phoneItem.Mesaj += PuanTipleri.YDTTarih.ToString() + ":" + drs[0][((int)PuanTipleri.YDTTarih).ToString()].ToString() + " ";
                            phoneItem.Mesaj += PuanTipleri.YDTCografya.ToString() + ":" + drs[0][((int)PuanTipleri.YDTCografya).ToString()].ToString() + " ";
                            phoneItem.Mesaj += PuanTipleri.YDTFelsefe.ToString() + ":" + drs[0][((int)PuanTipleri.YDTFelsefe).ToString()].ToString() + " ";
                            phoneItem.Mesaj += PuanTipleri.YDTTurkce.ToString() + ":" + drs[0][((int)PuanTipleri.YDTTurkce).ToString()].ToString() + " ";
                            phoneItem.Mesaj += PuanTipleri.YDTMatematik.ToString() + ":" + drs[0][((int)PuanTipleri.YDTMatematik).ToString()].ToString() + " ";
                            phoneItem.Mesaj += PuanTipleri.YDTFen.ToString() + ":" + drs[0][((int)PuanTipleri.YDTFen).ToString()].ToString() + " ";
                            phoneItem.Mesaj += PuanTipleri.YDTSinavOrtalamasi.ToString() + ":" + drs[0][((int)PuanTipleri.YDTSinavOrtalamasi).ToString()].ToString() + " ";
                            phoneItem.Mesaj += PuanTipleri.YDTToplamOrtalama.ToString() + ":" + drs[0][((int)PuanTipleri.YDTToplamOrtalama).ToString()].ToString() + " ";
                            phoneItem.Mesaj += PuanTipleri.YDTGenelPuan.ToString() + ":" + drs[0][((int)PuanTipleri.YDTGenelPuan).ToString()].ToString() + " ";
                            phoneItem.Mesaj += PuanTipleri.YDTGenelIndex.ToString() + ":" + drs[0][((int)PuanTipleri.YDTGenelIndex).ToString()].ToString();
                            break;
                    }
                    returnList.Add(phoneItem);
                }
            }
        }
        return returnList;
    }
    /// <summary>
    /// Creates a phone item from the row's number, name, surname and class, then sets exactly one
    /// GSM field for the recipient type, or returns null when that number is empty. For the
    /// first-available option the order is guardian, student, mother, father, so a row with only
    /// mother and father numbers gets AnneGSM.
    /// </summary>
    private PhoneItem GetPhoneItem(GridDataItem item, MesajGonderimTipleri gonderimTipi)
    {
        PhoneItem returnItem = null;
        returnItem = new PhoneItem(string.Empty, item["OgrenciNumarasi"].Text, item["Adi"].Text, item["Soyadi"].Text, item["SinifKodu"].Text);

        // HtmlDecode and Trim turn an empty grid cell into an empty string, which the checks below
        // treat as no number.
        string ogrCep = Server.HtmlDecode(item["CepTelefonu"].Text).Trim();
        string velCep = Server.HtmlDecode(item["VeliCepTelefonu"].Text).Trim();
        string anneCep = Server.HtmlDecode(item["AnneCepTelefonu"].Text).Trim();
        string babaCep = Server.HtmlDecode(item["BabaCepTelefonu"].Text).Trim();

        if (gonderimTipi == MesajGonderimTipleri.Ogrenci)
        {
            if (ogrCep != string.Empty)
            {
                returnItem.OgrenciGSM = ogrCep;
                return returnItem;
            }
            return null;
        }
        else if (gonderimTipi == MesajGonderimTipleri.Anne)
        {
            if (anneCep != string.Empty)
            {
                returnItem.AnneGSM = anneCep;
                return returnItem;
            }
            return null;
        }
        else if (gonderimTipi == MesajGonderimTipleri.Baba)
        {
            if (babaCep != string.Empty)
            {
                returnItem.BabaGSM = babaCep;
                return returnItem;
            }
            return null;
        }
        else if (gonderimTipi == MesajGonderimTipleri.Veli)
        {
            if (velCep != string.Empty)
            {
                returnItem.VeliGSM = velCep;
                return returnItem;
            }
            return null;
        }
        else if (gonderimTipi == MesajGonderimTipleri.Ogrenci_Anne_Baba_Veli_Ilklerine)
        {
            if (velCep != string.Empty)
            {
                returnItem.VeliGSM = velCep;
                return returnItem;
            }
            else if (ogrCep != string.Empty)
            {
                returnItem.OgrenciGSM = ogrCep;
                return returnItem;
            }
            else if (anneCep != string.Empty)
            {
                returnItem.AnneGSM = anneCep;
                return returnItem;
            }
            else if (babaCep != string.Empty)
            {
                returnItem.BabaGSM = babaCep;
                return returnItem;
            }
            else
                return null;
        }
        else
            return null;
    }
    /// <summary>
    /// Loads the exam for its type and lists the school's students, then writes progress to the
    /// label and flushes the response. Next it calls SinavSonucBelgesi, KonuAnalizi and
    /// KazanimAnalizi for each student, each with a final argument of true.
    /// </summary>
    private void OkulaAitPDFHazirla(string sinavOkulID, long Max)
    {
        SinavlarBLL sinavBLL = new SinavlarBLL();
        sinavBLL.Get(SinavID);
        DataSet ds = new SinavOgrencileriBLL().FindBySinavOkulID(sinavOkulID);
        // For the second of five schools with 30 students, the label reads 2 / 5 (30).
        bLabel_SinavVeliRaporlariniHazirlama.Text = (this.veliOkulSira + 1).ToString() + " / " + Max.ToString() + " (" + ds.Tables[0].Rows.Count.ToString() + ")";
        // Flushing sends the output written so far to the browser before report generation begins.
        Response.Flush();
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            // The result document gets the student's user ID, while the two analyses get the
            // exam-student ID.
            new OgrenciListeleriExecute(this.Page).SinavSonucBelgesi(SinavID, dr[SinavOgrencileriBLL.DAL.FIELD_USERID].ToString(), sinavBLL.SinavTurID, true);
            new OgrenciListeleriExecute(this.Page).KonuAnalizi(SinavID, dr[SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID].ToString(), true);
            new OgrenciListeleriExecute(this.Page).KazanimAnalizi(SinavID, dr[SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID].ToString(), true);
        }

    }
    /// <summary>
    /// Deletes WordDocs\SinavID under the site root with all its contents. The parameter shadows
    /// the property, and any exception is caught and ignored, so a missing or locked folder never
    /// stops the caller.
    /// </summary>
    private void deleteSinavPDFDirectory(String SinavID)
    {
        try{
            string path = Path.Combine(Server.MapPath("~/"), "WordDocs\\" + SinavID);
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }catch{}
    }
    /// <summary>
    /// True only while the exam is not evaluated and the user is either a teacher allowed to edit
    /// it or its opener; an evaluated exam returns false even for its owner.
    /// </summary>
    private bool SinaviDegistirmeYetkisi()
    {
        if ((!AktifSinav.IsDegerlendirildi && SinavOgretmen.IsDegistirebilir)
            || (!AktifSinav.IsDegerlendirildi && AktifSinav.UserID == currentUser.Kullanici.UserID))
            return true;
        return false;
    }
    /// <summary>
    /// Same rights without the evaluation condition, so after evaluation the owner or an editing
    /// teacher can still cancel results and send messages.
    /// </summary>
    private bool DegistirmeYetkisi()
    {
        if (SinavOgretmen.IsDegistirebilir
            || AktifSinav.UserID == currentUser.Kullanici.UserID)
            return true;
        return false;
    }
    /// <summary>
    /// True when the current user is the one who opened the active exam.
    /// </summary>
    private bool SinaviAcan()
    {
        return AktifSinav.UserID == currentUser.Kullanici.UserID;
    }

    #endregion
}
