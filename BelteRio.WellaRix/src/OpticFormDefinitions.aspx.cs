/*
 * Lets a user attach optical forms to the active exam and set, for each form field, the Baslangic
 * and Bitis positions that map answer-sheet columns to the exam's lessons. Two grids are built in
 * code on every request: the upper grid lists the exam's forms, and the lower grid shows the
 * detail rows of the form whose id is held in SinavOptikFormId. All working data lives in
 * ViewState. Adding a form and editing positions only change that in-memory list until Save, which
 * validates the list and persists it as a whole, while Delete removes a form from storage at once.
 * Textbox edits are copied into the list before the selection changes and before saving, so the
 * order of those calls matters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.WebControls;
using BelteRio.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.SB.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;

/// <summary>
/// Page state survives postbacks only through the ViewState-backed properties below; the grids
/// themselves are recreated on each request and rebound from those lists.
/// </summary>
public class SinavOptikFormlari : PortalModuleControl
{
    protected SinavTabs sinavTab;
    protected bLoadingPanel blpOptikFormTanimlari;
    protected bLegendLabel bLegendLabel1;
    protected bDropDownList ddlOptikFormlar;
    protected bButton btnEkle;
    protected Panel pnlSinavOptikFormlari;
    protected Panel pnlSinavOptikFormDetaylari;
    protected bActionBar bActionBarOptikFormTanimlari;
    protected bLabel lblTcKimlikNoAciklama;
    protected RadAjaxManager RAM;
    /// <summary>
    /// Both grids are created in code, not declared in markup, so they are private fields filled by
    /// the builder methods called from OnInit.
    /// </summary>
    private bGrid GrdSinavOptikFormlar;
    private bGrid GrdSinavOptikFormDetaylari;

    #region Property

    /// <summary>
    /// Working copy of the exam's form records, each carrying its detail rows; later methods call
    /// Count and Find on it without a null check, so they rely on the first-request load having
    /// stored a list.
    /// </summary>
    private List<SinavOptikFormlariBLL> LstSinavOptikFormlari
    {
        get { return ViewState["LstSinavOptikFormlari"] == null ? null : (List<SinavOptikFormlariBLL>)ViewState["LstSinavOptikFormlari"]; }
        set { ViewState["LstSinavOptikFormlari"] = value; }
    }

    /// <summary>
    /// Key of the form whose details the lower grid shows; the getter turns a missing value into
    /// string.Empty.
    /// </summary>
    private string SinavOptikFormId
    {
        get { return ViewState["SinavOptikFormID"] == null ? string.Empty : ViewState["SinavOptikFormID"].ToString(); }
        set { ViewState["SinavOptikFormID"] = value; }
    }

    /// <summary>
    /// Every lesson of the active exam; it is only used on the first request to fill the two split
    /// lists below.
    /// </summary>
    private List<SinavDersleriBLL> SinavDersleri
    {
        get { return ViewState["SinavDersleri"] == null ? null : (List<SinavDersleriBLL>)ViewState["SinavDersleri"]; }
        set { ViewState["SinavDersleri"] = value; }
    }

    /// <summary>
    /// Lessons with a non-empty SinavDersID; validation requires a matching detail row's Uzunluk to
    /// equal the lesson's DersSoruSayisi.
    /// </summary>
    private List<SinavDersleriBLL> SinavdaKullanilanDersler
    {
        get { return ViewState["SinavdaKullanilanDersler"] == null ? null : (List<SinavDersleriBLL>)ViewState["SinavdaKullanilanDersler"]; }
        set { ViewState["SinavdaKullanilanDersler"] = value; }
    }

    /// <summary>
    /// Lessons whose SinavDersID is string.Empty; their detail rows must keep Baslangic and Bitis
    /// at 0, and the textbox template disables them and shows 0.
    /// </summary>
    private List<SinavDersleriBLL> SinavdaKullanilmayanDersler
    {
        get { return ViewState["SinavdaKullanilmayanDersler"] == null ? null : (List<SinavDersleriBLL>)ViewState["SinavdaKullanilmayanDersler"]; }
        set { ViewState["SinavdaKullanilmayanDersler"] = value; }
    }

    /// <summary>
    /// Read once on the first request; its SinavTurID drives the validation branch and its
    /// IsDegerlendirildi and UserID drive the edit permission.
    /// </summary>
    private SinavlarBLL AktifSinav
    {
        get { return ViewState["AktifSinav"] == null ? null : (SinavlarBLL)ViewState["AktifSinav"]; }
        set { ViewState["AktifSinav"] = value; }
    }

    /// <summary>
    /// The current teacher's record for the active exam; its IsDegistirebilir flag is one way to
    /// gain edit permission.
    /// </summary>
    private SinaviGorebilecekOgretmenlerBLL SinavOgretmen
    {
        get { return ViewState["SinavOgretmen"] == null ? null : (SinaviGorebilecekOgretmenlerBLL)ViewState["SinavOgretmen"]; }
        set { ViewState["SinavOgretmen"] = value; }
    }

    #endregion

    #region Page Events

    /// <summary>
    /// Grids must exist in the control tree on every request, postbacks included, before view state
    /// and posted values are restored; creating them later would lose row selection, textbox input
    /// and the wired event handlers.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        EnableServerSideViewState = true;

        GrdSinavOptikFormlarCreate();
        GrdSinavOptikFormDetaylariCreate();
    }

    /// <summary>
    /// Ajax settings are registered on every request; each call names the control that starts a
    /// request, the control to refresh and the loading panel to show meanwhile.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        RAM.AjaxSettings.AddAjaxSetting(btnEkle, GrdSinavOptikFormlar, blpOptikFormTanimlari);
        RAM.AjaxSettings.AddAjaxSetting(btnEkle, GrdSinavOptikFormDetaylari, blpOptikFormTanimlari);
        RAM.AjaxSettings.AddAjaxSetting(GrdSinavOptikFormlar, GrdSinavOptikFormDetaylari, blpOptikFormTanimlari);
        RAM.AjaxSettings.AddAjaxSetting(bActionBarOptikFormTanimlari, GrdSinavOptikFormDetaylari, blpOptikFormTanimlari);
        RAM.AjaxSettings.AddAjaxSetting(bActionBarOptikFormTanimlari, GrdSinavOptikFormlar, blpOptikFormTanimlari);
        // The action bar refreshes itself so that its buttons' enabled state is redrawn after its
        // own actions.
        RAM.AjaxSettings.AddAjaxSetting(bActionBarOptikFormTanimlari, bActionBarOptikFormTanimlari, blpOptikFormTanimlari);

        // Only the first request loads from storage; later postbacks work purely from the
        // ViewState properties.
        if (!Page.IsPostBack)
        {
            AktifSinav = new SinavlarBLL().Get(currentUser.AktifSinavID);
            SinavOgretmen = new SinaviGorebilecekOgretmenlerBLL().Get(currentUser.AktifSinavID, currentUser.Kullanici.OkulOgretmenID);

            SinavDersleri = SinavDersleriBLL.FindBySinavDersleriUseList(currentUser.AktifSinavID);
            if (SinavDersleri != null)
            {
                // The split depends on unused lessons carrying string.Empty, not null, as
                // SinavDersID.
                SinavdaKullanilanDersler = SinavDersleri.FindAll(sinavDers => sinavDers.SinavDersID != string.Empty);
                SinavdaKullanilmayanDersler = SinavDersleri.FindAll(sinavDers => sinavDers.SinavDersID == string.Empty);
            }

            // Buttons are added in a fixed order (Delete at index 0, Save at 1, Ok at 2) and are
            // addressed by index below, so changing the order of these Add calls changes which
            // button is disabled or skips validation.
            bActionBarOptikFormTanimlari.ButtonList.Add(ActionBarButtonType.Delete);
            // Client-side guard for Delete: with no selected row, an information message is shown
            // and the click is cancelled; otherwise the user is asked to confirm.
            bActionBarOptikFormTanimlari.ButtonList[0].ClientOnClick = "if(SelectedRowsCount() == 0)\n{" + new bMessageBox(this).getInformationMessage("OptikFormTanimlari_FormSecimiMsg") + " return false;}else{" + new bMessageBox(this).getConfirmMessage("OptikFormTanimlari_FormSilmeMsg", "OptikFormTanimlari_FormSilmeTtl") + "}";
            bActionBarOptikFormTanimlari.ButtonList.Add(ActionBarButtonType.Save);
            bActionBarOptikFormTanimlari.ButtonList.Add(ActionBarButtonType.Ok);
            // Save and Ok post back without running page validators.
            bActionBarOptikFormTanimlari.ButtonList[1].CausesValidation = false;
            bActionBarOptikFormTanimlari.ButtonList[2].CausesValidation = false;

            // The drop-down is filled before the list; SinavOptikFormlariLoad also selects the
            // first form and binds its details.
            OptikFormlarLoad();
            SinavOptikFormlariLoad();

            // Add, Delete and Save start disabled and are enabled only with edit permission; Ok is
            // never disabled here.
            btnEkle.Enabled = false;
            bActionBarOptikFormTanimlari.ButtonList[0].Enabled = false;
            bActionBarOptikFormTanimlari.ButtonList[1].Enabled = false;

            if (SinaviDegistirmeYetkisi())
            {
                btnEkle.Enabled = true;
                bActionBarOptikFormTanimlari.ButtonList[0].Enabled = true;
                bActionBarOptikFormTanimlari.ButtonList[1].Enabled = true;
            }
        }
    }

    #endregion

    #region Loads & Saves & Deletes

    /// <summary>
    /// Fills the drop-down with the optical forms defined for the active exam's SinavTurID, using a
    /// freshly loaded SinavlarBLL rather than AktifSinav, and preselects the first entry.
    /// </summary>
    private void OptikFormlarLoad()
    {
        SinavlarBLL sinav = new SinavlarBLL();
        sinav.Get(currentUser.AktifSinavID);
        ddlOptikFormlar.DataSource = OptikFormlarBLL.FindBySinavTurID((int)sinav.SinavTurID);
        ddlOptikFormlar.DataValueField = OptikFormlarBLL.DAL.FIELD_OPTIKFORMID;
        ddlOptikFormlar.DataTextField = OptikFormlarBLL.DAL.FIELD_OPTIKFORMKODU;
        ddlOptikFormlar.DataBind();
        ddlOptikFormlar.SelectedIndex = 0;
    }

    /// <summary>
    /// Loads the exam's forms into ViewState and binds the upper grid through its NeedDataSource
    /// handler. When at least one form exists, the first row is selected, its hidden id cell
    /// becomes SinavOptikFormId and the detail grid is bound for it. With no forms, the detail grid
    /// is not rebound here.
    /// </summary>
    private void SinavOptikFormlariLoad()
    {
        LstSinavOptikFormlari = SinavOptikFormlariBLL.FindBySinavIDUseList(currentUser.AktifSinavID);
        GrdSinavOptikFormlar.Rebind();
        if (LstSinavOptikFormlari.Count > 0)
        {
            GrdSinavOptikFormlar.Items[0].Selected = true;
            SinavOptikFormId = ((GridDataItem)GrdSinavOptikFormlar.SelectedItems[0])[SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID].Text;
            GrdSinavOptikFormDetaylari.Rebind();
        }
    }

    /// <summary>
    /// Order matters: pending textbox edits of the shown form are first copied into the list and
    /// their Uzunluk recomputed, then the whole list is validated, and only with an empty error
    /// message is it saved. Any exception, including a non-numeric textbox value rejected by
    /// Convert.ToInt32, ends as an information message sent back through the Ajax manager.
    /// </summary>
    private void SinavOptikFormlariSave()
    {
        try
        {
            SinavOptikFormDetaylariSave();
            string errorMessage = string.Empty;
            SinavOptikFormDetaylariBeforeSave(ref errorMessage);

            if (errorMessage == string.Empty)
            {
                // Saves every form in the list for the exam, including forms added in this session
                // with generated GUID ids.
                SinavOptikFormlariBLL.Save(LstSinavOptikFormlari, currentUser.AktifSinavID);
                GrdSinavOptikFormDetaylari.Rebind();
                RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(ResourceManager.GetString("OptikFormTanimlari_KayitBasariliMsg")));
            }
            else
            {
                RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(errorMessage));
            }
        }
        catch (Exception ex)
        {
            RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
        }
    }

    /// <summary>
    /// Stops at the first problem and returns its message through errorMessage, which stays empty
    /// when every form passes. Each form gets three checks: lengths against question counts for
    /// used lessons, zero positions for unused lessons, and Baslangic not above Bitis. Example: a
    /// used lesson with DersSoruSayisi 25 whose row has Baslangic 11 and Bitis 30 (Uzunluk 20)
    /// fails the first check, and the message receives the row's AlanAdi, 25 and 20.
    /// </summary>
    private void SinavOptikFormDetaylariBeforeSave(ref string errorMessage)
    {
        foreach (SinavOptikFormlariBLL optikForm in LstSinavOptikFormlari)
        {
            // The length check is skipped only when the exam type is SeviyeTespitSinavi and the
            // list holds more than one form; every other exam type is always checked.
            if ((AktifSinav.SinavTurID == SinavTurleri.SeviyeTespitSinavi && LstSinavOptikFormlari.Count == 1) || AktifSinav.SinavTurID != SinavTurleri.SeviyeTespitSinavi)
            {
                foreach (SinavDersleriBLL sinavDersi in SinavdaKullanilanDersler)
                {
                    SinavOptikFormDetaylariBLL snvOptFrmDetayi = optikForm.SinavOptikFormDetaylari.Find(formDetay => formDetay.SinavDersSabitID == sinavDersi.SinavDersSabitID);
                    // Rows are matched to lessons by SinavDersSabitID; a lesson without a matching
                    // row is not an error.
                    if (snvOptFrmDetayi != null)
                    {
                        if (snvOptFrmDetayi.Uzunluk != sinavDersi.DersSoruSayisi)
                        {
                            errorMessage = String.Format(ResourceManager.GetString("OptikFormTanimlari_SoruSayisiAlanUzunluguEsitDegilMsg"), snvOptFrmDetayi.AlanAdi, sinavDersi.DersSoruSayisi, snvOptFrmDetayi.Uzunluk);
                            return;
                        }
                    }
                }
            }

            foreach (SinavDersleriBLL sinavDersi in SinavdaKullanilmayanDersler)
            {
                SinavOptikFormDetaylariBLL snvOptFrmDetayi = optikForm.SinavOptikFormDetaylari.Find(formDetay => formDetay.SinavDersSabitID == sinavDersi.SinavDersSabitID);
                if (snvOptFrmDetayi != null)
                {
                    // A nonzero value in either field is rejected, so a row of an unused lesson
                    // must stay at 0 and 0.
                    if (snvOptFrmDetayi.Baslangic != 0 || snvOptFrmDetayi.Bitis != 0)
                    {
                        errorMessage = String.Format(ResourceManager.GetString("OptikFormTanimlari_SinavdaKullanilmayanDersMsg"), snvOptFrmDetayi.AlanAdi);
                        return;
                    }
                }
            }

            foreach (SinavOptikFormDetaylariBLL sinavOptFrmDetayi in optikForm.SinavOptikFormDetaylari)
            {
                // Equal values pass, giving a one-column field (Uzunluk 1).
                if (sinavOptFrmDetayi.Baslangic > sinavOptFrmDetayi.Bitis)
                {
                    errorMessage = String.Format(ResourceManager.GetString("OptikFormTanimlari_BaslangicBuyukOlamaz"), sinavOptFrmDetayi.AlanAdi);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Removes the selected form from storage immediately, without waiting for Save, then from the
    /// in-memory list. The selection key is cleared, so the detail grid binds an empty list until
    /// another row is clicked. Nothing happens when the list is empty.
    /// </summary>
    private void SinavOptikFormlariDelete()
    {
        try
        {
            if (LstSinavOptikFormlari.Count == 0)
                return;
            SinavOptikFormlariBLL.Delete(SinavOptikFormId);
            SinavOptikFormlariBLL optikForm = LstSinavOptikFormlari.Find(form => form.SinavOptikFormID == SinavOptikFormId);
            LstSinavOptikFormlari.Remove(optikForm);
            SinavOptikFormId = string.Empty;
            GrdSinavOptikFormlar.Rebind();
            GrdSinavOptikFormDetaylari.Rebind();
        }
        catch (Exception ex)
        {
            RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
        }
    }

    /// <summary>
    /// Copies the Baslangic and Bitis textbox values of every detail-grid row into the in-memory
    /// detail with the same detail id, read from the row's hidden id cell. It writes into the form
    /// named by SinavOptikFormId, so it must run while that key still names the form the grid
    /// shows. Uzunluk becomes 0 for 0 and 0, else Bitis - Baslangic + 1; for example 5 and 14 give
    /// 10.
    /// </summary>
    private void SinavOptikFormDetaylariSave()
    {
        SinavOptikFormlariBLL snvOptFrm = LstSinavOptikFormlari.Find(optikForm => optikForm.SinavOptikFormID == SinavOptikFormId);
        if (snvOptFrm == null)
            return;

        foreach (GridDataItem item in GrdSinavOptikFormDetaylari.Items)
        {
            string sinavOptikFormDetayId = item[SinavOptikFormDetaylariBLL.DAL.FIELD_SINAVOPTIKFORMDETAYID].Text;
            SinavOptikFormDetaylariBLL snvOptFrmDetayi = snvOptFrm.SinavOptikFormDetaylari.Find(optikFormDetay => optikFormDetay.SinavOptikFormDetayID == sinavOptikFormDetayId);
            if (snvOptFrmDetayi != null)
            {
                // The textbox is found by recomputing, through ChangeControlId, the same id the
                // template assigned from the cell's and row's ClientIDs.
                bTextBox textbox = (bTextBox)item[SinavOptikFormDetaylariBLL.DAL.FIELD_BASLANGIC].FindControl(ChangeControlId(item[SinavOptikFormDetaylariBLL.DAL.FIELD_BASLANGIC].ClientID, item[SinavOptikFormDetaylariBLL.DAL.FIELD_BASLANGIC].Parent.ClientID));
                snvOptFrmDetayi.Baslangic = Convert.ToInt32(textbox.Text);

                textbox = (bTextBox)item[SinavOptikFormDetaylariBLL.DAL.FIELD_BITIS].FindControl(ChangeControlId(item[SinavOptikFormDetaylariBLL.DAL.FIELD_BITIS].ClientID, item[SinavOptikFormDetaylariBLL.DAL.FIELD_BITIS].Parent.ClientID));
                snvOptFrmDetayi.Bitis = Convert.ToInt32(textbox.Text);

                if (snvOptFrmDetayi.Baslangic == 0 && snvOptFrmDetayi.Bitis == 0)
                {
                    snvOptFrmDetayi.Uzunluk = 0;
                }
                else
                {
                    snvOptFrmDetayi.Uzunluk = snvOptFrmDetayi.Bitis - snvOptFrmDetayi.Baslangic + 1;
                }
            }
        }
    }

    #endregion

    #region Sinav Opt Form Liste

    /// <summary>
    /// Builds the form list grid: single selection, no paging, and a server postback on row click
    /// so SelectedIndexChanged runs. The panel is cleared before the grid is added so the control
    /// is present once.
    /// </summary>
    private void GrdSinavOptikFormlarCreate()
    {
        GrdSinavOptikFormlar = new bGrid();
        GrdSinavOptikFormlar.Width = Unit.Percentage(100);
        GrdSinavOptikFormlar.MasterTableView.Width = Unit.Percentage(100);
        GrdSinavOptikFormlar.MasterTableView.ID = "SOF_MT";
        GrdSinavOptikFormlar.ID = "SOF";

        GrdSinavOptikFormlar.AllowMultiRowSelection = false;
        GrdSinavOptikFormlar.ClientSettings.Selecting.AllowRowSelect = true;
        GrdSinavOptikFormlar.EnableAJAX = false;
        GrdSinavOptikFormlar.AllowPaging = false;
        GrdSinavOptikFormlar.ClientSettings.EnablePostBackOnRowClick = true;

        // The first column is bound to the form id field; handlers read this cell's text as the
        // row's key.
        GrdSinavOptikFormlar.ColumnList.Add(bGridColumnType.ButonColumn, "", "", SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID, SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID, false, false);
        GrdSinavOptikFormlar.ColumnList.Add(bGridColumnType.ButonColumn, ResourceManager.GetString("OptikFormTanimlari_OptikFormKodu"), "", SinavOptikFormlariBLL.DAL.SP_FIELD_OPTIKFORMKODU, SinavOptikFormlariBLL.DAL.SP_FIELD_OPTIKFORMKODU, true, Unit.Percentage(20), HorizontalAlign.Center);
        GrdSinavOptikFormlar.ApplyColumns();

        GrdSinavOptikFormlar.ClientSettings.ClientEvents.OnGridCreated = "OF_GridCreated";
        GrdSinavOptikFormlar.Columns[0].ItemStyle.CssClass = "GridHeader";
        GrdSinavOptikFormlar.MasterTableView.AllowCustomSorting = false;
        GrdSinavOptikFormlar.NeedDataSource += new GridNeedDataSourceEventHandler(GrdSinavOptikFormlarNeedDataSource);
        GrdSinavOptikFormlar.SelectedIndexChanged += new EventHandler(GrdSinavOptikFormlarSelectedIndexChanged);
        pnlSinavOptikFormlari.Controls.Clear();
        pnlSinavOptikFormlari.Controls.Add(GrdSinavOptikFormlar);
    }

    /// <summary>
    /// Clicking the form already shown does nothing, so typed edits stay in the textboxes.
    /// Otherwise the shown form's textbox values are saved into the list before SinavOptikFormId
    /// changes; reversing these steps would write the old grid's values into the newly selected
    /// form. The detail grid is then rebound for the new key.
    /// </summary>
    private void GrdSinavOptikFormlarSelectedIndexChanged(object sender, EventArgs e)
    {
        if (GrdSinavOptikFormlar.SelectedIndexes.Count > 0)
        {
            GridDataItem item = (GridDataItem)GrdSinavOptikFormlar.SelectedItems[0];
            if (SinavOptikFormId != null && SinavOptikFormId == item[SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID].Text)
                return;
            SinavOptikFormDetaylariSave();
            SinavOptikFormId = item[SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID].Text;
            GrdSinavOptikFormDetaylari.Rebind();
        }
    }

    /// <summary>
    /// Binds directly to the ViewState list, so rows added or removed in memory appear on the next
    /// rebind.
    /// </summary>
    private void GrdSinavOptikFormlarNeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        GrdSinavOptikFormlar.DataSource = LstSinavOptikFormlari;
    }

    #endregion

    #region Sinav Opt Form Detaylari Liste

    /// <summary>
    /// Builds the detail grid: three key columns (detail id, form detail id, Sira), three
    /// descriptive columns, the two editable textbox columns and the Uzunluk column. Row clicks do
    /// not post back; values typed into the textboxes are read on the next postback by
    /// SinavOptikFormDetaylariSave.
    /// </summary>
    private void GrdSinavOptikFormDetaylariCreate()
    {
        GrdSinavOptikFormDetaylari = new bGrid();
        GrdSinavOptikFormDetaylari.Width = Unit.Percentage(100);
        GrdSinavOptikFormDetaylari.MasterTableView.Width = Unit.Percentage(100);
        GrdSinavOptikFormDetaylari.MasterTableView.ID = "SOFD_MT";
        GrdSinavOptikFormDetaylari.ID = "SOFD";

        GrdSinavOptikFormDetaylari.AllowMultiRowSelection = false;
        GrdSinavOptikFormDetaylari.ClientSettings.Selecting.AllowRowSelect = true;
        GrdSinavOptikFormDetaylari.EnableAJAX = false;
        GrdSinavOptikFormDetaylari.AllowPaging = false;
        GrdSinavOptikFormDetaylari.PageSize = 20;
        GrdSinavOptikFormDetaylari.ClientSettings.EnablePostBackOnRowClick = false;

        GrdSinavOptikFormDetaylari.ColumnList.Add(bGridColumnType.ButonColumn, "", "", SinavOptikFormDetaylariBLL.DAL.FIELD_SINAVOPTIKFORMDETAYID, SinavOptikFormDetaylariBLL.DAL.FIELD_SINAVOPTIKFORMDETAYID, false, false);
        GrdSinavOptikFormDetaylari.ColumnList.Add(bGridColumnType.ButonColumn, "", "", SinavOptikFormDetaylariBLL.DAL.FIELD_OPTIKFORMDETAYID, SinavOptikFormDetaylariBLL.DAL.FIELD_OPTIKFORMDETAYID, false, false);
        GrdSinavOptikFormDetaylari.ColumnList.Add(bGridColumnType.ButonColumn, "", "", SinavOptikFormDetaylariBLL.DAL.FIELD_SIRA, SinavOptikFormDetaylariBLL.DAL.FIELD_SIRA, false, false);
        GrdSinavOptikFormDetaylari.ColumnList.Add(bGridColumnType.ButonColumn, ResourceManager.GetString("OptikFormTanimlari_BolumAdi"), "", SinavOptikFormDetaylariBLL.DAL.SP_FIELD_BOLUMADI, SinavOptikFormDetaylariBLL.DAL.SP_FIELD_BOLUMADI, true, Unit.Percentage(32), HorizontalAlign.Left);
        GrdSinavOptikFormDetaylari.ColumnList.Add(bGridColumnType.ButonColumn, ResourceManager.GetString("OptikFormTanimlari_BolumKategoriAdi"), "", SinavOptikFormDetaylariBLL.DAL.SP_FIELD_BOLUMKATEGORIADI, SinavOptikFormDetaylariBLL.DAL.SP_FIELD_BOLUMKATEGORIADI, true, Unit.Percentage(29), HorizontalAlign.Left);
        GrdSinavOptikFormDetaylari.ColumnList.Add(bGridColumnType.ButonColumn, ResourceManager.GetString("OptikFormTanimlari_AlanAdi"), "", SinavOptikFormDetaylariBLL.DAL.SP_FIELD_ALANADI, SinavOptikFormDetaylariBLL.DAL.SP_FIELD_ALANADI, true, Unit.Percentage(25), HorizontalAlign.Left);
        // Each template receives the field name so its textbox is filled from that property of the
        // bound detail.
        GrdSinavOptikFormDetaylari.ColumnList.Add(bGridColumnType.TemplateColumn, ResourceManager.GetString("OptikFormTanimlari_Baslangic"), "", SinavOptikFormDetaylariBLL.DAL.FIELD_BASLANGIC, true, Unit.Percentage(5), new TextBoxItemTemplate(SinavOptikFormDetaylariBLL.DAL.FIELD_BASLANGIC), HorizontalAlign.Center);
        GrdSinavOptikFormDetaylari.ColumnList.Add(bGridColumnType.TemplateColumn, ResourceManager.GetString("OptikFormTanimlari_Bitis"), "", SinavOptikFormDetaylariBLL.DAL.FIELD_BITIS, true, Unit.Percentage(5), new TextBoxItemTemplate(SinavOptikFormDetaylariBLL.DAL.FIELD_BITIS), HorizontalAlign.Center);
        GrdSinavOptikFormDetaylari.ColumnList.Add(bGridColumnType.ButonColumn, ResourceManager.GetString("OptikFormTanimlari_Uzunluk"), "", SinavOptikFormDetaylariBLL.DAL.SP_FIELD_UZUNLUK, SinavOptikFormDetaylariBLL.DAL.SP_FIELD_UZUNLUK, true, Unit.Percentage(4), HorizontalAlign.Center);
        GrdSinavOptikFormDetaylari.ApplyColumns();

        GrdSinavOptikFormDetaylari.Columns[0].ItemStyle.CssClass = "GridHeader";
        GrdSinavOptikFormDetaylari.MasterTableView.AllowCustomSorting = false;
        GrdSinavOptikFormDetaylari.NeedDataSource += new GridNeedDataSourceEventHandler(GrdSinavOptikFormDetaylariNeedDataSource);
        GrdSinavOptikFormDetaylari.ItemDataBound += new GridItemEventHandler(GrdSinavOptikFormDetaylariItemDataBound);

        pnlSinavOptikFormDetaylari.Controls.Clear();
        pnlSinavOptikFormDetaylari.Controls.Add(GrdSinavOptikFormDetaylari);
    }

    /// <summary>
    /// For data rows it reads the two textboxes' values and shows Uzunluk as "0" when both are 0.
    /// It then replaces the AlanAdi cell text with a localized string when the text is a member
    /// name of OptikFormAlanDBKarsiliklari. Enum.IsDefined matches names case-sensitively, so only
    /// exact names reach Parse; other text is left unchanged.
    /// </summary>
    private static void GrdSinavOptikFormDetaylariItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item.ItemType == GridItemType.Item || e.Item.ItemType == GridItemType.AlternatingItem)
        {
            bTextBox textbox = (bTextBox)((GridDataItem)e.Item)[SinavOptikFormDetaylariBLL.DAL.FIELD_BASLANGIC].FindControl(ChangeControlId(((GridDataItem)e.Item)[SinavOptikFormDetaylariBLL.DAL.FIELD_BASLANGIC].ClientID, ((GridDataItem)e.Item)[SinavOptikFormDetaylariBLL.DAL.FIELD_BASLANGIC].Parent.ClientID));
            Int32 baslangic = Convert.ToInt32(textbox.Text);
            textbox = (bTextBox)((GridDataItem)e.Item)[SinavOptikFormDetaylariBLL.DAL.FIELD_BITIS].FindControl(ChangeControlId(((GridDataItem)e.Item)[SinavOptikFormDetaylariBLL.DAL.FIELD_BITIS].ClientID, ((GridDataItem)e.Item)[SinavOptikFormDetaylariBLL.DAL.FIELD_BITIS].Parent.ClientID));
            Int32 bitis = Convert.ToInt32(textbox.Text);

            if (baslangic == 0 && bitis == 0)
                ((GridDataItem)e.Item)[SinavOptikFormDetaylariBLL.DAL.SP_FIELD_UZUNLUK].Text = "0";
        }

        if (e.Item is GridDataItem)
        {
            GridDataItem item = (GridDataItem)e.Item;
            if (Enum.IsDefined(typeof(OptikFormAlanDBKarsiliklari), item[SinavOptikFormDetaylariBLL.DAL.SP_FIELD_ALANADI].Text))
            {
                OptikFormAlanDBKarsiliklari sonuc = (OptikFormAlanDBKarsiliklari)Enum.Parse(typeof(OptikFormAlanDBKarsiliklari), item[SinavOptikFormDetaylariBLL.DAL.SP_FIELD_ALANADI].Text, true);
                // Each case looks up the resource key stored as the member's enum description; the
                // default branch keeps the original text.
                switch (sonuc)
                {
                    case OptikFormAlanDBKarsiliklari.DenemeSinavi: item[SinavOptikFormDetaylariBLL.DAL.SP_FIELD_ALANADI].Text = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.DenemeSinavi)); break;
                    case OptikFormAlanDBKarsiliklari.DilDegerlendirmeSinavi: item[SinavOptikFormDetaylariBLL.DAL.SP_FIELD_ALANADI].Text = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.DilDegerlendirmeSinavi)); break;
                    case OptikFormAlanDBKarsiliklari.DittoLog: item[SinavOptikFormDetaylariBLL.DAL.SP_FIELD_ALANADI].Text = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.DittoLog)); break;
                    case OptikFormAlanDBKarsiliklari.DogaFenBilgisi: item[SinavOptikFormDetaylariBLL.DAL.SP_FIELD_ALANADI].Text = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.DogaFenBilgisi)); break;
                    case OptikFormAlanDBKarsiliklari.EksikDevamsizligiOlanDersSayisi: item[SinavOptikFormDetaylariBLL.DAL.SP_FIELD_ALANADI].Text = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.EksikDevamsizligiOlanDersSayisi)); break;
                    case OptikFormAlanDBKarsiliklari.EksikDevamsizlikPuani: item[SinavOptikFormDetaylariBLL.DAL.SP_FIELD_ALANADI].Text = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.EksikDevamsizlikPuani)); break;
                    case OptikFormAlanDBKarsiliklari.Matematik: item[SinavOptikFormDetaylariBLL.DAL.SP_FIELD_ALANADI].Text = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.Matematik)); break;
                    case OptikFormAlanDBKarsiliklari.SeviyeBelirlemeSinavi: item[SinavOptikFormDetaylariBLL.DAL.SP_FIELD_ALANADI].Text = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.SeviyeBelirlemeSinavi)); break;
                    case OptikFormAlanDBKarsiliklari.SosyalBilgiler: item[SinavOptikFormDetaylariBLL.DAL.SP_FIELD_ALANADI].Text = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.SosyalBilgiler)); break;
                    case OptikFormAlanDBKarsiliklari.Turkce: item[SinavOptikFormDetaylariBLL.DAL.SP_FIELD_ALANADI].Text = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.Turkce)); break;
                    case OptikFormAlanDBKarsiliklari.TurkcenNotu: item[SinavOptikFormDetaylariBLL.DAL.SP_FIELD_ALANADI].Text = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.TurkcenNotu)); break;
                    default: break;
                }
            }
        }
    }

    /// <summary>
    /// Binds an empty list when there are no forms or no form matches the key; otherwise it binds
    /// the selected form's own detail list, the same objects the save and validation code work on.
    /// </summary>
    private void GrdSinavOptikFormDetaylariNeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (LstSinavOptikFormlari.Count == 0)
        {
            GrdSinavOptikFormDetaylari.DataSource = new List<SinavOptikFormDetaylariBLL>();
            return;
        }
        SinavOptikFormlariBLL sinavOptikForm = (LstSinavOptikFormlari.Find(optikForm => optikForm.SinavOptikFormID == SinavOptikFormId));
        GrdSinavOptikFormDetaylari.DataSource = sinavOptikForm != null ? sinavOptikForm.SinavOptikFormDetaylari : new List<SinavOptikFormDetaylariBLL>();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Derives a textbox id from a cell's ClientID: the row's ClientID plus "_" is removed, "_t" is
    /// appended, then every "ctl" is removed. For example, "G_ctl01_ctl05" under "G_ctl01" gives
    /// "ctl05_t" and then "05_t". The template names textboxes with it and the readers find them
    /// with it, so both sides must pass the same cell and row.
    /// </summary>
    private static string ChangeControlId(string containerClientId, string containerParentClientId)
    {
        string result = containerClientId.Replace(containerParentClientId + "_", "") + "_t";
        return result == null ? string.Empty : result.Replace("ctl", "");
    }

    #endregion

    #region Events

    /// <summary>
    /// A form already in the list (same OptikFormID as the drop-down selection) is not added twice.
    /// A new record gets a GUID id, the active exam and detail rows built from the chosen form's
    /// definition; it is appended, made the shown form and both grids are rebound. Nothing is
    /// stored until Save.
    /// </summary>
    protected void btnEkle_Click(object sender, EventArgs e)
    {
        SinavOptikFormlariBLL snvOptFrmMevcut = LstSinavOptikFormlari.Find(optikForm => optikForm.OptikFormID == ddlOptikFormlar.SelectedValueInt32);
        if (snvOptFrmMevcut != null)
            return;

        SinavOptikFormlariBLL sinavOptikForm = new SinavOptikFormlariBLL();
        sinavOptikForm.SinavOptikFormID = Guid.NewGuid().ToString();
        sinavOptikForm.SinavID = currentUser.AktifSinavID;
        sinavOptikForm.OptikFormID = ddlOptikFormlar.SelectedValueInt32;
        // ListItem.ToString returns the item's text, so the displayed form code is stored.
        sinavOptikForm.OptikFormKodu = ddlOptikFormlar.SelectedItem == null ? null : ddlOptikFormlar.SelectedItem.ToString();
        sinavOptikForm.SinavOptikFormDetaylari = OptikFormDetaylariBLL.FindByOptikFormIDUseListForSinavOptikFormu(sinavOptikForm);
        LstSinavOptikFormlari.Add(sinavOptikForm);
        SinavOptikFormId = sinavOptikForm.SinavOptikFormID;

        GrdSinavOptikFormlar.Rebind();
        GrdSinavOptikFormDetaylari.Rebind();
    }

    /// <summary>
    /// Ok redirects with endResponse false, so the rest of the page life cycle still runs after the
    /// redirect is set.
    /// </summary>
    protected void bActionBarOptikFormTanimlari_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Delete: SinavOptikFormlariDelete(); break;
            case ActionBarButtonType.Save: SinavOptikFormlariSave(); break;
            case ActionBarButtonType.Ok: Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default), false); break;
            default: break;
        }
    }

    /// <summary>
    /// True only while the exam is not yet evaluated and either the teacher record allows changes
    /// or the current user is the exam's owner; once IsDegerlendirildi is true the result is always
    /// false.
    /// </summary>
    private bool SinaviDegistirmeYetkisi()
    {
        return ((!AktifSinav.IsDegerlendirildi && SinavOgretmen.IsDegistirebilir) || (!AktifSinav.IsDegerlendirildi && AktifSinav.UserID == currentUser.Kullanici.UserID)) ? true : false;
    }

    /// <summary>
    /// True when the current user's UserID equals the exam's UserID.
    /// </summary>
    private bool SinaviAcan()
    {
        return (AktifSinav.UserID == currentUser.Kullanici.UserID) ? true : false;
    }

    #endregion

    #region Template

    /// <summary>
    /// Cell template for the Baslangic and Bitis columns: one Int32-formatted textbox per cell,
    /// filled from the bound detail during data binding.
    /// </summary>
    private class TextBoxItemTemplate : ITemplate
    {
        private bTextBox TextBox;
        private readonly string DataField;

        public TextBoxItemTemplate(string dataField)
        {
            this.DataField = dataField;
        }

        public void InstantiateIn(Control container)
        {
            TextBox = new bTextBox();
            TextBox.TextBoxFormat = bTextBox.bTextBoxFormatType.Int32;
            TextBox.Width = Unit.Pixel(25);
            // Three characters allow positions up to 999.
            TextBox.MaxLength = 3;
            TextBox.EnableViewState = true;
            TextBox.AutoPostBack = false;
            // The id must come out of ChangeControlId exactly as the readers recompute it, or
            // FindControl will not locate the textbox.
            TextBox.ID = ChangeControlId(container.ClientID, container.Parent.ClientID);
            TextBox.DataBinding += new EventHandler(TextBoxDataBinding);

            container.Controls.Add(TextBox);
        }

        /// <summary>
        /// Reaches the page by climbing five Parent levels from the row, which depends on the
        /// grid's exact nesting inside the panel. It then finds the shown form and the detail whose
        /// OptikFormDetayID matches the row's hidden cell (HTML-decoded and trimmed before
        /// parsing). Details with SinavDersSabitID 0 show their value; those tied to an unused
        /// lesson are disabled and show 0; the rest show their value.
        /// </summary>
        private void TextBoxDataBinding(object sender, EventArgs e)
        {
            GridDataItem dataItem = TextBox.NamingContainer as GridDataItem;

            if (dataItem == null)
                return;

            // Reads the property named by DataField from the detail object bound to this row.
            object dataValue = DataBinder.Eval(dataItem.DataItem, DataField);

            SinavOptikFormlariBLL snvOptForm = ((SinavOptikFormlari)dataItem.Parent.Parent.Parent.Parent.Parent).LstSinavOptikFormlari.Find(optikForm => optikForm.SinavOptikFormID == ((SinavOptikFormlari)dataItem.Parent.Parent.Parent.Parent.Parent).SinavOptikFormId);
            if (snvOptForm != null)
            {
                int optikFormDetayId = Convert.ToInt32(((SinavOptikFormlari)dataItem.Parent.Parent.Parent.Parent.Parent).Server.HtmlDecode(dataItem[SinavOptikFormDetaylariBLL.DAL.FIELD_OPTIKFORMDETAYID].Text).Trim());
                SinavOptikFormDetaylariBLL optikFormDetayi = snvOptForm.SinavOptikFormDetaylari.Find(snvOptFrmDetayi => snvOptFrmDetayi.OptikFormDetayID == optikFormDetayId);
                if (optikFormDetayi.SinavDersSabitID == 0)
                {
                    TextBox.Text = dataValue.ToString();
                }
                else
                {
                    SinavDersleriBLL snvDers = ((SinavOptikFormlari)dataItem.Parent.Parent.Parent.Parent.Parent).SinavdaKullanilmayanDersler.Find(ders => ders.SinavDersSabitID == optikFormDetayi.SinavDersSabitID);
                    if (snvDers != null)
                    {
                        TextBox.Enabled = false;
                        TextBox.Text = "0";
                    }
                    else
                    {
                        TextBox.Text = dataValue.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Adds onfocus and onblur scripts that switch the control's background and text colours;
        /// Color.Name gives a known colour's name, such as White.
        /// </summary>
        private static void SetInputControlColors(WebControl ctl, Color backColor, Color foreColor, Color focusBackColor, Color focusForeColor)
        {
            string jsFocus = string.Format("this.style.backgroundColor = '{0}';this.style.color = '{1}';", focusBackColor.Name, focusForeColor.Name);
            string jsOut = string.Format("this.style.backgroundColor = '{0}';this.style.color = '{1}';", backColor.Name, foreColor.Name);
            ctl.Attributes.Add("onfocus", jsFocus);
            ctl.Attributes.Add("onblur", jsOut);
        }
    }

    #endregion
}
