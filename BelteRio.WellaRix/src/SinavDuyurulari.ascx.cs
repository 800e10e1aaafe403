/*
 * Lets a user publish exam announcements to students, institutions or exam staff, and optionally
 * email students and their parents. The announcement-type dropdown drives everything: it sets
 * which grid view is shown, which data each grid's NeedDataSource binds, which message template is
 * used and which row values fill its placeholders. All three grids are built in code during OnInit
 * on every request. The exam record and the teacher's access record are stored in ViewState on
 * first load so the edit-permission check still works on later postbacks. A row click sends an
 * Ajax request that previews the message for that row. Save builds one XML Duyuru element per
 * selected row, stores it through SinavDuyurulariBLL, then sends the mails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Net.Mail;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using System.Xml;

using BelteRio.SB.Business;
using BelteRio.SNV.Business;
using BelteRio.GNL.Business;
using BelteRio.SNV.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;

public partial class DesktopModules_Sinav_SinavDuyurulari : PortalModuleControl
{
    /// <summary>
    /// Unique name of the row-number column in all three grids; the ItemDataBound handlers write
    /// the running number into it.
    /// </summary>
    private const string SIRA_VALUE = "Sira";
    /// <summary>
    /// TIP holds the raw responsible-type integer from the staff data source. TIPSTR is filled
    /// during binding with that enum's description, and the preview and save code read TIPSTR, not
    /// TIP.
    /// </summary>
    private const string TIP_VALUE = "TIP";
    private const string TIP_VALUE_STR = "TIPSTR"; 
    #region HEADER KEYS
    /// <summary>
    /// Values passed as column headers to ColumnList.Add. "#" is used literally for the row-number
    /// column.
    /// </summary>
    private const string HEADER_SIRA = "#";
    private const string HEADER_SINIFKODU = "SinavDuyurulari_SinifKodu";
    private const string HEADER_OGRENCINO = "SinavDuyurulari_OgrenciNo";
    private const string HEADER_ADI = "SinavDuyurulari_Adi";
    private const string HEADER_SOYADI = "SinavDuyurulari_Soyadi";
    private const string HEADER_EPOSTA = "SinavDuyurulari_EPosta";
    private const string HEADER_VELIEPOSTA = "SinavDuyurulari_VeliEPosta";
    private const string HEADER_MEBKODU = "SinavDuyurulari_ALRINIAKodu";
    private const string HEADER_KURUMTURU = "SinavDuyurulari_KurumTuru";
    private const string HEADER_KURUMADI = "SinavDuyurulari_KurumAdi";
    /// <summary>
    /// Unlike the header values around it, this is the data field of the duty-place column in the
    /// staff grid. It is also the key used to read that cell back when a staff message is
    /// formatted.
    /// </summary>
    private const string SINAVYERI_VALUE = "SinavYeriAciklama";
    private const string HEADER_SORUMLUTURU = "SinavDuyurulari_SorumluTuru";
    private const string HEADER_GOREVYERI = "SinavDuyurulari_GorevYeri";

    #endregion

    protected SinavTabs sinavTab;
    protected bLabel lblDuyuruTuru;
    protected bDropDownList ddlDuyuruTuru;
    protected System.Web.UI.HtmlControls.HtmlGenericControl divMesaj;
    protected bLabel lblMesajBaslik;
    protected bTextBox txtMesajBaslik;
    protected bLabel lblMesaj;
    protected bTextBox txtMesaj;
    protected System.Web.UI.HtmlControls.HtmlGenericControl divX;
    protected MultiView mView;
    protected View viewOgrenci;
    protected bLegendLabel lLblOgrenciyeDuyuru;
    protected Panel pnlOgrenciler;
    protected View viewKurum;
    protected bLegendLabel lLblKurumaDuyuru;
    protected Panel pnlKurumlar;
    protected View viewGorevli;
    protected bLegendLabel lLblGorevliyeDuyuru;
    protected Panel pnlSinavSorumlulari;
    protected bCheckBox chkVeliEmail;
    protected bCheckBox chkOgrenciEMail;
    protected bActionBar actionBar;

    /// <summary>
    /// Backing store for SinavID. A hidden field round-trips with the form post, so the value set
    /// on first load is still there on postbacks.
    /// </summary>
    protected HiddenField hdnSinavID;
    protected bLoadingPanel lpSinavDuyurulari;
    protected RadAjaxManager RAM;

    /// <summary>
    /// These grids are not declared in markup. OnInit creates and attaches them on every request,
    /// and the event handlers below reach them only through these fields.
    /// </summary>
    private bGrid grdOgrenciler;
    private bGrid grdKurumlar;
    private bGrid grdSinavSorumlulari;

    #region PROPERTIES
    private string SinavID
    {
        get { return hdnSinavID.Value; }
        set { hdnSinavID.Value = value; }
    }
    #endregion

    #region Page Events
    /// <summary>
    /// Dynamic controls must be recreated with the same IDs before ViewState and post data are
    /// loaded. Building the grids here keeps their selections, client state and events working
    /// across postbacks.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        createOgrencilerGrid();
        createKurumlarGrid();
        createSorumlularGrid();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything below runs only on the first GET. Postbacks rely on ViewState, the hidden
        // SinavID and the items already in the dropdown.
        if (Page.IsPostBack) { return; }
        // Both records go into ViewState through the properties at the end of the class, so their
        // types must be serializable. SinaviDegistirmeYetkisi reads them again during the Save
        // postback.
        AktifSinav = new BelteRio.SNV.Business.Entities.SinavlarBLL().Get(currentUser.AktifSinavID);
        SinavOgretmen = new BelteRio.SNV.Business.Entities.SinaviGorebilecekOgretmenlerBLL().Get(currentUser.AktifSinavID, currentUser.Kullanici.OkulOgretmenID);
        // Save is added first, so it is ButtonList[0]. The client script and the Enabled flag
        // below address it by that index.
        actionBar.ButtonList.Add(ActionBarButtonType.Save, "SinavDuyurulari_Duyur");
        actionBar.ButtonList.Add(ActionBarButtonType.GoBack); 
        // The client click stops the postback with an information box when no row is selected.
        // With a selection, the confirm box is used if hasSinav() is true and an information box
        // otherwise. GetSelectedItemCount and hasSinav are client functions expected on the page.
        actionBar.ButtonList[0].ClientOnClick =
            "if(GetSelectedItemCount() != 0)\n" +
            "{" +
                "if(hasSinav() == true)\n" +
                "{\n" +
                    new bMessageBox(this).getConfirmMessage("SinavDuyurulari_DevamMsg", "SinavDuyurulari_DevamTtl", MessageBoxType.Default) + "\n" +
                "}" +
                "else" +
                "{ " + 
                    new bMessageBox(this).getInformationMessage("SinavDuyurulari_AktifSinavYok") + 
                " }" +
            "}" +
            "else{" + new bMessageBox(this).getInformationMessage("SinavDuyurulari_SecimMsg") + " return false;}";
        // Copies the active exam ID into the hidden field, which the staff grid's data source
        // reads on later requests.
        SinavID = currentUser.AktifSinavID;
        loadDuyuruTurleri();
        // Save starts disabled and is enabled only when SinaviDegistirmeYetkisi passes, so a user
        // without edit rights sees the button but cannot use it.
        actionBar.ButtonList[0].Enabled = false;
        if (SinaviDegistirmeYetkisi())
            actionBar.ButtonList[0].Enabled = true;

        
    }

    protected void actionBar_Click(ActionBarEventArgs e)
    {
        // The handler is picked by the button type, not its position, so changing the order
        // buttons are added does not affect it.
        switch (e.Button.Type)
        {
            case ActionBarButtonType.GoBack:
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
            case ActionBarButtonType.Save:
                // The permission is checked again on the server. A Save postback without the right
                // does nothing, even if the button was enabled on the client.
                if (SinaviDegistirmeYetkisi())
                    sinaviDuyur();
                break;
            default: break;
        }
    }

    protected void grdOgrenciler_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        // The dropdown values are the enum's numbers as strings, so the integer value casts
        // straight back to SinavDuyuruTurleri.
        switch ((SinavDuyuruTurleri)ddlDuyuruTuru.SelectedValueInt32)
        {
            case (SinavDuyuruTurleri.SinavaOgrenciyiAl):
            case (SinavDuyuruTurleri.SinavTarihIptal):
            case (SinavDuyuruTurleri.SinavTarihDegisikligiDuyurusu):
            case (SinavDuyuruTurleri.OgrenciyeOzelDuyuru):
                // Students of the user's real school in the active exam and the current school
                // year. The same student grid is used for all four student-directed types.
                grdOgrenciler.DataSource = new BelteRio.SNV.Business.Entities.SinavOgrencileriBLL().FindByOkulIDSinavIDDersYiliID(currentUser.RealOkulID, currentUser.AktifSinavID,currentUser.DersYiliID);
                break;
            default:
                // Any other type, including the placeholder "0", binds an empty list, so the grid
                // renders with no rows instead of keeping stale data.
                grdOgrenciler.DataSource = new ArrayList();
                break;
        }
    }
    protected void grdOgrenciler_ItemDataBound(object sender, GridItemEventArgs e)
    {
        // Header, footer and other non-data items are skipped, so only data rows get a number.
        if (!(e.Item is GridDataItem))
            return;

        GridDataItem item = (GridDataItem)e.Item;
        // Each data row shows Items.Count + 1 at the moment it is bound. The number reflects
        // binding order, not a data field.
        item[SIRA_VALUE].Text = (grdOgrenciler.Items.Count + 1).ToString();
    }

    protected void grdKurumlar_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        // Institutions under the user's real institution are loaded only when the selected value
        // is 3. Otherwise the grid is bound empty.
        if (ddlDuyuruTuru.SelectedValueInt32 == 3)
        {
            grdKurumlar.DataSource = new BelteRio.SNV.Business.Entities.SinavKurumlariBLL().FindBySinavIDUstKurumID(currentUser.AktifSinavID, currentUser.RealKurumID); 
        }
        else
        {
            grdKurumlar.DataSource = new ArrayList();
        }
    }
    protected void grdKurumlar_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (!(e.Item is GridDataItem))
            return;

        GridDataItem item = (GridDataItem)e.Item;
        item[SIRA_VALUE].Text = (grdKurumlar.Items.Count + 1).ToString();
    }

    protected void grdSinavSorumlulari_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        // Exam staff for the user's real institution and the exam in the hidden field are loaded
        // only when the selected value is 2. Otherwise the grid is bound empty.
        if (ddlDuyuruTuru.SelectedValueInt32 == 2)
        {
            grdSinavSorumlulari.DataSource = new BelteRio.SNV.Business.Entities.BinaSorumlulariBLL().FindSorumluOlanlarByKurumIDSinavID(currentUser.RealKurumID, SinavID);
        }
        else
        {
            grdSinavSorumlulari.DataSource = new ArrayList();
        }
    }
    protected void grdSinavSorumlulari_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (!(e.Item is GridDataItem))
            return;

        GridDataItem item = (GridDataItem)e.Item;
        item[SIRA_VALUE].Text = (grdSinavSorumlulari.Items.Count + 1).ToString();
        // Turns the hidden numeric type into its enum description for display. Convert.ToInt32
        // throws if the TIP cell holds non-numeric text. The Ajax preview and the XML builder both
        // read the resulting TIPSTR text.
        item[TIP_VALUE_STR].Text = BelteRio.GNL.Business.ResourceManager.GetEnumDescription(typeof(SinavSorumluTurleri), (SinavSorumluTurleri)Convert.ToInt32(item[TIP_VALUE].Text));
    }
    #endregion

    /// <summary>
    /// Duyuru Türüne Göre Uygun Grid ve View'ı Yükler
    /// </summary>
    protected void ddlDuyuruTuru_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The message boxes are cleared and locked on every type change. Only the private-message
        // case below unlocks the body for typing.
        txtMesaj.Text = string.Empty;
        txtMesajBaslik.Text = string.Empty;
        txtMesaj.ReadOnly = true;

        // Multi-select is switched back on first, because the private-message case turns it off
        // and the grid object keeps that setting.
        grdOgrenciler.AllowMultiRowSelection = true;
        // For the placeholder, or a type not handled here, the previously active view stays
        // visible with its old rows.
        switch ((SinavDuyuruTurleri)ddlDuyuruTuru.SelectedValueInt32)
        {
            case (SinavDuyuruTurleri.GorevlendirmeyeCalismaYapilacakKurum):
                mView.SetActiveView(viewKurum);
                // Rebind raises NeedDataSource, which reads the same dropdown value and so loads
                // the data for the type just chosen.
                grdKurumlar.Rebind();
                break;
            case (SinavDuyuruTurleri.SinavaOgrenciyiAl):
                lLblOgrenciyeDuyuru.Text = ResourceManager.GetString("SinavDuyuruTurleri_OgrenciyeDuyuru");
                mView.SetActiveView(viewOgrenci);
                grdOgrenciler.Rebind();
                break;
            case (SinavDuyuruTurleri.SinavTarihDegisikligiDuyurusu):
                lLblOgrenciyeDuyuru.Text = ResourceManager.GetString("SinavDuyuruTurleri_SinavTarihDegisikligiDuyurusu");
                mView.SetActiveView(viewOgrenci);
                grdOgrenciler.Rebind();
                break;
            case (SinavDuyuruTurleri.SinavTarihIptal):
                lLblOgrenciyeDuyuru.Text = ResourceManager.GetString("SinavDuyuruTurleri_SinavIptalDuyurusu");
                mView.SetActiveView(viewOgrenci);
                grdOgrenciler.Rebind();
                break;
            case (SinavDuyuruTurleri.GorevlendirmeyeCalisma):
                mView.SetActiveView(viewGorevli);
                grdSinavSorumlulari.Rebind();
                break;
            case (SinavDuyuruTurleri.OgrenciyeOzelDuyuru):
                lLblOgrenciyeDuyuru.Text = ResourceManager.GetString("SinavDuyuruTurleri_OgrenciyeDuyuru");
                // For a private message the title starts with a fixed resource text, and the body
                // is left for the user to write.
                txtMesajBaslik.Text = ResourceManager.GetString("SinavDuyuruTurleri_OgrenciyeOzelMesaj");
                mView.SetActiveView(viewOgrenci);
                grdOgrenciler.Rebind();
                // Set after Rebind. For a private message only one student can be selected, and
                // the body becomes editable.
                grdOgrenciler.AllowMultiRowSelection = false;
                txtMesaj.ReadOnly = false;
                break;
            default: break;
        }
    }

    /// <summary>
    /// Ajax update panel inin post back edilebilmesi gelen request'i dinleyerek alt tarafa cevap döndürür
    /// </summary>
    protected void RAM_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // The exam is loaded fresh on each Ajax call, separately from the AktifSinav copy in
        // ViewState, to get its date, code and description for the preview.
        BelteRio.SNV.Business.Entities.SinavlarBLL snv = new BelteRio.SNV.Business.Entities.SinavlarBLL();
        snv.Get(currentUser.AktifSinavID);
        // The type picks both the grid whose row is read and the resource template. The types not
        // listed here leave the preview boxes as they are.
        switch ((SinavDuyuruTurleri)ddlDuyuruTuru.SelectedValueInt32)
        {
            case (SinavDuyuruTurleri.GorevlendirmeyeCalismaYapilacakKurum):
                txtMesajBaslik.Text = ResourceManager.GetString("SinavDuyurulari_OgrenciMesajBaslik");
                object[] k = new object[3];
                GridDataItem ki = null;
                // e.Argument must be the numeric index of a row in the grid's Items. A non-numeric
                // or out-of-range value throws.
                ki = grdKurumlar.Items[Convert.ToInt32(e.Argument)];
                k[0] = ki[BelteRio.GNL.Business.OkulBLL.DAL.FIELD_OKULADI].Text;
                k[1] = snv.SinavTarihi.ToShortDateString();
                k[2] = snv.SinavKodu +"("+ snv.SinavAciklamasi +")";
                // The KurumMesaj template gets {0} institution name, {1} exam date and {2} exam
                // code with its description in parentheses. For example, code "A1" and description
                // "Math" give "A1(Math)".
                txtMesaj.Text = string.Format(ResourceManager.GetString("SinavDuyurulari_KurumMesaj"), k);
                break;
            case (SinavDuyuruTurleri.SinavaOgrenciyiAl):
                txtMesajBaslik.Text = ResourceManager.GetString("SinavDuyurulari_OgrenciMesajBaslik");
                object[] o = new object[3];
                GridDataItem oi = null;
                oi = grdOgrenciler.Items[Convert.ToInt32(e.Argument)];
                o[0] = oi[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_ADI].Text + " " + oi[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_SOYADI].Text;
                o[1] = snv.SinavTarihi.ToShortDateString();
                o[2] = snv.SinavKodu + "(" + snv.SinavAciklamasi + ")";
                txtMesaj.Text = string.Format(ResourceManager.GetString("SinavDuyurulari_OgrenciMesaj"), o);
                break;
            case (SinavDuyuruTurleri.SinavTarihDegisikligiDuyurusu):
                txtMesajBaslik.Text = ResourceManager.GetString("SinavDuyuruTurleri_SinavTarihDegisikligiDuyurusuMesajBaslik");
                object[] svd = new object[3];
                GridDataItem svdi = null;
                svdi = grdOgrenciler.Items[Convert.ToInt32(e.Argument)];
                svd[0] = svdi[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_ADI].Text + " " + svdi[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_SOYADI].Text;
                // The date-change template takes the code in {1} and the date in {2}, the reverse
                // of the other student templates. The save code and the mail code keep the same
                // order.
                svd[1] = snv.SinavKodu + "(" + snv.SinavAciklamasi + ")";
                svd[2] = snv.SinavTarihi.ToShortDateString();
                txtMesaj.Text = string.Format(ResourceManager.GetString("SinavDuyuruTurleri_SinavTarihDegisikligiDuyurusuMesaj"), svd);
                break;
            case (SinavDuyuruTurleri.SinavTarihIptal):
                txtMesajBaslik.Text = ResourceManager.GetString("SinavDuyuruTurleri_SinavIptalDuyurusuMesajBaslik");
                object[] sti = new object[3];
                GridDataItem stii = null;
                stii = grdOgrenciler.Items[Convert.ToInt32(e.Argument)];
                sti[0] = stii[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_ADI].Text + " " + stii[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_SOYADI].Text;
                sti[1] = snv.SinavTarihi.ToShortDateString();
                sti[2] = snv.SinavKodu + "(" + snv.SinavAciklamasi + ")";
                txtMesaj.Text = string.Format(ResourceManager.GetString("SinavDuyuruTurleri_SinavIptalDuyurusuMesaj"), sti);
                break;
            case (SinavDuyuruTurleri.GorevlendirmeyeCalisma):
                txtMesajBaslik.Text = ResourceManager.GetString("SinavDuyurulari_OgrenciMesajBaslik");
                // The staff template takes five arguments. {3} is the type description from TIPSTR
                // and {4} the duty place, after the usual name, date and code.
                object[] g = new object[5];
                GridDataItem gi = null;
                gi = grdSinavSorumlulari.Items[Convert.ToInt32(e.Argument)];
                g[0] = gi[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_ADI].Text + " " + gi[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_SOYADI].Text;
                g[1] = snv.SinavTarihi.ToShortDateString();
                g[2] = snv.SinavKodu + "(" + snv.SinavAciklamasi + ")";
                // Reads the description text written in ItemDataBound, not the raw TIP number.
                g[3] = gi[TIP_VALUE_STR].Text;
                g[4] = gi[SINAVYERI_VALUE].Text;
                txtMesaj.Text = string.Format(ResourceManager.GetString("SinavDuyurulari_GorevliMesaj"), g);
                break;
            default: break;
        }
    }

    /// <summary>
    /// Rolleri kontrol eder uygun duyuru türlerini yükler
    /// </summary>
    private void loadDuyuruTurleri()
    {
        //
        //# KURUM DÜZEYİNDE
        //
        ListItem li = new ListItem(ResourceManager.GetString("SinavDuyurulari_Seciniz"), "0");
        // The placeholder item has value "0". No handler has a case for it, so it falls to the
        // default branches, and getAktifGrid returns null for it.
        ddlDuyuruTuru.Items.Add(li);
        // Users with affiliated institutions get the institution type and the three exam student
        // types. Otherwise ADMIN gets the three student types plus the staff type, OKUL_IDARECISI
        // gets the three student types, and any other role gets none of these.
        if (currentUser.BagliKurumSayisi != 0)
        {
            // Each item's value is the enum member converted to Int16 and then to a string. This
            // is the number that SelectedValueInt32 casts back everywhere else.
            li = new ListItem(ResourceManager.GetEnumDescription(typeof(BelteRio.SNV.Enumeration.SinavDuyuruTurleri), SinavDuyuruTurleri.GorevlendirmeyeCalismaYapilacakKurum), Convert.ToInt16(SinavDuyuruTurleri.GorevlendirmeyeCalismaYapilacakKurum).ToString());
            ddlDuyuruTuru.Items.Add(li);
            li = new ListItem(ResourceManager.GetEnumDescription(typeof(BelteRio.SNV.Enumeration.SinavDuyuruTurleri), SinavDuyuruTurleri.SinavaOgrenciyiAl), Convert.ToInt16(SinavDuyuruTurleri.SinavaOgrenciyiAl).ToString());
            ddlDuyuruTuru.Items.Add(li);
            li = new ListItem(ResourceManager.GetEnumDescription(typeof(BelteRio.SNV.Enumeration.SinavDuyuruTurleri), SinavDuyuruTurleri.SinavTarihDegisikligiDuyurusu), Convert.ToInt16(SinavDuyuruTurleri.SinavTarihDegisikligiDuyurusu).ToString());
            ddlDuyuruTuru.Items.Add(li);
            li = new ListItem(ResourceManager.GetEnumDescription(typeof(BelteRio.SNV.Enumeration.SinavDuyuruTurleri), SinavDuyuruTurleri.SinavTarihIptal), Convert.ToInt16(SinavDuyuruTurleri.SinavTarihIptal).ToString());
            ddlDuyuruTuru.Items.Add(li);
        }
        else
        {
            //
            //# Kurum Tipinden --ADMIN--OKUL İDARECİSİ--mi
            //
            if (currentUser.Kullanici.isInRole(BelteRio.GNL.Enumeration.Roller.ADMIN))
            {
                li = new ListItem(ResourceManager.GetEnumDescription(typeof(BelteRio.SNV.Enumeration.SinavDuyuruTurleri), SinavDuyuruTurleri.SinavaOgrenciyiAl), Convert.ToInt16(SinavDuyuruTurleri.SinavaOgrenciyiAl).ToString());
                ddlDuyuruTuru.Items.Add(li);
                li = new ListItem(ResourceManager.GetEnumDescription(typeof(BelteRio.SNV.Enumeration.SinavDuyuruTurleri), SinavDuyuruTurleri.GorevlendirmeyeCalisma), Convert.ToInt16(SinavDuyuruTurleri.GorevlendirmeyeCalisma).ToString());
                ddlDuyuruTuru.Items.Add(li);
                li = new ListItem(ResourceManager.GetEnumDescription(typeof(BelteRio.SNV.Enumeration.SinavDuyuruTurleri), SinavDuyuruTurleri.SinavTarihDegisikligiDuyurusu), Convert.ToInt16(SinavDuyuruTurleri.SinavTarihDegisikligiDuyurusu).ToString());
                ddlDuyuruTuru.Items.Add(li);
                li = new ListItem(ResourceManager.GetEnumDescription(typeof(BelteRio.SNV.Enumeration.SinavDuyuruTurleri), SinavDuyuruTurleri.SinavTarihIptal), Convert.ToInt16(SinavDuyuruTurleri.SinavTarihIptal).ToString());
                ddlDuyuruTuru.Items.Add(li);
            }
            else if (currentUser.Kullanici.isInRole(BelteRio.GNL.Enumeration.Roller.OKUL_IDARECISI))
            {
                li = new ListItem(ResourceManager.GetEnumDescription(typeof(BelteRio.SNV.Enumeration.SinavDuyuruTurleri), SinavDuyuruTurleri.SinavaOgrenciyiAl), Convert.ToInt16(SinavDuyuruTurleri.SinavaOgrenciyiAl).ToString());
                ddlDuyuruTuru.Items.Add(li);
                li = new ListItem(ResourceManager.GetEnumDescription(typeof(BelteRio.SNV.Enumeration.SinavDuyuruTurleri), SinavDuyuruTurleri.SinavTarihDegisikligiDuyurusu), Convert.ToInt16(SinavDuyuruTurleri.SinavTarihDegisikligiDuyurusu).ToString());
                ddlDuyuruTuru.Items.Add(li);
                li = new ListItem(ResourceManager.GetEnumDescription(typeof(BelteRio.SNV.Enumeration.SinavDuyuruTurleri), SinavDuyuruTurleri.SinavTarihIptal), Convert.ToInt16(SinavDuyuruTurleri.SinavTarihIptal).ToString());
                ddlDuyuruTuru.Items.Add(li);
            }
        }
        // The private-message type is added for every user, whatever their role. For example, a
        // user with affiliated institutions ends up with six items: the placeholder, four types
        // and this one.
        li = new ListItem(ResourceManager.GetEnumDescription(typeof(BelteRio.SNV.Enumeration.SinavDuyuruTurleri), SinavDuyuruTurleri.OgrenciyeOzelDuyuru), Convert.ToInt16(SinavDuyuruTurleri.OgrenciyeOzelDuyuru).ToString());
        ddlDuyuruTuru.Items.Add(li);

        // Starting on the placeholder means no grid is bound to real data until the user picks a
        // type.
        ddlDuyuruTuru.SelectedValue = "0";
    }

    #region GRIDS CREATION
    /// <summary>
    /// Öğrenci Grid'ini Oluşturur
    /// </summary>
    private void createOgrencilerGrid()
    {
        // The control ID and MasterTableView ID must stay the same on every request so ViewState
        // and client selections map back to the grid.
        grdOgrenciler = new bGrid();
        grdOgrenciler.ID = "GRD_OGR";
        grdOgrenciler.MasterTableView.ID = "GRD_OGR_MTV";
        grdOgrenciler.Width = Unit.Percentage(99);
        grdOgrenciler.MasterTableView.Width = Unit.Percentage(100);
        grdOgrenciler.AllowSorting = false;
        grdOgrenciler.EnableAJAX = true;
        // Row selection is done on the client. SelectedIDs and SelectedIndexes, read when saving,
        // come from these client selections.
        grdOgrenciler.ClientSettings.Selecting.AllowRowSelect = true;
        grdOgrenciler.AllowMultiRowSelection = true;
        grdOgrenciler.AllowPaging = false;

        //#
        grdOgrenciler.ColumnList.Add(bGridColumnType.Bound, HEADER_SIRA, SIRA_VALUE, "", SIRA_VALUE, true, Unit.Percentage(6));
        // The visible column widths add up to 100 percent: 6+6+8+16+20+24+10+10.
        grdOgrenciler.ColumnList.Add(bGridColumnType.Template, "", "", "sec", "sec", true, Unit.Percentage(6));
        grdOgrenciler.ColumnList.Add(bGridColumnType.Bound, HEADER_SINIFKODU, "", BelteRio.GNL.Business.Entities.SiniflarBLL.DAL.FIELD_SINIFKODU, BelteRio.GNL.Business.Entities.SiniflarBLL.DAL.FIELD_SINIFKODU, true, Unit.Percentage(8));
        grdOgrenciler.ColumnList.Add(bGridColumnType.Bound, HEADER_OGRENCINO, "", BelteRio.GNL.Business.Entities.OgrencilerBLL.DAL.FIELD_OGRENCINUMARASI, BelteRio.GNL.Business.Entities.OgrencilerBLL.DAL.FIELD_OGRENCINUMARASI, true, Unit.Percentage(16));
        grdOgrenciler.ColumnList.Add(bGridColumnType.Bound, HEADER_ADI, "", BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_ADI, BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_ADI, true, Unit.Percentage(20));
        grdOgrenciler.ColumnList.Add(bGridColumnType.Bound, HEADER_SOYADI, "", BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_SOYADI, BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_SOYADI, true, Unit.Percentage(24));
        grdOgrenciler.ColumnList.Add(bGridColumnType.Bound, HEADER_EPOSTA, "", BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_EPOSTA, BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_EPOSTA, true, Unit.Percentage(10));
        grdOgrenciler.ColumnList.Add(bGridColumnType.Bound, HEADER_VELIEPOSTA, "", BelteRio.SNV.Business.Entities.SinavOgrencileriBLL.DAL.SP_FIELD_VELIEPOSTA, BelteRio.SNV.Business.Entities.SinavOgrencileriBLL.DAL.SP_FIELD_VELIEPOSTA, true, Unit.Percentage(10));

        // These columns have no header text. They carry values that later code reads from each row
        // by unique name.
        grdOgrenciler.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.GNL.Business.Entities.OgrencilerBLL.DAL.FIELD_OGRENCIID, BelteRio.GNL.Business.Entities.OgrencilerBLL.DAL.FIELD_OGRENCIID, true, false);
        grdOgrenciler.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_USERID, BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_USERID, true, false);
        grdOgrenciler.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.SNV.Business.Entities.SinavOkullariBLL.DAL.FIELD_SINAVOKULID, BelteRio.SNV.Business.Entities.SinavOkullariBLL.DAL.FIELD_SINAVOKULID, true, false);

        // SelectedIDs therefore holds portal user IDs. The XML builder writes them as the UserID
        // of each announcement.
        grdOgrenciler.SelectedIDUniqueName = BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_USERID;

        // Called after every column has been added, so the grid is built with the full column
        // list.
        grdOgrenciler.ApplyColumns();

        // OnRowClick calls the client function setMessage in each of the three grids, so all row
        // clicks share one client entry point.
        grdOgrenciler.ClientSettings.ClientEvents.OnGridCreated = "OgrGridCreated";
        grdOgrenciler.ClientSettings.ClientEvents.OnRowClick = "setMessage";
        grdOgrenciler.NeedDataSource += new GridNeedDataSourceEventHandler(grdOgrenciler_NeedDataSource);
        grdOgrenciler.ItemDataBound += new GridItemEventHandler(grdOgrenciler_ItemDataBound);
        // Clearing the panel first ensures it holds only the grid built on this request.
        pnlOgrenciler.Controls.Clear();
        pnlOgrenciler.Controls.Add(grdOgrenciler);
    }

    /// <summary>
    /// Kurumlar Grid'ini Oluşturur
    /// </summary>
    private void createKurumlarGrid()
    {
        grdKurumlar = new bGrid();
        grdKurumlar.ID = "GRD_KRM";
        grdKurumlar.MasterTableView.ID = "GRD_KRM_MTV";
        grdKurumlar.Width = Unit.Percentage(99);
        grdKurumlar.MasterTableView.Width = Unit.Percentage(100);
        grdKurumlar.AllowSorting = false;
        grdKurumlar.EnableAJAX = true;
        grdKurumlar.ClientSettings.Selecting.AllowRowSelect = true;
        grdKurumlar.AllowMultiRowSelection = true;

        //#
        grdKurumlar.ColumnList.Add(bGridColumnType.Bound, HEADER_SIRA, SIRA_VALUE, "", SIRA_VALUE, true, Unit.Percentage(8));
        // Visible institution column widths add up to 100 percent: 8+8+20+24+40.
        grdKurumlar.ColumnList.Add(bGridColumnType.Template, "", "", "sec", "sec", true, Unit.Percentage(8));
        grdKurumlar.ColumnList.Add(bGridColumnType.Bound, HEADER_MEBKODU, "", BelteRio.GNL.Business.OkulBLL.DAL.FIELD_MEBKODU, BelteRio.GNL.Business.OkulBLL.DAL.FIELD_MEBKODU, true, Unit.Percentage(20));
        grdKurumlar.ColumnList.Add(bGridColumnType.Bound, HEADER_KURUMTURU, "", BelteRio.GNL.Business.AlriniaKurumTurBLL.DAL.FIELD_MEBKURUMTUR, BelteRio.GNL.Business.AlriniaKurumTurBLL.DAL.FIELD_MEBKURUMTUR, true, Unit.Percentage(24));
        grdKurumlar.ColumnList.Add(bGridColumnType.Bound, HEADER_KURUMADI, "", BelteRio.GNL.Business.OkulBLL.DAL.FIELD_OKULADI, BelteRio.GNL.Business.OkulBLL.DAL.FIELD_OKULADI, true, Unit.Percentage(40));
        grdKurumlar.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.SNV.Business.Entities.SinavOkullariBLL.DAL.FIELD_SINAVOKULID, BelteRio.SNV.Business.Entities.SinavOkullariBLL.DAL.FIELD_SINAVOKULID, true, false);
        
        // For institutions, SelectedIDs holds SinavOkulID values, not user IDs. The XML builder
        // reads the SinavOkulID cell of each row instead.
        grdKurumlar.SelectedIDUniqueName = BelteRio.SNV.Business.Entities.SinavOkullariBLL.DAL.FIELD_SINAVOKULID;
        grdKurumlar.ApplyColumns();

        grdKurumlar.ClientSettings.ClientEvents.OnGridCreated = "KrmGridCreated";
        grdKurumlar.ClientSettings.ClientEvents.OnRowClick = "setMessage";
        grdKurumlar.NeedDataSource += new GridNeedDataSourceEventHandler(grdKurumlar_NeedDataSource);
        grdKurumlar.ItemDataBound += new GridItemEventHandler(grdKurumlar_ItemDataBound);
        pnlKurumlar.Controls.Clear();
        pnlKurumlar.Controls.Add(grdKurumlar);
    }

    /// <summary>
    /// Sınav Sorumluları Grid'ini Oluşturur
    /// </summary>
    private void createSorumlularGrid()
    {
        grdSinavSorumlulari = new bGrid();
        grdSinavSorumlulari.ID = "GRD_SNVSRM";
        grdSinavSorumlulari.MasterTableView.ID = "GRD_SNVSRM_MTV";
        grdSinavSorumlulari.Width = Unit.Percentage(99);
        grdSinavSorumlulari.MasterTableView.Width = Unit.Percentage(100);
        grdSinavSorumlulari.AllowSorting = false;
        grdSinavSorumlulari.EnableAJAX = true;
        grdSinavSorumlulari.ClientSettings.Selecting.AllowRowSelect = true;
        grdSinavSorumlulari.AllowMultiRowSelection = true;

        //#
        grdSinavSorumlulari.ColumnList.Add(bGridColumnType.Bound, HEADER_SIRA, SIRA_VALUE, "", SIRA_VALUE, true, Unit.Percentage(6));
        // Visible staff column widths add up to 100 percent: 6+6+28+20+12+28.
        grdSinavSorumlulari.ColumnList.Add(bGridColumnType.Template, "", "", "sec", "sec", true, Unit.Percentage(6));
        grdSinavSorumlulari.ColumnList.Add(bGridColumnType.Bound, HEADER_ADI, "", BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_ADI, BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_ADI, true, Unit.Percentage(28));
        grdSinavSorumlulari.ColumnList.Add(bGridColumnType.Bound, HEADER_SOYADI, "", BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_SOYADI, BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_SOYADI, true, Unit.Percentage(20));
        grdSinavSorumlulari.ColumnList.Add(bGridColumnType.Bound, HEADER_SORUMLUTURU, "", TIP_VALUE_STR, TIP_VALUE_STR, true, Unit.Percentage(12));
        // The TIP column has no header. Its number is the source the ItemDataBound handler turns
        // into the TIPSTR description.
        grdSinavSorumlulari.ColumnList.Add(bGridColumnType.Bound, "", "", TIP_VALUE, TIP_VALUE, true, false);
        grdSinavSorumlulari.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_USERID, BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_USERID, true, false);
        grdSinavSorumlulari.ColumnList.Add(bGridColumnType.Bound, HEADER_GOREVYERI, "", SINAVYERI_VALUE, SINAVYERI_VALUE, true, Unit.Percentage(28));
        grdSinavSorumlulari.ColumnList.Add(bGridColumnType.Bound, "", "", BelteRio.SNV.Business.Entities.SinavOkullariBLL.DAL.FIELD_SINAVOKULID, BelteRio.SNV.Business.Entities.SinavOkullariBLL.DAL.FIELD_SINAVOKULID, false, false);
        // Staff selections are keyed by user ID, as in the student grid.
        grdSinavSorumlulari.SelectedIDUniqueName = BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_USERID;

        grdSinavSorumlulari.ApplyColumns();

        grdSinavSorumlulari.ClientSettings.ClientEvents.OnGridCreated = "GrvGridCreated";
        grdSinavSorumlulari.ClientSettings.ClientEvents.OnRowClick = "setMessage";
        grdSinavSorumlulari.NeedDataSource += new GridNeedDataSourceEventHandler(grdSinavSorumlulari_NeedDataSource);
        grdSinavSorumlulari.ItemDataBound += new GridItemEventHandler(grdSinavSorumlulari_ItemDataBound);
        pnlSinavSorumlulari.Controls.Clear();
        pnlSinavSorumlulari.Controls.Add(grdSinavSorumlulari);
    }
    #endregion

    /// <summary>
    /// Duyuru Kaydı Yap,Duyuru Yapıldıktan Sonra Uygun Email Gönder
    /// </summary>
    private void sinaviDuyur()
    {
        // The email lists are filled only while the XML is built. Only the four student-directed
        // types add addresses, so institution and staff announcements send no mail even if a
        // checkbox is ticked.
        List<string> ogrenciEmailList;
        List<string> veliEmailList;
        string xml;
        // The SMTP host, port, credentials and SSL flag for both mails come from the user's
        // institution record.
        BelteRio.GNL.Business.Entities.KurumBLL kurum = new BelteRio.GNL.Business.Entities.KurumBLL();
        kurum.KurumID = currentUser.KurumID;
        kurum.Get();

        try
        {
            // The XML is built and saved before any mail is sent. If building or saving throws,
            // nothing is mailed. If a send fails partway, the saved announcements and any mails
            // already sent remain, and the user sees the error message.
            xml = getXMLForOgrenciler(out ogrenciEmailList, out veliEmailList);
            new BelteRio.SNV.Business.Entities.SinavDuyurulariBLL().SaveXML(xml);
            //
            //# Email Gönderilecek Mi?
            //
            if (chkOgrenciEMail.Checked || chkVeliEmail.Checked)
            {
                // The subject and the two bodies stay empty for types not handled in the switch
                // below.
                string mailBaslik = string.Empty;
                string mailOgrencisi = string.Empty;
                string mailVeli = string.Empty;
                object[] m = new object[3];
                // The exam is read again to fill the mail text. The row-specific name slot is not
                // used here.
                BelteRio.SNV.Business.Entities.SinavlarBLL snv = new BelteRio.SNV.Business.Entities.SinavlarBLL();
                snv.Get(currentUser.AktifSinavID);
                // The argument order for each type matches the one used in the preview and the
                // XML. For example, the date-change mail also takes the code in {1} and the date
                // in {2}.
                switch ((SinavDuyuruTurleri)ddlDuyuruTuru.SelectedValueInt32)
                {
                    case (SinavDuyuruTurleri.SinavaOgrenciyiAl):
                        mailBaslik = ResourceManager.GetString("SinavDuyurulari_OgrenciMesajBaslik");
                        // Every address gets the same text, so the name slot {0} is left empty
                        // instead of holding one student's name.
                        m[0] = string.Empty;
                        m[1] = snv.SinavTarihi.ToShortDateString();
                        m[2] = snv.SinavKodu + "(" + snv.SinavAciklamasi + ")";
                        mailOgrencisi = string.Format(ResourceManager.GetString("SinavDuyurulari_OgrenciMesaj"), m);
                        mailVeli = string.Format(ResourceManager.GetString("SinavDuyurulari_VeliMesaj"), m);
                        break;
                    case (SinavDuyuruTurleri.SinavTarihDegisikligiDuyurusu):
                        mailBaslik = ResourceManager.GetString("SinavDuyuruTurleri_SinavTarihDegisikligiDuyurusuMesajBaslik");
                        m[0] = string.Empty;
                        m[1] = snv.SinavKodu + "(" + snv.SinavAciklamasi + ")";
                        m[2] = snv.SinavTarihi.ToShortDateString();
                        mailOgrencisi = string.Format(ResourceManager.GetString("SinavDuyuruTurleri_SinavTarihDegisikligiDuyurusuMesaj"), m);
                        mailVeli = string.Format(ResourceManager.GetString("SinavDuyuruTurleri_SinavTarihDegisikligiDuyurusuVeliMesaj"), m);
                        break;
                    case (SinavDuyuruTurleri.SinavTarihIptal):
                        mailBaslik = ResourceManager.GetString("SinavDuyuruTurleri_SinavIptalDuyurusuMesajBaslik");
                        m[0] = string.Empty;
                        m[1] = snv.SinavTarihi.ToShortDateString();
                        m[2] = snv.SinavKodu + "(" + snv.SinavAciklamasi + ")";
                        mailOgrencisi = string.Format(ResourceManager.GetString("SinavDuyuruTurleri_SinavIptalDuyurusuMesaj"), m);
                        mailVeli = string.Format(ResourceManager.GetString("SinavDuyuruTurleri_SinavIptalDuyurusuVeliMesaj"), m);
                        break;
                    case (SinavDuyuruTurleri.OgrenciyeOzelDuyuru):
                        // getXMLForOgrenciler has already replaced txtMesajBaslik with the fixed
                        // heading resource. The private-message subject is that heading, while
                        // both bodies are the typed text.
                        mailBaslik = txtMesajBaslik.Text;
                        mailOgrencisi = txtMesaj.Text;
                        mailVeli = txtMesaj.Text;
                        break;
                    default: break;
                }
                // Each collected address gets its own message, so no recipient sees the others. If
                // the list is empty, nothing is sent.
                if (chkOgrenciEMail.Checked)
                {
                    BelteRio.GNL.Business.MailSender ogrenciMail;
                    // SmtpUserName is passed both as the sender address and as the login name,
                    // with UTF-8 used for subject and body.
                    ogrenciMail = new BelteRio.GNL.Business.MailSender(mailBaslik, mailOgrencisi,
                                                  System.Text.Encoding.UTF8, System.Text.Encoding.UTF8,
                                                  kurum.SmtpUserName, kurum.SmtpHost, kurum.SmtpPort,
                                                  kurum.SmtpUserName, kurum.SmtpPassword, kurum.SmtpEnableSsl,
                                                  BelteRio.GNL.Business.MailSender.SmtpDeliveryMethodType.Network);
                    foreach (string oi in ogrenciEmailList)
                    {
                        // Clearing the recipients before each send leaves exactly one address per
                        // message. One MailSender instance is reused for the whole list.
                        ogrenciMail.To.Clear();
                        ogrenciMail.To.Add(oi);
                        ogrenciMail.Send();
                    }
                }
                if (chkVeliEmail.Checked)
                {
                    BelteRio.GNL.Business.MailSender veliMail;
                    veliMail = new BelteRio.GNL.Business.MailSender(mailBaslik, mailVeli,
                                                  System.Text.Encoding.UTF8, System.Text.Encoding.UTF8,
                                                  kurum.SmtpUserName, kurum.SmtpHost, kurum.SmtpPort,
                                                  kurum.SmtpUserName, kurum.SmtpPassword, kurum.SmtpEnableSsl,
                                                  BelteRio.GNL.Business.MailSender.SmtpDeliveryMethodType.Network);
                    // Parent addresses are taken one per selected student. Two siblings with the
                    // same parent address give two separate mails.
                    foreach (string vi in veliEmailList)
                    {
                        veliMail.To.Clear();
                        veliMail.To.Add(vi);
                        veliMail.Send();
                    }
                }
            }
            // The result is shown by a script added to the Ajax response, not by a page message.
            RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage("SinavDuyurulari_DuyuruYapildi"));
        }
        catch
        {
            // Any exception from building, saving or mailing ends here and shows one generic
            // error, with no details kept.
            RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage("SinavDuyurulari_DuyuruSirasindaHataOlustu"));
        }
    }

    #region AUXILLARY FUNCTIONS

    /// <summary>
    /// Duyuruları toplar ve XML'e çevirir,duyurusu yapılan kullanıcı'ların email'lerini toplar
    /// </summary>
    private string getXMLForOgrenciler(out List<string> ogrenciList,out List<string> veliList)
    {
        // Both out lists start empty. A selected row adds an address only when the cell has
        // non-blank text, so the lists can be shorter than the selection.
        ogrenciList = new List<string>();
        veliList = new List<string>();
        string sinavOkulID = string.Empty;
        StringBuilder xmlBuilder = new StringBuilder();
        // XmlWriter.Create on a StringBuilder emits an XML declaration naming utf-16. The output
        // is one SinavDuyurulari root with a Duyuru child for each selected row.
        XmlWriter w = XmlWriter.Create(xmlBuilder);
        if (w != null)
        {
            w.WriteStartElement("SinavDuyurulari");
        }
        // The grid comes from the current dropdown value, so the type must not change between
        // selecting rows and saving.
        bGrid selectedGrid = getAktifGrid();
        int selectedCount = selectedGrid.SelectedIDs.Count;
        // Every saved announcement gets this one heading resource as its title, whatever the type.
        string duyuruBasligi = ResourceManager.GetString("SinavDuyurulari_OgrenciMesajBaslik");
        // This template is formatted once per row. For the private-message type it is the trimmed
        // typed text, so a brace in that text makes string.Format throw, and sinaviDuyur reports
        // the error.
        string duyuruMesaji = getDuyuruMsj();

        string selectedUserID = string.Empty;
        // The message boxes are overwritten with the heading and the raw, unformatted template.
        // sinaviDuyur reads them afterwards for the private-message mail.
        txtMesajBaslik.Text = duyuruBasligi;
        txtMesaj.Text = duyuruMesaji;
        GridDataItem item = null;
        object[] param;
        // When the selected value is 2 the argument array has five slots, otherwise three. Writing
        // the duty-type and duty-place slots later needs the five-slot array.
        if (ddlDuyuruTuru.SelectedValueInt32 != 2)
        {
            param = new object[3];
        }
        else
        {
            param = new object[5];
        }
        // The exam is loaded once per save. Every row shares its date, code and description.
        BelteRio.SNV.Business.Entities.SinavlarBLL snv = new BelteRio.SNV.Business.Entities.SinavlarBLL();
        snv.Get(currentUser.AktifSinavID);
        for (int i = 0; i < selectedCount; i++)
        {
            // SelectedIndexes[i] gives the Items position of the i-th selected row. The user ID
            // read below with SelectedIDs[i] assumes both lists follow the same selection order.
            item = selectedGrid.Items[selectedGrid.SelectedIndexes[i]];
            // Date and code are set before the switch for every row. Cases that need a different
            // order overwrite them.
            param[1] = snv.SinavTarihi.ToShortDateString();
            param[2] = snv.SinavKodu + "(" + snv.SinavAciklamasi + ")";
            switch ((SinavDuyuruTurleri)ddlDuyuruTuru.SelectedValueInt32)
            {
                // The two student types that share this branch take the user ID from the student
                // grid's SelectedIDs, which holds user IDs.
                case (SinavDuyuruTurleri.SinavaOgrenciyiAl):
                case (SinavDuyuruTurleri.OgrenciyeOzelDuyuru):
                    param[0] = item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_ADI].Text + " " + item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_SOYADI].Text;
                    selectedUserID = grdOgrenciler.SelectedIDs[i].ToString();
                    // The cell text is HTML-encoded, so it is decoded before the emptiness test. A
                    // cell holding only a non-breaking-space entity decodes to whitespace, which
                    // Trim removes, so no address is added.
                    if (Server.HtmlDecode(item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_EPOSTA].Text).Trim() != String.Empty)
                    {
                        ogrenciList.Add(Server.HtmlDecode(item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_EPOSTA].Text).Trim());
                    }
                    if (Server.HtmlDecode(item[BelteRio.SNV.Business.Entities.SinavOgrencileriBLL.DAL.SP_FIELD_VELIEPOSTA].Text).Trim() != String.Empty)
                    {
                        veliList.Add(Server.HtmlDecode(item[BelteRio.SNV.Business.Entities.SinavOgrencileriBLL.DAL.SP_FIELD_VELIEPOSTA].Text).Trim());
                    }
                    break;
                // Institution rows have no user, so UserID is written as an empty string. The
                // institution is identified only by its SinavOkulID.
                case (SinavDuyuruTurleri.GorevlendirmeyeCalismaYapilacakKurum):
                    param[0] = item[BelteRio.GNL.Business.OkulBLL.DAL.FIELD_OKULADI].Text;
                    selectedUserID = string.Empty;
                    break;
                // Staff rows use the active grid's SelectedIDs, which is the staff grid's list of
                // user IDs.
                case (SinavDuyuruTurleri.GorevlendirmeyeCalisma):
                    selectedUserID = selectedGrid.SelectedIDs[i].ToString();
                    param[0] = item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_ADI].Text + " " + item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_SOYADI].Text;
                    param[1] = snv.SinavTarihi.ToShortDateString();
                    param[2] = snv.SinavKodu + "(" + snv.SinavAciklamasi + ")";
                    break;
                // The code goes in {1} and the date in {2}, the same order the preview and the
                // mail use for this template.
                case (SinavDuyuruTurleri.SinavTarihDegisikligiDuyurusu):
                    selectedUserID = grdOgrenciler.SelectedIDs[i].ToString();
                    param[0] = item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_ADI].Text + " " + item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_SOYADI].Text;
                    param[1] = snv.SinavKodu + "(" + snv.SinavAciklamasi + ")";
                    param[2] = snv.SinavTarihi.ToShortDateString();
                    if (Server.HtmlDecode(item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_EPOSTA].Text).Trim() != String.Empty)
                    {
                        ogrenciList.Add(Server.HtmlDecode(item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_EPOSTA].Text).Trim());
                    }
                    if (Server.HtmlDecode(item[BelteRio.SNV.Business.Entities.SinavOgrencileriBLL.DAL.SP_FIELD_VELIEPOSTA].Text).Trim() != String.Empty)
                    {
                        veliList.Add(Server.HtmlDecode(item[BelteRio.SNV.Business.Entities.SinavOgrencileriBLL.DAL.SP_FIELD_VELIEPOSTA].Text).Trim());
                    }
                    break;
                // Cancellation keeps the date-then-code order already written before the switch.
                case (SinavDuyuruTurleri.SinavTarihIptal):
                    selectedUserID = grdOgrenciler.SelectedIDs[i].ToString();
                    param[0] = item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_ADI].Text + " " + item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_SOYADI].Text;
                    if (Server.HtmlDecode(item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_EPOSTA].Text).Trim() != String.Empty)
                    {
                        ogrenciList.Add(Server.HtmlDecode(item[BelteRio.GNL.Business.Entities.KisilerBLL.DAL.FIELD_EPOSTA].Text).Trim());
                    }
                    if (Server.HtmlDecode(item[BelteRio.SNV.Business.Entities.SinavOgrencileriBLL.DAL.SP_FIELD_VELIEPOSTA].Text).Trim() != String.Empty)
                    {
                        veliList.Add(Server.HtmlDecode(item[BelteRio.SNV.Business.Entities.SinavOgrencileriBLL.DAL.SP_FIELD_VELIEPOSTA].Text).Trim());
                    }
                    break;
                // For an unknown type, an empty name and no user are written. The loop still adds
                // one element per selected row.
                default:
                    param[0] = string.Empty;
                    selectedUserID = string.Empty;
                    break;
            }
            // Only staff announcements fill the extra slots, from the description text and the
            // duty place cell.
            if (ddlDuyuruTuru.SelectedValueInt32 == (int)SinavDuyuruTurleri.GorevlendirmeyeCalisma)
            {
                param[3] = item[TIP_VALUE_STR].Text;
                param[4] = item[SINAVYERI_VALUE].Text;
            }
            // GorevlendirmeyeCalisma is not in this list, so for staff rows sinavOkulID is not
            // refreshed per row.
            switch ((SinavDuyuruTurleri)ddlDuyuruTuru.SelectedValueInt32)
            {
                case (SinavDuyuruTurleri.SinavaOgrenciyiAl):
                case (SinavDuyuruTurleri.GorevlendirmeyeCalismaYapilacakKurum):
                case (SinavDuyuruTurleri.SinavTarihDegisikligiDuyurusu):
                case (SinavDuyuruTurleri.SinavTarihIptal):
                case (SinavDuyuruTurleri.OgrenciyeOzelDuyuru):
                    sinavOkulID = item[BelteRio.SNV.Business.Entities.SinavOkullariBLL.DAL.FIELD_SINAVOKULID].Text;
                    break;
            }
            // Each Duyuru element carries every attribute the save method reads, with column names
            // taken from the DAL field constants.
            if (w != null)
            {
                w.WriteStartElement("Duyuru");
                // The announcement ID and the announcement date are written as empty strings, and
                // IsAktif as "True", for every row.
                w.WriteAttributeString(BelteRio.SNV.Business.Entities.SinavDuyurulariBLL.DAL.FIELD_SINAVDUYURUID, string.Empty);
                w.WriteAttributeString(BelteRio.SNV.Business.Entities.SinavDuyurulariBLL.DAL.FIELD_KURUMID, currentUser.KurumID);
                w.WriteAttributeString(BelteRio.SNV.Business.Entities.SinavDuyurulariBLL.DAL.FIELD_SINAVOKULID, sinavOkulID);
                w.WriteAttributeString(BelteRio.SNV.Business.Entities.SinavDuyurulariBLL.DAL.FIELD_USERID, selectedUserID);
                w.WriteAttributeString(BelteRio.SNV.Business.Entities.SinavDuyurulariBLL.DAL.FIELD_SINAVDUYURUTURUID, ddlDuyuruTuru.SelectedValue);
                w.WriteAttributeString(BelteRio.SNV.Business.Entities.SinavDuyurulariBLL.DAL.FIELD_BASLIK, duyuruBasligi);
                // The stored message is the template formatted with this row's arguments. For
                // example, with the student template, {0} becomes that student's first and last
                // name.
                w.WriteAttributeString(BelteRio.SNV.Business.Entities.SinavDuyurulariBLL.DAL.FIELD_MESAJ, string.Format(duyuruMesaji, param));
                w.WriteAttributeString(BelteRio.SNV.Business.Entities.SinavDuyurulariBLL.DAL.FIELD_ISAKTIF, bool.TrueString);
                w.WriteAttributeString(BelteRio.SNV.Business.Entities.SinavDuyurulariBLL.DAL.FIELD_DUYURUTARIHI, string.Empty);
                w.WriteEndElement();
            }
        }
        // Closing the writer ends the root element and flushes the buffered output into the
        // StringBuilder. It must run before ToString, or the result would be incomplete.
        if (w != null)
        {
            w.WriteEndElement();
            w.Close();
        }
        // Returns the XML string passed to SaveXML. With no selected rows it holds only the
        // declaration and an empty root.
        return xmlBuilder.ToString();
    }

    /// <summary>
    /// Aktif olan grid'i döndürür
    /// </summary>
    private bGrid getAktifGrid()
    {
        // Returns null for the placeholder or any type not listed. Each listed type maps to the
        // same grid its NeedDataSource fills.
        bGrid r = null;
        switch ((SinavDuyuruTurleri)ddlDuyuruTuru.SelectedValueInt32)
        {
            case (SinavDuyuruTurleri.GorevlendirmeyeCalismaYapilacakKurum):
                r = grdKurumlar;
                break;
            case (SinavDuyuruTurleri.SinavaOgrenciyiAl):
            case (SinavDuyuruTurleri.SinavTarihIptal):
            case (SinavDuyuruTurleri.SinavTarihDegisikligiDuyurusu):
            case (SinavDuyuruTurleri.OgrenciyeOzelDuyuru):
                r = grdOgrenciler;
                break;
            case (SinavDuyuruTurleri.GorevlendirmeyeCalisma):
                r = grdSinavSorumlulari;
                break;
            default:
                break;
        }
        return r;
    }

    /// <summary>
    /// Duruyu türüne göre ilgili view'ın mesajını döndürür
    /// </summary>
    private string getDuyuruMsj()
    {
        // Returns an empty template for the placeholder. Formatting an empty template gives an
        // empty message, whatever the arguments.
        string d = string.Empty;
        switch ((SinavDuyuruTurleri)ddlDuyuruTuru.SelectedValueInt32)
        {
            case (SinavDuyuruTurleri.GorevlendirmeyeCalismaYapilacakKurum):
                d = ResourceManager.GetString("SinavDuyurulari_KurumMesaj");
                break;
            case (SinavDuyuruTurleri.SinavaOgrenciyiAl):
                d = ResourceManager.GetString("SinavDuyurulari_OgrenciMesaj");
                break;
            case (SinavDuyuruTurleri.GorevlendirmeyeCalisma):
                d = ResourceManager.GetString("SinavDuyurulari_GorevliMesaj");
                break;
            case (SinavDuyuruTurleri.SinavTarihDegisikligiDuyurusu):
                d = ResourceManager.GetString("SinavDuyuruTurleri_SinavTarihDegisikligiDuyurusuMesaj");
                break;
            case (SinavDuyuruTurleri.SinavTarihIptal):
                d = ResourceManager.GetString("SinavDuyuruTurleri_SinavIptalDuyurusuMesaj");
                break;
            case (SinavDuyuruTurleri.OgrenciyeOzelDuyuru):
                d = txtMesaj.Text.Trim();
                break;
            default: break;
        }
        return d;
    }

    private bool SinaviDegistirmeYetkisi()
    {
        // && binds tighter than ||, so this is true when the exam is not yet evaluated and either
        // the teacher record allows changes or the current user opened the exam. For example, not
        // evaluated, IsDegistirebilir false and matching UserID gives true. Any evaluated exam
        // gives false.
        return (!AktifSinav.IsDegerlendirildi && SinavOgretmen.IsDegistirebilir ||
                !AktifSinav.IsDegerlendirildi && AktifSinav.UserID == currentUser.Kullanici.UserID);
    }

    private bool SinaviAcan()
    {
        // True when the logged-in user is the one recorded as having opened the active exam.
        return AktifSinav.UserID == currentUser.Kullanici.UserID;
    }
    #endregion
    #region PROPERTIES
    private BelteRio.SNV.Business.Entities.SinavlarBLL AktifSinav
    {
        get 
        {
            // Returns null until Page_Load has stored the record on the first request.
            if (ViewState["AktifSinav"] == null)
                return null;
            return (BelteRio.SNV.Business.Entities.SinavlarBLL)ViewState["AktifSinav"]; 
        }
        set { ViewState["AktifSinav"] = value; }
    }
    /// <summary>
    /// The teacher's access record for the active exam, read for its IsDegistirebilir flag and
    /// stored in ViewState the same way as AktifSinav.
    /// </summary>
    private BelteRio.SNV.Business.Entities.SinaviGorebilecekOgretmenlerBLL SinavOgretmen
    {
        get 
        {
            if (ViewState["SinavOgretmen"] == null)
                return null;
            return (BelteRio.SNV.Business.Entities.SinaviGorebilecekOgretmenlerBLL)ViewState["SinavOgretmen"]; 
        }
        set { ViewState["SinavOgretmen"] = value; }
    }
    #endregion
}
