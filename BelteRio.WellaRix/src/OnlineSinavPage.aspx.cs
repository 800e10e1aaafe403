/*
 * Code-behind for a page where a signed-in student takes an online test with a timer, shown one
 * question at a time. OnInit checks that the student record named by the soid query value belongs
 * to the current user, picks or reads a booklet, builds one button per section and shows the first
 * question. State is split between ViewState (test, booklet, student record, selected question,
 * active section index), Session (previous question, previous time counter, selected section) and
 * the hdnSoruSure hidden field. Every navigation handler updates the selected IDs, usually through
 * the sinavDersSoruSelector control's initializeForm, and then calls loadSoru, which first stores
 * the answer text and time for the previous question and then renders the new one. Choice clicks
 * go through cevapKaydet_Click, and an AJAX request to RAM ends the test through sinaviBitir.
 */
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.OD.Business.App_Entities;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using Telerik.WebControls;

public class DesktopModules_Sinav_OnlineSinavPage : Page
{
    protected HtmlGenericControl divOnlineSinav;
    protected bButton btnASikki;
    protected bButton btnBSikki;
    protected bButton btnCSikki;
    protected bButton btnDSikki;
    protected bButton btnESikki;
    protected bButton btnOnceki;
    protected bButton btnSonraki;
    protected HtmlTableCell tdDersSelAlt;
    protected HtmlGenericControl divSure;
    protected bLabel lblKalanSureTxt;
    protected bLabel lblKalanSure;
    protected HtmlTableCell sinaviBitirTD;
    protected Image Image_UploadOnlineSinavLogo;
    /// <summary>
    /// Holds the total test time in seconds, written only on the first request of a test that has
    /// not been evaluated yet: for a duration of 40 minutes it is "2400".
    /// </summary>
    protected HiddenField hdn;
    /// <summary>
    /// Backing store for SoruSure; its value comes back with each posted form, and loadSoru
    /// compares it with OncekiSoruSure to work out the time spent on a question.
    /// </summary>
    protected HiddenField hdnSoruSure;
    /// <summary>
    /// Holds the test duration in minutes, or the minutes left before the end time when that is
    /// shorter and the test has not been evaluated.
    /// </summary>
    protected HiddenField hdnSinavSuresi;
    /// <summary>
    /// Telerik AJAX manager: its settings pair a control that starts a partial request with the
    /// controls refreshed by it, and its AjaxRequest event ends the test.
    /// </summary>
    protected RadAjaxManager RAM;
    protected bWindow BWindow;
    protected bLoadingPanel loadingSoru;
    protected Panel pnlSoru;
    protected HtmlGenericControl divSoru;
    protected HtmlGenericControl divShowSoru;
    protected HiddenField hdnSinavKitapcikSoruID;
    protected HtmlTableCell tdSoruNo;
    protected HtmlTableCell tdSoruMetni;
    protected Panel PanelCevapSiklariAltAlta;
    protected HtmlTableCell tdCevapAltAlta1;
    protected HtmlTableCell tdCevapAltAlta2;
    protected HtmlTableCell tdCevapAltAlta3;
    protected HtmlTableCell tdCevapAltAlta4;
    protected HtmlTableCell tdCevapAltAlta5;
    protected Panel PanelCevapSiklariIkili;
    protected HtmlTableCell tdCevapIkili1;
    protected HtmlTableCell tdCevapIkili2;
    protected HtmlTableCell tdCevapIkili3;
    protected HtmlTableCell tdCevapIkili4;
    protected HtmlTableCell tdCevapIkili5;
    protected Panel PanelCevapSiklariYanYana;
    protected HtmlTableCell tdCevapYanYana1;
    protected HtmlTableCell tdCevapYanYana2;
    protected HtmlTableCell tdCevapYanYana3;
    protected HtmlTableCell tdCevapYanYana4;
    protected HtmlTableCell tdCevapYanYana5;
    protected Panel PanelKlasikSinav;
    protected bTextBox txtOgrenciCevabi;
    protected Panel pnlYanitlar;
    protected HtmlGenericControl divYanitlar;
    protected bLabel lblDurum;
    protected bHyperLink btnSinav;
    protected bLoadingPanel loadingSoruSel;
    protected Panel pnlDersSoruSelector;
    protected bLabel lblDersler;
    protected HtmlGenericControl divDersler;
    /// <summary>
    /// Container for the section buttons that loadSinavDersleri creates at run time, named
    /// btnDers1, btnDers2 and so on in row order; the section handlers find them by building these
    /// IDs from AktifDers.
    /// </summary>
    protected Panel phDersler;
    protected HtmlGenericControl divSoruSelector;
    /// <summary>
    /// User control that lists the questions of the selected section; after its initializeForm
    /// runs, this page reads back which section and booklet question it settled on.
    /// </summary>
    protected DesktopModules_Sinav_SinavDersSoruSelector sinavDersSoruSelector;
    protected bLabel lblBolumTxt;
    protected HtmlGenericControl divBolum;
    protected bLabel lblBolum;
    /// <summary>
    /// Width applied to the side-by-side answer cells; it is an instance field, so it starts empty
    /// on every request and is set again in loadSoru.
    /// </summary>
    private string _tdWidth;
    /// <summary>
    /// Used to turn stored byte content (question text, choice text, typed answers) into strings
    /// and typed answers back into bytes.
    /// </summary>
    private UTF8Encoding enc;

    public DesktopModules_Sinav_OnlineSinavPage()
    {
        this._tdWidth = "";
        this.enc = new UTF8Encoding();
    }

    /// <summary>
    /// Moves to the section after the active one. The next button's ID is built from AktifDers + 1,
    /// so on section 2 it looks for btnDers3; on the last section no button is found and only the
    /// current question is reloaded.
    /// </summary>
    protected void btnSonrakiDers_Click(object sender, EventArgs e)
    {
        bButton button = (bButton)this.phDersler.FindControl("btnDers" + (this.AktifDers + 1));
        if (button != null)
        {
            // The selector is pointed at the new section and initialized first, so the booklet
            // question it picks is the one loadSoru renders.
            this.SelectedSinavDersID = button.Value;
            this.sinavDersSoruSelector.SelectedSinavDersID = this.SelectedSinavDersID;
            this.sinavDersSoruSelector.initializeForm();
            this.SelectedSinavKitapcikSoruID = this.sinavDersSoruSelector.SelectedSinavKitapcikSoruID;
            this.loadSoru();
            ((bButton)this.phDersler.FindControl("btnDers" + this.AktifDers)).CssClass = "DersButton";
            button.CssClass = "SelectedDersButton";
            this.AktifDers++;
            // Reads the label from the button that is active after the increment, which is the one
            // just selected.
            this.lblBolum.Text = ((bButton)this.phDersler.FindControl("btnDers" + this.AktifDers)).Text;
        }
        else
        {
            // No following section: the current question is redrawn, which also stores the answer
            // and time for the previous question.
            this.loadSoru();
            this.lblBolum.Text = ((bButton)this.phDersler.FindControl("btnDers" + this.AktifDers)).Text;
        }
    }

    /// <summary>
    /// Moves to the section before the active one; from section 1 num is 0, so nothing changes
    /// except that the current question is reloaded.
    /// </summary>
    protected void btnOncekiDers_Click(object sender, EventArgs e)
    {
        int num = this.AktifDers - 1;
        if (num != 0)
        {
            bButton button = (bButton)this.phDersler.FindControl("btnDers" + num);
            if (button != null)
            {
                this.SelectedSinavDersID = button.Value;
                this.sinavDersSoruSelector.SelectedSinavDersID = this.SelectedSinavDersID;
                this.sinavDersSoruSelector.initializeForm();
                this.SelectedSinavKitapcikSoruID = this.sinavDersSoruSelector.SelectedSinavKitapcikSoruID;
                this.loadSoru();
                ((bButton)this.phDersler.FindControl("btnDers" + this.AktifDers)).CssClass = "DersButton";
                button.CssClass = "SelectedDersButton";
                this.AktifDers = num;
                this.lblBolum.Text = ((bButton)this.phDersler.FindControl("btnDers" + this.AktifDers)).Text;
            }
        }
        else
        {
            this.loadSoru();
        }
    }

    /// <summary>
    /// Toggles a choice for the question shown. The clicked choice button carries the attributes
    /// that loadSoru wrote on it: Secili ("1" when this choice is already stored), the exam
    /// question ID and the booklet question ID.
    /// </summary>
    protected void cevapKaydet_Click(object sender, EventArgs e)
    {
        // Secili is parsed as an integer and then as a boolean, so "1" means selected and "0"
        // means not; a value that is not a number makes Convert.ToInt32 throw.
        bool flag = Convert.ToBoolean(Convert.ToInt32(((bButton)sender).Attributes["Secili"]));
        SinavOgrenciSoruCevaplariBLL lbll = new SinavOgrenciSoruCevaplariBLL();
        this.SelectedSinavSoruID = ((bButton)sender).Attributes[SinavSorulariBLL.DAL.FIELD_SINAVSORUID];
        if (flag)
        {
            // Clicking a selected choice again removes the stored answer for this student and
            // question, which leaves the question blank.
            lbll.DeleteBySinavOgrenciIDSinavSoruID(this.SinavOgrenciID, this.SelectedSinavSoruID);
        }
        else
        {
            // An empty ID and zero score, correctness and time are sent with the new answer; the
            // button's Value is the booklet answer-order row that loadSoru assigned to this
            // letter.
            lbll.SinavOgrenciSoruCevapID = string.Empty;
            lbll.AldigiPuan = 0M;
            lbll.IsDogru = false;
            lbll.SinavKitapcikSoruCevapSiraID = ((bButton)sender).Value;
            lbll.SinavOgrenciID = this.SinavOgrenciID;
            lbll.SinavSoruID = this.SelectedSinavSoruID;
            lbll.Sure = 0;
            try
            {
                lbll.SaveForOnlineSinav();
            }
            catch (Exception exception)
            {
                // A failed save is reported to the browser through a message box script, and the
                // method still goes on to redraw the question.
                this.RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(exception).Message));
            }
        }
        // The question is redrawn from the booklet question ID kept on the button, so the choice
        // colors show the new stored state.
        this.SelectedSinavKitapcikSoruID = ((bButton)sender).Attributes[SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKSORUID];
        this.loadSoru();
    }

    /// <summary>
    /// Handles a click on a section button; when sender is not a bButton the section already stored
    /// in Session is kept and only the selector and question are refreshed.
    /// </summary>
    protected void dersBtn_Click(object sender, EventArgs e)
    {
        bButton button = sender as bButton;
        if (button != null)
        {
            this.SelectedSinavDersID = button.Value;
        }
        this.sinavDersSoruSelector.SelectedSinavDersID = this.SelectedSinavDersID;
        this.sinavDersSoruSelector.initializeForm();
        // The selector may change the section while initializing, so its choice is copied back as
        // the source of truth.
        this.SelectedSinavDersID = this.sinavDersSoruSelector.SelectedSinavDersID;
        this.SelectedSinavKitapcikSoruID = this.sinavDersSoruSelector.SelectedSinavKitapcikSoruID;
        if (button != null)
        {
            button.CssClass = "SelectedDersButton";
            // Every control in phDersler is cast to bButton; this holds because loadSinavDersleri
            // adds nothing else to that panel.
            for (int i = 0; i < this.phDersler.Controls.Count; i++)
            {
                if (button.ID != this.phDersler.Controls[i].ID)
                {
                    ((bButton) this.phDersler.Controls[i]).CssClass = "DersButton";
                }
            }
            this.lblBolum.Text = button.Text;
        }
        // The label's Value carries the section ID, while its Text carries the section name.
        this.lblBolum.Value = this.SelectedSinavDersID;
        if (button != null)
        {
            // Recovers the 1-based section index from the button ID: for "btnDers3" IndexOf
            // returns 0, adding the 7 letters of "btnDers" gives 7, and Substring(7) yields "3".
            this.AktifDers = this.AktifDers = Convert.ToInt32(button.ID.Substring(button.ID.IndexOf("btnDers") + 7));
        }
        this.loadSoru();
    }

    /// <summary>
    /// Runs on every request before Page_Load and before any click handler, so the access check
    /// applies to postbacks as well.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        SinavOgrencileriBLL sinavOgrenci = new SinavOgrencileriBLL();
        sinavOgrenci.Get(base.Request.QueryString["soid"]);
        // Falls back to rebuilding the user from a cookie when the Session holds no user.
        CurrentUser user = (CurrentUser) (this.Session["currentUser"] ?? CurrentUser.LoadSessionFromCookie(this));
        if ((user == null) || (sinavOgrenci.UserID != user.Kullanici.UserID))
        {
            // Passing true ends the response right after the redirect, so nothing below runs for a
            // user who does not own this student record.
            base.Response.Redirect("~/Admin/AccessDenied.aspx", true);
        }
        if (!base.Page.IsPostBack)
        {
            // Both time counters start at 0, so the first loadSoru below finds no change in time
            // or question and stores nothing.
            this.SoruSure = 0;
            this.OncekiSoruSure = 0;
            // Emptied so that loadSinavDersleri makes the first section the selected one.
            this.SelectedSinavDersID = string.Empty;
            this.OncekiSinavKitapcikSoruID = string.Empty;
            if (base.Request.QueryString["sid"] != null)
            {
                this.SinavID = base.Request.QueryString["sid"];
            }
            if (base.Request.QueryString["soid"] != null)
            {
                this.SinavOgrenciID = base.Request.QueryString["soid"];
            }
            // Without a skid value a booklet is drawn at random from the test's booklets and saved
            // on the student record; Random.Next(0, 3) returns 0, 1 or 2 when there are three.
            if (string.IsNullOrEmpty(base.Request.QueryString["skid"]))
            {
                SinavKitapciklariBLL lbll = new SinavKitapciklariBLL();
                DataSet set = lbll.Find(this.SinavID);
                if ((set.Tables.Count > 0) && (set.Tables[0].Rows.Count > 0))
                {
                    Random random = new Random();
                    int index = random.Next(0, set.Tables[0].Rows.Count);
                    this.SinavKitapcikID = set.Tables[0].Rows[index][SinavKitapciklariBLL.DAL.FIELD_SINAVKITAPCIKID].ToString();
                    SinavOgrencileriBLL lbll2 = new SinavOgrencileriBLL();
                    lbll2.Get(this.SinavOgrenciID);
                    lbll2.SinavKitapcikID = this.SinavKitapcikID;
                    lbll2.Save();
                }
            }
            else
            {
                this.SinavKitapcikID = base.Request.QueryString["skid"];
            }
            // Read before loadSoru, because loadSoru neither saves answers nor colors choices as
            // right or wrong until this flag is known.
            this.IsDegerlendirildi = new SinavOgrencileriBLL().FindIsSinaviCevaplamis(this.SinavOgrenciID);
            if (base.Request.QueryString["css"] != null)
            {
                this.CevapSikSayisi = Convert.ToInt32(base.Request.QueryString["css"]);
            }
            this.sinavDersSoruSelector.SinavKitapcikID = this.SinavKitapcikID;
            this.sinavDersSoruSelector.SinavID = this.SinavID;
            this.sinavDersSoruSelector.SinavOgrenciID = this.SinavOgrenciID;
            // Must run before the selector is initialized, since it fills in SelectedSinavDersID
            // from the first section row.
            this.loadSinavDersleri();
            this.sinavDersSoruSelector.SelectedSinavDersID = this.SelectedSinavDersID;
            this.sinavDersSoruSelector.initializeForm();
            this.SelectedSinavDersID = this.sinavDersSoruSelector.SelectedSinavDersID;
            this.SelectedSinavKitapcikSoruID = this.sinavDersSoruSelector.SelectedSinavKitapcikSoruID;
            // Setting the previous question equal to the current one keeps the first loadSoru from
            // saving an answer for a question that was never shown.
            this.OncekiSinavKitapcikSoruID = this.SelectedSinavKitapcikSoruID;
            this.loadSoru();
            SinavlarBLL lbl3 = new SinavlarBLL();
            lbl3.Get(this.SinavID);
            this.hdnSinavSuresi.Value = lbl3.SinavSuresi.ToString();
            // Time left until the test's end date; for example, 25 minutes left on a 40-minute
            // test makes the value below "25", with any fractional minutes kept in the text.
            TimeSpan span = lbl3.SinavBitisTarihi.Subtract(DateTime.Now);
            if ((span.TotalMinutes < lbl3.SinavSuresi) && !this.IsDegerlendirildi)
            {
                this.hdnSinavSuresi.Value = span.TotalMinutes.ToString();
            }
            if (this.IsDegerlendirildi)
            {
                // An evaluated test is shown read-only: the choice buttons are disabled and the
                // full duration is shown, as "40:00" for 40 minutes.
                this.pnlYanitlar_Set(false);
                this.lblKalanSure.Text = lbl3.SinavSuresi + ":00";
                this.lblKalanSureTxt.Text = "OnlineSinav_SinavSuresi";
                this.tdDersSelAlt.Attributes.Add("class", "DersSoruSelector_Alt_IsDegerlendirildi");
            }
            else
            {
                this.hdn.Value = (lbl3.SinavSuresi * 60).ToString();
            }
        }
    }

    /// <summary>
    /// On postbacks this repeats the query-string reading and rebuilds the dynamic section buttons,
    /// which must exist again on each request for their Click events to be raised. On the first
    /// request it only loads the logo.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (base.Page.IsPostBack)
        {
            if (base.Request.QueryString["sid"] != null)
            {
                this.SinavID = base.Request.QueryString["sid"];
            }
            if (base.Request.QueryString["soid"] != null)
            {
                this.SinavOgrenciID = base.Request.QueryString["soid"];
            }
            // Same booklet choice as in OnInit; it runs on every postback, so without skid a new
            // random pick is drawn and saved on each one.
            if (string.IsNullOrEmpty(base.Request.QueryString["skid"]))
            {
                SinavKitapciklariBLL lbll = new SinavKitapciklariBLL();
                DataSet set = lbll.Find(this.SinavID);
                if ((set.Tables.Count > 0) && (set.Tables[0].Rows.Count > 0))
                {
                    Random random = new Random();
                    int index = random.Next(0, set.Tables[0].Rows.Count);
                    this.SinavKitapcikID = set.Tables[0].Rows[index][SinavKitapciklariBLL.DAL.FIELD_SINAVKITAPCIKID].ToString();
                    SinavOgrencileriBLL lbll2 = new SinavOgrencileriBLL();
                    lbll2.Get(this.SinavOgrenciID);
                    lbll2.SinavKitapcikID = this.SinavKitapcikID;
                    lbll2.Save();
                }
            }
            else
            {
                this.SinavKitapcikID = base.Request.QueryString["skid"];
            }
            if (base.Request.QueryString["css"] != null)
            {
                this.CevapSikSayisi = Convert.ToInt32(base.Request.QueryString["css"]);
            }
            this.sinavDersSoruSelector.SinavKitapcikID = this.SinavKitapcikID;
            this.sinavDersSoruSelector.SinavID = this.SinavID;
            this.sinavDersSoruSelector.SinavOgrenciID = this.SinavOgrenciID;
            this.loadSinavDersleri();
            // The question kept in ViewState is passed to the selector so that initializeForm
            // keeps the current question and section instead of resetting them.
            this.sinavDersSoruSelector.SelectedSinavKitapcikSoruID = this.SelectedSinavKitapcikSoruID;
            this.sinavDersSoruSelector.initializeForm();
            this.SelectedSinavDersID = this.sinavDersSoruSelector.SelectedSinavDersID;
            this.SelectedSinavKitapcikSoruID = this.sinavDersSoruSelector.SelectedSinavKitapcikSoruID;
        }
        else
        {
            // Repeats the OnInit lookup; OnInit has already filled SinavID from the query string
            // by this point.
            this.IsDegerlendirildi = new SinavOgrencileriBLL().FindIsSinaviCevaplamis(this.SinavOgrenciID);
            SinavlarBLL lbll = new SinavlarBLL();
            lbll.Get(this.SinavID);
            OkulBLL okul = new OkulBLL();
            okul.ConvertToEntity(OkulBLL.Get(lbll.OkulID));
            this.KurumID = okul.KurumID;
            this.Image_UploadOnlineSinavLogo.Visible = false;
            // The logo file is found by the organization ID of the test's school: KurumID "7"
            // gives ~/Kaynaklar/OnlineSinavLogo_7.jpg, and the image stays hidden when that file
            // does not exist.
            string path = "~/Kaynaklar/OnlineSinavLogo_" + this.KurumID + ".jpg";
            if (File.Exists(base.Server.MapPath(path)))
            {
                this.Image_UploadOnlineSinavLogo.Visible = true;
                this.Image_UploadOnlineSinavLogo.ImageUrl = path;
            }
        }
    }

    /// <summary>
    /// Any AJAX request sent through RAM ends the test; on success the browser gets the
    /// radCloseWindow() script, and on failure a message box built from the exception.
    /// </summary>
    protected void RAM_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        try
        {
            this.sinaviBitir();
            this.RAM.ResponseScripts.Add("radCloseWindow()");
        }
        catch (Exception exception)
        {
            this.RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(exception).Message));
        }
    }

    /// <summary>
    /// Raised by the question selector when a question is picked; the active section index is not
    /// changed here, only the label is refreshed from the button AktifDers points to.
    /// </summary>
    public void sinavSoruSelector_Click(object sender, DesktopModules_Sinav_SinavDersSoruSelector.SinavSoruSelectorEventArgs e)
    {
        this.SelectedSinavDersID = this.sinavDersSoruSelector.SelectedSinavDersID;
        this.SelectedSinavKitapcikSoruID = e.SinavKitapcikSoruID;
        this.loadSoru();
        if (this.phDersler.FindControl("btnDers" + this.AktifDers) != null)
        {
            this.lblBolum.Text = ((bButton) this.phDersler.FindControl("btnDers" + this.AktifDers)).Text;
            this.lblBolum.Value = this.sinavDersSoruSelector.SelectedSinavDersID;
        }
    }

    /// <summary>
    /// Marks the student's test as finished and, when the session user's active program is the
    /// Dershaneler value, runs the test's scoring calculation.
    /// </summary>
    private void sinaviBitir()
    {
        SinavlarBLL lbll = new SinavlarBLL();
        lbll.Get(this.SinavID);
        bool flag = false;
        try
        {
            lbll.SaveOnlineSinaviBitir(this.SinavOgrenciID);
            if (((CurrentUser) this.Session["currentUser"]).AktifFenrarioProgramID == FenrarioProgramlari.Dershaneler)
            {
                new SinavHesaplamaBLL().SinavHesapla(this.SinavID, false);
            }
        }
        catch
        {
            flag = true;
            throw;
        }
        if (!flag)
        {
            this.pnlYanitlar_Set(false);
            this.lblKalanSure.Text = lbll.SinavSuresi + ":00";
            this.lblKalanSureTxt.Text = "OnlineSinav_SinavSuresi";
            // Clearing onclick on the finish cell stops the browser from starting the finish
            // action again.
            this.sinaviBitirTD.Attributes["onclick"] = string.Empty;
        }
    }

    /// <summary>
    /// Creates one button per registered section of the test, in row order, each one wired to
    /// dersBtn_Click. When the query returns no table, the existing buttons are left as they are;
    /// with a table but no rows, the panel is emptied.
    /// </summary>
    private void loadSinavDersleri()
    {
        DataSet set = new SinavDersleriBLL().Find_KayitliOlanlarBySinavID(this.SinavID);
        if (set.Tables.Count > 0)
        {
            this.phDersler.Controls.Clear();
            for (int i = 0; i < set.Tables[0].Rows.Count; i++)
            {
                bButton button = new bButton();
                button.Text = set.Tables[0].Rows[i][DersBLL.DAL.FIELD_DERSADI].ToString();
                button.ToolTip = set.Tables[0].Rows[i][DersBLL.DAL.FIELD_DERSADI].ToString();
                button.Value = set.Tables[0].Rows[i][SinavDersleriBLL.DAL.FIELD_SINAVDERSID].ToString();
                button.CssClass = "DersButton";
                // The 1-based index in the ID is what AktifDers and the next and previous handlers
                // rely on.
                button.ID = "btnDers" + (i + 1);
                if (i != 0)
                {
                    // Each button carries its neighbours' section IDs as HTML attributes, with an
                    // empty value at either end of the list.
                    button.Attributes.Add("OncekiSinavDersID", set.Tables[0].Rows[i - 1][SinavDersleriBLL.DAL.FIELD_SINAVDERSID].ToString());
                }
                else
                {
                    button.Attributes.Add("OncekiSinavDersID", string.Empty);
                }
                if (i != (set.Tables[0].Rows.Count - 1))
                {
                    button.Attributes.Add("SonrakiSinavDersID", set.Tables[0].Rows[i + 1][SinavDersleriBLL.DAL.FIELD_SINAVDERSID].ToString());
                }
                else
                {
                    button.Attributes.Add("SonrakiSinavDersID", string.Empty);
                }
                button.Click += new EventHandler(this.dersBtn_Click);
                if (i == 0)
                {
                    // The first section becomes the selected one only when none is stored, and
                    // becomes the active index only when AktifDers is still 0, which is its unset
                    // value.
                    if (this.SelectedSinavDersID == string.Empty)
                    {
                        this.SelectedSinavDersID = button.Value;
                    }
                    if (this.AktifDers == 0)
                    {
                        this.AktifDers = 1;
                        this.lblBolum.Text = set.Tables[0].Rows[i][DersBLL.DAL.FIELD_DERSADI].ToString();
                    }
                    button.CssClass = "SelectedDersButton";
                }
                this.phDersler.Controls.Add(button);
                // Partial requests started inside the question selector refresh the question area
                // (showing loadingSoru), the vitamin link, the selector itself and the timer area.
                this.RAM.AjaxSettings.AddAjaxSetting(this.divSoruSelector, this.divOnlineSinav, this.loadingSoru);
                this.RAM.AjaxSettings.AddAjaxSetting(this.divSoruSelector, this.btnSinav);
                this.RAM.AjaxSettings.AddAjaxSetting(this.divSoruSelector, this.divSoruSelector);
                this.RAM.AjaxSettings.AddAjaxSetting(this.divSoruSelector, this.divSure);
            }
        }
    }

    /// <summary>
    /// Stores the previous question's answer, then renders SelectedSinavKitapcikSoruID: question
    /// text, layout, choice buttons and, for an evaluated test, the right or wrong status. It reads
    /// the test, the booklet question and the exam question in that order, since each ID comes from
    /// the record before.
    /// </summary>
    private void loadSoru()
    {
        SinavlarBLL lbll = new SinavlarBLL();
        lbll.Get(this.SinavID);
        SinavKitapcikSorulariBLL lbll2 = new SinavKitapcikSorulariBLL();
        lbll2.Get(this.SelectedSinavKitapcikSoruID);
        SinavSorulariBLL lbll3 = new SinavSorulariBLL();
        lbll3.Get(lbll2.SinavSoruID);
        SinavOgrenciSoruCevaplariBLL lbll4 = new SinavOgrenciSoruCevaplariBLL();
        switch (lbll.SinavTurID)
        {
            case SinavTurleri.Klasik:
            case SinavTurleri.DosyaYukletmeli:
                // For free-text and file-upload tests, the typed answer is stored only when the
                // question changes, and it is stored under the previous question ID, because the
                // text box still holds what was typed there.
                if (this.OncekiSinavKitapcikSoruID != this.SelectedSinavKitapcikSoruID)
                {
                    lbll4.GetBy_SinavKitapcikSoruIDSinavOgrenciID(this.OncekiSinavKitapcikSoruID, this.SinavOgrenciID);
                    if (lbll4.SinavOgrenciSoruCevapID == string.Empty)
                    {
                        SinavKitapcikSorulariBLL lbll5 = new SinavKitapcikSorulariBLL();
                        lbll5.Get(this.OncekiSinavKitapcikSoruID);
                        lbll4.SinavSoruID = lbll5.SinavSoruID;
                        lbll4.SinavOgrenciID = this.SinavOgrenciID;
                    }
                    lbll4.AldigiPuan = 0M;
                    // Time for the question is the change in the posted counter since the last
                    // save: a counter of 95 after a save at 60 gives 35.
                    lbll4.Sure = this.SoruSure - this.OncekiSoruSure;
                    lbll4.OgrenciYaniti = this.enc.GetBytes(this.txtOgrenciCevabi.Text);
                    this.OncekiSoruSure = this.SoruSure;
                    // An evaluated test is never written, but the previous-question pointer still
                    // moves forward.
                    if (!this.IsDegerlendirildi)
                    {
                        lbll4.SaveForOnlineSinav();
                    }
                    this.OncekiSinavKitapcikSoruID = this.SelectedSinavKitapcikSoruID;
                }
                break;

            default:
                // For choice tests, a save also happens when only the time counter has changed.
                // After this switch OncekiSinavKitapcikSoruID always equals
                // SelectedSinavKitapcikSoruID.
                if ((this.OncekiSoruSure != this.SoruSure) || (this.OncekiSinavKitapcikSoruID != this.SelectedSinavKitapcikSoruID))
                {
                    lbll4.GetBy_SinavKitapcikSoruIDSinavOgrenciID(this.OncekiSinavKitapcikSoruID, this.SinavOgrenciID);
                    // An empty answer ID means no stored row exists yet, so the new record is
                    // linked to the previous question's exam question and to this student.
                    if (lbll4.SinavOgrenciSoruCevapID == string.Empty)
                    {
                        SinavKitapcikSorulariBLL lbll6 = new SinavKitapcikSorulariBLL();
                        lbll6.Get(this.OncekiSinavKitapcikSoruID);
                        lbll4.SinavSoruID = lbll6.SinavSoruID;
                        lbll4.SinavOgrenciID = this.SinavOgrenciID;
                    }
                    lbll4.AldigiPuan = 0M;
                    lbll4.Sure = this.SoruSure - this.OncekiSoruSure;
                    lbll4.OgrenciYaniti = this.enc.GetBytes(this.txtOgrenciCevabi.Text);
                    this.OncekiSoruSure = this.SoruSure;
                    if (!this.IsDegerlendirildi)
                    {
                        lbll4.SaveForOnlineSinav();
                    }
                    this.OncekiSinavKitapcikSoruID = this.SelectedSinavKitapcikSoruID;
                }
                break;
        }
        switch (lbll.SinavTurID)
        {
            case SinavTurleri.Klasik:
            case SinavTurleri.DosyaYukletmeli:
                // Loads the stored text for the question now shown (the previous-question ID has
                // just been set to it) into the text box, or empties the box when no answer is
                // stored.
                lbll4 = new SinavOgrenciSoruCevaplariBLL();
                lbll4.GetBy_SinavKitapcikSoruIDSinavOgrenciID(this.OncekiSinavKitapcikSoruID, this.SinavOgrenciID);
                this.txtOgrenciCevabi.Text = (lbll4.OgrenciYaniti != null) ? this.enc.GetString(lbll4.OgrenciYaniti) : string.Empty;
                break;
        }
        bool flag = false;
        // For each code linked to the question, an XML result is fetched from the Vitamin check
        // URL; any /result/curr node whose name is not the "undefined" message turns the vitamin
        // link on. The break leaves only the inner loop, so the remaining codes are still fetched.
        DataSet set = new SorularBLL().VitaminKazanimlari_Find(lbll3.SoruID);
        for (int i = 0; i < set.Tables[0].Rows.Count; i++)
        {
            string str2 = set.Tables[0].Rows[i][SorularBLL.DAL.SP_FIELD_VITAMINKAZANIMKODU].ToString();
            string requestUriString = Vitamin.vitaminKazanimCheckURL + str2;
            WebRequest request = WebRequest.Create(requestUriString);
            request.Credentials = CredentialCache.DefaultCredentials;
            WebResponse response = request.GetResponse();
            StreamReader reader = new StreamReader(response.GetResponseStream());
            string xml = reader.ReadToEnd();
            XmlDocument document = new XmlDocument();
            // With no resolver the XML parser does not fetch external DTDs or entities named in
            // the response.
            document.XmlResolver = null;
            document.LoadXml(xml);
            XmlNodeList list = document.SelectNodes("/result/curr");
            foreach (XmlNode node in list)
            {
                if (node.SelectSingleNode("name").InnerText != "Objective code is undefined")
                {
                    flag = true;
                    break;
                }
            }
        }
        if (flag)
        {
            this.btnSinav.Style[HtmlTextWriterStyle.Display] = "block";
        }
        else
        {
            this.btnSinav.Style[HtmlTextWriterStyle.Display] = "none";
        }
        this.SelectedSinavSoruID = lbll3.SinavSoruID;
        SoruIcerikleriBLL lbll7 = new SoruIcerikleriBLL();
        SorularBLL lbll8 = new SorularBLL();
        lbll7.get(lbll3.SoruID);
        lbll8.GetByID(lbll3.SoruID);
        ((HtmlTableCell) this.divSoru.FindControl("divShowSoru").FindControl("tdSoruNo")).InnerText = ResourceManager.GetString("OnlineSinav_Soru") + " " + lbll2.Sira;
        if (lbll7.SoruIcerik != null)
        {
            ((HtmlTableCell) this.divSoru.FindControl("divShowSoru").FindControl("tdSoruMetni")).InnerHtml = this.enc.GetString(lbll7.SoruIcerik);
            string html = this.enc.GetString(lbll7.SoruIcerik);
            // Stored content refers to images through a placeholder path, which is rewritten to
            // this site's own DownloadImage.Aspx as an absolute URL built from the request's
            // scheme and host plus the application path.
            html = html.Replace("[ServerDownloadPath]/DownloadImage.Aspx", base.Page.Request.Url.Scheme + "://" + base.Page.Request.Url.Authority + base.Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));
            ((HtmlTableCell) this.divSoru.FindControl("divShowSoru").FindControl("tdSoruMetni")).InnerHtml = html;
        }
        switch (lbll.SinavTurID)
        {
            case SinavTurleri.Klasik:
            case SinavTurleri.DosyaYukletmeli:
                // Free-text types show the text panel and return here, so the choice buttons and
                // the status label are not touched for them.
                this.pnlYanitlar.Style["display"] = "none";
                this.PanelKlasikSinav.Style["display"] = "block";
                return;
        }
        this.PanelKlasikSinav.Style["display"] = "none";
        this.divSoru.FindControl("divShowSoru").FindControl("PanelCevapSiklariAltAlta").Visible = false;
        this.divSoru.FindControl("divShowSoru").FindControl("PanelCevapSiklariIkili").Visible = false;
        this.divSoru.FindControl("divShowSoru").FindControl("PanelCevapSiklariYanYana").Visible = false;
        // Picks the cell ID prefix for the question's layout; if the layout matches none of the
        // three cases, all layout panels stay hidden and the prefix stays "tdCevapAltAlta".
        string str3 = "tdCevapAltAlta";
        switch (lbll8.CevapYerlesimSekili)
        {
            case CevapYerlesimSekilleri.AltAlta:
                this.divSoru.FindControl("divShowSoru").FindControl("PanelCevapSiklariAltAlta").Visible = true;
                str3 = "tdCevapAltAlta";
                break;

            case CevapYerlesimSekilleri.Ikili:
                this.divSoru.FindControl("divShowSoru").FindControl("PanelCevapSiklariIkili").Visible = true;
                str3 = "tdCevapIkili";
                break;

            case CevapYerlesimSekilleri.YanYana:
                this.divSoru.FindControl("divShowSoru").FindControl("PanelCevapSiklariYanYana").Visible = true;
                // Side-by-side cells are narrower when the css query value says five choices: 64px
                // instead of 85px.
                this.tdWidth = (this.CevapSikSayisi == 5) ? "64px" : "85px";
                str3 = "tdCevapYanYana";
                for (int j = 1; j <= 5; j++)
                {
                    ((HtmlTableCell) this.divSoru.FindControl("divShowSoru").FindControl(str3 + j)).Style.Add(HtmlTextWriterStyle.Width, this.tdWidth);
                }
                break;
        }
        SinavKitapcikSoruCevapSiralariBLL lbll9 = new SinavKitapcikSoruCevapSiralariBLL();
        // One row per choice in booklet order, with flags for whether the student selected it and
        // whether it is the correct one.
        DataSet set2 = lbll9.Find_BySivavKitapcikSoruIDSinavOgrenciID(lbll2.SinavKitapcikSoruID, this.SinavOgrenciID);
        // Row k maps to letter objArray[k] and to cell prefix + (k + 1): row 1 in the two-column
        // layout fills tdCevapIkili2 and btnBSikki.
        object[] objArray = new object[] { 'A', 'B', 'C', 'D', 'E' };
        // Status for the evaluated view: 2 is blank and stays so unless a selected row is found; a
        // selected correct row sets 1 and a selected wrong one sets 0, and when more than one row
        // is selected the last one decides.
        int num3 = 2;
        for (int k = 0; k < set2.Tables[0].Rows.Count; k++)
        {
            string str4 = str3 + (k + 1);
            if (set2.Tables[0].Rows[k][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK] != DBNull.Value)
            {
                string str5 = this.enc.GetString((byte[]) set2.Tables[0].Rows[k][SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK]);
                str5 = str5.Replace("[ServerDownloadPath]/DownloadImage.Aspx", base.Page.Request.Url.Scheme + "://" + base.Page.Request.Url.Authority + base.Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));
                ((HtmlTableCell) this.divSoru.FindControl("divShowSoru").FindControl(str4)).InnerHtml = str5;
            }
            ((bButton) this.divYanitlar.FindControl("btn" + objArray[k] + "Sikki")).Value = set2.Tables[0].Rows[k][SinavKitapcikSoruCevapSiralariBLL.DAL.FIELD_SINAVKITAPCIKSORUCEVAPSIRAID].ToString();
            ((bButton) this.divYanitlar.FindControl("btn" + objArray[k] + "Sikki")).Attributes.Add("Harf", objArray[k].ToString());
            ((bButton) this.divYanitlar.FindControl("btn" + objArray[k] + "Sikki")).Attributes.Add("Secili", set2.Tables[0].Rows[k][SinavKitapcikSoruCevapSiralariBLL.DAL.SP_FIELD_SECILI].ToString());
            ((bButton) this.divYanitlar.FindControl("btn" + objArray[k] + "Sikki")).Attributes.Add(SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKSORUID, set2.Tables[0].Rows[k][SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKSORUID].ToString());
            ((bButton) this.divYanitlar.FindControl("btn" + objArray[k] + "Sikki")).Attributes.Add(SinavSorulariBLL.DAL.FIELD_SINAVSORUID, lbll3.SinavSoruID);
            // While the test is open, selected choices are blue and the rest gray; once it has
            // been evaluated, the correct choice is green, a wrong selected choice is red and the
            // others are gray.
            if (!this.IsDegerlendirildi)
            {
                if (!Convert.ToBoolean(Convert.ToInt32(set2.Tables[0].Rows[k][SinavKitapcikSoruCevapSiralariBLL.DAL.SP_FIELD_SECILI].ToString())))
                {
                    ((bButton) this.divYanitlar.FindControl("btn" + objArray[k] + "Sikki")).CssClass = objArray[k] + "_Sikki_Gray";
                }
                else
                {
                    ((bButton) this.divYanitlar.FindControl("btn" + objArray[k] + "Sikki")).CssClass = objArray[k] + "_Sikki_Blue";
                }
            }
            else if (Convert.ToBoolean(Convert.ToInt32(set2.Tables[0].Rows[k][SinavKitapcikSoruCevapSiralariBLL.DAL.SP_FIELD_SECILI].ToString())))
            {
                if (Convert.ToBoolean(Convert.ToInt32(set2.Tables[0].Rows[k][SinavKitapcikSoruCevapSiralariBLL.DAL.SP_FIELD_ISDOGRUCEVAPSIKKI].ToString())))
                {
                    ((bButton) this.divYanitlar.FindControl("btn" + objArray[k] + "Sikki")).CssClass = objArray[k] + "_Sikki_Green";
                    num3 = 1;
                }
                else
                {
                    ((bButton) this.divYanitlar.FindControl("btn" + objArray[k] + "Sikki")).CssClass = objArray[k] + "_Sikki_Red";
                    num3 = 0;
                }
            }
            else if (Convert.ToBoolean(Convert.ToInt32(set2.Tables[0].Rows[k][SinavKitapcikSoruCevapSiralariBLL.DAL.SP_FIELD_ISDOGRUCEVAPSIKKI].ToString())))
            {
                ((bButton) this.divYanitlar.FindControl("btn" + objArray[k] + "Sikki")).CssClass = objArray[k] + "_Sikki_Green";
            }
            else
            {
                ((bButton) this.divYanitlar.FindControl("btn" + objArray[k] + "Sikki")).CssClass = objArray[k] + "_Sikki_Gray";
            }
            // Clicks on the choice buttons refresh the choice area, the question area, the
            // question selector and the remaining-time label.
            this.RAM.AjaxSettings.AddAjaxSetting(this.divYanitlar, this.divYanitlar);
            this.RAM.AjaxSettings.AddAjaxSetting(this.divYanitlar, this.divOnlineSinav, this.loadingSoru);
            this.RAM.AjaxSettings.AddAjaxSetting(this.divYanitlar, this.pnlDersSoruSelector);
            this.RAM.AjaxSettings.AddAjaxSetting(this.divYanitlar, this.lblKalanSure);
        }
        if (this.IsDegerlendirildi)
        {
            this.lblDurum.Visible = true;
            this.btnSinav.Visible = true;
            // In the evaluated view the vitamin button opens a window for this question, whose URL
            // carries the question ID and the booklet question ID.
            string str6 = "../../" + new Redirect().URLbWindow(Redirect.SoruBankasi.Menu_SB_Vitamin) + "&ID=" + lbll3.SoruID + "&SKSID=" + this.SelectedSinavKitapcikSoruID;
            this.btnSinav.Attributes.Add("onclick", "return ShowWindow('" + str6 + "');");
            switch (num3)
            {
                case 0:
                    this.lblDurum.CssClass = "DurumYanlis";
                    this.lblDurum.Text = ResourceManager.GetString("OnlineSinav_Yanlis");
                    return;

                case 1:
                    this.lblDurum.CssClass = "DurumDogru";
                    this.lblDurum.Text = ResourceManager.GetString("OnlineSinav_Dogru");
                    return;

                case 2:
                    this.lblDurum.CssClass = "DurumBos";
                    this.lblDurum.Text = ResourceManager.GetString("OnlineSinav_Bos");
                    return;
            }
        }
        else
        {
            this.lblDurum.Visible = false;
        }
    }

    /// <summary>
    /// Enables or disables all five choice buttons together.
    /// </summary>
    private void pnlYanitlar_Set(bool value)
    {
        this.btnASikki.Enabled = this.btnBSikki.Enabled = this.btnCSikki.Enabled = this.btnDSikki.Enabled = this.btnESikki.Enabled = value;
    }

    /// <summary>
    /// 1-based index of the active section button; 0 means unset, and the getter writes 0 into
    /// ViewState the first time it is read.
    /// </summary>
    public int AktifDers
    {
        get
        {
            if (this.ViewState["AktifDers"] == null)
            {
                this.ViewState["AktifDers"] = 0;
            }
            return Convert.ToInt32(this.ViewState["AktifDers"]);
        }
        set
        {
            this.ViewState["AktifDers"] = value;
        }
    }

    /// <summary>
    /// Number of choices from the css query value, kept in ViewState; it is 4 when never set, and
    /// only the value 5 changes the cell width.
    /// </summary>
    public int CevapSikSayisi
    {
        get
        {
            if (this.ViewState["_CevapSikSayisi"] != null)
            {
                return Convert.ToInt32(this.ViewState["_CevapSikSayisi"].ToString());
            }
            return 4;
        }
        set
        {
            this.ViewState["_CevapSikSayisi"] = value;
        }
    }

    /// <summary>
    /// True once the student's test is found to be evaluated; a missing value counts as false, so
    /// the test stays editable until OnInit or Page_Load sets it.
    /// </summary>
    public bool IsDegerlendirildi
    {
        get
        {
            return ((this.ViewState["IsDegerlendirildi"] != null) && Convert.ToBoolean(this.ViewState["IsDegerlendirildi"]));
        }
        set
        {
            this.ViewState["IsDegerlendirildi"] = value;
        }
    }

    private string KurumID
    {
        get
        {
            if (this.ViewState["KurumID"] != null)
            {
                return this.ViewState["KurumID"].ToString();
            }
            return string.Empty;
        }
        set
        {
            this.ViewState["KurumID"] = value;
        }
    }

    /// <summary>
    /// Session-backed, as are OncekiSinavKitapcikSoruID and SelectedSinavDersID, so these values
    /// are shared by every page of the same session that uses the same key, not only this page
    /// instance.
    /// </summary>
    public int OncekiSoruSure
    {
        get
        {
            if (this.Session["OncekiSoruSure"] != null)
            {
                return Convert.ToInt32(this.Session["OncekiSoruSure"].ToString());
            }
            return 0;
        }
        set
        {
            this.Session["OncekiSoruSure"] = value.ToString();
        }
    }

    public string OncekiSinavKitapcikSoruID
    {
        get
        {
            if (this.Session["OncekiSinavKitapcikSoruID"] == null)
            {
                return string.Empty;
            }
            return this.Session["OncekiSinavKitapcikSoruID"].ToString();
        }
        set
        {
            this.Session["OncekiSinavKitapcikSoruID"] = value;
        }
    }

    public string SelectedSinavDersID
    {
        get
        {
            if (this.Session["SelectedSinavDersID"] == null)
            {
                return string.Empty;
            }
            return this.Session["SelectedSinavDersID"].ToString();
        }
        set
        {
            this.Session["SelectedSinavDersID"] = value;
        }
    }

    public string SelectedSinavKitapcikSoruID
    {
        get
        {
            if (this.ViewState["SelectedSinavKitapcikSoruID"] == null)
            {
                return string.Empty;
            }
            return this.ViewState["SelectedSinavKitapcikSoruID"].ToString();
        }
        set
        {
            this.ViewState["SelectedSinavKitapcikSoruID"] = value;
        }
    }

    public string SelectedSinavSoruID
    {
        get
        {
            if (this.ViewState["SelectedSinavSoruID"] == null)
            {
                return string.Empty;
            }
            return this.ViewState["SelectedSinavSoruID"].ToString();
        }
        set
        {
            this.ViewState["SelectedSinavSoruID"] = value;
        }
    }

    private string SinavID
    {
        get
        {
            if (this.ViewState["SinavID"] != null)
            {
                return this.ViewState["SinavID"].ToString();
            }
            return string.Empty;
        }
        set
        {
            this.ViewState["SinavID"] = value;
        }
    }

    public string SinavKitapcikID
    {
        get
        {
            if (this.ViewState["SinavKitapcikID"] != null)
            {
                return this.ViewState["SinavKitapcikID"].ToString();
            }
            return string.Empty;
        }
        set
        {
            this.ViewState["SinavKitapcikID"] = value;
        }
    }

    public string SinavOgrenciID
    {
        get
        {
            if (this.ViewState["SinavOgrenciID"] != null)
            {
                return this.ViewState["SinavOgrenciID"].ToString();
            }
            return string.Empty;
        }
        set
        {
            this.ViewState["SinavOgrenciID"] = value;
        }
    }

    /// <summary>
    /// Parsed from the hidden field on each read: an empty value gives 0, and text that is not an
    /// integer makes Convert.ToInt32 throw.
    /// </summary>
    public int SoruSure
    {
        get
        {
            if (this.hdnSoruSure.Value != string.Empty)
            {
                return Convert.ToInt32(this.hdnSoruSure.Value);
            }
            return 0;
        }
        set
        {
            this.hdnSoruSure.Value = value.ToString();
        }
    }

    /// <summary>
    /// Plain accessor for _tdWidth; it is not persisted between requests.
    /// </summary>
    public string tdWidth
    {
        get
        {
            return this._tdWidth;
        }
        set
        {
            this._tdWidth = value;
        }
    }
}
