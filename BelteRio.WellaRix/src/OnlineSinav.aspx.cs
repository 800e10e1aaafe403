/*
 * A portal module that, for the user and the exam it resolves on each request, makes sure a
 * SinavOgrencileriBLL record exists and has a booklet, randomly picking one if none is assigned.
 * Page_Load then either builds a client script for the start button that opens OnlineSinav.aspx in
 * a fullscreen popup, or, when the record has answers and the exam is evaluated, shows summary
 * text boxes and a per-question grid filtered by a category and a course drop-down. The grid loads
 * in grdSoruIstatistik_NeedDataSource, which also fills the summary, and each row is decorated in
 * grdSoruIstatistik_ItemDataBound. Identifiers and flags live in ViewState, and UserID and SinavID
 * must be set before createSinavOgrenci runs, because it reads both.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Net;
using System.IO;
using Telerik.WebControls;
using BelteRio.SNV.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.GNL.Business.Entities;

public class DesktopModules_Sinav_OnlineSinav : PortalModuleControl 
{
    #region Constants
    /// <summary>
    /// Key passed to the client script manager in RAM_AjaxRequest; nothing else in this class uses
    /// it.
    /// </summary>
    const string PAGE_SCRIPT = "ONLINE_SINAV_SCRIPT";
    #endregion

    #region Controls
    protected HtmlGenericControl divOnlineSinav;
    protected HtmlGenericControl divIstatistik;
    protected BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblGenelIstatistik;
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblKullandigiSure;
    protected BelteRio.Web.ToolboxControls.Component.bTextBox txtKullandigiSure;
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblSinavaKatilan;
    protected BelteRio.Web.ToolboxControls.Component.bTextBox txtSinavaKatilan;
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblDogruCevap;
    protected BelteRio.Web.ToolboxControls.Component.bTextBox txtDogruCevap;
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblSinavTarihi;
    protected BelteRio.Web.ToolboxControls.Component.bTextBox txtSinavTarihi;
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblYanlisCevap;
    protected BelteRio.Web.ToolboxControls.Component.bTextBox txtYanlisCevap;
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblSoruSayisi;
    protected BelteRio.Web.ToolboxControls.Component.bTextBox txtSoruSayisi;
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblBosBirakilan;
    protected BelteRio.Web.ToolboxControls.Component.bTextBox txtBosBirakilan;
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblSuresi;
    protected BelteRio.Web.ToolboxControls.Component.bTextBox txtSuresi;
    protected BelteRio.Web.ToolboxControls.Component.bLegendLabel lLblSoruIStatistikleri;
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblSinavKategorileri;
    protected BelteRio.Web.ToolboxControls.Component.bDropDownList ddlSinavKategorileri;
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblSinavDersi;
    protected BelteRio.Web.ToolboxControls.Component.bDropDownList ddlSinavDersleri;
    protected BelteRio.Web.ToolboxControls.Component.bGrid grdSoruIstatistik;
    protected HtmlGenericControl divAciklama;
    protected BelteRio.Web.ToolboxControls.Component.bLegendLabel bLegendLabel1;
    protected HtmlGenericControl divKurumOnlineAciklama;
    protected BelteRio.Web.ToolboxControls.Component.bButton btnSinavBasla;
    protected BelteRio.Web.ToolboxControls.Component.bButton btnCikis;
    protected RadAjaxManager RAM;
    protected BelteRio.Web.ToolboxControls.Component.bWindow BWindow;
    #endregion

    #region Properties
    
    /// <summary>
    /// Exam id kept in ViewState across postbacks; reads as an empty string until Page_Load assigns
    /// it from the "sid" query value or the current user's active exam.
    /// </summary>
    private string SinavID
    {
        get
        {
            if (ViewState["SinavID"] == null)
            {
                return string.Empty;
            }

            return ViewState["SinavID"].ToString();
        }
        set
        {
            ViewState["SinavID"] = value;
        }
    }

    /// <summary>
    /// Filled by createSinavOgrenci on every Page_Load; the grid query and the popup URL both read
    /// it, so it is empty if read before that call.
    /// </summary>
    public string SinavOgrenciID
    {
        get
        {
            if (ViewState["SinavOgrenciID"] == null)
            {
                return string.Empty;
            }

            return ViewState["SinavOgrenciID"].ToString();
        }
        set
        {
            ViewState["SinavOgrenciID"] = value;
        }
    }

    /// <summary>
    /// Booklet id, filled by createSinavOgrenci; an empty value makes Page_Load disable the start
    /// button and skip building the popup script.
    /// </summary>
    public string SinavKitapcikID
    {
        get
        {
            if (ViewState["SinavKitapcikID"] == null)
            {
                return string.Empty;
            }

            return ViewState["SinavKitapcikID"].ToString();
        }
        set
        {
            ViewState["SinavKitapcikID"] = value;
        }
    }

    /// <summary>
    /// Reads false when never set; Page_Load recomputes it on every request from
    /// FindIsSinaviCevaplamis, and grdSoruIstatistik_NeedDataSource loads data only while it is
    /// true.
    /// </summary>
    public bool IsDegerlendirildi
    {
        get
        {
            if (ViewState["IsDegerlendirildi"] == null)
            {
                return false;
            }

            return Convert.ToBoolean(ViewState["IsDegerlendirildi"]);
        }
        set
        {
            ViewState["IsDegerlendirildi"] = value;
        }
    }

    /// <summary>
    /// Unlike the other properties this getter has no null check, so reading it before Page_Load
    /// assigns it throws a NullReferenceException.
    /// </summary>
    public string UserID // Parent Sayfasındaki ÖğrenciID değeri
    {
        get { return ViewState["UserID"].ToString(); }
        set { ViewState["UserID"] = value; }
    }
    #endregion

    #region Events

    /// <summary>
    /// Runs on every request, postbacks and AJAX requests included, so the lookup and save in
    /// createSinavOgrenci happen on each of them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        
        // For these two exam types the answer key, status and student answer columns are hidden; a
        // column missing from the grid is skipped rather than throwing.
        if (currentUser.AktifSinavTuru == SinavTurleri.MerkeziSinav || currentUser.AktifSinavTuru== SinavTurleri.SadeceGrafikGosterimi)
        {
            GridColumn colum;
            colum = grdSoruIstatistik.Columns.FindByUniqueName("DogruCevap");
            if (colum != null)
            {
                colum.Visible = false;
            }
            colum = grdSoruIstatistik.Columns.FindByUniqueName("Durum");
            if (colum != null)
            {
                colum.Visible = false;
            }
            colum = grdSoruIstatistik.Columns.FindByUniqueName("OgrenciCevap");
            if (colum != null)
            {
                colum.Visible = false;
            }
        }

        //öğrenci sayfasından gelen istek mi? (öğrenci yalnız kendi sınavını görür)
        if (Request.QueryString["uid"] != null && !currentUser.Kullanici.isInRole(Roller.Ogrenci)) 
        {
            // The "uid" value is used only when the current user is not in the Ogrenci role; the
            // viewer then cannot start the exam, and the exit button also runs
            // radCloseNoReloadWindow() on the client.
            UserID = Request.QueryString["uid"].ToString();
            btnSinavBasla.Style[HtmlTextWriterStyle.Display] = "none";
            btnCikis.OnClientClick += "radCloseNoReloadWindow();";
        }
        else
        {
            // In every other case, including an Ogrenci who passes "uid", the record is built for
            // the logged-in user.
            UserID = currentUser.Kullanici.UserID;
        }

        // Both a missing and an empty "sid" fall back to the user's active exam.
        if (!string.IsNullOrEmpty(Request.QueryString["sid"]))
        {
            SinavID = Request.QueryString["sid"];
        }
        else
        {
            SinavID = currentUser.AktifSinavID;
        }
        
        SinavlarBLL sinav = new SinavlarBLL();
        // The loaded exam supplies the application type, the education year passed to
        // createSinavOgrenci and its own evaluated flag checked below.
        sinav.Get(SinavID);

        if (sinav.SinavUygulamaSekliID == SinavUygulamaSekilleri.Kurum)
        {
            KurumBLL kurum = new KurumBLL();
            kurum.KurumID = currentUser.KurumID;
            kurum.Get();
            // Cleared first so that an institution with no description leaves the div empty
            // instead of keeping earlier content.
            divKurumOnlineAciklama.InnerHtml = "";
            if (kurum.OnlineSinavAciklamasi != null)
            {
                divKurumOnlineAciklama.InnerHtml = BelteRio.Web.ToolboxControls.Component.Editor.bViever.getModifiedText(kurum.OnlineSinavAciklamasi, this.Page);
            }
        }

        // Must run after UserID and SinavID are set; it also fills the SinavOgrenciID and
        // SinavKitapcikID properties used further down.
        SinavOgrencileriBLL sinavOgrenci = createSinavOgrenci(sinav.EgitimYiliID);

        // No record id means there is nothing to start, so the description is hidden and the
        // button disabled.
        if (sinavOgrenci.SinavOgrenciID == string.Empty)
        {
            divAciklama.Style[HtmlTextWriterStyle.Display] = "none";
            btnSinavBasla.Enabled = false;
        }

        // Result of FindIsSinaviCevaplamis for this record; it selects between the statistics view
        // and the start view below.
        IsDegerlendirildi = new SinavOgrencileriBLL().FindIsSinaviCevaplamis(sinavOgrenci.SinavOgrenciID);

        if (IsDegerlendirildi)
        {
            // Statistics appear only when both the record flag and the exam's own
            // IsDegerlendirildi are true; with only the record flag, the module is hidden and the
            // browser shows an alert and goes back.
            if (sinav.IsDegerlendirildi)
            {
                // The drop-downs are bound only while the course list is empty, so later postbacks
                // keep the user's category and course selection; courses are bound for whichever
                // category ends up selected first.
                if (ddlSinavDersleri.Items.Count == 0)
                {
                    ddlSinavKategorileri.DataValueField = SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID;
                    ddlSinavKategorileri.DataTextField = BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI;
                    ddlSinavKategorileri.DataSource = new SinavKategorileriBLL().Find_BySinavID(SinavID);
                    ddlSinavKategorileri.DataBind();

                    ddlSinavDersleri.DataValueField = SinavDersleriBLL.DAL.FIELD_SINAVDERSID;
                    ddlSinavDersleri.DataTextField = BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERSADI;
                    ddlSinavDersleri.DataSource = new SinavDersleriBLL().FindBySinavKategoriID(ddlSinavKategorileri.SelectedValue);
                    ddlSinavDersleri.DataBind();
                }

                // The start button keeps working but is relabeled with the OnlineSinav_Incele
                // text.
                btnSinavBasla.Text = ResourceManager.GetString("OnlineSinav_Incele");
                divAciklama.Style[HtmlTextWriterStyle.Display] = "none";
                divIstatistik.Style[HtmlTextWriterStyle.Display] = "block";
                // Rebind raises NeedDataSource, which fills both the grid and the summary text
                // boxes.
                grdSoruIstatistik.Rebind();
            }
            else
            {
                divOnlineSinav.Style[HtmlTextWriterStyle.Display] = "none";
                String str = "alert('" + ResourceManager.GetString("OnlineSinav_Degerlendirilmemis") + "');history.back();";
                Page.ClientScript.RegisterStartupScript(GetType(), "BACK", str, true);
            }
            
        }

        // Checked after the statistics block, so statistics can still show while the start button
        // stays disabled.
        if (sinavOgrenci.SinavKitapcikID == string.Empty)
        {
            btnSinavBasla.Enabled = false;
            divAciklama.Style[HtmlTextWriterStyle.Display] = "none";
            return;
        }

        // Popup script template; the {url} placeholder is replaced below with the exam page
        // address and its query values.
        string script = "var settings = " + '"' + "directories=no,location=no,addressbar=no,menubar=no,scrollbars=no,status=no,toolbar=no, fullscreen=yes, closable=no,left=0,top=0" + '"' + ";" +
                                "var win = window.open(" + '"' + "{url}" + '"' + "," + '"' + "SHOWREPORT" + '"' + ",settings);";
        string url = Page.ResolveClientUrl("~/DesktopModules/Sinav/OnlineSinav.aspx");
        // css is 4 when the school group is Ilkogretim and 5 otherwise; it is passed to the exam
        // page as a query value.
        int cevapSikSahipligi=(currentUser.OkulGrubu==OkulGrup.Ilkogretim)? 4:5;
        // Example result: ...OnlineSinav.aspx?sid=S&soid=O&skid=K&css=5, with the ids appended as
        // they are, without encoding.
        url += "?sid=" + SinavID + "&soid=" + SinavOgrenciID + "&skid=" + SinavKitapcikID + "&css=" + cevapSikSahipligi;
        script = script.Replace("{url}", url);
        // Appended so the button disables itself in the browser once the popup has been opened.
        script += "this.disabled=true;";
        btnSinavBasla.OnClientClick = script;

    }

    protected void btnCikis_Click(object sender, EventArgs e)
    {
        // Sends the user to the home page given by the redirect helper.
        Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
    }

    /// <summary>
    /// Clearing DataSource makes Rebind raise NeedDataSource again, which reloads rows for the
    /// newly selected course.
    /// </summary>
    protected void ddlSinavDersleri_SelectedIndexChanged(object sender, EventArgs e)
    {
        grdSoruIstatistik.DataSource = null;
        grdSoruIstatistik.Rebind();
    }

    /// <summary>
    /// A new category changes the course list, so courses are rebound first; the grid then reloads
    /// for the course that is now selected.
    /// </summary>
    protected void ddlSinavKategorileri_SelectedIndexChanged(object sender, EventArgs e)
    {
        ddlSinavDersleri.DataValueField = SinavDersleriBLL.DAL.FIELD_SINAVDERSID;
        ddlSinavDersleri.DataTextField = BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERSADI;
        ddlSinavDersleri.DataSource = new SinavDersleriBLL().FindBySinavKategoriID(ddlSinavKategorileri.SelectedValue);
        ddlSinavDersleri.DataBind();
        grdSoruIstatistik.DataSource = null;
        grdSoruIstatistik.Rebind();
    }

    /// <summary>
    /// The data set is expected to hold the summary row in table 0 and the question rows in table
    /// 1; without the flag the grid keeps no data.
    /// </summary>
    protected void grdSoruIstatistik_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        if (IsDegerlendirildi)
        {
            DataSet ds = new SinavOgrenciSoruCevaplariBLL().FindIstatistik_BySinavOgrenciID(SinavOgrenciID, ddlSinavDersleri.SelectedValue);
            if (ds.Tables.Count > 0)
            {
                grdSoruIstatistik.DataSource = ds.Tables[1];
                loadGenelIstatistik(ds.Tables[0]);
            }
        }
    }

    /// <summary>
    /// Header cells get localized captions; data rows get the external link, the answer letters and
    /// a status icon.
    /// </summary>
    protected void grdSoruIstatistik_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridItem item = e.Item;
       
        if (item.ItemType == GridItemType.Header)
        {
            ((GridHeaderItem)item)[SinavKitapcikSorulariBLL.DAL.FIELD_SIRA].Text = ResourceManager.GetString("OnlineSinav_SoruNo");
            ((GridHeaderItem)item)[BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERSADI].Text = ResourceManager.GetString("OnlineSinav_DersAdi");
            ((GridHeaderItem)item)["SoruKokeni"].Text = ResourceManager.GetString("OnlineSinav_SoruKokeni");
            ((GridHeaderItem)item)["DogruCevap"].Text = ResourceManager.GetString("OnlineSinav_CevapAnahtari");
            ((GridHeaderItem)item)["Durum"].Text = ResourceManager.GetString("OnlineSinav_Durum");
            ((GridHeaderItem)item)["OgrenciCevap"].Text = ResourceManager.GetString("OnlineSinav_OgrenciCevap");
            ((GridHeaderItem)item)["Sure"].Text = ResourceManager.GetString("OnlineSinav_Sure");
        }

        if (item.ItemType == GridItemType.Item || item.ItemType == GridItemType.AlternatingItem)
        {
            // Each data row is expected to hold a "Vitamin" template column containing a btnSinav
            // hyperlink.
            BelteRio.Web.ToolboxControls.Component.bHyperLink btnSinav = (BelteRio.Web.ToolboxControls.Component.bHyperLink)((GridDataItem)item)["Vitamin"].FindControl("btnSinav");
            string soruID = ((GridDataItem)item)[BelteRio.SB.Business.Entities.SorularBLL.DAL.FIELD_SORUID].Text;
            string isVitaminKazanimExists = ((GridDataItem)item)["isVitaminKazanimExists"].Text;
           
            // The flag is compared as cell text, so only the exact text "True" counts; anything
            // else hides the link.
            if(isVitaminKazanimExists=="True")
            {
                string vitaminKazanimCode = Server.HtmlDecode(((GridDataItem)item)["VitaminKazanimlari"].Text);
                if (vitaminKazanimCode != "")
                {
                    // The lookup URL is the configured base address with the code appended, and
                    // the request runs synchronously while the row binds, once for each row that
                    // has a code.
                    string kazanimUrl = Vitamin.vitaminKazanimCheckURL+vitaminKazanimCode;
                    WebRequest request = WebRequest.Create(kazanimUrl);
                    request.Credentials = CredentialCache.DefaultCredentials;
                    string results;
                    using (WebResponse response = request.GetResponse())
                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        results = sr.ReadToEnd();
                    }
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, LoadXml does not fetch external DTDs or entities
                    // referenced by the response.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(results);
                    // The link stays visible as soon as one result/curr node has a name other than
                    // "Objective code is undefined"; an empty node list leaves isNull true and
                    // hides it.
                    XmlNodeList xNodList = xmlDoc.SelectNodes("/result/curr");
                    bool isNull=true;
                    string name;
                    foreach (XmlNode xNod in xNodList)
                    {
                        name = xNod.SelectSingleNode("name").InnerText;
                        if (name != "Objective code is undefined")
                        {
                            isNull=false;
                            break;
                        }
                    }
                    if (isNull)
                    {  
                        btnSinav.Visible = false;
                    }
                }

            }
            else
            {
                // Rows whose flag is not "True" never call the service.
                btnSinav.Visible = false;
            }

            string sinavKitapcikSorulariId = ((GridDataItem)item)[SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKSORUID].Text;
            // The link opens the Menu_SB_Vitamin page in a window with the question id and the
            // booklet-question id; onclick returns ShowWindow's result, which can cancel normal
            // navigation.
            string url = redirect.URLbWindow(Redirect.SoruBankasi.Menu_SB_Vitamin) + "&ID=" + soruID + "&SKSID=" + sinavKitapcikSorulariId;

            btnSinav.Attributes.Add("onclick", "return ShowWindow('" + url + "');");

            ((GridDataItem)item)["DogruCevap"].Text = getHarfKarsiligi(Convert.ToInt32((((GridDataItem)item)[SinavOgrenciSoruCevaplariBLL.DAL.SP_DOGRUCEVAPSIRA].Text)));
            ((GridDataItem)item)["OgrenciCevap"].Text = getHarfKarsiligi(Convert.ToInt32((((GridDataItem)item)[SinavOgrenciSoruCevaplariBLL.DAL.SP_OGRENCICEVABISIRA].Text)));
            
            // The answer key and the student's answer are shown as letters through
            // getHarfKarsiligi just above; the status icon is chosen below.
            string imageUrl = string.Empty;

            // durumNo drives the tooltip: 0 pairs with off.gif and OnlineSinav_Yanlis, 1 with
            // ok.gif and OnlineSinav_Dogru, 2 with att.gif and OnlineSinav_Bos.
            int durumNo=2;
            // A cell whose field has no value renders as "&nbsp;", which is treated as state 2
            // before Convert.ToBoolean can see it.
            if (((GridDataItem)item)[SinavOgrenciSoruCevaplariBLL.DAL.FIELD_ISDOGRU].Text == "&nbsp;")
            {
                imageUrl = "../../App_Themes/Default/images/Sinav/att.gif";
                durumNo = 2;
            }
            else if (Convert.ToBoolean(((GridDataItem)item)[SinavOgrenciSoruCevaplariBLL.DAL.FIELD_ISDOGRU].Text))
            {
                imageUrl = "../../App_Themes/Default/images/Sinav/ok.gif";
                durumNo = 1;
            }
            else if (Convert.ToInt32((((GridDataItem)item)[SinavOgrenciSoruCevaplariBLL.DAL.SP_OGRENCICEVABISIRA].Text)) != 0)
            {
                imageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                durumNo = 0;
            }
            else
            {
                imageUrl = "../../App_Themes/Default/images/Sinav/att.gif";
                durumNo = 2;
            }
            Image imgDurum = ((Image)((GridDataItem)item)["Durum"].FindControl("imgDurum"));
            imgDurum.ImageUrl = imageUrl;

            if (durumNo == 0)
            {
                imgDurum.ToolTip = ResourceManager.GetString("OnlineSinav_Yanlis");
            }
            else if (durumNo == 1)
            {
                imgDurum.ToolTip = ResourceManager.GetString("OnlineSinav_Dogru");
            }
            else if (durumNo == 2)
            {
                imgDurum.ToolTip = ResourceManager.GetString("OnlineSinav_Bos");
            }
        
        }

        
    }

    /// <summary>
    /// Switches to the statistics view without checking either evaluated flag; the grid still fills
    /// only if IsDegerlendirildi is already true in ViewState.
    /// </summary>
    protected void RAM_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (Page.ClientScript.IsClientScriptBlockRegistered(GetType(), PAGE_SCRIPT))
        {
            Page.ClientScript.RegisterClientScriptBlock(GetType(), PAGE_SCRIPT, "");
        }

        btnSinavBasla.Text = ResourceManager.GetString("OnlineSinav_Incele");
        divAciklama.Style[HtmlTextWriterStyle.Display] = "none";
        divIstatistik.Style[HtmlTextWriterStyle.Display] = "block";
        // Unlike Page_Load, both lists are rebound unconditionally, so any earlier category or
        // course selection returns to the first entries.
        ddlSinavKategorileri.DataValueField = SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID;
        ddlSinavKategorileri.DataTextField = BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI;
        ddlSinavKategorileri.DataSource = new SinavKategorileriBLL().Find_BySinavID(SinavID);
        ddlSinavKategorileri.DataBind();

        ddlSinavDersleri.DataValueField = SinavDersleriBLL.DAL.FIELD_SINAVDERSID;
        ddlSinavDersleri.DataTextField = BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERSADI;
        ddlSinavDersleri.DataSource = new SinavDersleriBLL().FindBySinavKategoriID(ddlSinavKategorileri.SelectedValue);
        ddlSinavDersleri.DataBind();
        grdSoruIstatistik.Rebind();
    }
    #endregion
    #region Methods
    /// <summary>
    /// Only the first row is read; an empty table leaves every text box as it was.
    /// </summary>
    private void loadGenelIstatistik(DataTable dt)
    {
        int dakika = 0;
        int saniye = 0;

        if (dt.Rows.Count > 0)
        {    
            //KULLANILAN SURE
            dakika = Convert.ToInt32(dt.Rows[0][SinavOgrenciSoruCevaplariBLL.DAL.SP_KULLANILANSURE].ToString()) / 60;
            // Seconds are split into minutes and remainder, e.g. 125 gives dakika 2, saniye 5 and
            // the text "2:05".
            saniye = Convert.ToInt32(dt.Rows[0][SinavOgrenciSoruCevaplariBLL.DAL.SP_KULLANILANSURE].ToString()) - (dakika * 60);
            if (saniye < 10)
            {
                txtKullandigiSure.Text = dakika + ":0" + saniye;
            }
            else
            {
                txtKullandigiSure.Text = dakika + ":" + saniye;
            }
            txtDogruCevap.Text = dt.Rows[0][SinavOgrenciSoruCevaplariBLL.DAL.SP_DOGRUCEVAPSAYISI].ToString();
            txtYanlisCevap.Text = dt.Rows[0][SinavOgrenciSoruCevaplariBLL.DAL.SP_YANLISCEVAPSAYISI].ToString();
            txtBosBirakilan.Text = dt.Rows[0][SinavOgrenciSoruCevaplariBLL.DAL.SP_BOSBIRAKILANSORUSAYISI].ToString();
            txtSinavaKatilan.Text = dt.Rows[0][PortalUsersBLL.DAL.FIELD_USERNAME].ToString();
            // The date is parsed from its string form and shown in the current culture's short
            // date format.
            txtSinavTarihi.Text = Convert.ToDateTime(dt.Rows[0][SinavlarBLL.DAL.FIELD_SINAVTARIHI].ToString()).ToShortDateString();
            txtSoruSayisi.Text = dt.Rows[0][SinavOgrenciSoruCevaplariBLL.DAL.SP_TOPLAMSORUSAYISI].ToString();
            // The exam length is read as minutes with seconds fixed at 0, so the text is always
            // "minutes:00", e.g. 90 gives "90:00".
            dakika = Convert.ToInt32(dt.Rows[0][SinavlarBLL.DAL.FIELD_SINAVSURESI].ToString()); // saatlik sınavı dakika cinsinden gösterdiği için düzenlendi
            saniye = 0;
            if (saniye < 10)
            {
                txtSuresi.Text = dakika + ":0" + saniye;
            }
            else
            {
                txtSuresi.Text = dakika + ":" + saniye;
            }
        }
    }

    
    /// <summary>
    /// Maps 1 to 5 onto A to E; any other value, including 0 for a question left blank, returns an
    /// empty string.
    /// </summary>
    private string getHarfKarsiligi(int cevapSikSira)
    {
        string harf = string.Empty;

        if (cevapSikSira == 1)
        {
            harf = "A";    
        }
        else if (cevapSikSira == 2)
        {
            harf = "B";
        }
        else if (cevapSikSira == 3)
        {
            harf = "C";
        }
        else if (cevapSikSira == 4)
        {
            harf = "D";
        }
        else if (cevapSikSira == 5)
        {
            harf = "E";
        }
        return harf;
    }

    /// <summary>
    /// sinavEgitimYili.Value throws InvalidOperationException when the exam has no education year.
    /// </summary>
    private SinavOgrencileriBLL createSinavOgrenci(EgitimYillari? sinavEgitimYili)
    {
        string okulSeviyesiID = "";
        DataRow row = new OgrencilerBLL().FindOkulSeviyeIdByUserID(UserID, sinavEgitimYili.Value);

        // okulSeviyesiID stays empty when there is no row or the column is DBNull, and is then
        // passed to the save call as it stands.
        if (row != null && row[OkulSeviyeleriBLL.DAL.FIELD_OKULSEVIYEID] != System.DBNull.Value)
        {
            okulSeviyesiID = row[OkulSeviyeleriBLL.DAL.FIELD_OKULSEVIYEID].ToString();
        }
        
        SinavOgrencileriBLL sinavOgrenci = new SinavOgrencileriBLL();
        // The save call gets an empty record id, and the id it returns is loaded with Get, so the
        // object reflects the stored record for this user and exam.
        sinavOgrenci.Get(sinavOgrenci.Save_BySinavOgrenciIDUserIDSinavIDOkulIDOkulSeviyeID(string.Empty, UserID, SinavID, currentUser.RealOkulID, okulSeviyesiID));

        SinavOgrenciID = sinavOgrenci.SinavOgrenciID;
        SinavKitapcikID = sinavOgrenci.SinavKitapcikID;

        // Öğrenciye kitapcık ataması yapılmamış ise ateniyor.
        if (SinavKitapcikID == string.Empty || SinavKitapcikID == null)
        {
            // When no booklet is assigned yet, one row is chosen from the exam's booklets and
            // written back to the record.
            SinavKitapciklariBLL sinavKitapcik = new SinavKitapciklariBLL();
            DataSet ds = sinavKitapcik.Find(SinavID);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                Random rnd = new Random();
                // Next(0, n) returns 0 to n-1; with 3 booklets i is 0, 1 or 2.
                int i = rnd.Next(0, ds.Tables[0].Rows.Count);
                SinavKitapcikID = ds.Tables[0].Rows[i][SinavKitapciklariBLL.DAL.FIELD_SINAVKITAPCIKID].ToString();

                // The record is reloaded by id before the booklet is set and saved; the reloaded
                // object is what Page_Load receives.
                sinavOgrenci = new SinavOgrencileriBLL();
                sinavOgrenci.Get(SinavOgrenciID);
                sinavOgrenci.SinavKitapcikID = SinavKitapcikID;
                sinavOgrenci.Save();
            }
        }

        // If the exam has no booklets, the returned object still has an empty SinavKitapcikID, and
        // Page_Load then disables the start button.
        return sinavOgrenci;
    }
    #endregion
}
