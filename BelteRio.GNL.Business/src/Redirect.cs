/*
 * Builds links to portal pages by finding the desktop tab that holds a module whose title equals a
 * given name. The nested enums supply those names. Each overload turns its enum member into a
 * string with ToString and passes it, with one of three host page names, to getUrlString.
 * getUrlString searches the portal settings stored in the current HttpContext together with the
 * site configuration. A name with no matching module yields the access-denied page.
 * RefreshMainPage separately makes the browser's parent window load Main.aspx with the current tab
 * and the user's active sınav.
 */
using System;
using BelteRio.GNL.Business;
using System.Web;

public class Redirect
{
    #region Url Attributes

    /// <summary>
    /// Member names are compared verbatim with module titles in the site configuration. Renaming or
    /// misspelling a member makes its links resolve to the access-denied page. The members' numeric
    /// values play no part.
    /// </summary>
    public enum AnaSayfa
    {
        Menu_UyeOl,
        Menu_Duyurular,
        Menu_SinavYonetimi_SinavDuyuruDetayGoster,
        Menu_SinavYonetimi_Sinavlarim,
        Default,
        DuyuruDetay
    }

    public enum Sinavlar
    {
        Menu_SinavYonetimi_BagliOkulTanimlari,
        Menu_SinavYonetimi_OkulMekanBilgileri,
        Menu_SinavYonetimi_MekanSecimi,
        Menu_SinavYonetimi_SinifOgrencileri,
        Menu_SinavYonetimi_KurumArama,
        Menu_SinavYonetimi_SinifTanimlari,
        Menu_SinavYonetimi_OgrenciTanimlari,
        Menu_SinavYonetimi_OgretmenSinavGorevlisiSecimi,
        Menu_SinavYonetimi_SinavBilgiToplama,
        Menu_SinavYonetimi_SinavSecimi,
        Menu_SinavYonetimi_SinavOgrencileri,
        Menu_SinavYonetimi_OnlineSinav,
        Menu_SinavYonetimi_Sinavlarim,
        Menu_SinavYonetimi_YeniSinav,
        Menu_SinavYonetimi_YeniKitapcikOlusturma,
        Menu_SinavYonetimi_SinavKitapcigiOlusturma_SoruKriterleri,
        Menu_SinavYonetimi_SinavKitapcigiOlusturma_SinavDersiEkleme,
        Menu_SinavYonetimi_SinavKitapcikViewer,
        Menu_SinavYonetimi_SinavOptikFormlari,
        Menu_SinavYonetimi_OptikFormTanimlari,
        Menu_SinavYonetimi_SinavOptikDosyalari,
        Menu_SinavYonetimi_SinavKurumlari,
        Menu_SinavYonetimi_SinavOgrenciSoruCevaplari,
        Menu_SinavYonetimi_SinavCevapAnahtari,
        Menu_SinavYonetimi_SinavPuanHesaplama,
        Menu_SinavYonetimi_SinavDuyurulari,
        Menu_SinavYonetimi_SinavBilgisiViewer,
        Menu_SinavYonetimi_SinavKitapcigiOlusturma_SoruDegistir,
        Menu_SinavYonetimi_SinavKitapcigiOlusturma_KonuKazanimSoruSayilari,
        Menu_SinavYonetimi_SinavKitapcigiOlusturma_YeniSoruOlusturma,
        Menu_SinavYonetimi_SinavKitapcigiOlusturma_SinavSorulari,
        Menu_OgrenciListeleri,
        Menu_OgrenciYakinlari,
        Menu_SinavYonetimi_SinaviGorebilecekOgretmenler,
        Menu_SinavYonetimi_OrtakSinavSecimi,
        SinavDegerlendirme,
        SinavDetay,
        SinavIncele,
        OgrenciArama,
        KitapcikOlusturma
    }

    public enum SoruBankasi
    {
        Menu_SoruBankalari,
        Menu_CokluOrtamlar,
        Menu_OgretmenTanimlari,
        Menu_YeniSoruGirisi,
        Menu_OnaylananSorular,
        Menu_IadeEdilenSorular,
        Menu_KitapcikKonulariSecimi,
        Menu_KitapcikSorulariSecimi,
        Menu_KitapcikSorulariKayit,
        Menu_KitapcikArsivi,
        Menu_KomisyonTanimlari,
        Menu_KomisyonEkleme,
        Menu_SoruOnayi,
        Menu_OgretmenSoruIstatistikleri,
        Menu_KomisyonSoruIstatistikleri,
        Menu_DersSoruIstatistikleri,
        Menu_KullanimIstatistikleri,
        Menu_SoruBankasiGenelIstatistikler,
        Menu_SB_AktifKonuSecimi,
        Menu_KomisyonDersEkleme,
        Menu_KomisyonUyeEkleme,
        Menu_SB_SoruKazanimSecimi,
        Menu_CokluOrtamGostericisi,
        Menu_CokluOrtamIcerikUploader,
        Menu_SB_SoruKaynakcalariniSecme,
        Menu_SoruViewer,
        Menu_SB_SoruYasamDongusu,
        Menu_SB_DownloadKitapcik,
        Menu_SB_MathMLEdit,
        Menu_SB_JGEX,
        Menu_SB_SoruDuzenle,
        Menu_SB_AktifKonuSecimiSoruGirisi,
        Menu_SB_SoruYasamDongusuAsamalari,
        Menu_SB_AktarimAktifKonuSecimi,
        Menu_SB_BagliSoruSecimi,
        Menu_SB_CodeCogsEdit,
        Menu_SB_TasnifNoArama,
        Menu_SB_OgretmenSorulariGunluk,
        Menu_SB_Vitamin,
        SorularBanka,
        taslakCozumGonder
    }

    public enum OgretimProgrami
    {
        Menu_EgitimYiliBilgisi,
        Menu_EgitimYiliTakvimi,
        Menu_KazanimIliskilendirme,
        Menu_YillikPlan,
        Menu_TaslaktanProgramGirme,
        Menu_YeniOgretimProgramiGirme,
        Menu_OgretimProgramlari,
        Menu_DerseGoreYillikPlan,
        Menu_Kazanimlar,
        Menu_SablonluPlanGirisi,
        Menu_SablonsuzPlanGirisi,
        Menu_OgretimProgramiHaftalaraGoreDagilimi,
        Menu_KonuAnalizleriGenelIstatistikleri,
        Menu_OgretimProgramiDegisimleri,
        Menu_KazanimSecimi,
        Menu_OgretimProgramiKopyalama,
        Plan
    }

    public enum WebDershane
    {
        Menu_Tanimlamalar,
        Menu_DersProgramiTanimlama,
        Menu_OgrenciEvraklari
    }

    public enum Admin
    {
        Menu_Modul_Tanimlari,
        Menu_Sekmeler,
        Menu_Roller,
        Menu_Kullanicilar
    }

    public enum OlcmeDegerlendirme
    {
        Menu_OlcmeDegerlendime_OgrenciCevapGirisi
    }

    public enum Raporlar
    {
        Menu_RaporGosterme
    }

    public enum Yonlendirme
    {
        Menu_Yonlendirme_OgrenciYonlendirme,
        Menu_Yonlendirme_OgrenciDers_DetayEgitimYili,
        Menu_Yonlendirme_OgrenciDers_DetayKonu,
        Menu_Yonlendirme_OgrenciDers_DetayKazanim,
        Menu_Yonlendirme_IlDers_Ilce,
        Menu_Yonlendirme_IlDers_Ilce_Okullar,
        Menu_Yonlendirme_IlDers,
        Menu_Yonlendirme_IlDers_Ilce_Okullar_Siniflar,
        Menu_Yonlendirme_IlDers_Ilce_Okullar_Siniflar_Ogrenciler,
        Menu_Yonlendirme_OgrenciDers,
        Menu_Yonlendirme_OzelAciklamalar
    }

    public enum Izleme
    {
        Menu_Izleme_KisiselSinavDetay,
        Menu_Izleme_OgretmenSinavDetay,
        Menu_Izleme_OkulSinavDetay,
        Menu_Izleme_IlceSinavDetay,
        Menu_Izleme_IlSinavDetay,
        Menu_Izleme_KisiselSinavDetayOgrenci
    }

    public enum Sabitler
    {
        Menu_KurumBilgisi,
        Menu_OkulSecimi,
        Menu_OkulBilgisi,
        Menu_ModelBilgisi,
        Menu_DersBilgisi,
        Menu_OkulDersBilgisi,
        Menu_KullaniciBilgileri,
        Menu_KullaniciBilgisiEdit,
        Menu_DersHavuzuEdit,
        Menu_KurumTanimlama,
        URL_OGRENCISIFREDEGISTIR
    }

    public enum BilgiYukleme
    {
        Menu_DosyadanOgrenciAktarim,
        Menu_DosyadanSinavOgrencisiAktarim
    }

    #endregion

    /// <summary>
    /// These are the host pages passed to getUrlString. WINDOWURL is also compared there to pick
    /// the relative link format, so the window overloads depend on this exact string.
    /// </summary>
    private const string DESKTOPURL = "DesktopDefault.aspx";
    private const string WINDOWURL = "bWindowLoader.aspx";
    private const string POPUPURL = "Popup.aspx";
    
    /// <summary>
    /// This is the key under which RefreshMainPage registers its script. ClientScriptManager skips
    /// a second block with the same type and key, so at most one refresh script is emitted per
    /// page.
    /// </summary>
    private const string REFRESH_MAIN_PAGE = "REFRESH_MAIN_PAGE";

    #region public

    /// <summary>
    /// Returns only the query part for the first module titled url, with no page name and no
    /// noloadmenu flag. When nothing matches, it returns the app-relative access-denied path.
    /// Example: a module titled url in tab 7 with TabIndex 2 gives "?tabid=7&amp;tabIndex=2".
    /// </summary>
    public string getUrl(string url)
    {

        // The loop below needs PortalSettings to be stored in the current request's Items under
        // this key before the call.
        PortalSettings _portalSettings = (PortalSettings)HttpContext.Current.Items["PortalSettings"];
        SiteConfiguration configuration = Configuration.GetSiteSettings();

        int tabId = -1;
        int tabIndex = -1;

        // Tabs are scanned in DesktopTabs order, and the first module whose title matches wins.
        // tabId is overwritten on every pass, so after a failed search it holds the last tab's ID.
        // The outcome therefore depends on tabIndex still being -1, not on tabId.
        for (int i = 0; i < _portalSettings.DesktopTabs.Count; i++)
        {
            tabId = ((TabStripDetails)_portalSettings.DesktopTabs[i]).TabId;
            SiteConfiguration.TabRow tabRow = configuration.Tab.FindByTabId(tabId);
            foreach (SiteConfiguration.ModuleRow moduleRow in tabRow.GetModuleRows())
                if (moduleRow.ModuleTitle == url)
                {
                    tabIndex = moduleRow.TabIndex;
                    // This break leaves only the foreach; the check below ends the outer loop.
                    break;
                }
            if (tabIndex != -1) break;
        }

        string result = "";
        // tabId stays -1 only when DesktopTabs is empty.
        if (tabId == -1 || tabIndex == -1)
            result = "~/Admin/AccessDenied.aspx";
        else
            result = "?tabid=" + tabId + "&tabIndex=" + tabIndex;
        return result;
    }

    /// <summary>
    /// Runs the same tab search as getUrl but builds an app-relative link to pageName. For
    /// DesktopDefault.aspx, tab 7 and TabIndex 2 give
    /// "~/DesktopDefault.aspx?tabid=7&amp;tabIndex=2&amp;noloadmenu=1".
    /// </summary>
    private string getUrlString(string url, string pageName)
    {

        PortalSettings _portalSettings = (PortalSettings)HttpContext.Current.Items["PortalSettings"];
        SiteConfiguration configuration = Configuration.GetSiteSettings();

        int tabId = -1;
        int tabIndex = -1;

        // This search must stay identical to the one in getUrl, so that both methods resolve a
        // module title to the same tab.
        for (int i = 0; i < _portalSettings.DesktopTabs.Count; i++)
        {
            tabId = ((TabStripDetails)_portalSettings.DesktopTabs[i]).TabId;
            SiteConfiguration.TabRow tabRow = configuration.Tab.FindByTabId(tabId);
            foreach (SiteConfiguration.ModuleRow moduleRow in tabRow.GetModuleRows())
                if (moduleRow.ModuleTitle == url)
                {
                    tabIndex = moduleRow.TabIndex;
                    break;
                }
            if (tabIndex != -1) break;
        }

        string result = "";
        // No match gives "~/Admin/AccessDenied.aspx", which then gets the same window or
        // noloadmenu treatment as a real link.
        if (tabId == -1 || tabIndex == -1)
            result = "~/Admin/AccessDenied.aspx";
        else
            result = "~/" + pageName + "?tabid=" + tabId + "&tabIndex=" + tabIndex;

        if (pageName == WINDOWURL)
            result = result.Substring(2).Replace("I", "i");
        else
            result += (result.Contains("?") ? "&" : "?") + "noloadmenu=1";

        return result;
    }

    /// <summary>
    /// Makes the browser's parent window go to Main.aspx. It keeps the first two '&amp;'-separated
    /// pieces of the current query and appends the session user's active sınav ID as sid when that
    /// ID is not blank. Example: query "?tabid=7&amp;tabIndex=2&amp;noloadmenu=1" with AktifSinavID
    /// "42" gives the resolved Main.aspx path followed by "?tabid=7&amp;tabIndex=2&amp;sid=42".
    /// </summary>
    public void RefreshMainPage(System.Web.UI.Page currentPage)
    {
        // The session must hold a CurrentUser under "currentUser" with a non-null AktifSinavID.
        // Trim makes an ID of only spaces count as none.
        string sid = ((CurrentUser)currentPage.Session["currentUser"]).AktifSinavID.Trim();
        if (sid != "")
            sid = "&sid=" + sid;

        string q = currentPage.Request.Url.Query;
        // The query must have at least two '&'-separated parts, or indexing querArray[1] throws.
        // The first part keeps its leading "?".
        string[] querArray = q.Split('&');

        string target = currentPage.ResolveClientUrl("~/Main.aspx") + querArray[0] + "&" + querArray[1] + sid;
        // The target is JavaScript-string-encoded, so quotes or backslashes in the query do not
        // end the single-quoted literal early.
        string st = @"<script type=""text/javascript"">parent.location.href='" + HttpUtility.JavaScriptStringEncode(target) + "';</script>";
        currentPage.ClientScript.RegisterClientScriptBlock(currentPage.GetType(), REFRESH_MAIN_PAGE, st);
    }

    #region Sayfaya Göre Url oluşturiyoruz Desktop
    /// <summary>
    /// Each desktop overload passes its member name to getUrlString with DesktopDefault.aspx, so
    /// the link starts with "~/" and carries noloadmenu=1.
    /// </summary>
    public string URL(OlcmeDegerlendirme rPage) { return getUrlString(rPage.ToString(), DESKTOPURL); }
    public string URL(Admin rPage) { return getUrlString(rPage.ToString(), DESKTOPURL); }
    public string URL(AnaSayfa rPage) { return getUrlString(rPage.ToString(), DESKTOPURL); }
    public string URL(OgretimProgrami rPage) { return getUrlString(rPage.ToString(), DESKTOPURL); }
    public string URL(Sabitler rPage) { return getUrlString(rPage.ToString(), DESKTOPURL); }
    public string URL(SoruBankasi rPage) { return getUrlString(rPage.ToString(), DESKTOPURL); }
    public string URL(Sinavlar rPage) { return getUrlString(rPage.ToString(), DESKTOPURL); }
    public string URL(Raporlar rPage) { return getUrlString(rPage.ToString(), DESKTOPURL); }
    public string URL(Izleme rPage) { return getUrlString(rPage.ToString(), DESKTOPURL); }
    public string URL(Yonlendirme rPage) { return getUrlString(rPage.ToString(), DESKTOPURL); }
    public string URL(WebDershane rPage) { return getUrlString(rPage.ToString(), DESKTOPURL); }
    public string URL(BilgiYukleme rPage) { return getUrlString(rPage.ToString(), DESKTOPURL); }
    #endregion

    #region Sayfaya Göre Url oluşturiyoruz Window
    public string URLbWindow(OlcmeDegerlendirme rPage) { return getUrlString(rPage.ToString(), WINDOWURL); }
    public string URLbWindow(Admin rPage) { return getUrlString(rPage.ToString(), WINDOWURL); }
    public string URLbWindow(AnaSayfa rPage) { return getUrlString(rPage.ToString(), WINDOWURL); }
    public string URLbWindow(OgretimProgrami rPage) { return getUrlString(rPage.ToString(), WINDOWURL); }
    public string URLbWindow(Sabitler rPage) { return getUrlString(rPage.ToString(), WINDOWURL); }
    public string URLbWindow(SoruBankasi rPage) { return getUrlString(rPage.ToString(), WINDOWURL); }
    public string URLbWindow(Sinavlar rPage) { return getUrlString(rPage.ToString(), WINDOWURL); }
    public string URLbWindow(Raporlar rPage) { return getUrlString(rPage.ToString(), WINDOWURL); }
    public string URLbWindow(Yonlendirme rPage) { return getUrlString(rPage.ToString(), WINDOWURL); }
    public string URLbWindow(WebDershane rPage) { return getUrlString(rPage.ToString(), WINDOWURL); }
    public string URLbWindow(BilgiYukleme rPage) { return getUrlString(rPage.ToString(), WINDOWURL); }
    #endregion

    #region Sayfaya Göre Url oluşturiyoruz Popup
    /// <summary>
    /// Popup links get the same "~/" prefix and noloadmenu=1 as desktop links; only the host page
    /// differs.
    /// </summary>
    public string URLPopup(OlcmeDegerlendirme rPage) { return getUrlString(rPage.ToString(), POPUPURL); }
    public string URLPopup(Admin rPage) { return getUrlString(rPage.ToString(), POPUPURL); }
    public string URLPopup(AnaSayfa rPage) { return getUrlString(rPage.ToString(), POPUPURL); }
    public string URLPopup(OgretimProgrami rPage) { return getUrlString(rPage.ToString(), POPUPURL); }
    public string URLPopup(Sabitler rPage) { return getUrlString(rPage.ToString(), POPUPURL); }
    public string URLPopup(SoruBankasi rPage) { return getUrlString(rPage.ToString(), POPUPURL); }
    public string URLPopup(Sinavlar rPage) { return getUrlString(rPage.ToString(), POPUPURL); }
    public string URLPopup(Raporlar rPage) { return getUrlString(rPage.ToString(), POPUPURL); }
    public string URLPopup(Izleme rPage) { return getUrlString(rPage.ToString(), POPUPURL); }
    public string URLPopup(Yonlendirme rPage) { return getUrlString(rPage.ToString(), POPUPURL); }
    public string URLPopup(BilgiYukleme rPage) { return getUrlString(rPage.ToString(), POPUPURL); }
    #endregion

    #endregion
}
