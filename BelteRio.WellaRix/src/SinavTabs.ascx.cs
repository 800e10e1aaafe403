/*
 * A tab strip control for one sinav. It labels the tabs from resources, selects the tab stored in
 * session, hides tabs that do not apply, swaps each tab's true.gif or false.gif status image and,
 * on click, redirects to the page for that tab. The radTabs values start at 1 and map to tab index
 * value − 1, so the enum order must match the strip's tab order. Setup runs only on the first
 * request. The sinav comes from ViewState["SinavID"] or else currentUser.AktifSinavID.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using System.Collections.Generic;
using Telerik.WebControls;
using BelteRio.SNV.Enumeration;
using BelteRio.SB.Enumeration;
using BelteRio.SNV.Business.Entities;

public partial class SinavTabs : PortalModuleControl
{

    #region Sinav İşlemleri
    /// <summary>
    /// Values 1 to 12 follow tab order; disableTabs, enableTabs and setSelectedTab subtract 1 to
    /// get a Tabs index, and loadSinavImages uses indexes 0 to 11 for the same tabs, e.g. SMS (12)
    /// is index 11.
    /// </summary>
    public enum radTabs
    {
        Sinavlar = 1,
        SinavKurumlari,
        SinavDuyurulari,
        OgrenciBilgileri,
        SinavKitapcigi,
        CevapAnahtari,
        OptikForm,
        OptikDosya,
        OgrenciDegerlendirme,
        OgrenciCevaplari,
        SinavHesaplama,
        SMS
    }

    

    /// <summary>
    /// Kept in session, so it lasts across requests; it defaults to Sinavlar (1) when unset, and a
    /// stored value must parse as an int.
    /// </summary>
    public int ActiveSinavTabID
    {
        get
        {
            if (Session["ActiveSinavTabID"] != null)
                return Convert.ToInt32(Session["ActiveSinavTabID"].ToString());
            else
            {
             
                return (int)radTabs.Sinavlar;

            }
        }
        set
        {
            Session["ActiveSinavTabID"] = value;
        }
    }

    /// <summary>
    /// A ViewState value wins; otherwise currentUser.AktifSinavID is used, and loadFirstValues
    /// treats an empty result as no sinav selected.
    /// </summary>
    public string SinavID
    {
        get
        {
            if (ViewState["SinavID"] != null)
                return ViewState["SinavID"].ToString();
            else
            {
                return currentUser.AktifSinavID;
            }

        }
        set
        {
            ViewState["SinavID"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip all setup, including the tab texts, selection and status images.
        if (Page.IsPostBack)
            return;

        // Texts are translated first because loadSinavImages then swaps the image names inside the
        // translated strings; in the reverse order, the changed text would be looked up as a
        // resource key.
        LoadTabsTexts();

        setSelectedTab();
        loadFirstValues();
    }

    protected void RadTabStript_Click(object sender, TabStripEventArgs e)
    {
        setNextdTab((radTabs)Convert.ToInt32(e.Tab.Value));
    }


    private void LoadTabsTexts()
    {
        for (int i = 0; i < RadTabStrip1.Tabs.Count; i++)
        {
            // Each tab's design-time Text serves as the resource key; the looked-up string
            // replaces it and also becomes the tooltip.
            string text = ResourceManager.GetString(RadTabStrip1.Tabs[i].Text);

            RadTabStrip1.Tabs[i].Text = text;
            RadTabStrip1.Tabs[i].ToolTip = text;
        }
    }

    /// <summary>
    /// Builds the page URL for a tab and redirects. SinavKitapcigi goes to KitapcikOlusturma when
    /// Find returns no rows and to the viewer otherwise. SinavHesaplama and SMS open the same page,
    /// told apart by SMS=0 or SMS=1, and OgrenciCevaplari adds fromSinav=1.
    /// </summary>
    public void setNextdTab(radTabs tab)
    {
        string url = string.Empty;

        switch (tab)
        {
            case radTabs.Sinavlar:
                url = redirect.URL(Redirect.Sinavlar.Menu_SinavYonetimi_YeniSinav);
                break;
            case radTabs.SinavKitapcigi:
                SinavKitapciklariBLL sinavKitapcik = new SinavKitapciklariBLL();

                DataSet ds = sinavKitapcik.Find(SinavID);

                bool bol = false;

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    bol = true;

                if (!bol)
                {
                    url = redirect.URL(Redirect.Sinavlar.KitapcikOlusturma);
                }
                else
                {
                    url = redirect.URL(Redirect.Sinavlar.Menu_SinavYonetimi_SinavKitapcikViewer);
                }
                break;
            case radTabs.CevapAnahtari:
                url = redirect.URL(Redirect.Sinavlar.Menu_SinavYonetimi_SinavCevapAnahtari);
                break;
            case radTabs.OptikForm:
                url = redirect.URL(Redirect.Sinavlar.Menu_SinavYonetimi_SinavOptikFormlari);
                break;
            case radTabs.OptikDosya:
                url = redirect.URL(Redirect.Sinavlar.Menu_SinavYonetimi_SinavOptikDosyalari);
                break;
            case radTabs.SinavKurumlari:
                url = redirect.URL(Redirect.Sinavlar.Menu_SinavYonetimi_SinavKurumlari);
                break;
            case radTabs.OgrenciBilgileri:
                url = redirect.URL(Redirect.Sinavlar.Menu_SinavYonetimi_SinavBilgiToplama);
                break;
            case radTabs.OgrenciDegerlendirme:
                url = redirect.URL(Redirect.Sinavlar.Menu_SinavYonetimi_SinavOgrenciSoruCevaplari);
                break;
            case radTabs.SinavHesaplama:
                url = redirect.URL(Redirect.Sinavlar.Menu_SinavYonetimi_SinavPuanHesaplama);
                url += "&SMS=0";
                break;
            case radTabs.SinavDuyurulari:
                url = redirect.URL(Redirect.Sinavlar.Menu_SinavYonetimi_SinavDuyurulari);
                break;
            case radTabs.OgrenciCevaplari:
                url = redirect.URL(Redirect.OlcmeDegerlendirme.Menu_OlcmeDegerlendime_OgrenciCevapGirisi);
                url += "&fromSinav=1";
                break;
            case radTabs.SMS:
                url = redirect.URL(Redirect.Sinavlar.Menu_SinavYonetimi_SinavPuanHesaplama);
                url += "&SMS=1";
                break;
        }

        // This overload of Redirect ends the current request here.
        Response.Redirect(url);
    }

    private void setSelectedTab()
    {
        // Converts the 1-based tab ID to the strip's 0-based index; e.g. the default Sinavlar (1)
        // selects index 0.
        RadTabStrip1.SelectedIndex = ActiveSinavTabID - 1;
    }

    private void loadFirstValues()
    {
        enableAllTabs();

        // All tabs are shown first and then hidden again when no sinav is selected;
        // loadSinavImages still runs and leaves every status image as false.gif in that case.
        if (SinavID == "")
            disableAllTabs();

        
        loadSinavImages();
    }

    private void disableAllTabs()
    {
        foreach (Tab tab in RadTabStrip1.Tabs)
        {
            // Tabs are hidden with an inline display:none rather than removed, so Tabs indexes
            // stay aligned with radTabs.
            tab.Style.Add("display", "none");
        }
    }

    private void disableTabs(params radTabs[] rTabs)
    {
        foreach (radTabs tab in rTabs)
        {
            RadTabStrip1.Tabs[(int)tab - 1].Style.Add("display", "none");
        }
    }

    private void enableTabs(params radTabs[] rTabs)
    {
        foreach (radTabs tab in rTabs)
        {
            RadTabStrip1.Tabs[(int)tab - 1].Style.Add("display", "block");
        }
    }

    private void enableAllTabs()
    {
        foreach (Tab tab in RadTabStrip1.Tabs)
        {
            tab.Style.Add("display", "block");
        }
    }


    /// <summary>
    /// imageArray holds one flag per tab by 0-based index. For a found sinav, Sinavlar,
    /// SinavKurumlari and SinavDuyurulari (0 to 2) are always true and SinavHesaplama (10) follows
    /// IsDegerlendirildi. The other flags come from the query row and the optical checks.
    /// </summary>
    private void loadSinavImages()
    {
        bool[] imageArray = new bool[12];

        if (SinavID != "")
        {
            SinavlarBLL sinav = new SinavlarBLL();

            sinav.Get(SinavID);

            // An empty SinavID after Get means no sinav was loaded, so every flag stays false.
            if (sinav.SinavID != string.Empty)
            {
                imageArray[0] = true;
                imageArray[1] = true;

                imageArray[10] = sinav.IsDegerlendirildi;

                DataSet ds = sinav.CheckForSinavTabs(SinavID,currentUser.RealOkulID);

                DataRow sinavTabsRow = ds.Tables[0].Rows[0];

                // Columns are compared with the string "1"; the kitapcik flag marks both
                // SinavKitapcigi and CevapAnahtari (indexes 4 and 5).
                if (sinavTabsRow[SinavlarBLL.DAL.SP_FIELD_SINAVKITAPCIKSORULARI].ToString() == "1")
                    imageArray[4] = imageArray[5] = true;

                if (sinavTabsRow[SinavlarBLL.DAL.SP_FIELD_SINAVOGRENCILERI].ToString() == "1")
                    imageArray[3] = true;

                if (sinavTabsRow[SinavlarBLL.DAL.SP_FIELD_SINAVOGRENCICEVAPLARI].ToString() == "1")
                    imageArray[9] = true;

                // Only OPTIK sinavs use the optical tabs: OptikForm is true when at least one form
                // exists, and indexes 7 and 8 take AllFilesUploaded and AllFilesIsDegerlendirildi.
                // For other kinds, those three tabs are hidden.
                if (sinav.SinavUygulamaSekliID == SinavUygulamaSekilleri.OPTIK)
                {

                    List<SinavOptikFormlariBLL> opts = SinavOptikFormlariBLL.FindBySinavIDUseList(SinavID);

                    imageArray[6] = opts.Count > 0;
                    imageArray[7] = SinavOptikDosyalariBLL.AllFilesUploaded(SinavID, currentUser.RealOkulID);
                    imageArray[8] = SinavOptikDosyalariBLL.AllFilesIsDegerlendirildi(SinavID);
                    

                }
                else
                {
                    disableTabs(radTabs.OptikForm, radTabs.OptikDosya, radTabs.OgrenciDegerlendirme);
                }


                imageArray[2] = true;

                // The hiding steps only add display:none, except the IsDegerlendirildi step, which
                // shows SinavKitapcigi and CevapAnahtari again even when the okul check hid them.
                if (!currentUser.Kullanici.isInRole(Roller.KURUM_YONETICISI))
                    disableTabs(radTabs.SinavKurumlari);

                if (currentUser.AktifSinavOkulID != currentUser.RealOkulID)
                    disableTabs(radTabs.OptikDosya, radTabs.OgrenciDegerlendirme, radTabs.SinavHesaplama, radTabs.SinavKitapcigi, radTabs.CevapAnahtari, radTabs.SinavKurumlari);

                if (sinav.IsDegerlendirildi)
                    enableTabs(radTabs.SinavKitapcigi, radTabs.CevapAnahtari);


                
            }
        }

        // SMS (index 11) copies SinavHesaplama's flag; both tabs open the same page.
        imageArray[11] = imageArray[10];

        for (int i = 0; i < 12; i++)
        {
            // Replacing both names with the chosen one works whichever name the text held; e.g.
            // text with false.gif and a true flag becomes true.gif, and the second Replace then
            // finds nothing to change.
            string StatusImage = imageArray[i] ? "true.gif" : "false.gif";

            RadTabStrip1.Tabs[i].Text = RadTabStrip1.Tabs[i].Text.Replace("true.gif", StatusImage);
            RadTabStrip1.Tabs[i].Text = RadTabStrip1.Tabs[i].Text.Replace("false.gif", StatusImage);
        }

        // MSD_SB hides six more tabs after the images are set, and this also runs when no sinav is
        // selected.
        if (currentUser.AktifFenrarioProgramID == FenrarioProgramlari.MSD_SB)
        {
            disableTabs(
                SinavTabs.radTabs.CevapAnahtari,
                SinavTabs.radTabs.SinavKurumlari,
                SinavTabs.radTabs.OptikForm,
                SinavTabs.radTabs.OptikDosya,
                SinavTabs.radTabs.OgrenciDegerlendirme,
                SinavTabs.radTabs.SinavDuyurulari);

            return;
        }
         
    }
    #endregion
    
}
