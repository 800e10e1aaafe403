/*
 * Lets a user enter, edit, approve and print the questions that belong to one topic node of a
 * question bank. Page_Load takes the node, and optionally a question, from the query string. On
 * the first request it resets the form with loadFirstValues, which loads the node's question IDs
 * into view state and feeds the selector, and then loadSoru fills every field from the stored
 * question and decides which action-bar buttons are enabled. Saving writes the question, its exam
 * types, content, images, answer options, a life-cycle record and keywords inside one database
 * transaction, then refreshes the selector. Other buttons open pop-up windows through startup
 * scripts that carry the current question and node IDs. Between postbacks the question count, the
 * ID array, the current question and node IDs and the previous active flag are kept in view state.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Telerik.WebControls;
using BelteRio.GNL.Business;
using BelteRio.KA.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Business.App_Entities;
using BelteRio.SB.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Enumeration;
using BelteRio.SB.Business;
using System.Xml;
using System.Text;
using System.Net;
using System.IO;
using System.Web;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;


public class DesktopModules_SoruGirisi : PortalModuleControl
{

    /// <summary>
    /// Scratch array filled by loadSoruGuids and then copied into view state through SoruGuids; as
    /// a plain field it does not survive between requests.
    /// </summary>
    private string[] _SoruGuids;

    /// <summary>
    /// Protected fields that ASP.NET binds to the controls with the same IDs in the markup.
    /// </summary>
    protected bWindow BWindow1;
    protected bLoadingPanel loadingPanel;
    protected RadSplitter Radsplitter;
    protected RadPane Radpane1;
    protected RadSlidingZone Radslidingzone1;
    protected RadSlidingPane soruSelectorPnl;
    protected System.Web.UI.WebControls.Panel updaterPnl;
    protected DesktopModules_SB_SoruSelector soruSelector;
    protected RadSplitBar Radsplitbar2;
    protected RadPane soruGirisPanel;
    protected System.Web.UI.HtmlControls.HtmlGenericControl MainDiv;
    protected System.Web.UI.WebControls.Literal javaLiteral;
    protected System.Web.UI.WebControls.Label bLabel_SoruNo;
    protected bLinkButton btnAktifKonu;
    protected bButton btnKonuSecimi;
    protected bLegendLabel bLegendLabel3;
    protected bButton btnTasnifNoArama;
    protected bLabel lblGunlukSorular;
    protected bButton btnGunlukSorular;
    protected System.Web.UI.HtmlControls.HtmlTable MainTable;
    protected DesktopModules_SB_SoruGoster SoruGoster;
    protected System.Web.UI.WebControls.Panel pnlMain;
    protected bTabStript RadTabStrip1;
    protected RadMultiPage RadMultiPage1;
    protected PageView pvSoruOzellik;
    protected bLegendLabel bLabel1;
    protected bLabel bLabel17;
    protected System.Web.UI.WebControls.Button imgBagliSoru;
    protected System.Web.UI.WebControls.HiddenField hdnBagliSoru;
    protected bLabel lblSoruDurumu;
    protected bLinkButton btnSoruDurumu;
    protected bLegendLabel bLegendLabel_SoruDurumu;
    protected bLabel bLabel18;
    protected bLabel bLabelBilgisayarNo;
    protected bLabel bLabel6;
    protected bCheckBox bCheckBoxSoruAktif;
    protected bLabel bLabel15;
    protected bDropDownList kullanimYeriDdl;
    protected bDropDownList uniteDdl;
    protected bDropDownList testDdl;
    protected bDropDownList soruNoDdl;
    protected bLabel lblSikHizalama;
    protected bRadioButtonList rblSikHizalama;
    protected bLabel bLabel8;
    protected bDateAndTimePicker bDateTimePicker_SoruSirisTarihi;
    protected bLabel bLabel16;
    protected bCheckBox bcheckBox_YGS;
    protected bCheckBox bcheckBox_LYS;
    protected bCheckBox bcheckBox_SBS;
    protected bCheckBox bcheckBox_Diger;
    protected bLabel bLabel2;
    protected bDropDownList BDropDownList_CevapYerlesimSekli;
    protected bLabel bLabel3;
    protected bDropDownList BDropDownList_SoruTurleri;
    protected bLabel bLabel4;
    protected bDropDownList BDropDownList_SoruSiniflari;
    protected bLabel bLabel5;
    protected bDropDownList BDropDownList_SoruGrubu;
    protected bLabel bLabel12;
    protected bDropDownList BDropDownList_SoruDogruCevaplari;
    protected bLabel bLabel7;
    protected bTextBox bTextBoxSoruOzelKodu;
    protected bLabel bLabel14;
    protected bTextBox bTextBox_AyirtEtmeGuclugu;
    protected bLabel bLabel9;
    protected bTextBox bTextBox_SoruyuGiren;
    protected bLabel bLabel19;
    protected bDropDownList bDropDownList_SoruyuHazirlayan;
    protected bLabel bLabel10;
    protected bDropDownList bDropDownList_SoruyuAitKaynaklar;
    protected bButton btnKaynakEkle;
    protected bLabel bLabel11;
    protected bTextBox BTextBoxAnahtarKelimeler;
    protected bLabel bLabel13;
    protected bDropDownList BDropDownList_ZorlukDereceleri;
    protected bListBox bListBoxSoruKazanimlari;
    protected bButton btnSoruKazanimEkle;
    protected bActionBar abCustom;
    protected bActionBar abSoruGirisi;
    protected bLegendLabel bLegendSoruLisans;
    protected bCustomValidator tasnifNoCv;
    protected bLinkButton bLinkButtonHelp;
    
    /// <summary>
    /// Number of questions in the current node, or -1 before loadSoruGuids has run; loops bounded
    /// by it then run zero times, and loadSoru stops early on any value of zero or below.
    /// </summary>
    private int soruSayisi
    {
        get
        {
            if (ViewState["SoruGiris_soruSayisi"] == null)
                return -1;
            else
                return (int)ViewState["SoruGiris_soruSayisi"];
        }
        set
        {
            ViewState["SoruGiris_soruSayisi"] = value;
        }
    }

    /// <summary>
    /// Question IDs of the node in selector order; index 0 is selector position 1, so callers
    /// subtract one from the one-based AktifSoru.
    /// </summary>
    private string[] SoruGuids
    {
        get
        {
            return (string[])ViewState["SoruGiris_SoruGuids"];
        }
        set
        {
            ViewState["SoruGiris_SoruGuids"] = value;
        }
    }

    /// <summary>
    /// Empty string means the form holds a new, unsaved question; saveSoru uses that to generate a
    /// new ID and date instead of updating.
    /// </summary>
    private string currentSoruID
    {
        get
        {
            if (ViewState["SoruGiris_currentSoruID"] == null)
                return "";
            else
                return ViewState["SoruGiris_currentSoruID"].ToString();
        }
        set
        {
            ViewState["SoruGiris_currentSoruID"] = value;
        }
    }

    /// <summary>
    /// Empty string means no topic node is chosen, in which case loadFirstValues hides the main
    /// table and loads no questions.
    /// </summary>
    private string currentDugumID
    {
        get
        {
            if (ViewState["SoruGiris_currentDugumID"] == null)
                return "";
            else
                return ViewState["SoruGiris_currentDugumID"].ToString();
        }
        set
        {
            ViewState["SoruGiris_currentDugumID"] = value;
        }
    }

    /// <summary>
    /// Active flag of the question as it was last loaded (true if never set); saveSoru compares it
    /// with the checkbox to decide which life-cycle record to write.
    /// </summary>
    private Boolean oldSoruAktif
    {
        get
        {
            if (ViewState["SoruGiris_oldSoruAktif"] == null)
                return true;
            else
                return (Boolean)ViewState["SoruGiris_oldSoruAktif"];
        }
        set
        {
            ViewState["SoruGiris_oldSoruAktif"] = value;
        }
    }

    /// <summary>
    /// Values 10 to 13 minus 10 give the index of each button in abCustom, matching the order in
    /// which SetActionBarsAndSoruSelectorTitle adds them; abSoruGirisi is indexed with literals 0
    /// to 5 in its own add order (New, Save, Delete, Print, Aktar, Exit).
    /// </summary>
    private enum SoruActionBarValues
    {
        New = 0,
        Save = 1,
        Delete = 2,
        Print = 3,
        Aktar = 4,
        Exit = 5,
        Onay = 10,
        CokluOrtam = 11,
        SoruYasamDongusu=12,
        AnaKurumOnay=13
    }


    /// <summary>
    /// Runs on every request; the query string node is applied each time, while form reset and
    /// question loading happen only on the first request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Event handler attachments are not kept between requests, so the selector's click must be
        // wired on every load, postbacks included.
        soruSelector.Click += new DesktopModules_SB_SoruSelector.SoruSelectorEventHandler(soruSelector_Click);
        
        // A node in the query string overrides whatever node was kept in view state.
        if (Request.QueryString[SorularBLL.DAL.FIELD_DUGUMID] != null)
            this.currentDugumID = Request.QueryString[SorularBLL.DAL.FIELD_DUGUMID];
        EnableCheckForm = true;
        CheckForm = false;


        RegisterScripts();


        if (!Page.IsPostBack)
        {
            // Tab texts in the markup hold resource keys that are swapped for localized text once,
            // on the first request.
            foreach (Tab tb in RadTabStrip1.Tabs)
                tb.Text = ResourceManager.GetString(tb.Text);

            
            
            // Buttons must be added before loadFirstValues and loadSoru, which enable and disable
            // them by index.
            SetActionBarsAndSoruSelectorTitle();

            // When a question ID is given, its own node replaces the one from the query string, so
            // the questions loaded next are that question's siblings.
            if (Request.QueryString[SorularBLL.DAL.FIELD_SORUID] != null)
            {
                SorularBLL sbll = new SorularBLL();
                sbll.GetByID(Request.QueryString[SorularBLL.DAL.FIELD_SORUID]);
                currentDugumID = sbll.DugumID;
 
            }
            

            // With a node known this sets AktifSoru to 1; without one it leaves AktifSoru at 0.
            loadFirstValues();

       

            if (Request.QueryString[SorularBLL.DAL.FIELD_SORUID] != null)
            {
                

                // Finds the requested question in the loaded list, e.g. if it is the third ID
                // (index 2), AktifSoru becomes 3; if not found, the first question stays selected.
                for (int i = 0; i < soruSayisi; i++)
                {

                    if (SoruGuids[i] == Request.QueryString[SorularBLL.DAL.FIELD_SORUID])
                    {
                        soruSelector.AktifSoru = i + 1;
                        break;
                    }
                }
            }

            
            // Converts the one-based selector position to an index; with no node soruSayisi is
            // still -1 and loadSoru stops after resetting.
            loadSoru(soruSelector.AktifSoru - 1);
            

        }
    }


    /// <summary>
    /// Opens the topic-selection window, passing the current node so the choice can start from it.
    /// </summary>
    protected void btnKonuSecimi_OnClick(object sender, EventArgs e)
    {
        String targetUrl = redirect.URLbWindow(Redirect.SoruBankasi.Menu_SB_AktifKonuSecimiSoruGirisi) + "&" + SorularBLL.DAL.FIELD_DUGUMID + "=" + HttpUtility.UrlEncode(currentDugumID);

        // The script assigns window.onload so the window opens once the page has been rebuilt
        // after the postback; the URL is escaped for use inside the script string.
        Page.ClientScript.RegisterStartupScript(GetType(), "konusecimi", "window.onload = function(){ RadShowWindow('" + HttpUtility.JavaScriptStringEncode(targetUrl) + "', 480, 420);return false;}", true);
    }

    /// <summary>
    /// Opens the classification-number search window with no parameters.
    /// </summary>
    protected void btnTasnifNoArama_OnClick(object sender, EventArgs e)
    {
        String targetUrl = redirect.URLbWindow(Redirect.SoruBankasi.Menu_SB_TasnifNoArama);

        Page.ClientScript.RegisterStartupScript(GetType(), "soruarama", "window.onload = function(){ RadShowWindow('" + targetUrl + "', 700, 580);return false;}", true);
    }

    /// <summary>
    /// Opens the daily-questions window with no parameters.
    /// </summary>
    protected void btnGunlukSorular_OnClick(object sender, EventArgs e)
    {
        String targetUrl = redirect.URLbWindow(Redirect.SoruBankasi.Menu_SB_OgretmenSorulariGunluk);

        Page.ClientScript.RegisterStartupScript(GetType(), "gunluksorular", "window.onload = function(){ RadShowWindow('" + targetUrl + "', 800, 600);return false;}", true);
    }

    /// <summary>
    /// Opens the window listing the life-cycle stages of a question.
    /// </summary>
    protected void btnSoruDurumu_OnClick(object sender, EventArgs e)
    {
        String targetUrl = redirect.URLbWindow(Redirect.SoruBankasi.Menu_SB_SoruYasamDongusuAsamalari);

        Page.ClientScript.RegisterStartupScript(GetType(), "konusecimi", "window.onload = function(){ RadShowWindow('" + targetUrl + "', 800, 600);return false;}", true);
    }

    /// <summary>
    /// Opens the learning-outcome picker with the current question, node and the user's education
    /// year, sent as its integer value.
    /// </summary>
    protected void btnSoruKazanimEkle_OnClick(object sender, EventArgs e)
    {
        String targetUrl = redirect.URLbWindow(Redirect.SoruBankasi.Menu_SB_SoruKazanimSecimi);

        targetUrl += "&" + SorularBLL.DAL.FIELD_SORUID + "=" + HttpUtility.UrlEncode(currentSoruID) + "&" + SorularBLL.DAL.FIELD_DUGUMID + "=" + HttpUtility.UrlEncode(currentDugumID) + "&" + 
            EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID+"="+((Int32)base.currentUser.EgitimYili).ToString();

        Page.ClientScript.RegisterStartupScript(GetType(), "soruKazanimEkle", "window.onload = function(){ RadShowWindow('" + HttpUtility.JavaScriptStringEncode(targetUrl) + "', 600, 420);return false;}", true);
    }

    /// <summary>
    /// Opens the linked-question picker, passing the linked-question ID held in the hidden field
    /// together with the current question and node.
    /// </summary>
    protected void imgBagliSoru_OnClick(object sender, EventArgs e)
    {
        String targetUrl = redirect.URLbWindow(Redirect.SoruBankasi.Menu_SB_BagliSoruSecimi);

        targetUrl += "&" + SorularBLL.DAL.FIELD_BAGLISORUID + "=" + HttpUtility.UrlEncode(hdnBagliSoru.Value) + "&" + SorularBLL.DAL.FIELD_SORUID + "=" + HttpUtility.UrlEncode(currentSoruID) + "&" + SorularBLL.DAL.FIELD_DUGUMID + "=" + HttpUtility.UrlEncode(currentDugumID);

        Page.ClientScript.RegisterStartupScript(GetType(), "bagliSoruEkle", "window.onload = function(){ RadShowWindow('" + HttpUtility.JavaScriptStringEncode(targetUrl) + "', 600, 420);return false;}", true);
    }

    /// <summary>
    /// Opens the source picker for the current question.
    /// </summary>
    protected void btnKaynakEkle_OnClick(object sender, EventArgs e)
    {
        String targetUrl = redirect.URLbWindow(Redirect.SoruBankasi.Menu_SB_SoruKaynakcalariniSecme);

        targetUrl += "&" + SorularBLL.DAL.FIELD_SORUID + "=" + currentSoruID;

        Page.ClientScript.RegisterStartupScript(GetType(), "kaynakEkle", "window.onload = function(){ RadShowWindow('" + targetUrl + "', 600, 420);return false;}", true);

    }

    /// <summary>
    /// Attaches a client-side handler that opens the help page in a named browser window; set on
    /// every request.
    /// </summary>
    private void RegisterScripts()
    {
        bLinkButtonHelp.Attributes.Add("onclick", "window.open ('http://www.evrorio.example/help/help.htm','EVRORIO');");
        
    }

    /// <summary>
    /// The add order fixes the indices used throughout the class, e.g. index 1 of abSoruGirisi is
    /// Save and index 3 of abCustom is AnaKurumOnay.
    /// </summary>
    private void SetActionBarsAndSoruSelectorTitle()
    {


        abSoruGirisi.ButtonList.Add(ActionBarButtonType.New);
        abSoruGirisi.ButtonList.Add(ActionBarButtonType.Save);
        abSoruGirisi.ButtonList.Add(ActionBarButtonType.Delete, null, true, null, false, "Soru_Giris_SoruDelete");
        abSoruGirisi.ButtonList.Add(ActionBarButtonType.Print);
        abSoruGirisi.ButtonList.Add(ActionBarButtonType.Aktar, "SoruGiris_Aktarim", true, null, false);
        abSoruGirisi.ButtonList.Add(ActionBarButtonType.Exit);

        abCustom.ButtonList.Add(ActionBarButtonType.Onay, "SoruGiris_OnayaGonder", true, null, false, "Soru_Giris_SoruOnay");
        abCustom.ButtonList.Add(ActionBarButtonType.CokluOrtam, "SoruGiris_CokluOrtam");
        abCustom.ButtonList.Add(ActionBarButtonType.SoruYasamDongusu, "SoruGiris_SoruYasamDongusu");
        abCustom.ButtonList.Add(ActionBarButtonType.AnaKurumOnay, "SoruGiris_AnaKurumOnayaGonder", true, null, false, "Soru_Giris_AnaKurumSoruOnay");
        
        soruSelectorPnl.Title = ResourceManager.GetString("SoruGiris_Sorular");
        soruSelectorPnl.ToolTip = ResourceManager.GetString("SoruGiris_SorularTooltip");
    }


    /// <summary>
    /// The selector reports a one-based position; loadSoru expects a zero-based index.
    /// </summary>
    protected void soruSelector_Click(object sender, DesktopModules_SB_SoruSelector.SoruSelectorEventArgs e)
    {
        loadSoru(e.AktifSoru - 1);
        
    }

    /// <summary>
    /// Rebuilds the correct-answer list for the chosen type first, then switches the preview to the
    /// new type.
    /// </summary>
    protected void BDropDownList_SoruTurleri_SelectedIndexChanged(object sender, EventArgs e)
    {
        loadCevaplarbDropDownList();
        SoruGoster.soruTuru = (SoruTurleri)BDropDownList_SoruTurleri.SelectedValueInt32;
        SoruGoster.SoruGoruntusunuAyarla();
    }

    /// <summary>
    /// Dispatches the main action bar by button type; Exit leaves for the portal home page.
    /// </summary>
    protected void abSoruGirisi_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.New:
                newSoru();
                break;
            case ActionBarButtonType.Delete:
                deleteSoru();
                break;
            case ActionBarButtonType.Exit:
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
            case ActionBarButtonType.Save:
                saveSoru();
                break;
            case ActionBarButtonType.Print:
                printSoru();
                break;
            case ActionBarButtonType.Aktar:
                #region Aktar
                //Extra validations
                if (!Page.IsValid)
                    return;

                // Saves first so that a new question has an ID in currentSoruID and the transfer
                // window works on stored data; the save itself returns early if validation failed.
                saveSoru();
                
                String targetUrl = redirect.URLbWindow(Redirect.SoruBankasi.Menu_SB_AktarimAktifKonuSecimi);

                targetUrl += "&" + SorularBLL.DAL.FIELD_SORUID + "=" + HttpUtility.UrlEncode(currentSoruID) + "&"+ 
                    SorularBLL.DAL.FIELD_OKULSORUBANKAID+"="+base.currentUser.AktifSoruBankaID+"&"+
                    SorularBLL.DAL.FIELD_DUGUMID+"="+HttpUtility.UrlEncode(currentDugumID);

                Page.ClientScript.RegisterStartupScript(GetType(), "AKTARIMOPEN", "window.onload = function(){ RadShowWindow('" + HttpUtility.JavaScriptStringEncode(targetUrl) + "', 800, 580);return false;}", true);
#endregion
                break;
        }
    }

    /// <summary>
    /// Dispatches the second action bar; approval actions run transactions here, the rest open
    /// pop-up windows for the current question.
    /// </summary>
    protected void abCustom_ActionBarClick(ActionBarEventArgs e)
    {
        String targetUrl = string.Empty;
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Onay:
                onaySoru();
                break;
            case ActionBarButtonType.CokluOrtam:
                #region Coklu Ortam
                // Opens the multimedia uploader for the current question.
                targetUrl = redirect.URLbWindow(Redirect.SoruBankasi.Menu_CokluOrtamIcerikUploader);

                targetUrl += "&" + SorularBLL.DAL.FIELD_SORUID + "=" + currentSoruID;

                Page.ClientScript.RegisterStartupScript(GetType(), "cokluOrtam", "window.onload = function(){ RadShowWindow('" + targetUrl + "', 775, 550);return false;}", true);
#endregion
                break;
            case ActionBarButtonType.SoruYasamDongusu:
                // Opens the life-cycle history window for the current question.
                targetUrl = redirect.URLbWindow(Redirect.SoruBankasi.Menu_SB_SoruYasamDongusu);

                targetUrl += "&" + SorularBLL.DAL.FIELD_SORUID + "=" + currentSoruID;

                Page.ClientScript.RegisterStartupScript(GetType(), "soruYasamDongusu", "window.onload = function(){ RadShowWindow('" + targetUrl + "', 800, 600);return false;}", true);
                break;
            case ActionBarButtonType.AnaKurumOnay:
                SoruyuAnaKurumOnayinaGonder();
                break;
        }
    }

    /// <summary>
    /// Changes only the preview layout; the selected value is written to the database when the
    /// question is saved.
    /// </summary>
    protected void BDropDownList_CevapYerlesimSekli_SelectedIndexChanged(object sender, EventArgs e)
    {
        SoruGoster.changeCevapGorunum((CevapYerlesimSekilleri)BDropDownList_CevapYerlesimSekli.SelectedValueInt32);
    }

    #region CUstom
    protected void tasnifNoCv_ServerValidate(object source, System.Web.UI.WebControls.ServerValidateEventArgs args)
    {

        String SoruTasnifNo = kullanimYeriDdl.SelectedValue + "." + uniteDdl.SelectedValue + "." + testDdl.SelectedValue + "." + soruNoDdl.SelectedValue;


        if (SoruTasnifNo == "0.0.0.0")
        {
            args.IsValid = true;
            return;
        }

        // Searches within the current node and the user's school question bank.
        DataSet tempds = new SorularBLL().FindByDugumIDOkulSoruBankaIDSoruTasnifNo(currentDugumID, base.currentUser.OkulSoruBankaID, SoruTasnifNo);

        //no records.
        if (tempds.Tables[0].Rows.Count == 0)
        {
            args.IsValid = true;
            return;
        }

        // Only the first matching row is compared, after trimming its ID.
        if (tempds.Tables[0].Rows[0][SorularBLL.DAL.FIELD_SORUID].ToString().Trim() == currentSoruID)
        {
            args.IsValid = true;
        }
        else
        {
            Page.ClientScript.RegisterStartupScript(GetType(), "ALERT", "alert('" + ResourceManager.GetString("AktarimAktifKonuSecimi_TasnifNoMessage") + "');", true);
            tasnifNoCv.ErrorMessage = ResourceManager.GetString("AktarimAktifKonuSecimi_TasnifNoMessage");
            args.IsValid = false;
        }
    }
    #endregion
    #region helperfunctions
    /// <summary>
    /// Chooses the option set of the correct-answer list from the question type: choice questions
    /// get five options for the ALRINIA2 school group and four otherwise, true/false questions get
    /// the Dogru category, and fill-in questions get the Bilgi category and reset the
    /// discrimination value to 0. Any other type leaves the list as it was.
    /// </summary>
    private void loadCevaplarbDropDownList()
    {
        switch ((SoruTurleri)BDropDownList_SoruTurleri.SelectedValueInt32)
        {
            //4 CEVAP
            case SoruTurleri.Siklı:
                BDropDownList_SoruDogruCevaplari.EnumCategory = base.currentUser.OkulGrubu == OkulGrup.ALRINIA2 ? ResourceManager.GetEnumCategory(typeof(Seviyeler), Seviyeler.DogruCevap5Sik) :
                    ResourceManager.GetEnumCategory(typeof(Seviyeler), Seviyeler.DogruCevap4Sik);
                BDropDownList_SoruDogruCevaplari.DataSourceEnumCategory = typeof(SoruDogruCevaplari);
                break;
            //DOGRU-YANLıS
            case SoruTurleri.DogruYanlis:
                BDropDownList_SoruDogruCevaplari.EnumCategory = ResourceManager.GetEnumCategory(typeof(SoruDogruCevaplari), SoruDogruCevaplari.Dogru);
                BDropDownList_SoruDogruCevaplari.DataSourceEnumCategory = typeof(SoruDogruCevaplari);
                break;
            //BOSLUK DOLDURMALI
            case SoruTurleri.BoslukDoldurmali:
                BDropDownList_SoruDogruCevaplari.EnumCategory = ResourceManager.GetEnumCategory(typeof(SoruDogruCevaplari), SoruDogruCevaplari.Bilgi);
                BDropDownList_SoruDogruCevaplari.DataSourceEnumCategory = typeof(SoruDogruCevaplari);
                bTextBox_AyirtEtmeGuclugu.Text = "0";
                break;
        }

        
    }

    /// <summary>
    /// Disables New and Save (indices 0 and 1) for users outside the main institution whose
    /// MaxKurumSayisi is above 90. It runs last in loadFirstValues and loadSoru, so it overrides
    /// the button states they set.
    /// </summary>
    private void checkIlIlceModule()
    {
        #region Module Kuralları

        if ((!base.currentUser.isAnaKurum) && (base.currentUser.MaxKurumSayisi > 90))
        {
            abSoruGirisi.ButtonList[0].Enabled = false;
            abSoruGirisi.ButtonList[1].Enabled = false;
        }





        #endregion
    }
    /// <summary>
    /// Sayfa İlk Yüklendiğinde Çağırılan
    /// fonksiyon. Alanları varsayılan
    /// değerlerine getirir.
    /// </summary>
    private void loadFirstValues()
    {
        // The preview is editable only when isEdit allows it.
        SoruGoster.Enabled = isEdit();

        bLegendLabel_SoruDurumu.Text = "";
        lblSoruDurumu.Text = string.Empty;
        BDropDownList_CevapYerlesimSekli.DataSourceEnum = typeof(CevapYerlesimSekilleri);
        BDropDownList_SoruTurleri.DataSourceEnum = typeof(SoruTurleri);
        BDropDownList_SoruSiniflari.DataSourceEnum = typeof(SoruSiniflari);
        BDropDownList_SoruGrubu.DataSourceEnum = typeof(SoruGruplari);
        bDateTimePicker_SoruSirisTarihi.SelectedDate = DateTime.Now;
        BDropDownList_ZorlukDereceleri.DataSourceEnum = typeof(ZorlukDereceleri);
        // Index 2 is the third entry of the difficulty list.
        BDropDownList_ZorlukDereceleri.SelectedIndex = 2; //Orta
        rblSikHizalama.DataSourceEnum = typeof(CevapSikHizalama);
        // Option alignment defaults to the value of the Kapali member.
        rblSikHizalama.SelectedValue = Convert.ToInt16(CevapSikHizalama.Kapali).ToString();
        
        // The entering user defaults to the logged-in user until a stored question replaces it.
        bTextBox_SoruyuGiren.Text = base.currentUser.Kullanici.Adi + " " + base.currentUser.Kullanici.Soyadi;
        bTextBoxSoruOzelKodu.Text = "";
        bLabelBilgisayarNo.Text = "";

        kullanimYeriDdl.Clear();
        kullanimYeriDdl.DataSourceEnum = typeof(SoruTasnifTuru);
        kullanimYeriDdl.SelectedValue = "0";
        uniteDdl.Clear();
        testDdl.Clear();
        soruNoDdl.Clear();

        uniteDdl.Items.Add(new System.Web.UI.WebControls.ListItem("", "0"));
        testDdl.Items.Add(new System.Web.UI.WebControls.ListItem("", "0"));
        soruNoDdl.Items.Add(new System.Web.UI.WebControls.ListItem("", "0"));

        for (int i = 1; i < 100; i++)
        {
            uniteDdl.Items.Add(i.ToString());
            testDdl.Items.Add(i.ToString());
        }

        for (int i = 1; i < 200; i++)
        {
            soruNoDdl.Items.Add(i.ToString());
        }

        uniteDdl.SelectedValue = "0";
        testDdl.SelectedValue = "0";
        soruNoDdl.SelectedValue = "0";
        hdnBagliSoru.Value = "";
        imgBagliSoru.CssClass = "BagliSoruFilePassive";
        bDropDownList_SoruyuAitKaynaklar.Items.Clear();

        // Same four-or-five choice as loadCevaplarbDropDownList, so the correct-answer list is
        // valid before any question type is set.
        if (base.currentUser.OkulGrubu == OkulGrup.ALRINIA2)
        {
            BDropDownList_SoruDogruCevaplari.EnumCategory = ResourceManager.GetEnumCategory(typeof(Seviyeler), Seviyeler.DogruCevap5Sik);
        }
        else
        {
            BDropDownList_SoruDogruCevaplari.EnumCategory = ResourceManager.GetEnumCategory(typeof(Seviyeler), Seviyeler.DogruCevap4Sik);
        }

        BDropDownList_SoruDogruCevaplari.DataSourceEnumCategory = typeof(SoruDogruCevaplari);


        #region ActionBars

        bcheckBox_Diger.Checked = bcheckBox_LYS.Checked = bcheckBox_SBS.Checked = bcheckBox_YGS.Checked = false;

        // New is allowed only when the user's own bank is the active one; Save stays on for a new
        // entry, while Delete, Print and Aktar wait until a question is loaded.
        if (abSoruGirisi.ButtonList.Count > 0)
        {
            abSoruGirisi.ButtonList[0].Enabled = base.currentUser.UserSoruBankaID == base.currentUser.AktifSoruBankaID;
            abSoruGirisi.ButtonList[1].Enabled = true;
            abSoruGirisi.ButtonList[2].Enabled = false;
            abSoruGirisi.ButtonList[3].Enabled = false;
            abSoruGirisi.ButtonList[4].Enabled = false;

        }

        // Approval, multimedia and life-cycle need a stored question; AnaKurumOnay is left as it
        // was here.
        if (abCustom.ButtonList.Count > 0)
        {
            abCustom.ButtonList[(Int32)SoruActionBarValues.Onay - 10].Enabled = false;
            abCustom.ButtonList[(Int32)SoruActionBarValues.CokluOrtam - 10].Enabled = false;
            abCustom.ButtonList[(Int32)SoruActionBarValues.SoruYasamDongusu - 10].Enabled = false;
        }
        #endregion

        // Empties the selector; loadSoruGuids sets the count again when the node has questions.
        soruSelector.SoruSayisi = 0;
        soruSelector.AktifSoru = 0;


        #region hideLinks
        // Without a node the page only prompts for a topic and hides the editing table.
        if (currentDugumID == string.Empty)
        {
            btnAktifKonu.Text = ResourceManager.GetString("SoruGirisi_AktifKonuSeciniz");
            MainTable.Visible = false;
        }
        else
        {

            MainTable.Visible = true;
            // The full node path uses " -> " between levels; turned into a folder path, "Math ->
            // Algebra" becomes "Math/Algebra".
            btnAktifKonu.Text = new DugumBLL().GetFullDugumName(currentDugumID);
            String aktifFolder = btnAktifKonu.Text.Replace(" -> ", "/");

            SoruGoster.AktifFolder = aktifFolder;

            // Loads the IDs first so that selecting position 1 refers to an existing list.
            loadSoruGuids();

            

            soruSelector.AktifSoru = 1;
            soruSelector.ApplyControl();

            bLabel_SoruNo.Text = soruSelector.AktifSoru.ToString();

            // The preparer list holds active teachers of the user's real institution and school,
            // with an empty item allowed.
            bDropDownList_SoruyuHazirlayan.DataTextField = OgretmenBLL.DAL.SP_FIELD_ADSOYAD;
            bDropDownList_SoruyuHazirlayan.DataValueField = OgretmenBLL.DAL.FIELD_OGRETMENID;
            bDropDownList_SoruyuHazirlayan.DataSource = OgretmenBLL.Find_KurumIDOkulIDIsActive(base.currentUser.RealKurumID, base.currentUser.RealOkulID,(Int16)Ontanimlilar.EvetHayir.Evet);
            bDropDownList_SoruyuHazirlayan.AllowEmptyItem = true;
            bDropDownList_SoruyuHazirlayan.DataBind();
        }

        #endregion

        
        checkIlIlceModule();
    }

    /// <summary>
    /// Düğüm için soruları getirir.
    /// </summary>
    private void loadSoruGuids()
    {
        // Each row is one question of the node in the active bank; its ID and classification
        // number are stored at the same index in two parallel lists.
        DataSet ds = new SorularBLL().FindDugumSorulariByDugumID(currentDugumID,base.currentUser.AktifSoruBankaID);

        System.Collections.Generic.List<String> tool = new System.Collections.Generic.List<string>();


        // The count goes into view state before the array is sized, so both always agree.
        soruSayisi = ds.Tables[0].Rows.Count;
        _SoruGuids = new String[soruSayisi];
        for (int i = 0; i < soruSayisi; i++)
        {

            _SoruGuids[i] = ds.Tables[0].Rows[i][SorularBLL.DAL.FIELD_SORUID].ToString();
            tool.Add(ds.Tables[0].Rows[i][SorularBLL.DAL.FIELD_SORUTASNIFNO].ToString());

            
        }

        SoruGuids = _SoruGuids;
        // The selector is updated only when there are questions; with none it keeps the empty
        // state set by loadFirstValues.
        if (soruSayisi > 0)
        {
            soruSelector.SoruSayisi = soruSayisi;

            soruSelector.Tooltips = tool;
        }


    }

    /// <summary>
    /// Soruno ile Düğümindeki seçili soruyu yükler.
    /// </summary>
    /// <param name="soruNo"></param>
    private void loadSoru(int soruNo)
    {

        
        // Clears the number and disables outcome entry first, so these stay off if the method
        // returns early.
        bLabel_SoruNo.Text = "";
        btnSoruKazanimEkle.Enabled = false;

        #region ActionBar

        SoruGoster.Enabled = isEdit();

        // Save is disabled for users without the FENRARIOPersonel role whose active bank is the
        // school bank; this holds only when the method returns early, since Save is set again
        // further down.
        if (!base.currentUser.Kullanici.isInRole(Roller.FENRARIOPersonel) && base.currentUser.AktifSoruBankaID == base.currentUser.OkulSoruBankaID)
        {
            abSoruGirisi.ButtonList[1].Enabled = false;
        }
        else
        {
            abSoruGirisi.ButtonList[1].Enabled = true;
        }

        bTextBox_AyirtEtmeGuclugu.Text = "0"; 
        #endregion

        // With no questions only the resets above apply.
        if (soruSayisi <= 0)
            return;

        // soruNo is a zero-based index into SoruGuids.
        currentSoruID = SoruGuids[soruNo];

        bLabel_SoruNo.Text = (soruNo + 1).ToString();
        String aktifFolder = btnAktifKonu.Text.Replace(" -> ", "/");

        SoruGoster.AktifFolder = aktifFolder;


        SorularBLL sorubll = new SorularBLL();
        
        sorubll.GetByID(currentSoruID);


        // The preview is loaded before the dropdowns because the correct-answer check below reads
        // the type and correct answer from it.
        SoruGoster.SoruID = currentSoruID;
        SoruGoster.CevapYerlesimSekli = sorubll.CevapYerlesimSekili;
        SoruGoster.load();
        bLabelBilgisayarNo.Text = sorubll.BilgisayarNo.ToString();

        oldSoruAktif = (sorubll.IsAktif == true);


        // The type is set and the answer list rebuilt for it before a correct answer is selected
        // from that list.
        BDropDownList_SoruTurleri.SelectedValueInt32 = (Int32)sorubll.SoruTuru;
        loadCevaplarbDropDownList(); //Soru turune gore ddldogrucevap combobox icini doldur.

        //Dogru Sik sadece, cevaplı sorularda gorebiliyorsun.
        if (SoruGoster.soruTuru == SoruTurleri.Siklı ||
            SoruGoster.soruTuru == SoruTurleri.DogruYanlis
            )
            BDropDownList_SoruDogruCevaplari.SelectedValueInt32 = (Int32)SoruGoster.DogruCevap;
        BDropDownList_CevapYerlesimSekli.SelectedValueInt32 = (Int32)sorubll.CevapYerlesimSekili;
        rblSikHizalama.SelectedValue = ((Int16)sorubll.CevapSikHizalama).ToString();
        BDropDownList_SoruSiniflari.SelectedValueInt32 = (Int32)sorubll.SoruSinifi;
        BDropDownList_SoruGrubu.SelectedValueInt32 = (Int32)sorubll.SoruGrubu;
        bCheckBoxSoruAktif.Checked = sorubll.IsAktif;
        // The stored difficulty goes through the converter before it is selected in the list.
        BDropDownList_ZorlukDereceleri.SelectedValueInt32 = (Int32)ZorlukDerecesiConverter.GetZorlukDerecesi((Int32)sorubll.ZorlukDerecesi);
        bDropDownList_SoruyuHazirlayan.SelectedValue = sorubll.OgretmenID;
        bTextBox_AyirtEtmeGuclugu.Text = sorubll.AyirtEtmeGuclugu.ToString();
        bDateTimePicker_SoruSirisTarihi.DbSelectedDate = sorubll.SoruTarihi;

        bTextBoxSoruOzelKodu.Text = sorubll.SoruKodu;
        BTextBoxAnahtarKelimeler.Text = sorubll.AnahtarKelimeler;

        // The entering person's name comes from the teacher lesson authority of the question; if
        // none is found the field is left blank.
        DataSet ds = OgretmenDersYetkileriBLL.FindKisi(sorubll.OgretmenDersYetkiID);
        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
            bTextBox_SoruyuGiren.Text = ds.Tables[0].Rows[0][KisilerBLL.DAL.FIELD_ADI] + " " + ds.Tables[0].Rows[0][KisilerBLL.DAL.FIELD_SOYADI];
        }

        else
        {
            bTextBox_SoruyuGiren.Text = "";
        }

        String sorutasnifno;

        // The stored number is expected to have four dot-separated parts, each going to one
        // dropdown, with a blank part shown as "0"; "2..3.40" selects 2, 0, 3 and 40.
        if (!String.IsNullOrEmpty(sorubll.SoruTasnifNo))
        {
            sorutasnifno = sorubll.SoruTasnifNo.Split('.')[0];
            if (sorutasnifno.Trim() == string.Empty)
                kullanimYeriDdl.SelectedValue = "0";
            else
                kullanimYeriDdl.SelectedValue = sorutasnifno;


            sorutasnifno = sorubll.SoruTasnifNo.Split('.')[1];
            if (sorutasnifno.Trim() == string.Empty)
                uniteDdl.SelectedValue = "0";
            else
                uniteDdl.SelectedValue = sorutasnifno;


            sorutasnifno = sorubll.SoruTasnifNo.Split('.')[2];
            if (sorutasnifno.Trim() == string.Empty)
                testDdl.SelectedValue = "0";
            else
                testDdl.SelectedValue = sorutasnifno;


            sorutasnifno = sorubll.SoruTasnifNo.Split('.')[3];
            if (sorutasnifno.Trim() == string.Empty)
                soruNoDdl.SelectedValue = "0";
            else
                soruNoDdl.SelectedValue = sorutasnifno;
        }
        else
        {
            kullanimYeriDdl.SelectedValue = "0";
            uniteDdl.SelectedValue = "0";
            testDdl.SelectedValue = "0";
            soruNoDdl.SelectedValue = "0";
        }

        // A linked question is kept in the hidden field, and the button's CSS class shows whether
        // one exists.
        if (sorubll.BagliSoruID != string.Empty)
        {
            hdnBagliSoru.Value = sorubll.BagliSoruID;
            imgBagliSoru.CssClass = "BagliSoruFileActive";
        }
        else
        {
            hdnBagliSoru.Value = "";
            imgBagliSoru.CssClass = "BagliSoruFilePassive";
        }

        //sonra dugum id'de ki tum kazanımlar, soruya ait kazanım true
        ds = new SorularBLL().FindSoruKazanimlari(currentSoruID, base.currentUser.EgitimYili);
        // Only outcome rows flagged with IsSelected equal to -1 belong to this question and are
        // listed.
        DataRow[] seldRows = ds.Tables[0].Select(SorularBLL.DAL.FIELD_ISSELECTED + "=-1");
        bListBoxSoruKazanimlari.Items.Clear();
        for (int i = 0; i < seldRows.Length; i++)
        {
            bListBoxSoruKazanimlari.Items.Add(seldRows[i][KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA].ToString());
        }

        // Sources are filtered by the same -1 flag.
        ds = new SorularBLL().FindSoruKaynakcalari(currentSoruID);
        seldRows = ds.Tables[0].Select(SorularBLL.DAL.FIELD_ISSELECTED + "=-1");
        bDropDownList_SoruyuAitKaynaklar.Items.Clear();
        for (int i = 0; i < seldRows.Length; i++)
        {
            bDropDownList_SoruyuAitKaynaklar.Items.Add(seldRows[i][KaynakcalarBLL.DAL.FIELD_ACIKLAMA].ToString());
        }

        bLegendLabel_SoruDurumu.Text = ResourceManager.GetEnumDescription(typeof(SoruDurumlari), sorubll.SoruDurumu);
        lblSoruDurumu.Text = ResourceManager.GetString("SoruGirisi_SoruDurumuLbl");

        // Checkboxes are cleared first so a question with no exam-type rows shows all of them
        // unchecked.
        bcheckBox_Diger.Checked = bcheckBox_LYS.Checked = bcheckBox_SBS.Checked = bcheckBox_YGS.Checked = false;
        ds = new SoruSinavTurleriBLL().Find(currentSoruID);
        for (Int32 i = 0; i < ds.Tables[0].Rows.Count; i++)
        {
            DataRow row = ds.Tables[0].Rows[i];
            switch ((SoruSinavTuru)row[SoruSinavTurleriBLL.DAL.FIELD_SINAVTURID])
            {
                case SoruSinavTuru.Diger:
                    this.bcheckBox_Diger.Checked = true;
                    break;
                case SoruSinavTuru.LYS:
                    this.bcheckBox_LYS.Checked = true;
                    break;
                case SoruSinavTuru.SBS:
                    this.bcheckBox_SBS.Checked = true;
                    break;
                case SoruSinavTuru.YGS:
                    this.bcheckBox_YGS.Checked = true;
                    break;
            }
        }

        // Once a question is loaded all main buttons start enabled and both approval buttons start
        // disabled; the checks below then narrow them.
        abSoruGirisi.ButtonList[0].Enabled = true; //new
        abSoruGirisi.ButtonList[2].Enabled = true; //delete
        abSoruGirisi.ButtonList[3].Enabled = true; //printer
        abSoruGirisi.ButtonList[4].Enabled = true; //aktar
        abSoruGirisi.ButtonList[1].Enabled = true;


        abCustom.ButtonList[(Int32)SoruActionBarValues.Onay - 10].Enabled = false;//Onaya Gonder
        abCustom.ButtonList[(Int32)SoruActionBarValues.CokluOrtam - 10].Enabled = true;
        abCustom.ButtonList[(Int32)SoruActionBarValues.SoruYasamDongusu - 10].Enabled = true;
        abCustom.ButtonList[(Int32)SoruActionBarValues.AnaKurumOnay - 10].Enabled = false;

        //hic bilgisa onayina gonderilmemise
        //sorunun fenrario onay durumuna bak
        //eger gonderilmemis ise, butonu enable yap
        //gonderilmis ise, soru sadece gorunur olsun.
        ds = new SoruOnaylariBLL().Find(currentSoruID);

        // Sending for approval is allowed when the question has no approval records or is still a
        // draft (Taslak), and sending to the main institution only for users outside it. A
        // question already with the main institution is shown read-only with Save off.
        if (ds.Tables[0].Rows.Count == 0 || sorubll.SoruDurumu == SoruDurumlari.Taslak)
        {
            abCustom.ButtonList[(Int32)SoruActionBarValues.Onay - 10].Enabled = true;
            if (!base.currentUser.isAnaKurum)
            {
                abCustom.ButtonList[(Int32)SoruActionBarValues.AnaKurumOnay - 10].Enabled = true;
            }
        }
        else if (sorubll.SoruDurumu == SoruDurumlari.AnaKurumOnayında)
        {
            SoruGoster.Enabled = false;
            abSoruGirisi.ButtonList[1].Enabled = false;
            
        }
        

        //Kitapcikta olunca silme butonu aktif olmasın.
        ds = new KitapcikSorulariBLL().FindBySoruID(currentSoruID);
        // A question that appears in a booklet cannot be deleted.
        if (ds.Tables[0].Rows.Count > 0)
            abSoruGirisi.ButtonList[2].Enabled = false;


        // Without edit rights the preview is locked and only Print, multimedia and life-cycle
        // remain usable.
        if (!isEdit())
        {
            SoruGoster.Enabled= false;
            abSoruGirisi.ButtonList[0].Enabled = abSoruGirisi.ButtonList[2].Enabled = 
                abSoruGirisi.ButtonList[4].Enabled = abCustom.ButtonList[(Int32)SoruActionBarValues.Onay - 10].Enabled = 
                abCustom.ButtonList[(Int32)SoruActionBarValues.AnaKurumOnay - 10].Enabled =abSoruGirisi.ButtonList[1].Enabled= false;
            
        }

        btnSoruKazanimEkle.Enabled = true;
        btnKaynakEkle.Enabled = true;
        // Applied last so the module rule overrides everything set above.
        checkIlIlceModule();
    }

    /// <summary>
    /// Builds a SoruYapisi from the form and the preview, saves it in binary form under WordDocs as
    /// a new GUID-named .xml file, and returns the viewer page URL that reads it by fileID. In the
    /// question text, solution and options, the image placeholder path is replaced with an absolute
    /// address built from the request scheme, authority and application path, so the fetched page
    /// can load the images.
    /// </summary>
    private String createSoruViewerUrl()
    {
        UTF8Encoding encoding = new UTF8Encoding();

        SoruYapisi sy = new SoruYapisi();
        sy.SoruID = currentSoruID;
        sy.CevapYerlesimSekli = (CevapYerlesimSekilleri)BDropDownList_CevapYerlesimSekli.SelectedValueInt32;
        sy.CevapSikHizalama = (CevapSikHizalama)Convert.ToInt32(rblSikHizalama.SelectedValue);
        sy.SoruTuru = (SoruTurleri)BDropDownList_SoruTurleri.SelectedValueInt32;

        String tmpicerik = encoding.GetString(SoruGoster.soruMetni);
        tmpicerik = tmpicerik.Replace("[ServerDownloadPath]/DownloadImage.Aspx", Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority +
            Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));



        sy.SoruIcerik = tmpicerik; ;

        String tmpCozum = encoding.GetString(SoruGoster.soruCozumu);
        tmpCozum = tmpCozum.Replace("[ServerDownloadPath]/DownloadImage.Aspx", Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority +
            Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));


        sy.SoruCozumu = tmpCozum;
        // Five options for the ALRINIA2 school group, four for all others.
        sy.CevapSikSayisi = (base.currentUser.OkulGrubu == OkulGrup.ALRINIA2) ? 5 : 4;

        if (sy.SoruTuru == SoruTurleri.Siklı)
        {
            // Five passes, of which the fifth is used only for ALRINIA2; DogruCevap is zero-based
            // while the dropdown is one-based, so a dropdown value of 3 gives DogruCevap 2.
            for (int i = 0; i < 5; i++)
            {
                if (i < 4 || base.currentUser.OkulGrubu == OkulGrup.ALRINIA2)
                {
                    String tmpCevapIcerik = encoding.GetString(SoruGoster.soruCevabi(i+1));
                    tmpCevapIcerik = tmpCevapIcerik.Replace("[ServerDownloadPath]/DownloadImage.Aspx", Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority +
                        Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));


                    sy.CevapSiklari.Add(tmpCevapIcerik);
                    if (BDropDownList_SoruDogruCevaplari.SelectedValueInt32 == i + 1)
                        sy.DogruCevap = i;
                }
            }
        }

        sy.SoruTasnifNo = kullanimYeriDdl.SelectedValue + "." + uniteDdl.SelectedValue + "." + testDdl.SelectedValue + "." + soruNoDdl.SelectedValue;
        // The computer number is read back from the label that loadSoru filled from the stored
        // question.
        sy.BilgisayarNo = Int32.Parse(bLabelBilgisayarNo.Text);

        String docName = Guid.NewGuid().ToString();

        //dosyayı uygun dosyaya kaydet.
        ObjectXMLSerializer<SoruYapisi>.Save(sy, Server.MapPath(Path.Combine("~/WordDocs", docName + ".xml")), SerializedFormat.Binary);
        
        // The site's own page at the address the request came in on (not the host the client names).
        string adres = new UriBuilder(Request.Url) { Host = Request.ServerVariables["LOCAL_ADDR"] }.Uri.ToString();
        // The current address must contain "DesktopDefault."; everything before it is kept and the
        // viewer path and file ID are appended.
        string result = adres.Substring(0, adres.IndexOf("DesktopDefault.")) + "DesktopModules/SB/SoruViewerWord.aspx?fileID=" + docName;
        return result;
    }

    /// <summary>
    /// Editing is allowed when the user's own bank is the active one, or the user has the
    /// FENRARIOPersonel role.
    /// </summary>
    private Boolean isEdit()
    {
        return (base.currentUser.UserSoruBankaID == base.currentUser.AktifSoruBankaID) || (base.currentUser.Kullanici.isInRole(Roller.FENRARIOPersonel));
    }

    /// <summary>
    /// Saves the form in one transaction. It needs a valid page and at least one teacher lesson
    /// authority row for the node and the user's teacher ID, as the first row is used without a
    /// check.
    /// </summary>
    private void saveSoru()
    {

        if (!Page.IsValid)
            return;
        Boolean isNew = currentSoruID == "";



        DataSet ds = OgretmenDersYetkileriBLL.FindByDugumID_OkulOgretmenID(currentDugumID,base.currentUser.Kullanici.OkulOgretmenID);

        string ogretmenDersYetkiID = ds.Tables[0].Rows[0][OgretmenDersYetkileriBLL.DAL.FIELD_OGRETMENDERSYETKIID].ToString();

      

        System.Data.Common.DbTransaction dbTranscation =  ((DAL)SorularBLL.DAL).GetTransaction();
        try
        {
            SorularBLL sorubll = new SorularBLL();
            if (isNew == true)
            {

                // A new question gets a fresh GUID and the current time; an existing one keeps its
                // ID and takes the date from the picker.
                sorubll.SoruID = System.Guid.NewGuid().ToString();
                sorubll.SoruTarihi = DateTime.Now;
            }
            else
            {
                sorubll.SoruID = currentSoruID;
                sorubll.SoruTarihi = bDateTimePicker_SoruSirisTarihi.SelectedDate.Value;
            }
            sorubll.OkulSoruBankaID = base.currentUser.AktifSoruBankaID;
            sorubll.SoruTuru = (SoruTurleri)BDropDownList_SoruTurleri.SelectedValueInt32;
            // Every save, new or edited, sets the status to ParametreOnayi.
            sorubll.SoruDurumu = SoruDurumlari.ParametreOnayi;
            sorubll.CevapYerlesimSekili = (CevapYerlesimSekilleri)BDropDownList_CevapYerlesimSekli.SelectedValueInt32;
            sorubll.CevapSikHizalama = (CevapSikHizalama)Convert.ToInt16(rblSikHizalama.SelectedValue);
            sorubll.SoruSinifi = (SoruSiniflari)BDropDownList_SoruSiniflari.SelectedValueInt32;
            sorubll.SoruGrubu = (SoruGruplari)BDropDownList_SoruGrubu.SelectedValueInt32;
            sorubll.OgretmenDersYetkiID = ogretmenDersYetkiID;
            sorubll.DugumID = currentDugumID;
            sorubll.IsAktif = bCheckBoxSoruAktif.Checked;
            sorubll.ZorlukDerecesi = (ZorlukDereceleri)BDropDownList_ZorlukDereceleri.SelectedValueInt32;
            sorubll.AyirtEtmeGuclugu = Convert.ToDecimal(bTextBox_AyirtEtmeGuclugu.Text);
            sorubll.SoruKodu = bTextBoxSoruOzelKodu.Text.Trim();
            // One pass of replacing double spaces, so four spaces in a row become two, not one.
            sorubll.AnahtarKelimeler = BTextBoxAnahtarKelimeler.Text.Trim().Replace("  ", " ");

            sorubll.SoruTasnifNo = kullanimYeriDdl.SelectedValue + "." + uniteDdl.SelectedValue + "." + testDdl.SelectedValue + "." + soruNoDdl.SelectedValue;
            sorubll.BagliSoruID = hdnBagliSoru.Value;
            sorubll.IsFenrario = base.currentUser.Kullanici.isInRole(Roller.FENRARIOPersonel);
            sorubll.OgretmenID = bDropDownList_SoruyuHazirlayan.SelectedValue;
            // Save returns the stored ID; it is kept in view state so a new question is updated,
            // not inserted again, on the next save.
            currentSoruID = sorubll.Save(dbTranscation);
            sorubll.SoruID = currentSoruID;
          

            SoruSinavTurleriBLL sinavTurlerBLL = new SoruSinavTurleriBLL();
            // Exam types are replaced, not merged: all rows of the question are deleted, then one
            // row is written for each checked box.
            sinavTurlerBLL.DeleteBySoruID(currentSoruID,dbTranscation);
            sinavTurlerBLL.SoruID = currentSoruID;

            if (this.bcheckBox_Diger.Checked)
            {
                sinavTurlerBLL.SaveWithParams(Guid.NewGuid().ToString(), currentSoruID, SoruSinavTuru.Diger, dbTranscation);
            }

            if (this.bcheckBox_LYS.Checked)
            {
                sinavTurlerBLL.SaveWithParams(Guid.NewGuid().ToString(), currentSoruID, SoruSinavTuru.LYS, dbTranscation);
            }

            if (this.bcheckBox_YGS.Checked)
            {
                sinavTurlerBLL.SaveWithParams(Guid.NewGuid().ToString(), currentSoruID, SoruSinavTuru.YGS, dbTranscation);
            }

            if (this.bcheckBox_SBS.Checked)
            {
                sinavTurlerBLL.SaveWithParams(Guid.NewGuid().ToString(), currentSoruID, SoruSinavTuru.SBS,dbTranscation);
            }

            #region SoruIcerik
            // The content row is written first without a correct-option link; choice questions
            // fill the link in after the options are saved.
            SoruIcerikleriBLL soruIcerikBLL = new SoruIcerikleriBLL();
            soruIcerikBLL.SoruID = currentSoruID;
            soruIcerikBLL.SoruCevaplariID = null;
            soruIcerikBLL.SoruIcerik = SoruGoster.soruMetni;
            soruIcerikBLL.SoruCozumu = SoruGoster.soruCozumu;
            soruIcerikBLL.IsDogru = false;

            if (BDropDownList_SoruTurleri.SelectedValueInt32 == 3 && BDropDownList_SoruDogruCevaplari.SelectedValueInt32 == 6)
                soruIcerikBLL.IsDogru = true;
            

            // The returned content ID is the key for the image list and the answer options below.
            string _soruiceriklerID = soruIcerikBLL.save(dbTranscation);


            // Writes an XML list of image IDs, one ID element per image under a SoruImages root;
            // the loop starts at index 1, so with three IDs only the last two are written.
            string[] _soruImageIDs =SoruGoster.ImageIDs;

            StringBuilder str = new StringBuilder();


            XmlWriter writer = XmlWriter.Create(str);

            writer.WriteStartElement("SoruImages");
            for (int i = 1; i < _soruImageIDs.Length; i++)
            {
                writer.WriteStartElement("ID");
                writer.WriteAttributeString(SoruImagesBLL.DAL.FIELD_ID, _soruImageIDs[i]);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();

            SoruImagesBLL soruImagesBLL = new SoruImagesBLL();
            soruImagesBLL.SaveXML(str.ToString(), _soruiceriklerID,dbTranscation);
            #endregion

            #region SoruCevaplari
            // For choice questions four or five option rows are saved with Sira 1 to 5, keyed to
            // the content ID. The option whose Sira equals the selected correct answer (e.g. 2
            // picks the second option) is linked back, and the content row is saved a second time
            // with that link.
            if (BDropDownList_SoruTurleri.SelectedValueInt32 == (Int32)SoruTurleri.Siklı)
            {
                String _soruCevaplariID = null;
                for (int i = 0; i < 5; i++)
                {
                    if (i < 4 || base.currentUser.OkulGrubu == OkulGrup.ALRINIA2)
                    {
                        SoruCevaplariBLL soruCevapBLL = new SoruCevaplariBLL();
                        soruCevapBLL.SoruID = _soruiceriklerID;
                        soruCevapBLL.Sira = i + 1;
                        soruCevapBLL.CevapIcerik = SoruGoster.soruCevabi(i + 1);
                        soruCevapBLL.SoruCevaplariID = soruCevapBLL.Save(dbTranscation);

                        if (BDropDownList_SoruDogruCevaplari.SelectedValueInt32 == soruCevapBLL.Sira)
                            _soruCevaplariID = soruCevapBLL.SoruCevaplariID;
                    }
                }
                soruIcerikBLL.SoruCevaplariID = _soruCevaplariID;
                soruIcerikBLL.save(dbTranscation);
            }
            #endregion

            #region SoruYasamDongusu
            // New questions record a creation entry; for existing ones a changed active flag
            // records an Iptal entry whose text depends on the new flag, and any other change
            // records an edit entry.
            SoruYasamDongusuBLL soruYasamDongusuBLL = new SoruYasamDongusuBLL();
            soruYasamDongusuBLL.SoruYasamDongusuID = System.Guid.NewGuid().ToString();
            soruYasamDongusuBLL.SoruID = currentSoruID;
            soruYasamDongusuBLL.Tarih = System.DateTime.Now;
            soruYasamDongusuBLL.UserID = base.currentUser.Kullanici.UserID;
            if (isNew)
            {
                soruYasamDongusuBLL.SoruYasamDongusuDurumID = SoruYasamDongusuDurumlari.SoruOlusturuldu;
                soruYasamDongusuBLL.Aciklama = ResourceManager.GetString("SoruGiris_YeniSoruKayit");
            }
            else
            {
                if (bCheckBoxSoruAktif.Checked != oldSoruAktif)
                {
                    soruYasamDongusuBLL.SoruYasamDongusuDurumID = SoruYasamDongusuDurumlari.Iptal;
                    soruYasamDongusuBLL.Aciklama =bCheckBoxSoruAktif.Checked ? ResourceManager.GetString("SoruGiris_SoruIptal"): ResourceManager.GetString("SoruGiris_SoruIptalIptal");
                }
                else
                {
                    soruYasamDongusuBLL.SoruYasamDongusuDurumID = SoruYasamDongusuDurumlari.SoruDuzenlendi;
                    soruYasamDongusuBLL.Aciklama = ResourceManager.GetString("SoruGiris_SoruDegisikligi");
                }
            }
            soruYasamDongusuBLL.save(dbTranscation);
            #endregion

            SoruKelimeleriBLL soruKelimeleriBLL = new SoruKelimeleriBLL();
            // Keywords are stored per question and education year in the same transaction.
            soruKelimeleriBLL.save(currentSoruID, base.currentUser.EgitimYili,dbTranscation);

           

            // Nothing is committed unless every step above succeeded.
            dbTranscation.Commit();

            // A new question resets the form and reloads the node's IDs, then selects the last
            // position in the reloaded list.
            if (isNew)
            {
                loadFirstValues();
                soruSelector.ApplyControl();

                soruSelector.AktifSoru = soruSelector.SoruSayisi;
                loadSoru(soruSelector.AktifSoru - 1);
            }
            else
            {
                // An existing question keeps the form as entered; only the ID list, tooltips,
                // entering user and linked-question indicator are refreshed.
                bTextBox_SoruyuGiren.Text = base.currentUser.Kullanici.Adi + " " + base.currentUser.Kullanici.Soyadi;

                loadSoruGuids();
                soruSelector.ApplyControl();
                if (sorubll.BagliSoruID != string.Empty)
                {

                    imgBagliSoru.CssClass = "BagliSoruFileActive";
                }
                else
                {
                    imgBagliSoru.CssClass = "BagliSoruFilePassive";
                }
            }
        }
        catch
        {
            // Any failure undoes all writes of this save and passes the exception on.
            dbTranscation.Rollback();
            throw;
        }
    }
    #endregion

    /// <summary>
    /// Fetches the viewer page for the current question with the process's default credentials,
    /// inserts its HTML into the Word template as the HtmlContent literal, writes the document into
    /// a new GUID-named folder under WordDocs and streams it back. Any exception is reported to the
    /// browser as an alert.
    /// </summary>
    private void printSoru()
    {
        try
        {
            // Create the web request
            WebRequest myWebRequest = WebRequest.Create(createSoruViewerUrl());

            // Change the Credential if checking the page from different network is required
            myWebRequest.Credentials = CredentialCache.DefaultCredentials;
            // Get the HTTP response to the request
            WebResponse myWebResponse = myWebRequest.GetResponse();

            // Set up the stream for the response
            StreamReader streamReader = new StreamReader(myWebResponse.GetResponseStream());
            string htmlContent = streamReader.ReadToEnd();

            Dictionary<string, string> dictDocProps = new Dictionary<string, string>();
            Dictionary<string, string> dictTextBookmarks = new Dictionary<string, string>();
            Dictionary<string, string> dictHtmlLiterals = new Dictionary<string, string>();

            dictHtmlLiterals.Add("HtmlContent", htmlContent);

            string randomFolderName = Guid.NewGuid().ToString();
            string tempFolder = Path.Combine(Server.MapPath("~/WordDocs"), randomFolderName);
            Directory.CreateDirectory(tempFolder);

            string outputFile = WordML.CreateWordDocument(Server.MapPath("~/WordDocs/Templates/Template1.dotx"), tempFolder,
                                 dictDocProps, dictTextBookmarks, dictHtmlLiterals);

            ReturnStream(outputFile, false);

            streamReader.Close();
            myWebResponse.Close();
        }
        catch (Exception exc)
        {
            Page.ClientScript.RegisterStartupScript(GetType(), "ERRORMSG", "alert(\"" + exc.Message + "\");", true);
        }
    }
    
    /// <summary>
    /// Replaces the page response with the file as a Word attachment named after the file.
    /// Exceptions while writing are swallowed, and the file is deleted afterwards only when
    /// DeleteFileAfter is true; printSoru passes false, so its files remain.
    /// </summary>
    private void ReturnStream(string filepath, bool DeleteFileAfter)
    {
        //RESORT: http://support.microsoft.com/kb/260519/en-us - How to stream files to a client

        string theEnd = Path.GetFileName(filepath);

        try
        {
            Response.Clear();
            Response.ContentType = "application/vnd.ms-word.document.12";
            Response.AddHeader("Content-Disposition", "attachment; filename=" + theEnd);
            Response.WriteFile(filepath);
            Response.Flush();
            Response.Close();
        }
        catch
        {
        }
        finally
        {
            if (DeleteFileAfter)
            {
                FileInfo f = new FileInfo(filepath);
                f.Delete();
            }
        }


    }

    /// <summary>
    /// Resets the form, then clears the current ID so the next save inserts; the number label shows
    /// "+" for an unsaved question.
    /// </summary>
    private void newSoru()
    {
        loadFirstValues();

        currentSoruID = "";
        bLabel_SoruNo.Text = "+";
        SoruGoster.Clear();
        // The preview takes its answer layout from the dropdown as just reset.
        SoruGoster.CevapYerlesimSekli = (CevapYerlesimSekilleri)Convert.ToInt32(BDropDownList_CevapYerlesimSekli.SelectedValue);
        SoruGoster.SoruGoruntusunuAyarla();

        bCheckBoxSoruAktif.Checked = true;
        bTextBox_AyirtEtmeGuclugu.Text = "0";
    }

    /// <summary>
    /// In one transaction, records an approval request to the main institution, sets the question
    /// status to AnaKurumOnayında and adds a life-cycle entry; afterwards the question is reloaded
    /// so the buttons reflect the new status.
    /// </summary>
    private void SoruyuAnaKurumOnayinaGonder()
    {
        //SaveForAnaKurum
        System.Data.Common.DbTransaction dbTranscation =  ((DAL)SorularBLL.DAL).GetTransaction();

        try
        {
            //SAVE SORUONAYLARI
            new SoruOnaylariBLL().SaveForAnaKurum(currentSoruID, base.currentUser.OkulSoruBankaID,dbTranscation);

            //SAVE SORULAR
            SorularBLL sorubll = new SorularBLL();
            sorubll.GetByID(currentSoruID);
            sorubll.SoruDurumu = SoruDurumlari.AnaKurumOnayında;
            sorubll.Save(dbTranscation);

            //SAVE SORUYASAMDONGUSU
            SoruYasamDongusuBLL soruYasamDongusuBLL = new SoruYasamDongusuBLL();
            soruYasamDongusuBLL.SoruYasamDongusuID = System.Guid.NewGuid().ToString();
            soruYasamDongusuBLL.SoruID = currentSoruID;
            soruYasamDongusuBLL.SoruYasamDongusuDurumID = SoruYasamDongusuDurumlari.AnaKurumaOnayaGonderildi;
            soruYasamDongusuBLL.Tarih = System.DateTime.Now;
            soruYasamDongusuBLL.Aciklama = ResourceManager.GetString("SoruAnaKurumaOnayaGonderildi_Aciklama");
            soruYasamDongusuBLL.UserID = base.currentUser.Kullanici.UserID;
            soruYasamDongusuBLL.save(dbTranscation);

            dbTranscation.Commit();
        }
        catch
        {
            dbTranscation.Rollback();
            throw;
        }
        loadSoru(soruSelector.AktifSoru - 1);
    }

    /// <summary>
    /// Same steps as sending to the main institution, but the approval record is saved with Save
    /// and the life-cycle entry uses OnayaGonderildi; the status is set to the same
    /// AnaKurumOnayında value.
    /// </summary>
    private void onaySoru()
    {
        
        System.Data.Common.DbTransaction dbTranscation =  ((DAL)SorularBLL.DAL).GetTransaction();

        try
        {

            //SAVE SORUONAYLARI
            new SoruOnaylariBLL().Save(currentSoruID, base.currentUser.OkulSoruBankaID,dbTranscation);

            //SAVE SORULAR
            SorularBLL sorubll = new SorularBLL();
            sorubll.GetByID(currentSoruID);
            sorubll.SoruDurumu = SoruDurumlari.AnaKurumOnayında;

            sorubll.Save(dbTranscation);


            //SAVE SORUYASAMDONGUSU
            SoruYasamDongusuBLL soruYasamDongusuBLL = new SoruYasamDongusuBLL();
            soruYasamDongusuBLL.SoruYasamDongusuID = System.Guid.NewGuid().ToString();
            soruYasamDongusuBLL.SoruID = currentSoruID;
            soruYasamDongusuBLL.SoruYasamDongusuDurumID = SoruYasamDongusuDurumlari.OnayaGonderildi;
            soruYasamDongusuBLL.Tarih = System.DateTime.Now;
            soruYasamDongusuBLL.Aciklama =  ResourceManager.GetString("SoruOnayaGonderildi_Aciklama");
            soruYasamDongusuBLL.UserID = base.currentUser.Kullanici.UserID;
            soruYasamDongusuBLL.save(dbTranscation);

           

            dbTranscation.Commit();
        }
        catch
        {
            dbTranscation.Rollback();
            throw;
        }
        loadSoru(soruSelector.AktifSoru - 1);
    }

    /// <summary>
    /// Deletes the question outside any transaction, then resets the form; since the reset puts the
    /// selector at position 1 when a node is set, the first remaining question is shown.
    /// </summary>
    private void deleteSoru()
    {

        SorularBLL sorubll = new SorularBLL();
        sorubll.DeleteSoru(currentSoruID);


        loadFirstValues();
        loadSoru(soruSelector.AktifSoru - 1);
    }
}
