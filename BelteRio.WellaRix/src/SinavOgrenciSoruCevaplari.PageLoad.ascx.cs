/*
 * Drives a page module for reviewing students' answers from the optical files of the active exam.
 * On first load it reads the active exam's booklet count, level and settings, fills the booklet
 * and gender lists, sets up the action bar buttons, and enables the bulk evaluation and optical
 * check buttons only when SinaviDegistirmeYetkisi returns true. Choices cascade from the top down:
 * the optical form combo rebinds a grid of files built in code, selects its first row and keeps
 * that row's ids, then reloads the section combo, whose handler reloads the category combo, whose
 * handler rebinds the student grid. Each step stores its choice in a page property that the next
 * data load reads, so it must store the choice before loading or rebinding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls;

using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Business.Entities;
using BelteRio.SB.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;

using Enums = BelteRio.SNV.Enumeration;

public partial class DesktopModules_Sinav_SinavOgrenciSoruCevaplari : PortalModuleControl, IPostBackEventHandler
{
    /// <summary>
    /// Runs on every request. The Ajax wiring, the grid client settings and the edit field rebuild
    /// happen before the postback check, so they are in place on every postback. Everything after
    /// that check runs only on the first request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        #region Ajax settings
        // Each setting names the control that starts an Ajax request, the control that is
        // refreshed, and the loading panel shown meanwhile. A click on a student row refreshes the
        // edit panel, the grid itself and the edit action bar.
        ram.AjaxSettings.AddAjaxSetting(grdOgrenciOptikDosya, pnlEditItemFields, lpSinavOptikDosyalari);
        ram.AjaxSettings.AddAjaxSetting(grdOgrenciOptikDosya, grdOgrenciOptikDosya, lpSinavOptikDosyalari);
        ram.AjaxSettings.AddAjaxSetting(grdOgrenciOptikDosya, actionBarEditItemFields, lpSinavOptikDosyalari);

        // Picking a file row refreshes the student grid, so its rows follow the chosen file.
        ram.AjaxSettings.AddAjaxSetting(_grdSinavOptikDosyalari, grdOgrenciOptikDosya, lpSinavOptikDosyalari);

        // The edit action bar refreshes the edit panel, both grids and itself. This lets accept,
        // reject and delete changes appear without a full postback.
        ram.AjaxSettings.AddAjaxSetting(actionBarEditItemFields, pnlEditItemFields, lpSinavOptikDosyalari);
        ram.AjaxSettings.AddAjaxSetting(actionBarEditItemFields, grdOgrenciOptikDosya, lpSinavOptikDosyalari);
        ram.AjaxSettings.AddAjaxSetting(actionBarEditItemFields, actionBarEditItemFields, lpSinavOptikDosyalari);
        ram.AjaxSettings.AddAjaxSetting(actionBarEditItemFields, _grdSinavOptikDosyalari, lpSinavOptikDosyalari);

        ram.AjaxSettings.AddAjaxSetting(_grdSinavOptikDosyalari, _grdSinavOptikDosyalari, lpSinavOptikDosyalari);

        // Each optical check or assignment button refreshes the student grid, so the changed
        // student rows are shown after the action.
        ram.AjaxSettings.AddAjaxSetting(btnOgrencilerTcKimlikNoControl, grdOgrenciOptikDosya, lpSinavOptikDosyalari);
        ram.AjaxSettings.AddAjaxSetting(btnOgrencilerOgrenciNoControl, grdOgrenciOptikDosya, lpSinavOptikDosyalari);
        ram.AjaxSettings.AddAjaxSetting(btnOgrencilerOkulKoduAtama, grdOgrenciOptikDosya, lpSinavOptikDosyalari);
        ram.AjaxSettings.AddAjaxSetting(btnKitapcikAta, grdOgrenciOptikDosya, lpSinavOptikDosyalari);
        ram.AjaxSettings.AddAjaxSetting(btnOgrencilerUygunKitapcikAtama, grdOgrenciOptikDosya, lpSinavOptikDosyalari);
        ram.AjaxSettings.AddAjaxSetting(btnCinsiyetAta, grdOgrenciOptikDosya, lpSinavOptikDosyalari);
        ram.AjaxSettings.AddAjaxSetting(btnOgrencilerAlriniaKoduOgrenciNoIleTcKimlikNoAtama, grdOgrenciOptikDosya, lpSinavOptikDosyalari);
        #endregion

        #region Toplu Degerlendirme ve Optik Kontrol Ajax settings
        ram.AjaxSettings.AddAjaxSetting(bLinkButton_TopluDegerlendirme, RadAjaxTimer1, BLoadingPanel1);

        // The check buttons work the same way through RadAjaxTimer2. On each tick it refreshes
        // bLabelTopluKontrol and all the check buttons, so their enabled state can change while a
        // job runs.
        ram.AjaxSettings.AddAjaxSetting(btnOgrencilerTcKimlikNoControl, RadAjaxTimer2, BLoadingPanel1);
        ram.AjaxSettings.AddAjaxSetting(btnOgrencilerOgrenciNoControl, RadAjaxTimer2, BLoadingPanel1);
        ram.AjaxSettings.AddAjaxSetting(btnOgrencilerOkulKoduAtama, RadAjaxTimer2, BLoadingPanel1);
        ram.AjaxSettings.AddAjaxSetting(btnKitapcikAta, RadAjaxTimer2, BLoadingPanel1);
        ram.AjaxSettings.AddAjaxSetting(btnCinsiyetAta, RadAjaxTimer2, BLoadingPanel1);
        ram.AjaxSettings.AddAjaxSetting(btnOgrencilerUygunKitapcikAtama, RadAjaxTimer2, BLoadingPanel1);
        ram.AjaxSettings.AddAjaxSetting(btnOgrencilerAlriniaKoduOgrenciNoIleTcKimlikNoAtama, RadAjaxTimer2, BLoadingPanel1);

        ram.AjaxSettings.AddAjaxSetting(RadAjaxTimer1, bLabel_TopluDegerlendirme, BLoadingPanel2);
        ram.AjaxSettings.AddAjaxSetting(RadAjaxTimer1, bLinkButton_TopluDegerlendirme, BLoadingPanel2);
        ram.AjaxSettings.AddAjaxSetting(RadAjaxTimer1, RadAjaxTimer1, BLoadingPanel2);

        ram.AjaxSettings.AddAjaxSetting(RadAjaxTimer2, bLabelTopluKontrol, BLoadingPanel2);
        ram.AjaxSettings.AddAjaxSetting(RadAjaxTimer2, btnOgrencilerTcKimlikNoControl, BLoadingPanel2);
        ram.AjaxSettings.AddAjaxSetting(RadAjaxTimer2, btnOgrencilerOgrenciNoControl, BLoadingPanel2);
        ram.AjaxSettings.AddAjaxSetting(RadAjaxTimer2, btnOgrencilerOkulKoduAtama, BLoadingPanel2);
        ram.AjaxSettings.AddAjaxSetting(RadAjaxTimer2, btnKitapcikAta, BLoadingPanel2);
        ram.AjaxSettings.AddAjaxSetting(RadAjaxTimer2, btnCinsiyetAta, BLoadingPanel2);
        ram.AjaxSettings.AddAjaxSetting(RadAjaxTimer2, btnOgrencilerUygunKitapcikAtama, BLoadingPanel2);
        ram.AjaxSettings.AddAjaxSetting(RadAjaxTimer2, btnOgrencilerAlriniaKoduOgrenciNoIleTcKimlikNoAtama, BLoadingPanel2);
        ram.AjaxSettings.AddAjaxSetting(RadAjaxTimer2, RadAjaxTimer2, BLoadingPanel2);
        #endregion

        #region Grid
        // The client event values are names of JavaScript functions on the page. A row click first
        // runs ActionBarEditItemFieldsDivVisible and then posts back, because
        // EnablePostBackOnRowClick is set.
        grdOgrenciOptikDosya.ClientSettings.ClientEvents.OnGridCreated = "GridCreated";
        grdOgrenciOptikDosya.ClientSettings.ClientEvents.OnRowClick = "ActionBarEditItemFieldsDivVisible";
        grdOgrenciOptikDosya.ClientSettings.EnablePostBackOnRowClick = true;
        grdOgrenciOptikDosya.ClientSettings.Selecting.AllowRowSelect = true;
        grdOgrenciOptikDosya.ClientSettings.Scrolling.ScrollWidth = Unit.Percentage(50);

        // This sits before the IsPostBack return. While a student is selected, the edit fields are
        // rebuilt on every postback, so their posted values and events still reach the page.
        if (OgrenciSecildi)
        {
            CreateEditItemFields();
        }
        #endregion

        // Later postbacks depend on the controls keeping the items and settings set up below.
        if (Page.IsPostBack) return;

        #region AktifSinavBilgileri
        SinavlarBLL oSinav = new SinavlarBLL();
        // All exam settings below come from the record of the current user's AktifSinavID.
        oSinav.Get(currentUser.AktifSinavID);

        // The booklet type id is cast to int and used as a count of booklets. Zero leaves the
        // booklet list empty.
        AktifSinavKitapcikSayisi = (int)oSinav.SinavKitapcikTurID;        
        AktifSinavSeviyesi = oSinav.SeviyeID;
        AktifSinavDogruSilenYanlisSayisi = oSinav.DogruSilenYanlisSayisi;

        if (AktifSinavKitapcikSayisi != 0)
        {
            int i = 1;
            // This adds the first N names of KitapcikTurleri, with values "1" to "N". Example:
            // with a count of 2, the first name gets "1" and the second gets "2"; i then becomes 3
            // > 2 and the loop stops. If the enum has fewer names than the count, the loop ends
            // with the enum.
            foreach (string item in Enum.GetNames(typeof(Enums.KitapcikTurleri)))
            {
                ddlSinavKitapciklari.Items.Add(new ListItem(ResourceManager.GetString(item), i.ToString()));
                i++;
                if (i > AktifSinavKitapcikSayisi) break;
            }
        }
        #endregion

        ddlCinsiyet.DataSourceEnum = typeof(Cinsiyet);

        actionBarSinavOgrenciSoruCevaplari.ButtonList.Add(ActionBarButtonType.XlsxExport);
        // Index 0 is the XlsxExport button just added to the empty list. Export skips validation.
        actionBarSinavOgrenciSoruCevaplari.ButtonList[0].CausesValidation = false;

        actionBarEditItemFields.ButtonList.Add(ActionBarButtonType.Accept);
        actionBarEditItemFields.ButtonList.Add(ActionBarButtonType.Reject);
        actionBarEditItemFields.ButtonList.Add(ActionBarButtonType.Delete);

        // Indexes 0, 1 and 2 follow the add order above: Accept, Reject and Delete. All three hide
        // the edit div on the client. Only Accept runs validation.
        actionBarEditItemFields.ButtonList[0].ClientOnClick = "ActionBarEditItemFieldsDivHide";
        actionBarEditItemFields.ButtonList[0].CausesValidation = true;
        actionBarEditItemFields.ButtonList[1].ClientOnClick = "ActionBarEditItemFieldsDivHide";
        actionBarEditItemFields.ButtonList[1].CausesValidation = false;
        actionBarEditItemFields.ButtonList[2].ClientOnClick = "ActionBarEditItemFieldsDivHide";
        actionBarEditItemFields.ButtonList[2].CausesValidation = false;

        CmbSinavOptikFormlariLoad();
        // The handler is called directly so the first form's files, sections, categories and
        // students load without a user selection.
        cmbSinavOptikFormlari_SelectedIndexChanged(sender, e);

        // Optik kontrolleri yetkilendirme
        bLinkButton_TopluDegerlendirme.Enabled = false;
        // Every optical action starts disabled and is enabled only when the user may change the
        // exam. Without this permission the buttons stay off.
        btnOgrencilerTcKimlikNoControl.Enabled = false;
        btnOgrencilerOgrenciNoControl.Enabled = false;
        btnOgrencilerOkulKoduAtama.Enabled = false;
        btnOgrencilerKitapcikAtama.Enabled = false;
        btnOgrencilerCinsiyetAtama.Enabled = false;
        btnOgrencilerUygunKitapcikAtama.Enabled = false;
        btnOgrencilerAlriniaKoduOgrenciNoIleTcKimlikNoAtama.Enabled = false;
        btnOgrencilerTcKimlikNoControlForSinavOgrencisi.Enabled = false;
        btnOgrencilerOgrenciNoControlForSinavOgrencisi.Enabled = false;

        if (SinaviDegistirmeYetkisi())
        {
            bLinkButton_TopluDegerlendirme.Enabled = true;
            btnOgrencilerTcKimlikNoControl.Enabled = true;
            btnOgrencilerOgrenciNoControl.Enabled = true;
            btnOgrencilerOkulKoduAtama.Enabled = true;
            btnOgrencilerKitapcikAtama.Enabled = true;
            btnOgrencilerCinsiyetAtama.Enabled = true;
            btnOgrencilerUygunKitapcikAtama.Enabled = true;
            btnOgrencilerAlriniaKoduOgrenciNoIleTcKimlikNoAtama.Enabled = true;
            btnOgrencilerTcKimlikNoControlForSinavOgrencisi.Enabled = true;
            btnOgrencilerOgrenciNoControlForSinavOgrencisi.Enabled = true;
        }
    }



    #region SinavOptikFormlari Methods
    /// <summary>
    /// The options are the optical forms of the active exam, with the form id as value and the form
    /// code as text.
    /// </summary>
    private void CmbSinavOptikFormlariLoad()
    {
        cmbSinavOptikFormlari.DataValueField = SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID;
        cmbSinavOptikFormlari.DataTextField = SinavOptikFormlariBLL.DAL.SP_FIELD_OPTIKFORMKODU;

        cmbSinavOptikFormlari.DataSource = SinavOptikFormlariBLL.FindBySinavID(currentUser.AktifSinavID);
        cmbSinavOptikFormlari.DataBind();
    }

    /// <summary>
    /// The first link of the cascade. It also runs directly from Page_Load on the first request.
    /// </summary>
    protected void cmbSinavOptikFormlari_SelectedIndexChanged(object sender, EventArgs e)
    {
        HideDivClearPanel();

        // This must be set before the Rebind below, because GrdSinavOptikDosyalariNeedDataSource
        // reads SinavOptikFormId to choose its data.
        SinavOptikFormId = cmbSinavOptikFormlari.SelectedValue;
        List<SinavOptikFormlariBLL> liste = GetSinavOptikFormlari();

        // List.Find returns null when no form in the list has the selected id, so SeciliOptikForm
        // can be null.
        SeciliOptikForm = liste.Find(delegate(SinavOptikFormlariBLL sinavOptikForm)
                                    {
                                        return sinavOptikForm.SinavOptikFormID == SinavOptikFormId;
                                    });

        _grdSinavOptikDosyalari.Rebind();

        // If the form has no uploaded files, the method stops here. The section and category lists
        // are then not reloaded for this form; the earlier file, school code and institution
        // values are cleared and the student grid is rebound.
        if(_grdSinavOptikDosyalari.Items.Count <= 0)
        {
            SinavOptikDosyaId = String.Empty;
            AlriniaKodu = String.Empty;
            KurumId = String.Empty;
            grdOgrenciOptikDosya.Rebind();
            return;
        }
        
        // The first file is selected automatically, so its ids are always available to the later
        // steps.
        _grdSinavOptikDosyalari.Items[0].Selected = true;

        if (_grdSinavOptikDosyalari.SelectedIndexes.Count > 0)
        {
            // The ids come from the hidden literal columns added in GrdSinavOptikDosyalariCreate,
            // found by their field names. HtmlDecode undoes the HTML encoding of the cell text.
            // The file and institution ids are trimmed.
            SinavOptikDosyaId = Server.HtmlDecode(((GridEditableItem)_grdSinavOptikDosyalari.SelectedItems[0])[SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKDOSYAID].Text).Trim();
            AlriniaKodu = Server.HtmlDecode(((GridEditableItem)_grdSinavOptikDosyalari.SelectedItems[0])[SinavOptikDosyalariBLL.DAL.SP_FIELD_MEBKODU].Text);
            KurumId = Server.HtmlDecode(((GridEditableItem)_grdSinavOptikDosyalari.SelectedItems[0])[KurumBLL.DAL.FIELD_KURUM_ID].Text).Trim();
        }

        // Sections load only after a file is found, and loading them goes on through categories to
        // the student grid.
        CmbSinavBolumleriLoad();
        cmbSinavBolumleri_SelectedIndexChanged(sender, e);
    }
    #endregion

    #region SinavBolumleri Methods
    /// <summary>
    /// The sections listed are those of the form stored in SinavOptikFormId, so that property must
    /// be set before this runs.
    /// </summary>
    private void CmbSinavBolumleriLoad()
    {
        cmbSinavBolumleri.DataValueField = BolumSabitleriBLL.DAL.FIELD_BOLUMSABITID;
        cmbSinavBolumleri.DataTextField = BolumSabitleriBLL.DAL.FIELD_BOLUMADI;

        cmbSinavBolumleri.DataSource = BolumSabitleriBLL.Find_BySinavOptikFormID(SinavOptikFormId);
        cmbSinavBolumleri.DataBind();
    }

    protected void cmbSinavBolumleri_SelectedIndexChanged(object sender, EventArgs e)
    {
        // With no sections, BolumSabitId and the category list keep their earlier values, and the
        // student grid is not rebound.
        if (cmbSinavBolumleri.Items.Count <= 0) return;

        HideDivClearPanel();

        // This is stored before the categories load, because CmbSinavBolumKategorileriLoad looks
        // them up by BolumSabitId.
        BolumSabitId = Convert.ToInt32(cmbSinavBolumleri.SelectedValue);

        CmbSinavBolumKategorileriLoad();
        cmbSinavBolumKategorileri_SelectedIndexChanged(sender, e);
    }
    #endregion

    #region SinavBolumKategorileri Methods
    private void CmbSinavBolumKategorileriLoad()
    {
        cmbSinavBolumKategorileri.DataValueField = BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIID;
        cmbSinavBolumKategorileri.DataTextField = BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI;

        cmbSinavBolumKategorileri.DataSource = new BolumKategorileriBLL().Find_ByBolumSabitID(BolumSabitId); 
        cmbSinavBolumKategorileri.DataBind();
    }

    protected void cmbSinavBolumKategorileri_SelectedIndexChanged(object sender, EventArgs e)
    {
        // With no categories, BolumKategoriId keeps its earlier value and the student grid is not
        // rebound.
        if (cmbSinavBolumKategorileri.Items.Count <= 0) return;

        HideDivClearPanel();

        BolumKategoriId = Convert.ToInt32(cmbSinavBolumKategorileri.SelectedValue);
        // The last link of the cascade: the student grid is rebound only after all the ids above
        // are stored.
        grdOgrenciOptikDosya.Rebind();
    }
    #endregion

    #region SınavOptikDosyaları Grid Methods
    /// <summary>
    /// Builds the file grid in code and puts it into pnlSinavOptikDosyalari, with only one row
    /// selectable at a time. A row click posts back, which raises the SelectedIndexChanged event
    /// wired below.
    /// </summary>
    private void GrdSinavOptikDosyalariCreate()
    {
        _grdSinavOptikDosyalari = new bGrid();
        _grdSinavOptikDosyalari.Width = Unit.Percentage(100);

        _grdSinavOptikDosyalari.MasterTableView.Width = Unit.Percentage(100);
        // Fixed IDs give the grid and its table the same client IDs on every request, so posted
        // row clicks map back to them.
        _grdSinavOptikDosyalari.MasterTableView.ID = "SOD_MTV";
        _grdSinavOptikDosyalari.ID = "SOD";

        _grdSinavOptikDosyalari.AllowMultiRowSelection = false;
        _grdSinavOptikDosyalari.ClientSettings.Selecting.AllowRowSelect = true;
        _grdSinavOptikDosyalari.ClientSettings.EnablePostBackOnRowClick = true;

        // Ajax is off for this grid. Its refreshes come from the RadAjaxManager settings in
        // Page_Load.
        _grdSinavOptikDosyalari.EnableAJAX = false;

        // ajax ise performans için paging true olarak eklendi (dvSinavPuanlar ile illgili sorun vardır)
        _grdSinavOptikDosyalari.AllowPaging = true;
        // With paging on, up to 1000 files show on one page.
        _grdSinavOptikDosyalari.PageSize = 1000;

        // The first four columns are hidden and hold the institution, file, school and form ids.
        // The selection code reads the institution and file ids from them. The visible column
        // widths (10+10+20+20+20+10+10) add up to 100 percent.
        _grdSinavOptikDosyalari.ColumnList.Add(bGridColumnType.Literal, "", "", KurumBLL.DAL.FIELD_KURUM_ID, KurumBLL.DAL.FIELD_KURUM_ID, false, false);
        _grdSinavOptikDosyalari.ColumnList.Add(bGridColumnType.Literal, "", "", SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKDOSYAID, SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKDOSYAID, false, false);
        _grdSinavOptikDosyalari.ColumnList.Add(bGridColumnType.Literal, "", "", SinavOptikDosyalariBLL.DAL.FIELD_SINAVOKULID, SinavOptikDosyalariBLL.DAL.FIELD_SINAVOKULID, false, false);
        _grdSinavOptikDosyalari.ColumnList.Add(bGridColumnType.Literal, "", "", SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKFORMID, SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKFORMID, false, false);
        _grdSinavOptikDosyalari.ColumnList.Add(bGridColumnType.Literal, ResourceManager.GetString("SinavOptikDosyalari_IlAdi"), "", SinavOptikDosyalariBLL.DAL.SP_FIELD_ILADI, SinavOptikDosyalariBLL.DAL.SP_FIELD_ILADI, true, Unit.Percentage(10), HorizontalAlign.Center);
        _grdSinavOptikDosyalari.ColumnList.Add(bGridColumnType.Literal, ResourceManager.GetString("SinavOptikDosyalari_IlceAdi"), "", SinavOptikDosyalariBLL.DAL.SP_FIELD_ILCEADI, SinavOptikDosyalariBLL.DAL.SP_FIELD_ILCEADI, true, Unit.Percentage(10), HorizontalAlign.Center);
        _grdSinavOptikDosyalari.ColumnList.Add(bGridColumnType.Literal, ResourceManager.GetString("SinavOptikDosyalari_KurumAdi"), "", SinavOptikDosyalariBLL.DAL.SP_FIELD_KURUMADI, SinavOptikDosyalariBLL.DAL.SP_FIELD_KURUMADI, true, Unit.Percentage(20), HorizontalAlign.Center);
        _grdSinavOptikDosyalari.ColumnList.Add(bGridColumnType.Literal, ResourceManager.GetString("SinavOptikDosyalari_ALRINIAKodu"), "", SinavOptikDosyalariBLL.DAL.SP_FIELD_MEBKODU, SinavOptikDosyalariBLL.DAL.SP_FIELD_MEBKODU, true, Unit.Percentage(20), HorizontalAlign.Center);
        _grdSinavOptikDosyalari.ColumnList.Add(bGridColumnType.Literal, ResourceManager.GetString("SinavOptikDosyalari_OkulAdi"), "", SinavOptikDosyalariBLL.DAL.SP_FIELD_OKULADI, SinavOptikDosyalariBLL.DAL.SP_FIELD_OKULADI, true, Unit.Percentage(20), HorizontalAlign.Center);
        _grdSinavOptikDosyalari.ColumnList.Add(bGridColumnType.Template, ResourceManager.GetString("SinavOptikDosyalari_isDegerlendirildi"), "", SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI, true, Unit.Percentage(10), new ImageItemTemplate(SinavOptikDosyalariBLL.DAL.FIELD_ISDEGERLENDIRILDI), HorizontalAlign.Center);
        // This button column gets the file id field, the active exam id and the permission result,
        // so the per-row evaluate button can reflect whether the user may change the exam.
        _grdSinavOptikDosyalari.ColumnList.Add(bGridColumnType.Template, "", "", "Degerlendir", true, Unit.Percentage(10), new ButtonItemTemplate(SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKDOSYAID, currentUser.AktifSinavID, SinaviDegistirmeYetkisi()), HorizontalAlign.Center);
        _grdSinavOptikDosyalari.ApplyColumns();

        _grdSinavOptikDosyalari.MasterTableView.AllowCustomSorting = false;

        // NeedDataSource supplies the rows whenever Rebind is called.
        _grdSinavOptikDosyalari.NeedDataSource += new Telerik.WebControls.GridNeedDataSourceEventHandler(GrdSinavOptikDosyalariNeedDataSource);
        _grdSinavOptikDosyalari.SelectedIndexChanged += new EventHandler(GrdSinavOptikDosyalariSelectedIndexChanged);

        // The panel is cleared first so that building the grid again does not add a second copy.
        pnlSinavOptikDosyalari.Controls.Clear();
        pnlSinavOptikDosyalari.Controls.Add(_grdSinavOptikDosyalari);
    }

    /// <summary>
    /// Three cases: if SinavOptikFormId is null, the data source is left as it was; if it is empty,
    /// an empty list gives zero rows, which the form handler treats as no files; otherwise the
    /// uploaded files of that form are loaded.
    /// </summary>
    private void GrdSinavOptikDosyalariNeedDataSource(Object source, GridNeedDataSourceEventArgs e)
    {
        if (SinavOptikFormId != null)
        {
            if (SinavOptikFormId != String.Empty)
                _grdSinavOptikDosyalari.DataSource = SinavOptikDosyalariBLL.FindBySinavOptikFormIDForUploadedFiles(SinavOptikFormId);
            else
                _grdSinavOptikDosyalari.DataSource = new ArrayList();
        }
    }
    #endregion
}
