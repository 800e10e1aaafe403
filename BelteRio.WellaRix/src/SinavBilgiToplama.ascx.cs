/*
 * Lets exam staff choose how students are entered for an exam and shows the panel for that choice.
 * The exam id is kept in ViewState, with the query string winning on every request. On first load
 * the id falls back to the user's active exam, and the student list is loaded for it.
 * `LoadDropDownList` decides from the user's program and role which entry modes appear in the
 * dropdown. `ChangeControl` then runs on every request and shows only the child control for the
 * selected mode. Saves and updates in the child controls call back here to reload the list or to
 * switch to new-registration mode.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using BelteRio.GNL.Business;
using BelteRio.SNV.Enumeration;
using BelteRio.SNV.Business;
using BelteRio.GNL.Enumeration;

public partial class DesktopModules_Sinav_SinavBilgiToplama : BelteRio.GNL.Business.PortalModuleControl
{
    protected Panel pnlPage;
    protected BelteRio.Web.ToolboxControls.Component.bDropDownList ddlOgrBilgiGirisTuru;
    protected DesktopModules_Sinav_SinavOgrencileri SinavOgrencileri;
    protected DesktopModules_Sinav_SinavYeniKayit sinavYeniKayit;
    protected DesktopModules_Sinav_SinavDahaOnceSinavaGirmisOgrenciler sinavDahaOnceSinavaGirmisOgrenciler;
    protected DesktopModules_Sinav_SistemdekiOgrencilerdenAktarma sistemdekiOgrencilerdenAktarma;
    protected void Page_Load(object sender, EventArgs e)
    {
        // `sid` is checked on every request, including postbacks, so a query-string id always
        // replaces the one held in ViewState.
        if (Request.QueryString["sid"] != null)
            SinavId = Request.QueryString["sid"];

        // Dropdown items and the list load happen only on first load, because ViewState keeps them
        // on postbacks.
        if (!Page.IsPostBack)
        {
            LoadDropDownList();
            if (SinavId == string.Empty)
                SinavId = currentUser.AktifSinavID;
            SinavOgrencileri.SinavID = SinavId;
            SinavOgrencileri.Load();
        }
        ChangeControl();
        pnlPage.Visible = true;
    }

    /// <summary>
    /// Exam id kept in ViewState so it survives postbacks. It reads as an empty string, never null,
    /// when unset.
    /// </summary>
    private string SinavId
    {
        get { return ((ViewState["SinavId"] == null) ? string.Empty : ViewState["SinavId"].ToString()); }
        set { ViewState["SinavId"] = value; }
    }

    

    private void ChangeControl()
    {
        // An empty dropdown has an empty `SelectedValue`, for example for a user who is neither
        // SDHB, SuperAdmin nor OrtakAkil. In that case all three child controls keep their current
        // visibility.
        if (ddlOgrBilgiGirisTuru.SelectedValue == string.Empty)
            return;

        sinavYeniKayit.Visible = true;
        // Event subscriptions on child controls are not persisted between requests, so they are
        // attached again on every call.
        SinavOgrencileri.UpdateData += new DesktopModules_Sinav_SinavOgrencileri.UpdateDataEventHandler(SinavOgrencileri_UpdateData);
        sinavYeniKayit.saveCompleted += new DesktopModules_Sinav_SinavYeniKayit.saveCompletedDelegate(sinavYeniKayit_saveCompleted);

        // All three mode panels are hidden first, so the switch below leaves exactly the one
        // matching the selection visible.
        sinavDahaOnceSinavaGirmisOgrenciler.Visible = false;
        sinavYeniKayit.Visible = false;
        sistemdekiOgrencilerdenAktarma.Visible = false;

        // The dropdown values are the integer values of `SinavOgrenciBilgileriGirisTurleri`, so
        // the selection is converted back to int to compare with the enum cases.
        switch (Convert.ToInt32(ddlOgrBilgiGirisTuru.SelectedValue))
        {
            case (int)SinavOgrenciBilgileriGirisTurleri.SorumlularTarafindanElleOgrenciArama:
                {
                    sistemdekiOgrencilerdenAktarma.Visible = true;
                    break;
                }
            case (int)SinavOgrenciBilgileriGirisTurleri.DahaOnceSinavaKatilanOgrencilerdenAktarmaYap:
                {
                    sinavDahaOnceSinavaGirmisOgrenciler.Visible = true;
                    break;
                }
            case (int)SinavOgrenciBilgileriGirisTurleri.SorumlularYeniKayitekler:
                {
                    sinavYeniKayit.Visible = true;
                    SinavOgrencileri.UpdateData += new DesktopModules_Sinav_SinavOgrencileri.UpdateDataEventHandler(SinavOgrencileri_UpdateData);
                    sinavYeniKayit.saveCompleted += new DesktopModules_Sinav_SinavYeniKayit.saveCompletedDelegate(sinavYeniKayit_saveCompleted);
                    break;
                }
        }
        
    }

    void sinavYeniKayit_saveCompleted()
    {
        SinavOgrencileri.Load();
    }

    /// <summary>
    /// Raised by the student list. For users outside the SDHB program it forces new-registration
    /// mode, syncs the dropdown to match, and has the registration control load the student.
    /// </summary>
    void SinavOgrencileri_UpdateData(object sender, DesktopModules_Sinav_SinavOgrencileri.UpdateDataEventArgs e)
    {
        if (currentUser.AktifFenrarioProgramID != FenrarioProgramlari.SDHB)
        {
            sinavDahaOnceSinavaGirmisOgrenciler.Visible = false;
            sistemdekiOgrencilerdenAktarma.Visible = false;
            sinavYeniKayit.Visible = true;
            ddlOgrBilgiGirisTuru.SelectedValueInt32 = (int)SinavOgrenciBilgileriGirisTurleri.SorumlularYeniKayitekler;
            sinavYeniKayit.loadOgrenci();
        }
    }


    #region events

    private void DesktopModulesSinavSinavBilgiToplamaSaveCompleted()
    {
        SinavOgrencileri.Load();
    }

    #endregion

    #region functions

    /// <summary>
    /// SDHB users and OrtakAkil users get only the manual-search mode. SuperAdmin gets every enum
    /// value bound, with manual search preselected. Anyone else gets an empty list.
    /// </summary>
    private void LoadDropDownList()
    {
        ddlOgrBilgiGirisTuru.Items.Clear();
        if (currentUser.AktifFenrarioProgramID == FenrarioProgramlari.SDHB)
        {
            ListItem li = new ListItem(ResourceManager.GetEnumDescription(typeof(SinavOgrenciBilgileriGirisTurleri), SinavOgrenciBilgileriGirisTurleri.SorumlularTarafindanElleOgrenciArama), ((int)SinavOgrenciBilgileriGirisTurleri.SorumlularTarafindanElleOgrenciArama).ToString());
            ddlOgrBilgiGirisTuru.Items.Add(li);
        }
        else if (currentUser.Kullanici.isInRole(Roller.SuperAdmin))
        {
            ddlOgrBilgiGirisTuru.DataSourceEnum = typeof(SinavOgrenciBilgileriGirisTurleri);
            ddlOgrBilgiGirisTuru.DataBind();
            ddlOgrBilgiGirisTuru.SelectedValueInt32 = (int)SinavOgrenciBilgileriGirisTurleri.SorumlularTarafindanElleOgrenciArama;
        }
        else if (currentUser.Kullanici.isInRole(Roller.OrtakAkil))
        {
            ListItem li = new ListItem(ResourceManager.GetEnumDescription(typeof(SinavOgrenciBilgileriGirisTurleri), SinavOgrenciBilgileriGirisTurleri.SorumlularTarafindanElleOgrenciArama), ((int)SinavOgrenciBilgileriGirisTurleri.SorumlularTarafindanElleOgrenciArama).ToString());
            ddlOgrBilgiGirisTuru.Items.Add(li);
        }
    }
    /// <summary>
    /// Public re-initialisation for a host page. It repeats the first-load steps of `Page_Load`,
    /// then shows the page only when `BagliKurumSayisi` is zero.
    /// </summary>
    public void LoadDefault()
    {
        LoadDropDownList();
        if (SinavId == string.Empty)
            SinavId = currentUser.AktifSinavID;
        SinavOgrencileri.SinavID = SinavId;
        SinavOgrencileri.Load();
        if (currentUser.BagliKurumSayisi == 0)
        {
            
            ChangeControl();
            pnlPage.Visible = true;
        }
        else
        {
            // With one or more linked institutions, both the panel and the mode dropdown are
            // hidden, so no entry mode can be used.
            pnlPage.Visible = false;
            ddlOgrBilgiGirisTuru.Visible = false;
        }
    }


    #endregion
}
