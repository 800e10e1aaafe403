/*
 * Shows one student's results for a selected exam and lets them open per-student reports.
 * Page_Load runs on every request: it picks the exam (the user's active exam, or the "sid" query
 * value if given), loads that exam and keeps the master page dropdown and the user's cookie and
 * session in step with it. Only on the first request does it find the student's exam record, fill
 * the category and lesson lists, and set up the report type list. SinavID is a plain field and is
 * set again on each request, while SinavOgrenciID lives in ViewState so the report buttons and the
 * grid can still use it on postbacks. loadOgrenciSinavBilgileri must run before
 * loadGenelIstatistik on the first request, because the statistics read SinavOgrenciID and the
 * selected lesson.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Telerik.WebControls;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.OD.Business.Entities;
using BelteRio.OD.Enumeration;
using BelteRio.Web.ToolboxControls.Component;

using Microsoft.Reporting.WebForms;

namespace BelteRio.WellaRix.DesktopModules.Ogrenci
{
    public partial class OgrenciListeleri : PortalModuleControl
    {
        #region Properties (2)

        /// <summary>
        /// Empty string means no exam. It is not kept between requests, so every handler depends on
        /// Page_Load having set it earlier in the same request.
        /// </summary>
        string SinavID = string.Empty;
        /// <summary>
        /// Kept in ViewState because it is only assigned on the first request; it returns "" until
        /// loadOgrenciSinavBilgileri sets it.
        /// </summary>
        private string SinavOgrenciID
        {
            get
            {
                if (ViewState["SinavOgrenciID"] == null)
                    return "";
                else
                    return ViewState["SinavOgrenciID"].ToString();
            }
            set { ViewState["SinavOgrenciID"] = value; }
        }

        /// <summary>
        /// Defaults to false when ViewState has no value. Page_Load sets it from the exam on each
        /// request, and grdOgrenciPuanSira_ColumnCreated reads it to hide the ranking columns.
        /// </summary>
        private bool IsVeliSiralamaHidden
        {
            get
            {
                if (ViewState["IsVeliSiralamaHidden"] == null)
                    return false;
                else
                    return (bool)ViewState["IsVeliSiralamaHidden"];
            }
            set { ViewState["IsVeliSiralamaHidden"] = value; }
        }

        #endregion Properties

        #region Methods (8)

        protected void Page_Load(object sender, EventArgs e)
        {
            SinavID = currentUser.AktifSinavID;

            // A "sid" query value overrides the user's active exam.
            if (Request.QueryString["sid"] != null)
            {
                SinavID = Request.QueryString["sid"];
            }

            SinavlarBLL sinav = new SinavlarBLL();
            sinav.Get(SinavID);

            if (!sinav.IsDegerlendirildi)
            {
                // The report row is hidden with an inline display:none style instead of Visible,
                // so it is still rendered but not shown until the exam is marked as evaluated.
                trListeler.Style[HtmlTextWriterStyle.Display] = "none";
            }

            bDropDownList sinavlar = (bDropDownList)Page.Master?.FindControl("sinavlarDdl");
            // Syncing happens only when an exam is chosen, the master page list exists and has
            // items, and its selection differs. The new exam id is also written to the cookie and
            // session, so later requests without "sid" open the same exam.
            if (SinavID != "" && sinavlar != null && sinavlar.Items.Count > 0 && SinavID != sinavlar.SelectedValue)
            {
                sinavlar.SelectedValue = SinavID;
                var cu = CurrentUser.LoadSessionFromCookie(Page);
                cu.AktifSinavID = SinavID;
                CurrentUser.WriteCookieAndSession(Page, cu);
            }
            IsVeliSiralamaHidden = sinav.IsVeliSiralamaHidden;

            // This block runs once. The student record and lesson list it loads feed
            // loadGenelIstatistik further down.
            if (!Page.IsPostBack)
            {
                loadOgrenciSinavBilgileri();
                bDropDownList_KarneTipi.EnumCategory = "_SBS";
                bDropDownList_KarneTipi.DataSourceEnumCategory = typeof(VeliKarneTurleri);
                bDropDownList_KarneTipi.SelectedValueInt32 = (int)VeliKarneTurleri.GenelSonucListesi;
            }

            if (SinavID != "")
            {
                SinavTurleri sinavturID = sinav.SinavTurID;

                // Only these three exam types offer a report type choice. Every other type also
                // hides the past-exam analysis label, button and description, while these three
                // leave them as the markup sets them.
                if (sinavturID == SinavTurleri.ArastirmaSinavi ||
                    sinavturID == SinavTurleri.YuksekOgretimSinavi ||
                    sinavturID == SinavTurleri.DenemeSinavi)
                {
                    bDropDownList_KarneTipi.Visible = true;
                }
                else
                {
                    bDropDownList_KarneTipi.Visible = false;
                    lblGecmisSinavAnaliz.Visible = false;
                    btnGecmisSinavAnaliz.Visible = false;
                    lblGecmisSinavAnalizAciklama.Visible = false;
                }
                // Runs on every request, postbacks included, so the statistic boxes are filled
                // again each time.
                loadGenelIstatistik();
            }
        }
        /// <summary>
        /// SINAV BİLGİLERİ
        /// </summary>
        private void loadOgrenciSinavBilgileri()
        {
            SinavOgrencileriBLL sinavOgrenci = new SinavOgrencileriBLL();
            // With no exam the method returns here and SinavOgrenciID keeps whatever it held
            // before.
            if (SinavID == "") return;

            // An empty student-exam id is passed together with the user, exam, school and
            // school-level ids. The id the call returns is loaded with Get, and the loaded record
            // supplies SinavOgrenciID.
            sinavOgrenci.Get(sinavOgrenci.Save_BySinavOgrenciIDUserIDSinavIDOkulIDOkulSeviyeID(
                string.Empty, //SinavOgrenciID
                currentUser.Kullanici.UserID,
                SinavID,
                currentUser.RealOkulID,
                currentUser.AktifOkulSeviyeID
                ));
            SinavOgrenciID = sinavOgrenci.SinavOgrenciID;
            bool isCevaplandirilmis = new SinavOgrencileriBLL().FindIsSinaviCevaplamis(SinavOgrenciID);

            // The lists are bound only when the student has answered the exam and the lesson list
            // is still empty, so calling this again does not rebind them.
            if (isCevaplandirilmis && ddlSinavDersleri.Items.Count == 0)
            {
                // The value column and the text column come from different DAL classes, because
                // the category rows carry the category id along with the linked section-category
                // name.
                ddlSinavKategorileri.DataValueField = SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID;
                ddlSinavKategorileri.DataTextField = BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI;
                ddlSinavKategorileri.DataSource = new SinavKategorileriBLL().Find_BySinavID(SinavID);
                ddlSinavKategorileri.DataBind();

                ddlSinavDersleri.DataValueField = SinavDersleriBLL.DAL.FIELD_SINAVDERSID;
                ddlSinavDersleri.DataTextField = DersBLL.DAL.FIELD_DERSADI;
                // Lessons are fetched for the category list's current selected value right after
                // it is bound.
                ddlSinavDersleri.DataSource = new SinavDersleriBLL().FindBySinavKategoriID(ddlSinavKategorileri.SelectedValue);
                ddlSinavDersleri.DataBind();
            }
        }
        /// <summary>
        /// ÖĞRENCİNİN KATILDIĞI SINAVIN GENEL İSTATĠSTİ
        /// </summary>
        private void loadGenelIstatistik()
        {
            SinavOgrenciSoruCevaplariBLL sinavAnalizi = new SinavOgrenciSoruCevaplariBLL();
            // If the lesson list was never bound, its SelectedValue is empty and that empty value
            // is what gets passed here.
            DataSet dsAnalizGenel = sinavAnalizi.FindIstatistik_BySinavOgrenciID(SinavOgrenciID, ddlSinavDersleri.SelectedValue);

            if (dsAnalizGenel.Tables.Count > 0)
            {
                DataTable dt = dsAnalizGenel.Tables[0];

                int dakika = 0;
                int saniye = 0;
                // Only the first row of the first table is read; with no rows the text boxes keep
                // their earlier values.
                if (dt.Rows.Count > 0)
                {
                    // The used time comes in seconds and is split into minutes and remainder
                    // seconds, e.g. 125 gives 2 minutes and 5 seconds.
                    dakika = Convert.ToInt32(dt.Rows[0][SinavOgrenciSoruCevaplariBLL.DAL.SP_KULLANILANSURE].ToString()) / 60;
                    saniye = Convert.ToInt32(dt.Rows[0][SinavOgrenciSoruCevaplariBLL.DAL.SP_KULLANILANSURE].ToString()) - dakika * 60;

                    // Seconds are padded to two digits, so 125 is shown as "2:05" and 130 as
                    // "2:10".
                    if (saniye < 10)
                        txtKullandigiSure.Text = dakika + ":0" + saniye;
                    else
                        txtKullandigiSure.Text = dakika + ":" + saniye;

                    txtDogruCevap.Text = dt.Rows[0][SinavOgrenciSoruCevaplariBLL.DAL.SP_DOGRUCEVAPSAYISI].ToString();
                    txtYanlisCevap.Text = dt.Rows[0][SinavOgrenciSoruCevaplariBLL.DAL.SP_YANLISCEVAPSAYISI].ToString();
                    txtBosBirakilan.Text = dt.Rows[0][SinavOgrenciSoruCevaplariBLL.DAL.SP_BOSBIRAKILANSORUSAYISI].ToString();
                    txtSinavaKatilan.Text = dt.Rows[0][PortalUsersBLL.DAL.FIELD_USERNAME].ToString();
                    // The date is parsed from its string form and shown as a short date in the
                    // current culture.
                    txtSinavTarihi.Text = Convert.ToDateTime(dt.Rows[0][SinavlarBLL.DAL.FIELD_SINAVTARIHI].ToString()).ToShortDateString();

                    txtSoruSayisi.Text = dt.Rows[0][SinavOgrenciSoruCevaplariBLL.DAL.SP_TOPLAMSORUSAYISI].ToString();
                    // The exam length is read as whole minutes with seconds fixed at zero, so 90
                    // is shown as "90:00".
                    dakika = Convert.ToInt32(dt.Rows[0][SinavlarBLL.DAL.FIELD_SINAVSURESI].ToString());
                    saniye = 0;

                    if (saniye < 10)
                        txtSuresi.Text = dakika + ":0" + saniye;
                    else
                        txtSuresi.Text = dakika + ":" + saniye;
                }
            }
        }
        /// <summary>
        /// The report handlers pass the SinavID and SinavOgrenciID set during this request's
        /// Page_Load, with false as the last flag.
        /// </summary>
        protected void bButton_Liste1_Click(object sender, EventArgs e)
        {
            OgrenciListeleriExecute reportExec = new OgrenciListeleriExecute(Page);
            reportExec.KonuAnalizi(SinavID, SinavOgrenciID, false);
        }
        protected void bButton_Liste2_Click(object sender, EventArgs e)
        {
            OgrenciListeleriExecute reportExec = new OgrenciListeleriExecute(Page);
            reportExec.KazanimAnalizi(SinavID, SinavOgrenciID, false);
        }
        /// <summary>
        /// Unlike the other buttons, this one loads the exam again to get its type and passes the
        /// user id and the selected report type instead of SinavOgrenciID.
        /// </summary>
        protected void bButton_Liste3_Click(object sender, EventArgs e)
        {
            SinavlarBLL sbll = new SinavlarBLL();
            sbll.Get(SinavID);
            OgrenciListeleriExecute reportExec = new OgrenciListeleriExecute(Page);
            reportExec.SinavSonucBelgesi(SinavID,
                currentUser.Kullanici.UserID,
                sbll.SinavTurID,
                false, (VeliKarneTurleri)bDropDownList_KarneTipi.SelectedValueInt32);
        }
        protected void bButton_Liste4_Click(object sender, EventArgs e)
        {
            OgrenciListeleriExecute reportExec = new OgrenciListeleriExecute(Page);
            reportExec.GecmisSinavAnalizi(SinavID, SinavOgrenciID, false);
        }

        #endregion Methods

        /// <summary>
        /// When no student record is known, DataSource is left unset and the grid has nothing to
        /// bind.
        /// </summary>
        protected void grdOgrenciPuanSira_NeedDataSource(object source,
            GridNeedDataSourceEventArgs e)
        {
            if (SinavOgrenciID == string.Empty) return;

            grdOgrenciPuanSira.DataSource = new OgrenciSonuclariBLL().
                FindOgrenciPuanSiralariWithPuanlariBySinavOgrenciID(SinavOgrenciID);
            return;
        }
        protected void grdOgrenciPuanSira_ColumnCreated(object sender, GridColumnCreatedEventArgs e)
        {
            GridColumn col = e.Column;

            Int32 sid = 0;

            // A column whose unique name is an integer matching a PuanSiralamaTipleri value is a
            // ranking column. Any other column name goes to the else branch.
            if (Int32.TryParse(col.UniqueName, out sid)) // Parse succeeded
            {
                if (Enum.IsDefined(typeof(PuanSiralamaTipleri), sid))
                {
                    PuanSiralamaTipleri sips = (PuanSiralamaTipleri)Enum.Parse(typeof(PuanSiralamaTipleri), col.UniqueName, true);
                    // Every defined ranking column is hidden when the exam hides rankings, even
                    // one that none of the cases below matches.
                    if (IsVeliSiralamaHidden)
                        col.Visible = false;

                    switch (sips)
                    {

                        case PuanSiralamaTipleri.OkulPuanSirasi:
                            // The header text is found by using the enum value's description as
                            // the resource key.
                            col.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanSiralamaTipleri), PuanSiralamaTipleri.OkulPuanSirasi));
                            break;
                        case PuanSiralamaTipleri.OkulKategoriPuanSirasi:
                            col.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanSiralamaTipleri), PuanSiralamaTipleri.OkulKategoriPuanSirasi));
                            break;
                        case PuanSiralamaTipleri.OkulSubeKategoriPuanSirasi:
                            col.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanSiralamaTipleri), PuanSiralamaTipleri.OkulSubeKategoriPuanSirasi));
                            break;
                        case PuanSiralamaTipleri.OgrenimGormusSeviyeUlkePuanSirasi:
                            col.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanSiralamaTipleri), PuanSiralamaTipleri.OgrenimGormusSeviyeUlkePuanSirasi));
                            break;
                        case PuanSiralamaTipleri.UlkePuanSirasi:
                            col.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanSiralamaTipleri), PuanSiralamaTipleri.UlkePuanSirasi));
                            break;
                    }
                }

            }
            else
            {
                // Only the score type code and score columns get headers here; any other
                // non-numeric column keeps its default header.
                if (col.UniqueName == OgrenciSonuclariBLL.DAL.SP_FIELD_PUANTIPKODU)
                {
                    col.HeaderText = ResourceManager.GetString("SinavOgrencisi_PuanTipKodu");
                }
                if (col.UniqueName == OgrenciSonuclariBLL.DAL.SP_FIELD_PUAN)
                {
                    col.HeaderText = ResourceManager.GetString("SinavOgrencisi_Puan");
                }
            }
        }
    }
}
