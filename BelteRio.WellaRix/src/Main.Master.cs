/*
 * Builds the shared frame around each page: it finds the current user, fills the top menu from the
 * portal tab configuration, and fills the school-year, question-bank and exam drop-downs.
 * Page_Load runs on every request; on the first load only, it builds the menu, calls reload to
 * fill the three lists, and copies the Word templates. It then highlights the menu item for the
 * current URL and builds the breadcrumb from it. The selection handlers write the new choice to
 * the user with CurrentUser.WriteCookieAndSession, and the year and exam handlers then redirect so
 * the page reloads with it. The lists' data sets are cached in session, and every method after
 * Page_Load reads the currentUser field that it sets.
 */
using System;
using System.Collections.Generic;
using System.Web.Security;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SB.Business.Entities;
using SoruBLL = BelteRio.SB.Business.Entities.SorularBLL;

public class MainMaster : System.Web.UI.MasterPage
{
    /// <summary>
    /// Set by Page_Load on each request, from session or from the cookie; the methods below assume
    /// it is not null.
    /// </summary>
    CurrentUser currentUser;
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.HtmlControls.HtmlForm frm;
    protected System.Web.UI.WebControls.ImageButton logo;
    protected Telerik.WebControls.RadMenu mM;
    protected System.Web.UI.WebControls.Label timerLbl;
    protected bLinkButton bLnkLogoff;
    protected System.Web.UI.WebControls.Repeater BreadCrumbRepeater;
    protected bDropDownList dersYillariDdl;
    protected bDropDownList soruBankalariDdl;
    protected bDropDownList sinavlarDdl;
    protected bButton btnSinavSec;
    protected System.Web.UI.HtmlControls.HtmlGenericControl divSinavArama;
    protected Sinavlarim OgrenciSinavlari;
    protected bButton btnSinavAramaClose;
    protected System.Web.UI.WebControls.ContentPlaceHolder C;

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        // Gives the grandparent of the control whose ID is "c" the ID "c". This needs that control
        // to exist and to have two ancestors, or the chained Parent access throws during init.
        this.FindControl("c").Parent.Parent.ID = "c";

    }
    protected void Page_Load(object sender, EventArgs e)
    {

        // Session is tried first; the cookie is only the fallback when the session entry is gone.
        if (Session["currentUser"] == null)
        {
            currentUser = CurrentUser.LoadSessionFromCookie(this.Page);
            if (currentUser == null) // normalde null dönmeyecek ama çerez silinmişse null dönecek.
            {
                // The script changes the parent window, not this page, because content pages open
                // in the "mainfrm" frame. The return skips all menu and list building for this
                // request.
                this.Page.ClientScript.RegisterStartupScript(GetType(), "Reload", "parent.window.location.href='" + FormsAuthentication.LoginUrl + "?force=1';", true); //Kullanıcı bilgileri yok oturum geçersiz
                return;
            }
        }
        else
            currentUser = (CurrentUser)Session["currentUser"];
        // The exam-picker button is only switched on here; for other roles it keeps whatever
        // visibility the markup gives it.
        if (currentUser.Kullanici.Roller.Contains(Roller.Admins) || currentUser.Kullanici.Roller.Contains(Roller.Ogretmen) || currentUser.Kullanici.Roller.Contains(Roller.FenrarioAdmin))
            btnSinavSec.Visible = true;


        // Students get the bank list hidden through CSS rather than Visible = false, so the
        // control is still rendered; SoruBankasiDoldur may still set Visible on it later.
        if (currentUser.Kullanici.Roller.Contains(Roller.Ogrenci))
            soruBankalariDdl.Style[System.Web.UI.HtmlTextWriterStyle.Display] = "none";


        // A bank ID in the query string replaces the active bank for this request. The literal
        // "undefined" is skipped because that is what client script sends for a missing value. No
        // WriteCookieAndSession call is made here.
        if ((!String.IsNullOrEmpty(Request.QueryString[SoruBLL.DAL.FIELD_OKULSORUBANKAID])) && Request.QueryString[SoruBLL.DAL.FIELD_OKULSORUBANKAID] != "undefined")
            currentUser.AktifSoruBankaID = Request.QueryString[SoruBLL.DAL.FIELD_OKULSORUBANKAID];

        // Menu and lists are built only on the first load; on postbacks the controls keep what
        // view state restored.
        if (!Page.IsPostBack)
        {
            menu();
            reload();
            WordDocsKontrol();
        }
        
        string url = this.Page.Request.Url.ToString();
        if (url.IndexOf("DesktopDefault.aspx") != -1)
            url = url.Substring(0, url.IndexOf("DesktopDefault.aspx") - 1);
        url += "/scripts/globals.js";


        Page.ClientScript.RegisterClientScriptInclude(this.GetType(), "globals_js", url);

        string pathandquery = Request.Url.PathAndQuery;
        if (!string.IsNullOrEmpty(pathandquery))
        {
            // Matches against the NavigateUrl values that menu() gives the items, which all have
            // the form "~/DesktopDefault.aspx?tabid=..&tabindex=..".
            Telerik.WebControls.RadMenuItem currentItem = this.mM.FindItemByUrl(pathandquery);
            if (currentItem != null)
            {
                currentItem.HighlightPath();
                DataBindBreadCrumbRepeater(currentItem);
            }
            else
            {
                // Falls back to the first child of the first top-level item. The empty catch
                // covers a menu with no items or a first item with no children, and leaves the
                // breadcrumb unbound.
                try
                {
                    currentItem = this.mM.Items[0].Items[0];
                    currentItem.HighlightPath();
                    DataBindBreadCrumbRepeater(currentItem);
                }
                catch
                {
                }
            }
        }
    }

    /// <summary>
    /// Copies the template folder under the application to "/WordDocs", which MapPath resolves from
    /// the site root, not the application root. It runs on every first load. Files that are already
    /// there are kept, and any IO error is ignored.
    /// </summary>
    private void WordDocsKontrol()
    {
        string Src = this.Server.MapPath("~/kaynaklar/worddocs");
        string Dst = this.Server.MapPath("/WordDocs");
        try
        {
            copyDirectory(Src, Dst);
        }
        catch
        {
        }
    }


    
/// <summary>
/// Works recursively. Example: Src holds "a.doc" and a folder "sub" containing "b.doc"; the result
/// is Dst\a.doc and Dst\sub\b.doc, and Dst and Dst\sub are created if missing. A target file that
/// already exists is never overwritten, so repeated calls only add files.
/// </summary>
public void copyDirectory(string Src, string Dst)
    {
        // The trailing separator lets the names below be joined by plain string concatenation.
        if (!Dst.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
        {
            Dst += System.IO.Path.DirectorySeparatorChar;
        }

        if (!System.IO.Directory.Exists(Dst))
            System.IO.Directory.CreateDirectory(Dst);

        var Files = System.IO.Directory.GetFileSystemEntries(Src);

        foreach (string Element in Files)
        {

            if (System.IO.Directory.Exists(Element))
                copyDirectory(Element, Dst + System.IO.Path.GetFileName(Element));
            else if (!System.IO.File.Exists(Dst + System.IO.Path.GetFileName(Element)))
                System.IO.File.Copy(Element, Dst + System.IO.Path.GetFileName(Element), false);
        }
    }

    


#region BreadCrumb

    /// <summary>
    /// Walks up through Owner and inserts each caption at position 0, so the root comes first.
    /// Example: "Sonuç" under "Raporlar" gives [Raporlar, Sonuç]. A top-level item's Owner is the
    /// menu itself, not a RadMenuItem, so the "as" cast yields null and ends the loop. The new
    /// items carry only the text, with "&lt;br&gt;" line breaks removed.
    /// </summary>
    private void DataBindBreadCrumbRepeater(Telerik.WebControls.RadMenuItem currentItem)
    {

        List<Telerik.WebControls.RadMenuItem> parentMenuItems = new List<Telerik.WebControls.RadMenuItem>();
        while (currentItem != null)
        {
            Telerik.WebControls.RadMenuItem item = new Telerik.WebControls.RadMenuItem(currentItem.Text.Replace("<br>", ""));
            parentMenuItems.Insert(0, item);
            currentItem = currentItem.Owner as Telerik.WebControls.RadMenuItem;
        }

        BreadCrumbRepeater.DataSource = parentMenuItems;
        BreadCrumbRepeater.DataBind();

    }

#endregion

#region Ders yılı değişince yapılan olaylar
    /// <summary>
    /// The year is applied only when exactly one active term row comes back for the school and
    /// year. With zero or several rows nothing changes and there is no redirect.
    /// </summary>
    protected void dersYillariDdl_SelectedIndexChanged(object sender, EventArgs e)
    {
        EgitimYillari egitimYili = (EgitimYillari)(Convert.ToInt32(dersYillariDdl.SelectedValue));
        EgitimDonemleriBLL bll = new EgitimDonemleriBLL();
        System.Data.DataSet ds = bll.Find_ByOkulIDEgitimYiliAktif(currentUser.OkulID, egitimYili, true);

        if (ds.Tables[0].Rows.Count == 1)
        {
            currentUser.AktifDonem = (Donem)(Convert.ToInt32(ds.Tables[0].Rows[0][EgitimDonemleriBLL.DAL.FIELD_DONEMID].ToString()));
            currentUser.EgitimYili = (EgitimYillari)(Convert.ToInt32(ds.Tables[0].Rows[0][EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID].ToString()));
            CurrentUser.WriteCookieAndSession(this.Page, currentUser);
            // The cached exam list is dropped so that SinavDoldur queries again for the new year
            // on the next load.
            Session["SESSION_KEY_SINAV_BILGISI"] = null;
            Session.Remove("SESSION_KEY_SINAV_BILGISI");

            // The URL is upper-cased with the en-US culture so the uppercase fragment in
            // urlContainsSoruGirisi matches whatever culture the server uses; under Turkish rules
            // "tabid" would become "TABİD".
            if (urlContainsSoruGirisi(Request.Url.ToString().ToUpper(new System.Globalization.CultureInfo("en-US"))))
                this.Response.Redirect(new Redirect().URL(Redirect.AnaSayfa.Default), false);
            else
                this.Response.Redirect(Request.Url.ToString(), false);
         }
    }
#endregion

#region soru bankası değiştirme
    protected void soruBankalariDdl_SelectedIndexChanged(object sender, EventArgs e)
    {
        // There is no redirect here; the new bank is stored and used by whatever reads
        // AktifSoruBankaID on later requests.
        currentUser.AktifSoruBankaID = soruBankalariDdl.SelectedValue;
        CurrentUser.WriteCookieAndSession(this.Page, currentUser);
        
    }
#endregion

#region sinav değiştirme
    /// <summary>
    /// Loads the chosen exam by its ID and copies its ID, type, delivery mode and school onto the
    /// user. The redirect then reloads the current URL with that exam active.
    /// </summary>
    protected void sinavlarDdl_SelectedIndexChanged(object sender, EventArgs e)
    {
        BelteRio.SNV.Business.Entities.SinavlarBLL bll = new BelteRio.SNV.Business.Entities.SinavlarBLL();
        bll.Get(sinavlarDdl.SelectedValue);

        currentUser.AktifSinavID = bll.SinavID;
        currentUser.AktifSinavTuru = bll.SinavTurID;
        currentUser.AktifSinavUygulamaSekli = bll.SinavUygulamaSekliID;
        currentUser.AktifSinavOkulID = bll.OkulID;
        CurrentUser.WriteCookieAndSession(this.Page, currentUser);

        this.Response.Redirect(Request.Url.ToString(), false);
    }
#endregion

#region url kontrolleri
    /// <summary>
    /// Expects an upper-cased URL, because the fragment it checks for is uppercase.
    /// </summary>
    private bool urlContainsSoruGirisi(string url)
    {
        //SoruGirisi
        if (url.Contains("?TABID=13&TABINDEX=1"))
            return true;
        return false;
    }

    /// <summary>
    /// Expects an upper-cased URL; returns true when any one of the fixed query fragments occurs in
    /// it.
    /// </summary>
    private bool urlContainsSinavControls(string url)
    {
        if (url.Contains("?TABID=7&TABINDEX=1") || url.Contains("?TABID=17&TABINDEX=11") || url.Contains("?TABID=17&TABINDEX=3") ||
            url.Contains("?TABID=17&TABINDEX=2") || url.Contains("?TABID=17&TABINDEX=10") || url.Contains("?TABID=17&TABINDEX=8") ||
            url.Contains("?TABID=16&TABINDEX=11") || url.Contains("?TABID=19&TABINDEX=1") || url.Contains("?TABID=19&TABINDEX=2") ||
            url.Contains("?TABID=20&TABINDEX=2") || url.Contains("?TABID=17&TABINDEX=9"))
            return true;
        return false;
    }
#endregion

    protected void logo_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/DesktopDefault.aspx", false);
    }
    /// <summary>
    /// Signs out of forms authentication and clears the "portalroles" cookie, using an expiry in
    /// the past so the browser deletes it. The script then sends the parent window to the login
    /// page. Of the session keys, only "LogID" is removed here.
    /// </summary>
    protected void bLnkCikis_Click(object sender, EventArgs e)
    {
        this.Session.Remove("LogID");
        currentUser = null;
        FormsAuthentication.SignOut();

        Response.Cookies["portalroles"].Value = null;
        Response.Cookies["portalroles"].Expires = new DateTime(1999, 10, 12);
        Response.Cookies["portalroles"].Path = "/";

        Page.ClientScript.RegisterStartupScript(GetType(), "Reload", "parent.window.location.href='" + FormsAuthentication.LoginUrl + "?force=1'", true); //Login.aspx sayfasına güncel bir istek gönder.

    }
    protected void btnSinavSec_Click(object sender, EventArgs e)
    {
        divSinavArama.Visible = !divSinavArama.Visible;
    }
    /// <summary>
    /// Maps a role name to a Roller value and asks the user's account whether it holds that value.
    /// A name that matches no case returns false.
    /// </summary>
    private bool IsInRole(string role)
    {
        switch (role)
        {
            case "Admins":
                if (currentUser.Kullanici.isInRole(Roller.Admins) == true)
                    return true;
               
                break;
            case "Ogrenci":
                if (currentUser.Kullanici.isInRole(Roller.Ogrenci) == true)
                    return true;
                break;
            case "Ogretmen":
                
                if (currentUser.Kullanici.isInRole(Roller.Ogretmen)==true)
                    return true;
                break;
            case "FenrarioAdmin":
                if (currentUser.Kullanici.isInRole(Roller.FenrarioAdmin) == true)
                    return true;
                break;
            case "IlceMEM":
                if (currentUser.Kullanici.isInRole(Roller.IlceMEM) == true)
                    return true;
                break;
            case "IlMEM":
                if (currentUser.Kullanici.isInRole(Roller.IlceMEM) == true)
                    return true;
                break;
            case "Veli":
                if (currentUser.Kullanici.isInRole(Roller.Ogrenci) == true)
                    return true;
                break;
            case "MudurYardimci":
                if (currentUser.Kullanici.isInRole(Roller.Admins) == true)
                    return true;
                break;
        }
        return false;
    }

    private void menu()
    {

        // The portal settings are read from the request items. If they are missing, they are
        // created with (0, 1) and stored there, because GetAltMenu reads the same entry.
        PortalSettings portalSettings = (PortalSettings)System.Web.HttpContext.Current.Items["PortalSettings"];
        SiteConfiguration webConfig = Configuration.GetSiteSettings();
        if (portalSettings == null)
            System.Web.HttpContext.Current.Items.Add("PortalSettings", portalSettings = new PortalSettings(0, 1));

        SiteConfiguration.TabRow RowAltMenuler;

        System.Collections.ArrayList altMenuler = null;
        System.Collections.ArrayList custAltMenuler = null;
        // Only tabs whose AuthorizedRoles the current user holds get a menu item.
        for (int j = 0; j < portalSettings.DesktopTabs.Count; j++)
        {
            TabStripDetails tab = (TabStripDetails)portalSettings.DesktopTabs[j];
            if (PortalSecurity.IsInRoles(tab.AuthorizedRoles))
            {
                Telerik.WebControls.RadMenuItem menumenum = new Telerik.WebControls.RadMenuItem(BelteRio.GNL.Business.ResourceManager.GetString(tab.TabName, "Menu"));

                if (tab.Icon != string.Empty)
                    menumenum.ImageUrl = tab.Icon;

                // LisansTipleri is a ";" list of license type numbers. Example: "1;3" with a user
                // license of 3 enables the item, and with 2 disables it. An empty or null list
                // leaves the item enabled.
                if (tab.LisansTipleri != string.Empty && tab.LisansTipleri != null)
                {
                    string[] aryLisansTipleri;
                    aryLisansTipleri = tab.LisansTipleri.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    menumenum.Enabled = Array.IndexOf(aryLisansTipleri, ((int)currentUser.LisansTipi).ToString()) == -1 ? false : true;

                }

                // For the TaskCoach program these four tabs are disabled whatever the license
                // check decided.
                if (currentUser.AktifFenrarioProgramID == FenrarioProgramlari.TaskCoach)
                {
                    if (tab.TabName == "Menu_Yonlendirme" ||
                        tab.TabName == "Menu_Izleme" ||
                        tab.TabName == "Menu_SoruBankasi" ||
                        tab.TabName == "Menu_OgretimProgrami")
                    {
                        menumenum.Enabled = false;
                    }
                }

                menumenum.Visible = tab.ShowInMenu;

                // A tab with no menu modules links straight to its tabindex 0 page in the
                // "mainfrm" frame. Otherwise the tab gets one child for each module with
                // ShowInMenu, and the tab itself gets no URL.
                altMenuler = GetAltMenu(tab.TabId);
                if (altMenuler.Count == 0)
                {
                    menumenum.NavigateUrl = "~/DesktopDefault.aspx?tabid=" + tab.TabId + "&tabindex=0";
                    menumenum.Target = "mainfrm";
                }
                else
                {
                    for (int i = 0; i < altMenuler.Count; i++)
                    {
                        ModuleSettings alt = (ModuleSettings)altMenuler[i];
                        Telerik.WebControls.RadMenuItem altm = new Telerik.WebControls.RadMenuItem(BelteRio.GNL.Business.ResourceManager.GetString(alt.ModuleTitle, "Menu"));

                        if (alt.ShowInMenu)
                        {
                            altm.NavigateUrl = "~/DesktopDefault.aspx?tabid=" + alt.TabId + "&tabindex=" + alt.TabIndex;
                            altm.Target = "mainfrm";
                            menumenum.Items.Add(altm);
                        }
                    }
                }
                

                RowAltMenuler = webConfig.Tab.FindByTabId(((TabStripDetails)portalSettings.DesktopTabs[j]).TabId);
                // Only root tabs (ParentId -1) are added at the top level; child tabs are attached
                // by the inner loop below.
                if (RowAltMenuler.ParentId.Equals(-1))
                {
                      this.mM.Items.Add(menumenum);
                      

                }

                // Scans every tab for those whose ParentId is the current tab, so the work grows
                // with the square of the tab count.
                for (int i = 0; i < portalSettings.DesktopTabs.Count; i++)
                {


                    RowAltMenuler = webConfig.Tab.FindByTabId(((TabStripDetails)portalSettings.DesktopTabs[i]).TabId);
                    if (tab.TabId.Equals(RowAltMenuler.ParentId))
                    {

                        TabStripDetails tabAlt = (TabStripDetails)portalSettings.DesktopTabs[i];
                        if (PortalSecurity.IsInRoles(tabAlt.AuthorizedRoles))
                        {
                            Telerik.WebControls.RadMenuItem menukendum = new Telerik.WebControls.RadMenuItem(BelteRio.GNL.Business.ResourceManager.GetString(tabAlt.TabName, "Menu"));
                            custAltMenuler = GetAltMenu(tabAlt.TabId);
                            if (custAltMenuler.Count == 0)
                            {
                                menukendum.NavigateUrl = "~/DesktopDefault.aspx?tabid=" + tabAlt.TabId + "&tabindex=0"; ;
                                menukendum.Target = "mainfrm";
                            }
                            else
                            {
                                for (int z = 0; z < custAltMenuler.Count; z++)
                                {
                                    ModuleSettings alt = (ModuleSettings)custAltMenuler[z];
                                    Telerik.WebControls.RadMenuItem altm = new Telerik.WebControls.RadMenuItem(alt.ModuleTitle);

                                    if (alt.ShowInMenu)
                                    {
                                        altm.NavigateUrl = "~/DesktopDefault.aspx?tabid=" + alt.TabId + "&tabindex=" + alt.TabIndex;
                                        altm.Target = "mainfrm";
                                        menukendum.Items.Add(altm);
                                    }
                                }
                               
                            }
                            // The parent is found by its localized caption, so it must already be
                            // in the menu. This means a parent tab must come earlier in
                            // DesktopTabs or be the current tab. With duplicate captions, the
                            // first match is used.
                            Telerik.WebControls.RadMenuItem parentAltAlt = this.mM.FindItemByText(BelteRio.GNL.Business.ResourceManager.GetString(tab.TabName, "Menu"));

                            // A nested parent gets the child at the TabOrder position.
                            if (parentAltAlt.Level > 0)
                            {
                                parentAltAlt.Items.Insert(tabAlt.TabOrder, menukendum);
                            }
                            else
                            {
                                // A top-level parent loses its own link and acts only as a group.
                                // An empty child group is hidden.
                                parentAltAlt.NavigateUrl = "";
                                // custom menüde Sonuç Değerlendirme Menusunun içine hiç alt menü eklenmemiş ise görünmesin   

                                if (menukendum.Items.Count <= 0)
                                    menukendum.Visible = false;


                                if (PortalSecurity.IsInRoles(tabAlt.AuthorizedRoles))
                                    this.mM.Items[parentAltAlt.Index].Items.Insert(tabAlt.TabOrder, menukendum);
                               
                            }

                        }
                    }
                }
            }
        }

        // For the Veli role the top-level item at index 4 is disabled, which needs at least five
        // top-level items.
        if (currentUser.Kullanici.isInRole(Roller.Veli))
            this.mM.Items[4].Enabled = false;

    }

    /// <summary>
    /// Collects the tab's modules that have a non-empty localized title, that the user's roles may
    /// see, and whose pane is "ContentPane". The titles are returned already localized.
    /// </summary>
    private System.Collections.ArrayList GetAltMenu(int tabid)
    {

        System.Collections.ArrayList altmenuler = new System.Collections.ArrayList();
        SiteConfiguration webConfig = Configuration.GetSiteSettings();
        SiteConfiguration.TabRow TabRow = webConfig.Tab.FindByTabId(tabid);

        foreach (SiteConfiguration.ModuleRow moduleRow in TabRow.GetModuleRows())
        {
            ModuleSettings moduledesktop = new ModuleSettings();
            moduledesktop.ModuleTitle = BelteRio.GNL.Business.ResourceManager.GetString(moduleRow.ModuleTitle, "Menu");

            moduledesktop.TabId = tabid;
            moduledesktop.PaneName = moduleRow.PaneName;
            moduledesktop.TabIndex = moduleRow.TabIndex;
            moduledesktop.VisibleRoles = moduleRow.VisibleRoles;
            moduledesktop.ShowInMenu = moduleRow.ShowInMenu;

            if (moduledesktop.ModuleTitle != "" && PortalSecurity.IsInRoles(moduledesktop.VisibleRoles) && moduledesktop.PaneName.CompareTo("ContentPane") == 0)
            {
                altmenuler.Add(moduledesktop);
            }
        }
        PortalSettings portalSettings = (PortalSettings)System.Web.HttpContext.Current.Items["PortalSettings"];
        int activeModule = portalSettings.ActiveTab.Modules.Count;
        return altmenuler;

    }
    /// <summary>
    /// Fills the three lists only for forms-authenticated requests with a known user. An
    /// authenticated request without a user is signed out, loses its role cookie and is sent to
    /// Login.aspx.
    /// </summary>
    public void reload()
    {
        PortalSettings portalSettings = (PortalSettings)System.Web.HttpContext.Current.Items["PortalSettings"];

        if (Request.IsAuthenticated)
        {

            if (currentUser != null)
            {
                if (Context.User.Identity.AuthenticationType == "Forms")
                {
                    DersYiliDoldur(currentUser.RealOkulID);
                    SoruBankasiDoldur(currentUser.Kullanici.UserID);
                    SinavDoldur();
                }
            }
            else
            {
                FormsAuthentication.SignOut();

                Response.Cookies["portalroles"].Value = null;
                Response.Cookies["portalroles"].Expires = new DateTime(1999, 10, 12);
                Response.Cookies["portalroles"].Path = "/";

                Response.Redirect("~/Login.aspx", false);
            }

        }
    }

    #region DersYiliDoldur
    /// <summary>
    /// The year list is cached in session under SESSION_KEY_DERSYILI and is not re-queried
    /// afterwards, even if okulID differs. Each item shows the enum description, uses the numeric
    /// year ID as its value, and the user's EgitimYili is selected.
    /// </summary>
    protected void DersYiliDoldur(string okulID)
    {
        dersYillariDdl.Items.Clear();
        System.Data.DataSet ds = null;
        if (Session["SESSION_KEY_DERSYILI"] == null)
        {
            EgitimDonemleriBLL bll = new EgitimDonemleriBLL();
            ds = bll.Find_EgitimYillariByOkulID(okulID);
            Session["SESSION_KEY_DERSYILI"] = ds;
        }
        else
        {
            ds = (System.Data.DataSet)Session["SESSION_KEY_DERSYILI"];
        }

        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
        {
            System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem();
            item.Text = BelteRio.GNL.Business.ResourceManager.GetEnumDescription(typeof(EgitimYillari),
                                                        (EgitimYillari)(Convert.ToInt32(ds.Tables[0].Rows[i][EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID].ToString())));
            item.Value = ds.Tables[0].Rows[i][EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID].ToString();
            dersYillariDdl.Items.Add(item);
        }
        dersYillariDdl.SelectedValueInt32 = Convert.ToInt32(currentUser.EgitimYili);
    }

    #endregion

    #region Sinav doldur

    public void SinavDoldur()
    {
        BelteRio.SNV.Business.Entities.SinavlarBLL bll = new BelteRio.SNV.Business.Entities.SinavlarBLL();
        System.Data.DataSet ds = null;
        // The cache is cleared by the year change handler. TaskCoach users get the restricted
        // list, and everyone else gets the exams for their school, user and year.
        if (Session["SESSION_KEY_SINAV_BILGISI"] == null)
        {
            if (currentUser.AktifFenrarioProgramID == FenrarioProgramlari.TaskCoach) ds = bll.FindForKisitliWebModulu(currentUser.RealOkulID, currentUser.Kullanici.UserID);
            else  ds = bll.Find(currentUser.RealOkulID, currentUser.Kullanici.UserID, currentUser.EgitimYili);
            Session["SESSION_KEY_SINAV_BILGISI"] = ds;

        }
        else
        {
            ds = (System.Data.DataSet)Session["SESSION_KEY_SINAV_BILGISI"];
        }
        // When no exam is active yet, the first row becomes the active exam and is saved to the
        // cookie and session.
        if (currentUser.AktifSinavID == string.Empty && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
            currentUser.AktifSinavID = ds.Tables[0].Rows[0][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID].ToString();
            currentUser.AktifSinavTuru = (BelteRio.SNV.Enumeration.SinavTurleri)ds.Tables[0].Rows[0][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVTURID];
            currentUser.AktifSinavOkulID = ds.Tables[0].Rows[0][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_OKULID].ToString();
            CurrentUser.WriteCookieAndSession(this.Page, currentUser);
        }

        // The list is shown whenever a result table exists, even an empty one; items are added
        // only when there are rows.
        sinavlarDdl.Visible = false;
        sinavlarDdl.Items.Clear();
        string index = string.Empty;
        if (ds.Tables.Count > 0)
        {
            sinavlarDdl.Visible = true;
        }

        if((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count>0))
        {
                BelteRio.Web.ToolboxControls.Component.Lookup lokup = new Lookup();

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // The unboxing cast needs "isUserExam" to be an int column. A value of 0 gives
                    // a "<date>/<description>" entry under the localized MENU_GenelSinavlar text;
                    // other values give entries under MENU_OzelSinavlar.
                    if ((int)ds.Tables[0].Rows[i]["isUserExam"] == 0)
                    {
                        lokup.Add(((DateTime)ds.Tables[0].Rows[i][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVTARIHI]).ToShortDateString() + "/" + ds.Tables[0].Rows[i][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVACIKLAMASI].ToString(),
                                            ds.Tables[0].Rows[i][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID].ToString(),
                                            BelteRio.GNL.Business.ResourceManager.GetString("MENU_GenelSinavlar", "Menu"));
                    }
                    else
                    {

                        // Ozel exams that have lessons put them first:
                        // "<lessons>/<date>/<description>/<level>/<classes>". Without lessons, and
                        // for every other type, the label starts at the date.
                        if (ds.Tables[0].Rows[i][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVTURID].ToString() == Convert.ToString((int)BelteRio.SNV.Enumeration.SinavTurleri.Ozel))
                        {
                            if (ds.Tables[0].Rows[i]["SinavDersleri"].ToString().Trim() != "")
                            {
                                lokup.Add(ds.Tables[0].Rows[i]["SinavDersleri"].ToString() + "/" + ((DateTime)ds.Tables[0].Rows[i][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVTARIHI]).ToShortDateString() + "/" + ds.Tables[0].Rows[i][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVACIKLAMASI].ToString() + "/" + ds.Tables[0].Rows[i][BelteRio.GNL.Business.Entities.SeviyeBLL.DAL.FIELD_SEVIYE_KODU].ToString() + "/" + ds.Tables[0].Rows[i]["SinavSiniflari"].ToString(),
                                              ds.Tables[0].Rows[i][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID].ToString(),
                                              BelteRio.GNL.Business.ResourceManager.GetString("MENU_OzelSinavlar", "Menu"));
                            }
                            else
                            {
                                lokup.Add(((DateTime)ds.Tables[0].Rows[i][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVTARIHI]).ToShortDateString() + "/" + ds.Tables[0].Rows[i][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVACIKLAMASI].ToString() + "/" + ds.Tables[0].Rows[i][BelteRio.GNL.Business.Entities.SeviyeBLL.DAL.FIELD_SEVIYE_KODU].ToString() + "/" + ds.Tables[0].Rows[i]["SinavSiniflari"].ToString(),
                                              ds.Tables[0].Rows[i][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID].ToString(),
                                              BelteRio.GNL.Business.ResourceManager.GetString("MENU_OzelSinavlar", "Menu"));
                            }
                        }
                        else
                        {
                            lokup.Add(((DateTime)ds.Tables[0].Rows[i][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVTARIHI]).ToShortDateString() + "/" + ds.Tables[0].Rows[i][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVACIKLAMASI].ToString() + "/" + ds.Tables[0].Rows[i][BelteRio.GNL.Business.Entities.SeviyeBLL.DAL.FIELD_SEVIYE_KODU].ToString() + "/" + ds.Tables[0].Rows[i]["SinavSiniflari"].ToString(),
                                              ds.Tables[0].Rows[i][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID].ToString(),
                                              BelteRio.GNL.Business.ResourceManager.GetString("MENU_OzelSinavlar", "Menu"));
                        }
                    }
                    // Keeps the ID of the row that matches the active exam, or of the first row
                    // when none is active. If the active exam is not in the list, the index stays
                    // empty.
                    if (((currentUser.AktifSinavID == "") && (i == 0)) || (ds.Tables[0].Rows[i][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID].ToString() == currentUser.AktifSinavID))
                    {
                        index = ds.Tables[0].Rows[i][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID].ToString();
                    }
                }
                sinavlarDdl.DataSourceObject = lokup;
                sinavlarDdl.SelectedValue = index;
        }
    }

    #endregion

    #region  Soru bankası doldur

    protected void SoruBankasiDoldur(string userID)
    {
        // Returns at once when the list already has items, so on postbacks the view-state items
        // are kept and nothing is re-queried.
        if (soruBankalariDdl.Items.Count !=0)
            return;
            soruBankalariDdl.Items.Clear();
        soruBankalariDdl.Visible = false;
        System.Data.DataSet ds;
        if(Session["SESSION_KEY_SORU_BANKASI"]==null)
        {
            // A TaskCoach user working for a school other than RealOkulID gets that school's
            // banks; everyone else gets the banks linked to the user. The result is cached under
            // SESSION_KEY_SORU_BANKASI.
            if (currentUser.AktifFenrarioProgramID == FenrarioProgramlari.TaskCoach && currentUser.OkulID != currentUser.RealOkulID)
            {
                ds = new BelteRio.SB.Business.Entities.OkulSoruBankasiBLL().FindBy_OkulID(currentUser.OkulID);
            }
            else
            {
                ds = OkulSoruBankasiBLL.Find_ByUserID(userID);
            }
            Session["SESSION_KEY_SORU_BANKASI"] = ds;
        }
        else
        {
            ds = (System.Data.DataSet)Session["SESSION_KEY_SORU_BANKASI"];
        }

        if (ds.Tables[0].Rows.Count > 0 && soruBankalariDdl.Items.Count == 0)
        {
            soruBankalariDdl.Visible = true;
            bool isContinue = false;
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                
                System.Web.UI.WebControls.ListItem li = new System.Web.UI.WebControls.ListItem();
                li.Text = ds.Tables[0].Rows[i][OkulSoruBankasiBLL.DAL.FIELD_BANKAADI].ToString();
                li.Value = ds.Tables[0].Rows[i][OkulSoruBankasiBLL.DAL.FIELD_OKULSORUBANKAID].ToString();
                soruBankalariDdl.Items.Add(li);
                // Once isContinue becomes true it stays true. A row qualifies when the TaskCoach
                // case above holds, when it matches UserSoruBankaID, or when UserSoruBankaID is
                // empty. Example: with UserSoruBankaID "7" and rows 5 and 7, only row 7 qualifies.
                if (currentUser.AktifFenrarioProgramID == FenrarioProgramlari.TaskCoach && currentUser.OkulID != currentUser.RealOkulID)
                {
                    isContinue = true;
                }
                else if ((li.Value == currentUser.UserSoruBankaID) ||(currentUser.UserSoruBankaID == ""))
                {
                    isContinue = true;
                }

                if (isContinue)
                {
                    // Only an empty active bank is filled, so the first qualifying row wins and
                    // later rows leave it unchanged.
                    if (currentUser.AktifSoruBankaID == string.Empty)
                    {
                        currentUser.AktifSoruBankaID = li.Value;
                    }
                }
            }
            // When no row qualifies, neither the selection nor the cookie and session are changed.
            if (isContinue)
            {
                soruBankalariDdl.SelectedValue = currentUser.AktifSoruBankaID;
                CurrentUser.WriteCookieAndSession(this.Page, currentUser);
            }
        }
    }
#endregion



}
