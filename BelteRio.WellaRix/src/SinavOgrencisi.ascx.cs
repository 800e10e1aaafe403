/*
 * Drives a user control for viewing and editing one student's stored answers and scores in the
 * active exam (currentUser.AktifSinavID). When another control (SinavOgrencileri) raises
 * UpdateData with a student, the control may first create empty zero-score answer rows, then fills
 * the student fields and loads three grids: rank/score rows, one row per subject (SinavDers) with
 * counts, and one row per question of the selected subject. Edits in the answer grid go through
 * combo-box or score text-box templates and are saved by SinavOgrenciCevaplariSave, which
 * recomputes correct, wrong, blank and net counts in one transaction. Selection state lives in
 * ViewState, so each postback finds the student, subject and booklet it needs, and the grids are
 * rebuilt in OnInit on every request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.IZL.Business;
using BelteRio.OD.Business;
using BelteRio.OD.Business.Entities;
using BelteRio.OD.Enumeration;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using BelteRio.SNV.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;

public partial class DesktopModules_OD_SinavOgrencisi : PortalModuleControl
{
    /// <summary>
    /// Answer letters offered in the answer combo boxes; SinavOgrenciCevaplariSave switches on the
    /// same constants to map a selected letter to a choice position (A through E).
    /// </summary>
    public const string OgrenciYanitiBos = "";
    public const string OgrenciYanitiA = "A";
    public const string OgrenciYanitiB = "B";
    public const string OgrenciYanitiC = "C";
    public const string OgrenciYanitiD = "D";
    public const string OgrenciYanitiE = "E";
    /// <summary>
    /// Subject grid, built in code on every request by GrdSinavDersleriCreate; clicking a row
    /// selects the subject whose questions the answer grid shows.
    /// </summary>
    private bGrid GrdSinavDersleri;

    /// <summary>
    /// Per-question answer grid, built on every request by GrdOgrenciCevaplariCreate; its hidden
    /// columns carry the IDs that binding and saving read back by column name.
    /// </summary>
    private bGrid GrdOgrenciCevaplari;

    #region ViewStateProperties
    /// <summary>
    /// Id of the student being edited, kept across postbacks; an empty string means no student is
    /// selected yet, and every data source method returns early in that case.
    /// </summary>
    private string SinavOgrenciId
    {
        get { return ViewState["SinavOgrenciID"] == null ? string.Empty : ViewState["SinavOgrenciID"].ToString(); }
        set { ViewState["SinavOgrenciID"] = value; }
    }
    private string SinavDersId
    {
        get { return ViewState["SinavDersID"] == null ? string.Empty : ViewState["SinavDersID"].ToString(); }
        set { ViewState["SinavDersID"] = value; }
    }
    /// <summary>
    /// Fixed subject id of the selected subject; SinavOgrenciCevaplariSave uses it to keep only
    /// that subject's questions of the chosen booklet. Defaults to 0 before any subject is
    /// selected.
    /// </summary>
    private int SinavDersSabitId
    {
        get { return ViewState["SinavDersSabitId"] == null ? 0 : (int)ViewState["SinavDersSabitId"]; }
        set { ViewState["SinavDersSabitId"] = value; }
    }
    /// <summary>
    /// Exam loaded by LoadSinav in OnInit. When nothing is stored, the getter returns a new empty
    /// instance without storing it, so fields read from it then hold that instance's defaults.
    /// </summary>
    public SinavlarBLL Sinav
    {
        get
        {
            if (ViewState["SinavlarBll"] == null)
                return new SinavlarBLL();
            return (SinavlarBLL)ViewState["SinavlarBll"];
        }
        set { ViewState["SinavlarBll"] = value; }
    }
    /// <summary>
    /// Booklets of the active exam, loaded once on the first request and kept in ViewState; an
    /// empty list is returned (not stored) when nothing is set. Index 0 is used as the default
    /// booklet by the written-exam flow.
    /// </summary>
    private List<SinavKitapciklariBLL> SinavKitapciklari
    {
        get
        {
            if (ViewState["SinavKitapciklariBLL"] == null)
                return new List<SinavKitapciklariBLL>();
            return (List<SinavKitapciklariBLL>)ViewState["SinavKitapciklariBLL"];
        }
        set { ViewState["SinavKitapciklariBLL"] = value; }
    }

    /// <summary>
    /// Exam record loaded on the first request; unlike Sinav it returns null when unset, and
    /// SinaviDegistirmeYetkisi dereferences it, so it must be set before that is called.
    /// </summary>
    private SinavlarBLL AktifSinav
    {
        get
        {
            if (ViewState["AktifSinav"] == null)
                return null;
            return (SinavlarBLL)ViewState["AktifSinav"];
        }
        set { ViewState["AktifSinav"] = value; }
    }

    /// <summary>
    /// Record for the current teacher and the active exam, loaded on the first request and read by
    /// SinaviDegistirmeYetkisi to decide whether changes are allowed; null until then.
    /// </summary>
    private SinaviGorebilecekOgretmenlerBLL SinavOgretmen
    {
        get
        {
            if (ViewState["SinavOgretmen"] == null)
                return null;
            return (SinaviGorebilecekOgretmenlerBLL)ViewState["SinavOgretmen"];
        }
        set { ViewState["SinavOgretmen"] = value; }
    }


    #endregion


    /// <summary>
    /// Dynamic grids are created here, before ViewState and postback data are processed, so their
    /// rows, templates and events exist again on every postback.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // Must run before GrdOgrenciCevaplariCreate, which chooses the answer column by
        // Sinav.SinavTurID; with Sinav unset those choices would come from an empty exam.
        LoadSinav();

        GrdSinavDersleriCreate();
        GrdOgrenciCevaplariCreate();
    }

    /// <summary>
    /// Stores the booklet chosen in ddlKitapcik for the selected student, then rebinds the answer
    /// grid so its rows are reloaded through NeedDataSource.
    /// </summary>
    protected void btnKitapcikKaydet_Click(object sender, EventArgs e)
    {
        new SinavOgrencileriBLL().UpdateOgrenciSinavKitapcikID(SinavOgrenciId, ddlKitapcik.SelectedValueInt32);

        GrdOgrenciCevaplari.Rebind();
    }

    /// <summary>
    /// Wires events and AJAX targets on every request, and on the first request loads exam,
    /// permission and booklet data, builds the action bar buttons and fills the dropdowns.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Event subscriptions are not kept between requests, so the handler is attached on every
        // load, postbacks included.
        SinavOgrencileri.UpdateData += SinavOgrencileriUpdateData;

        RAM.AjaxSettings.AddAjaxSetting(GrdSinavDersleri, GrdOgrenciCevaplari, blpSinavOgrencisi);
        RAM.AjaxSettings.AddAjaxSetting(actionBarOgrenciCevaplari, GrdSinavDersleri, blpSinavOgrencisi);
        RAM.AjaxSettings.AddAjaxSetting(RAM, yanitDiv, blpSinavOgrencisi);
        RAM.AjaxSettings.AddAjaxSetting(GrdOgrenciCevaplari, GrdOgrenciCevaplari);
        RAM.AjaxSettings.AddAjaxSetting(GrdSinavDersleri, yanitDiv, blpSinavOgrencisi);
        RAM.AjaxSettings.AddAjaxSetting(RAM, soruDiv, blpSinavOgrencisi);
        RAM.AjaxSettings.AddAjaxSetting(GrdOgrenciCevaplari, soruDiv, blpSinavOgrencisi);
        RAM.AjaxSettings.AddAjaxSetting(Page, soruDiv, blpSinavOgrencisi);

        // The tab area is shown only when the page is opened with a fromSinav query value; its
        // content is not checked.
        if (Request.QueryString["fromSinav"] != null)
        {
            tdSinavTabs.Visible = true;
        }

        // Everything below runs only on the first request; later requests rely on ViewState for
        // AktifSinav, SinavOgretmen and SinavKitapciklari.
        if (Page.IsPostBack) return;

        // Both records are needed by SinaviDegistirmeYetkisi, which is called a few lines below
        // and again on later postbacks.
        AktifSinav = new SinavlarBLL().Get(currentUser.AktifSinavID);
        SinavOgretmen =
            new SinaviGorebilecekOgretmenlerBLL().Get(currentUser.AktifSinavID, currentUser.Kullanici.OkulOgretmenID);

        // Buttons are added only for an exam-opening school or when MaxKurumSayisi is below 90,
        // the same test GrdOgrenciCevaplariCreate uses to make the answer column editable.
        if (currentUser.isSinaviAcanOkul || (currentUser.MaxKurumSayisi < 90))
        {
            var sinav = new SinavlarBLL();
            sinav.Get(currentUser.AktifSinavID);
            // For the two written (Yazılı) exam types the CSV upload button is added first, so it
            // sits at index 0; UpdateData later enables ButtonList[0] on that assumption.
            if ((sinav.SinavTurID == SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Uzman ||
                 sinav.SinavTurID == SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Okutman))
            {
                actionBarOgrenciCevaplari.ButtonList.Add(ActionBarButtonType.SinavOgrencisiCSVYukle,
                    "SinavOgrencisiCSVYukle",
                    "SinavOgrencisiCSVYukleTooltip");

                // Starts disabled until a student is loaded; UpdateData enables it when the user
                // has change permission.
                actionBarOgrenciCevaplari.ButtonList[0].Enabled = false;
            }

            // Save is always added last, so the last index below is the Save button whichever
            // branch ran above.
            actionBarOgrenciCevaplari.ButtonList.Add(ActionBarButtonType.Add);
            actionBarOgrenciCevaplari.ButtonList.Add(ActionBarButtonType.Save);
            // Without change permission Save stays visible but disabled.
            if (!SinaviDegistirmeYetkisi())
            {
                actionBarOgrenciCevaplari.ButtonList[actionBarOgrenciCevaplari.ButtonList.Count - 1].Enabled = false;
            }
        }

        // Cached so later postbacks can pick the booklet matching ddlKitapcik and build default
        // answer rows without another query.
        SinavKitapciklari = SinavKitapciklariBLL.FindBySinavIDUseList(currentUser.AktifSinavID);

        LoadCinsiyet();
        LoadSinavSiniflari();
        // The value passed is the exam's booklet type id cast to int; LoadSinavKitapciklari treats
        // it as the number of booklet entries to offer, and 0 leaves the dropdown empty.
        LoadSinavKitapciklari((int)Sinav.SinavKitapcikTurID);
        // The student list control must know the exam before Load; choosing a student there raises
        // UpdateData, handled by SinavOgrencileriUpdateData.
        SinavOgrencileri.SinavID = currentUser.AktifSinavID;
        SinavOgrencileri.Load();

        // Booklet changes follow the same permission rule as Save.
        if (!SinaviDegistirmeYetkisi())
        {
            btnKitapcikKaydet.Enabled = false;
        }
    }
    #region GrdSinavDersleri

    /// <summary>
    /// Builds the subject grid's columns, which depend on the exam type, then attaches its data and
    /// selection handlers and places it in pnlSinavDersleri.
    /// </summary>
    private void GrdSinavDersleriCreate()
    {
        // Single-row selection with postback on row click is what makes
        // GrdSinavDersleriSelectedIndexChanged fire when a subject row is clicked.
        GrdSinavDersleri = new bGrid {Width = Unit.Percentage(100), MasterTableView = {Width = Unit.Percentage(100), ID = "GRD_SD_MTV"}, ID = "GRD_SD", AllowMultiRowSelection = false, ClientSettings = {Selecting = {AllowRowSelect = true}, EnablePostBackOnRowClick = true}, EnableAJAX = false, AllowPaging = false};


        // Hidden id columns: the selection handler and UpdateData read these cell texts to set
        // SinavDersId and SinavDersSabitId.
        GrdSinavDersleri.ColumnList.Add(bGridColumnType.String, "", "", SinavDersleriBLL.DAL.FIELD_SINAVDERSID, SinavDersleriBLL.DAL.FIELD_SINAVDERSID, false, false);
        GrdSinavDersleri.ColumnList.Add(bGridColumnType.String, "", "", SinavDersleriBLL.DAL.FIELD_SINAVDERSSABITID, SinavDersleriBLL.DAL.FIELD_SINAVDERSSABITID, false, false);

        GrdSinavDersleri.ColumnList.Add(bGridColumnType.String, ResourceManager.GetString("SinavOgrencisi_BolumKategoriAdi"), "", OgrenciSonuclariBLL.DAL.SP_FIELD_BOLUMKATEGORIADI, OgrenciSonuclariBLL.DAL.SP_FIELD_BOLUMKATEGORIADI, true, Unit.Percentage(15), HorizontalAlign.Left);
        GrdSinavDersleri.ColumnList.Add(bGridColumnType.String, ResourceManager.GetString("SinavOgrencisi_DersAdi"), "", OgrenciSonuclariBLL.DAL.SP_FIELD_DERSADI, OgrenciSonuclariBLL.DAL.SP_FIELD_DERSADI, true, Unit.Percentage(15), HorizontalAlign.Left);
        GrdSinavDersleri.ColumnList.Add(bGridColumnType.String, ResourceManager.GetString("SinavOgrencisi_DersSoruSayisi"), "", OgrenciSonuclariBLL.DAL.SP_FIELD_DERSSORUSAYISI, OgrenciSonuclariBLL.DAL.SP_FIELD_DERSSORUSAYISI, true, Unit.Percentage(15), HorizontalAlign.Center);

        // Written exam types get no correct/wrong columns and turn on AJAX for RAM, which
        // RAM_AjaxRequest uses to show answer and question content; every other type shows correct
        // and wrong counts.
        switch (currentUser.AktifSinavTuru)
        {
            case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Okutman:
            case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Uzman:
                RAM.EnableAJAX = true;
                break;
            default:
                GrdSinavDersleri.ColumnList.Add(bGridColumnType.String, ResourceManager.GetString("SinavOgrencisi_Dogru"), "", OgrenciSonuclariBLL.DAL.FIELD_DOGRUSAYISI, OgrenciSonuclariBLL.DAL.FIELD_DOGRUSAYISI, true, Unit.Percentage(10), HorizontalAlign.Center);
                GrdSinavDersleri.ColumnList.Add(bGridColumnType.String, ResourceManager.GetString("SinavOgrencisi_Yanlis"), "", OgrenciSonuclariBLL.DAL.FIELD_YANLISSAYISI, OgrenciSonuclariBLL.DAL.FIELD_YANLISSAYISI, true, Unit.Percentage(10), HorizontalAlign.Center);
                break;
        }

        GrdSinavDersleri.ColumnList.Add(bGridColumnType.String, ResourceManager.GetString("SinavOgrencisi_Bos"), "", OgrenciSonuclariBLL.DAL.FIELD_BOSSAYISI, OgrenciSonuclariBLL.DAL.FIELD_BOSSAYISI, true, Unit.Percentage(10), HorizontalAlign.Center);
        
        // Net is shown only for non-written types; the blank count above is shown for all types.
        switch (currentUser.AktifSinavTuru)
        {
            case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Okutman:
            case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Uzman:
                break;
            default:
                GrdSinavDersleri.ColumnList.Add(bGridColumnType.String, ResourceManager.GetString("SinavOgrencisi_Net"), "", OgrenciSonuclariBLL.DAL.FIELD_NET, OgrenciSonuclariBLL.DAL.FIELD_NET, true, Unit.Percentage(10), HorizontalAlign.Center);                
                break;
        }

        GrdSinavDersleri.ApplyColumns();

        GrdSinavDersleri.MasterTableView.AllowCustomSorting = false;

        // The data source comes from NeedDataSource, so Rebind reloads rows for the current
        // SinavOgrenciId.
        GrdSinavDersleri.NeedDataSource += GrdSinavDersleriNeedDataSource;
        GrdSinavDersleri.SelectedIndexChanged += GrdSinavDersleriSelectedIndexChanged;

        // Clearing first keeps a single grid instance in the panel each time the grid is rebuilt.
        pnlSinavDersleri.Controls.Clear();
        pnlSinavDersleri.Controls.Add(GrdSinavDersleri);
    }
    #endregion

    #region GrdOgrenciCevaplari

    /// <summary>
    /// Template for the editable answer cell of choice-type exams: a combo box per row whose ID can
    /// be rebuilt from the cell's ClientID so other methods can find it.
    /// </summary>
    private class ComboBoxItemTemplate : ITemplate
    {
        private bComboBox ComboBox;
        private readonly string DataField;
        private readonly SinavTurleri SinavTuru;

        public ComboBoxItemTemplate(string dataField, SinavTurleri sinavTuru)
        {
            DataField = dataField;
            SinavTuru = sinavTuru;
        }

        /// <summary>
        /// The ID comes from ChangeControlId on the container and its parent, the same computation
        /// ItemDataBound and SinavOgrenciCevaplariSave use to find this combo in a cell.
        /// </summary>
        public void InstantiateIn(System.Web.UI.Control container)
        {
            ComboBox = new bComboBox
            {
                AutoPostBack = false,
                EnableViewState = true,
                ID = ChangeControlId(container.ClientID, container.Parent.ClientID)
            };
            ComboBox.DataBinding += ComboBoxDataBinding;

            ComboBox.Width = Unit.Pixel(60);

            container.Controls.Add(ComboBox);
        }

        /// <summary>
        /// Fills the choices for the exam type each time the row binds, then selects the row's
        /// stored answer; rows that are not grid data items are skipped.
        /// </summary>
        private void ComboBoxDataBinding(object sender, EventArgs e)
        {
            var gridDataItem = ComboBox.NamingContainer as GridDataItem;
            if (gridDataItem == null) return;

            var dataValue = DataBinder.Eval(gridDataItem.DataItem, DataField);
            // A blank plus A–D for the first group of types, a blank plus A–E for the second;
            // Deneme, Resmi_Portre and any other type add no items.
            switch (SinavTuru)
            {
                case SinavTurleri.Yeterlik:
                case SinavTurleri.SinavSistemi_Acik_Kodlu:
                case SinavTurleri.SinavGenel:
                case SinavTurleri.SinavSistemi_N_Y_Tipi:
                case SinavTurleri.SinavSistemi_N_D_Tipi:
                case SinavTurleri.SinavSistemi_Ayrik_Kodlu:
                    ComboBox.Items.Add(new bComboBoxItem("", ""));
                    ComboBox.Items.Add(new bComboBoxItem(OgrenciYanitiA, OgrenciYanitiA));
                    ComboBox.Items.Add(new bComboBoxItem(OgrenciYanitiB, OgrenciYanitiB));
                    ComboBox.Items.Add(new bComboBoxItem(OgrenciYanitiC, OgrenciYanitiC));
                    ComboBox.Items.Add(new bComboBoxItem(OgrenciYanitiD, OgrenciYanitiD));
                    break;
                case SinavTurleri.SinavSistemi_O_Y_Tipi:
                case SinavTurleri.SinavSistemi_O_D_Tipi:
                case SinavTurleri.Tam_Deneme:
                case SinavTurleri.SinavSistemi_Ayrik_Kodlu2:
                    ComboBox.Items.Add(new bComboBoxItem("", ""));
                    ComboBox.Items.Add(new bComboBoxItem(OgrenciYanitiA, OgrenciYanitiA));
                    ComboBox.Items.Add(new bComboBoxItem(OgrenciYanitiB, OgrenciYanitiB));
                    ComboBox.Items.Add(new bComboBoxItem(OgrenciYanitiC, OgrenciYanitiC));
                    ComboBox.Items.Add(new bComboBoxItem(OgrenciYanitiD, OgrenciYanitiD));
                    ComboBox.Items.Add(new bComboBoxItem(OgrenciYanitiE, OgrenciYanitiE));
                    break;
                case SinavTurleri.Deneme:
                    break;
                case SinavTurleri.Resmi_Portre:
                    break;
            }
            // Selects the stored answer text; an empty stored answer matches the leading blank
            // item.
            ComboBox.SelectedValue = dataValue.ToString();
        }
    }

    /// <summary>
    /// Template for the editable score cell of written exam types: a numeric text box with two
    /// decimals, a minimum of 0 and at most four characters.
    /// </summary>
    private class TextBoxItemTemplate : ITemplate
    {
        private bTextBox TextBox;
        private readonly string DataField;
        private readonly SinavTurleri sinavTuru;

        public TextBoxItemTemplate(string dataField, SinavTurleri sinavTurleri)
        {
            DataField = dataField;
            sinavTuru = sinavTurleri;
        }

        /// <summary>
        /// ViewState is off, so the box's text after a postback comes from the posted value rather
        /// than from saved state; the ID rule matches the one used to find it again.
        /// </summary>
        public void InstantiateIn(System.Web.UI.Control container)
        {
            TextBox = new bTextBox
            {
                TextBoxFormat = bTextBox.bTextBoxFormatType.Amount,
                Width = Unit.Pixel(25),
                MaxLength = 4,
                EnableViewState = false,
                AutoPostBack = false,
                Precision = 2,
                MinAmount = 0,
                ID = ChangeControlId(container.ClientID, container.Parent.ClientID)
            };
            TextBox.DataBinding += TextBoxDataBinding;
            container.Controls.Add(TextBox);
        }


        /// <summary>
        /// Shows the stored score only when the row has a stored correctness value, and for written
        /// types attaches a focus script carrying the row's answer and question ids.
        /// </summary>
        private void TextBoxDataBinding(object sender, EventArgs e)
        {
            var gridDataItem = TextBox.NamingContainer as GridDataItem;
            if (gridDataItem == null) return;

            var dataValue = DataBinder.Eval(gridDataItem.DataItem, DataField);

            // Reaches the user control by walking exactly six Parent levels up from the grid item;
            // putting the grid inside another container changes that depth. An empty ISDOGRU cell
            // leaves the box blank.
            if (((DesktopModules_OD_SinavOgrencisi)gridDataItem.Parent.Parent.Parent.Parent.Parent.Parent).Server.HtmlDecode(
                gridDataItem[SinavOgrenciSoruCevaplariBLL.DAL.FIELD_ISDOGRU].Text).Trim() != string.Empty)
                TextBox.Text = dataValue.ToString();

            // The focus script passes the answer id and question id joined by '@', the same form
            // RAM_AjaxRequest splits on.
            switch (sinavTuru)
            {
                case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Okutman:
                case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Uzman:
                    TextBox.Attributes["onfocus"] = "this.className='EntryInputFocus';Control('" + ((GridDataItem)TextBox.Parent.Parent)[SinavOgrenciSoruCevaplariBLL.DAL.FIELD_SINAVOGRENCISORUCEVAPID].Text + "@" + ((GridDataItem)TextBox.Parent.Parent)[SinavSorulariBLL.DAL.FIELD_SORUID].Text + "');";
                    break;
            }            
        }
    }

    /// <summary>
    /// Builds the answer grid; the hidden columns added first carry the ids and scores that
    /// ItemDataBound, the templates and SinavOgrenciCevaplariSave read by column name.
    /// </summary>
    private void GrdOgrenciCevaplariCreate()
    {
        GrdOgrenciCevaplari = new bGrid {Width = Unit.Percentage(100), MasterTableView = {Width = Unit.Percentage(100), ID = "GRD_OC_MTV"}, ID = "GRD_OC", AllowMultiRowSelection = false, ClientSettings = {Selecting = {AllowRowSelect = false}, EnablePostBackOnRowClick = false}, EnableAJAX = false, AllowPaging = false};

        // Hidden column order does not matter, but the names do: rows are read with
        // item[fieldName], so renaming a field here breaks those lookups.
        GrdOgrenciCevaplari.ColumnList.Add(bGridColumnType.String, "", "", SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKSORUID, SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKSORUID, false, false);
        GrdOgrenciCevaplari.ColumnList.Add(bGridColumnType.String, "", "", SinavSorulariBLL.DAL.SP_FIELD_SORUTURID, SinavSorulariBLL.DAL.SP_FIELD_SORUTURID, false, false);
        GrdOgrenciCevaplari.ColumnList.Add(bGridColumnType.String, "", "", SinavlarBLL.DAL.FIELD_SINAVTURID, SinavlarBLL.DAL.FIELD_SINAVTURID, false, false);
        GrdOgrenciCevaplari.ColumnList.Add(bGridColumnType.String, "", "", SinavOgrenciSoruCevaplariBLL.DAL.FIELD_ALDIGIPUAN, SinavOgrenciSoruCevaplariBLL.DAL.FIELD_ALDIGIPUAN, false, false);
        GrdOgrenciCevaplari.ColumnList.Add(bGridColumnType.String, "", "", SinavOgrenciSoruCevaplariBLL.DAL.FIELD_SINAVOGRENCISORUCEVAPID, SinavOgrenciSoruCevaplariBLL.DAL.FIELD_SINAVOGRENCISORUCEVAPID, false, false);
        GrdOgrenciCevaplari.ColumnList.Add(bGridColumnType.String, "", "", SinavSorulariBLL.DAL.FIELD_SINAVSORUID, SinavSorulariBLL.DAL.FIELD_SINAVSORUID, false, false);
        GrdOgrenciCevaplari.ColumnList.Add(bGridColumnType.String, "", "", SinavSorulariBLL.DAL.FIELD_SORUID, SinavSorulariBLL.DAL.FIELD_SORUID, false, false);
        GrdOgrenciCevaplari.ColumnList.Add(bGridColumnType.String, "", "", SinavOgrenciSoruCevaplariBLL.DAL.FIELD_ISDOGRU, SinavOgrenciSoruCevaplariBLL.DAL.FIELD_ISDOGRU, false, false);

        // Question sequence number, the first visible column.
        GrdOgrenciCevaplari.ColumnList.Add(bGridColumnType.String, "", "", OgrenciSonuclariBLL.DAL.SP_FIELD_SORUSIRA, OgrenciSonuclariBLL.DAL.SP_FIELD_SORUSIRA, true, Unit.Percentage(10), HorizontalAlign.Center);

        // The answer column is editable only under the same school/MaxKurumSayisi test used for
        // the action bar buttons; otherwise it is plain text.
        if ((currentUser.isSinaviAcanOkul||(currentUser.MaxKurumSayisi < 90)))
        {
            // Written types get a score text box and show the two total boxes that ItemDataBound
            // fills; all other types get an answer combo box bound to the stored answer.
            switch (Sinav.SinavTurID)
            {
                case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Okutman:
                case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Uzman:
                    GrdOgrenciCevaplari.ColumnList.Add(bGridColumnType.Custom,
                        ResourceManager.GetString("SinavOgrencisi_AldigiPuan"), "",
                        OgrenciSonuclariBLL.DAL.SP_FIELD_OGRENCICEVAP, true,
                        Unit.Percentage(45),
                        new TextBoxItemTemplate(SinavOgrenciSoruCevaplariBLL.DAL.FIELD_ALDIGIPUAN, currentUser.AktifSinavTuru),
                        HorizontalAlign.Center);
                    bTextBox_cevapPuanToplam.Style[HtmlTextWriterStyle.Display] = "block";
                    bTextBox_OgrenciCevapPuanToplam.Style[HtmlTextWriterStyle.Display] = "block";
                    break;
                default:
                    GrdOgrenciCevaplari.ColumnList.Add(bGridColumnType.Custom,
                        ResourceManager.GetString("SinavOgrencisi_OgrenciCevap"), "",
                        OgrenciSonuclariBLL.DAL.SP_FIELD_OGRENCICEVAP, true,
                        Unit.Percentage(45),
                        new ComboBoxItemTemplate(OgrenciSonuclariBLL.DAL.SP_FIELD_OGRENCICEVAP, Sinav.SinavTurID),
                        HorizontalAlign.Center);
                    break;
            }
        }
        else
        {
            // Read-only answer column; its cells contain no combo or text box.
            GrdOgrenciCevaplari.ColumnList.Add(bGridColumnType.String, ResourceManager.GetString("SinavOgrencisi_OgrenciCevap"), "", OgrenciSonuclariBLL.DAL.SP_FIELD_OGRENCICEVAP, OgrenciSonuclariBLL.DAL.SP_FIELD_OGRENCICEVAP, true, Unit.Percentage(45), HorizontalAlign.Center);
        }

        // Written types show the question's full score; other types show the correct answer and
        // keep the question score hidden for ItemDataBound and saving.
        switch (Sinav.SinavTurID)
        {
            case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Okutman:
            case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Uzman:
                GrdOgrenciCevaplari.ColumnList.Add(bGridColumnType.String, ResourceManager.GetString("SinavOgrencisi_SoruPuani"), "", SinavSorulariBLL.DAL.FIELD_SORUPUANI, SinavSorulariBLL.DAL.FIELD_SORUPUANI, true, Unit.Percentage(45), HorizontalAlign.Center);
                break;
            default:
                GrdOgrenciCevaplari.ColumnList.Add(bGridColumnType.String, ResourceManager.GetString("SinavOgrencisi_DogruCevap"), "", OgrenciSonuclariBLL.DAL.SP_FIELD_DOGRUCEVAP, OgrenciSonuclariBLL.DAL.SP_FIELD_DOGRUCEVAP, true, Unit.Percentage(45), HorizontalAlign.Center);
                GrdOgrenciCevaplari.ColumnList.Add(bGridColumnType.String, "", "", SinavSorulariBLL.DAL.FIELD_SORUPUANI, SinavSorulariBLL.DAL.FIELD_SORUPUANI, false, false);
                break;
        }

        GrdOgrenciCevaplari.ApplyColumns();

        GrdOgrenciCevaplari.MasterTableView.AllowCustomSorting = false;

        // ItemDataBound finishes each row after the templates have been bound.
        GrdOgrenciCevaplari.NeedDataSource += GrdOgrenciCevaplariNeedDataSource;
        GrdOgrenciCevaplari.ItemDataBound += GrdOgrenciCevaplari_ItemDataBound;

        pnlOgrenciCevaplari.Controls.Clear();
        pnlOgrenciCevaplari.Controls.Add(GrdOgrenciCevaplari);
    }

    /// <summary>
    /// Per row, adapts the answer cell to the question and keeps the running totals of possible and
    /// earned score for written types.
    /// </summary>
    void GrdOgrenciCevaplari_ItemDataBound(object sender, GridItemEventArgs e)
    {
        // The header binds before the data rows, so resetting the totals here makes each rebind
        // sum from zero.
        if (e.Item is GridHeaderItem)
        {
            bTextBox_cevapPuanToplam.Text = "0";
            bTextBox_OgrenciCevapPuanToplam.Text = "0";
        }
        // All exceptions in the body are caught and ignored, so a row whose hidden cells cannot be
        // parsed keeps its bound state.
        if (!(e.Item is GridDataItem)) return;
        try
        {
            var item = (GridDataItem)e.Item;
            var sinavTuruId = item[SinavlarBLL.DAL.FIELD_SINAVTURID].Text;
            var soruTurId = item[SinavSorulariBLL.DAL.SP_FIELD_SORUTURID].Text;
            var sorupuani = item[SinavSorulariBLL.DAL.FIELD_SORUPUANI].Text;
            // The exam type comes from the hidden column in each row, not from Sinav.
            switch ((SinavTurleri)int.Parse(sinavTuruId))
            {
                case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Okutman:
                case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Uzman:
                    // The score text box created by TextBoxItemTemplate, found through the same
                    // ChangeControlId rule that named it.
                    var textbox = (bTextBox)item[OgrenciSonuclariBLL.DAL.SP_FIELD_OGRENCICEVAP].FindControl(ChangeControlId(item[OgrenciSonuclariBLL.DAL.SP_FIELD_OGRENCICEVAP].ClientID, item[OgrenciSonuclariBLL.DAL.SP_FIELD_OGRENCICEVAP].Parent.ClientID));
                    textbox.Attributes.Add("maxAmount", sorupuani);
                    textbox.Attributes.Add("MHesap", "1");

                    // Recalculates the student's total on the client when the box loses focus;
                    // maxAmount carries the question's score to the page.
                    textbox.Attributes["onblur"] = textbox.Attributes["onblur"] + "calcCevapToplam('" + bTextBox_OgrenciCevapPuanToplam.ClientID + "');";
                    // Server-side totals: for two questions worth 10 and 5 where the student has 7
                    // and 5, the boxes end at 15 and 12.
                    bTextBox_cevapPuanToplam.Text = (bTextBox_cevapPuanToplam.DecimalValue + Convert.ToDecimal(sorupuani)).Value.ToString();
                    bTextBox_OgrenciCevapPuanToplam.Text = (bTextBox_OgrenciCevapPuanToplam.DecimalValue + textbox.DecimalValue).Value.ToString();
                    break;
                default:
                    // Among non-written types, only Bo1uk questions are changed here; other
                    // question types keep the combo as bound.
                    switch ((SoruTurleri)int.Parse(soruTurId))
                    {
                        case SoruTurleri.Bo1uk:
                            // The correct-answer cell shows the question's score instead of an
                            // answer letter.
                            item[OgrenciSonuclariBLL.DAL.SP_FIELD_DOGRUCEVAP].Text = string.Format("Soru Puanı : {0}", sorupuani);
                            var puancbobox =
                                (bComboBox)
                                item[OgrenciSonuclariBLL.DAL.SP_FIELD_OGRENCICEVAP].FindControl(
                                    ChangeControlId(item[OgrenciSonuclariBLL.DAL.SP_FIELD_OGRENCICEVAP].ClientID,
                                        item[OgrenciSonuclariBLL.DAL.SP_FIELD_OGRENCICEVAP].Parent.ClientID));
                            // The combo becomes a free-text box without dropdown so a score can be
                            // typed; SinavOgrenciCevaplariSave parses its Text as the score.
                            puancbobox.Items.Clear();
                            puancbobox.ShowDropDownOnTextboxClick = false;
                            puancbobox.ShowToggleImage = false;
                            puancbobox.AllowCustomText = true;

                            // Shows the stored score when it parses as a decimal, otherwise leaves
                            // the box empty.
                            var val = 0M;
                            if (decimal.TryParse(item[OgrenciSonuclariBLL.DAL.SP_FIELD_ALDIGIPUAN].Text, out val))
                            {
                                puancbobox.Text = val.ToString();
                            }
                            else
                            {
                                puancbobox.Text = "";
                            }
                            break;
                    }
                    break;
            }
        }
        catch { }
    }

    /// <summary>
    /// Builds a control ID from a cell's ClientID by removing the parent's ClientID prefix, adding
    /// "_t" and removing every "ctl". Example: container "A_ctl01" with parent "A" gives "ctl01_t"
    /// and then "01_t".
    /// </summary>
    private static string ChangeControlId(string containerClientId, string containerParentClientId)
    {
        var temp = containerClientId.Replace(containerParentClientId + "_", "") + "_t";
        return temp.Replace("ctl", "");
    }

    /// <summary>
    /// Loads the selected student's answers for the selected subject into the answer grid.
    /// </summary>
    private void grdOgrenciCevaplariDataBind()
    {
        // Both a student and a subject must be selected; otherwise the grid gets no new data
        // source.
        if (SinavOgrenciId == string.Empty || SinavDersId == string.Empty) return;

        var ds = new OgrenciSonuclariBLL().FindOgrenciCevaplariWithSoruCevaplariBySinavOgrenciIDSinavDersID(SinavOgrenciId, SinavDersId);
        GrdOgrenciCevaplari.DataSource = ds;

        // For Tam_Deneme with at least one row, the booklet dropdown is set from the first row's
        // booklet type and the booklet save button is hidden.
        if ((currentUser.AktifSinavTuru == SinavTurleri.Tam_Deneme) && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
            var kitapcikTurleri = (KitapcikTurleri)ds.Tables[0].Rows[0][SinavKitapciklariBLL.DAL.FIELD_KITAPCIKTURID];
            ddlKitapcik.SelectedValueInt32 = (int)kitapcikTurleri;
            btnKitapcikKaydet.Visible = false;
        }
    }

    /// <summary>
    /// Called by the grid whenever it needs data, including after Rebind.
    /// </summary>
    private void GrdOgrenciCevaplariNeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        grdOgrenciCevaplariDataBind();
    }
    #endregion


    /// <summary>
    /// Switching to another subject stores its ids, clears the answer and question panes and
    /// reloads the answer grid.
    /// </summary>
    private void GrdSinavDersleriSelectedIndexChanged(object sender, EventArgs e)
    {
        // Nothing to do when no row is selected.
        if (GrdSinavDersleri.SelectedIndexes.Count <= 0) return;

        var gridDataItem = (GridDataItem)GrdSinavDersleri.SelectedItems[0];
        // Clicking the already selected subject does not reload.
        if (SinavDersId == gridDataItem[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text) return;

        SinavDersId = Server.HtmlDecode(gridDataItem[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].Text).Trim();
        SinavDersSabitId = Convert.ToInt32(Server.HtmlDecode(gridDataItem[SinavDersleriBLL.DAL.FIELD_SINAVDERSSABITID].Text).Trim());

        // The panes showed content for a question of the previous subject.
        yanitDiv.InnerHtml = string.Empty;
        soruDiv.InnerHtml = string.Empty;

        GrdOgrenciCevaplari.Rebind();
    }

    /// <summary>
    /// Supplies the per-subject result rows for the selected student; with no student the grid gets
    /// no data source.
    /// </summary>
    private void GrdSinavDersleriNeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (SinavOgrenciId == string.Empty) return;
        GrdSinavDersleri.DataSource = new OgrenciSonuclariBLL().FindOgrenciSonuclariWithDersAdiSoruSayisiBySinavOgrenciID(SinavOgrenciId);
    }

    #region grdOgrenciPuanSira


    /// <summary>
    /// Rank/score rows for the selected student; no data source while no student is selected.
    /// </summary>
    protected void grdOgrenciPuanSira_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        if (SinavOgrenciId == string.Empty) return;
        grdOgrenciPuanSira.DataSource = new OgrenciSonuclariBLL().FindOgrenciPuanSiralariWithPuanlariBySinavOgrenciID(SinavOgrenciId);
    }

    protected void grdOgrenciPuanSira_ColumnCreated(object sender, GridColumnCreatedEventArgs e)
    {
        var column = e.Column;

        int siralamaTipId;

        // Non-numeric names other than the two known fields keep their generated headers.
        if (!int.TryParse(column.UniqueName, out siralamaTipId))
        {
            if (column.UniqueName == OgrenciSonuclariBLL.DAL.SP_FIELD_PUANTIPKODU)
                column.HeaderText = ResourceManager.GetString("SinavOgrencisi_PuanTipKodu");
            else if (column.UniqueName == OgrenciSonuclariBLL.DAL.SP_FIELD_PUAN)
                column.HeaderText = ResourceManager.GetString("SinavOgrencisi_Puan");
        }
        else
        {
            // Numeric names that are not defined enum values keep their generated headers.
            if (Enum.IsDefined(typeof(PuanSiralamaTipleri), siralamaTipId))
            {
                var siralamatipi = (PuanSiralamaTipleri)Enum.Parse(typeof(PuanSiralamaTipleri), column.UniqueName, true);
                switch (siralamatipi)
                {                    
                    case PuanSiralamaTipleri.IlceSiralamasi:
                        column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanSiralamaTipleri), PuanSiralamaTipleri.IlceSiralamasi));
                        break;
                    case PuanSiralamaTipleri.IlSiralamasi:
                        column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanSiralamaTipleri), PuanSiralamaTipleri.IlSiralamasi));
                        break;
                    case PuanSiralamaTipleri.BolgeSiralamasi:
                        column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanSiralamaTipleri), PuanSiralamaTipleri.BolgeSiralamasi));
                        break;
                    case PuanSiralamaTipleri.TurkiyeSiralamasi:
                        column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanSiralamaTipleri), PuanSiralamaTipleri.TurkiyeSiralamasi));
                        break;
                    case PuanSiralamaTipleri.KurumSiralamasi:
                        column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanSiralamaTipleri), PuanSiralamaTipleri.KurumSiralamasi));
                        break;
                }
            }
        }

    }

    #endregion

    /// <summary>
    /// Reads the active exam and stores it in the Sinav ViewState property.
    /// </summary>
    private void LoadSinav()
    {
        var sinav = new SinavlarBLL();
        sinav.Get(currentUser.AktifSinavID);
        Sinav = sinav;
    }
    /// <summary>
    /// Fills the class dropdown with distinct non-empty class codes of this exam's students for the
    /// user's school and user, headed by an empty item.
    /// </summary>
    private void LoadSinavSiniflari()
    {
        var ogrenciler = new SinavOgrencileriBLL().FindBySinavIDOkulIDUserID_Rpt(currentUser.AktifSinavID,
                                                                                 currentUser.OkulID,
                                                                                 currentUser.Kullanici.UserID,
                                                                                 KurumNitelikleri.FenTeknolojiProje);

        if (ogrenciler == null) return;

        if (ogrenciler.Tables.Count == 0) return;

        if (ogrenciler.Tables[0].Rows.Count == 0) return;

        // Distinct over the class code column only, so each code appears once.
        var SinifYerleri = ogrenciler.Tables[0].DefaultView.ToTable(true,
                                                                    SinavOgrencileriBLL.DAL.FIELD_SINIFKODU);

        // Empty codes are dropped from the view that is bound.
        SinifYerleri.DefaultView.RowFilter = SinavOgrencileriBLL.DAL.FIELD_SINIFKODU + "<>" + "''";

        ddlSinif.DataSource = SinifYerleri.DefaultView;
        ddlSinif.DataValueField = SinavOgrencileriBLL.DAL.FIELD_SINIFKODU;
        ddlSinif.DataBind();

        // The leading empty item lets no class be chosen.
        ddlSinif.Items.Insert(0, "");
    }
    private void LoadCinsiyet()
    {
        ddlCinsiyet.DataSourceEnum = typeof(Cinsiyet);
        ddlCinsiyet.DataBind();
    }
    /// <summary>
    /// Adds one item per KitapcikTurleri name, in declaration order, with values "1", "2", … up to
    /// the given count, then a blank item at the top. With 2 the dropdown is blank, first name
    /// ("1"), second name ("2").
    /// </summary>
    private void LoadSinavKitapciklari(int aktifSinavKitapcikSayisi)
    {
        // A count of 0 leaves the dropdown empty, without the blank item.
        if (aktifSinavKitapcikSayisi.Equals(0)) return;

        var kitapcikId = 1;
        var enumYaziSecenekleri = Enum.GetNames(typeof(KitapcikTurleri));
        // Item text is the resource string named by the enum member; the value is the running
        // position, not the enum's own value.
        foreach (var sb in enumYaziSecenekleri)
        {
            ddlKitapcik.Items.Add(new ListItem(ResourceManager.GetString(sb), kitapcikId.ToString()));
            kitapcikId++;
            if (kitapcikId > aktifSinavKitapcikSayisi) break;
        }
        ddlKitapcik.Items.Insert(0, "");
    }
    /// <summary>
    /// Handles a student chosen in the list control: stores the id, creates default answer rows
    /// where the exam needs them, then reloads every part of the form.
    /// </summary>
    private void SinavOgrencileriUpdateData(object sender, DesktopModules_Sinav_SinavOgrencileri.UpdateDataEventArgs e)
    {
        // An empty value leaves the current student and form unchanged.
        if (e.DataValue == string.Empty) return;

        SinavOgrenciId = Server.HtmlDecode(e.DataValue).Trim();
        YaziliKlasikSinavControlAndUpdateInsertOgrenciCevaplari();
        UpdateData();
    }

    /// <summary>
    /// Creates zero-score answer and result rows for a newly chosen student, but only for exam
    /// setups that call for it.
    /// </summary>
    private void YaziliKlasikSinavControlAndUpdateInsertOgrenciCevaplari()
    {
        try
        {
            var control = false;
            // Applies to the two written types with YaziliMulakat application, and to the two
            // Ayrik_Kodlu types when the user's active program is FenrarioSinavYonetimSistemi.
            switch (Sinav.SinavTurID)
            {
                case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Okutman:
                case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Uzman:
                    if (Sinav.SinavUygulamaSekliID == SinavUygulamaSekilleri.YaziliMulakat)
                        control = true;
                    break;
                case SinavTurleri.SinavSistemi_Ayrik_Kodlu:
                case SinavTurleri.SinavSistemi_Ayrik_Kodlu2:
                    if (currentUser.AktifFenrarioProgramID == FenrarioProgramlari.FenrarioSinavYonetimSistemi)
                        control = true;
                    break;
            }

            if (!control)
                return;

            // Nothing is created when there is no booklet or the first booklet has no questions.
            if (SinavKitapciklari.Count > 0)
            {
                if (SinavKitapciklari[0].SinavKitapcikSorulari.Count > 0)
                {
                    SinavOgrenciSoruCevaplariSaveForYaziliKlasikSinav();
                }
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Builds one zero-score answer row per question of the first booklet and one zero result row
    /// per subject that has none yet, then saves them with the booklet assignment in one
    /// transaction.
    /// </summary>
    private void SinavOgrenciSoruCevaplariSaveForYaziliKlasikSinav()
    {
        try
        {
            var sinavOgrenciSoruCevaplariBlls = new List<SinavOgrenciSoruCevaplariBLL>();
            // Each row gets a new GUID; rows are always built from the first booklet's questions.
            foreach (var sinavKitapcikSorulariBlls in SinavKitapciklari[0].SinavKitapcikSorulari)
            {
                var sinavOgrenciSoruCevapBll = new SinavOgrenciSoruCevaplariBLL
                {
                    SinavOgrenciSoruCevapID = Guid.NewGuid().ToString(),
                    SinavOgrenciID = SinavOgrenciId,
                    SinavSoruID = sinavKitapcikSorulariBlls.SinavSoruID,
                    AldigiPuan = 0
                };
                sinavOgrenciSoruCevaplariBlls.Add(sinavOgrenciSoruCevapBll);
            }

            // Subject result rows are added only for subjects with no existing result for this
            // student.
            var SinavDersleriForDersSonuclari = SinavDersleriBLL.SinavDersleriFindBySinavIdForOgrenciCevaplariUseList(Sinav.SinavID);
            var ogrenciSonuclariBll = new List<OgrenciSonuclariBLL>();
            var OgrenciSonuclari = new OgrenciSonuclariBLL().FindOgrenciSonuclariWithDersAdiSoruSayisiBySinavOgrenciID(SinavOgrenciId);
            foreach (var sinavDersleriBll in SinavDersleriForDersSonuclari)
            {
                // Filters the student's existing result rows by subject id with a DataTable
                // expression.
                var Rows = OgrenciSonuclari.Tables[0].Select(OgrenciSonuclariBLL.DAL.FIELD_SINAVDERSID + "='" + sinavDersleriBll.SinavDersID + "'");
                if (Rows.Length == 0)
                {
                    var ogrenciSonuclariBllTemp = new OgrenciSonuclariBLL
                    {
                        OgrenciSonucID = Guid.NewGuid().ToString(),
                        SinavOgrenciID = SinavOgrenciId,
                        SinavDersID = sinavDersleriBll.SinavDersID,
                        DogruSayisi = 0,
                        YanlisSayisi = 0,
                        BosSayisi = 0,
                        Net = 0
                    };
                    ogrenciSonuclariBll.Add(ogrenciSonuclariBllTemp);
                }
            }

            // Booklet assignment, answer rows and result rows commit together or are rolled back
            // together.
            using (var transaction = SinavlarBLL.DAL.GetTransaction())
            {
                try
                {
                    var ogrenciKitapcigi = new SinavOgrencileriBLL();
                    ogrenciKitapcigi.Get(SinavOgrenciId);
                    // A student with no booklet gets the first booklet; an existing assignment is
                    // kept.
                    if (ogrenciKitapcigi.SinavKitapcikID == string.Empty)
                    {
                        ogrenciKitapcigi.SinavKitapcikID = SinavKitapciklari[0].SinavKitapcikID;
                        ogrenciKitapcigi.Save(transaction);
                    }
                    // The answer rows are turned into XML and saved through SaveYaziliKlasik using
                    // the exam's application type.
                    SinavOgrenciSoruCevaplariBLL.SaveYaziliKlasik(
                        SNV_XMLConverter.MakeXmlForSinavOgrenciSoruCevaplari(
                            sinavOgrenciSoruCevaplariBlls, Sinav.SinavUygulamaSekliID), transaction);
                    // Result rows are saved only when at least one subject lacked a result.
                    if (ogrenciSonuclariBll.Count != 0)
                        OgrenciSonuclariBLL.Save(
                            OD_XMLConverter.MakeXmlForOgrenciSonuclari(ogrenciSonuclariBll), transaction);

                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    throw ex;
                }
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Sets cevap to the choice-order entry whose CevapSiklariSirasi equals the given position, or
    /// to null when none matches.
    /// </summary>
    private static void CevapKarsilastir(List<SinavKitapcikSoruCevapSiralariBLL> sinavKitapcikSoruCevapSiralariBlls,
                                         CevapSiklariSirasi cevapSiklariSirasi,
                                         ref SinavKitapcikSoruCevapSiralariBLL cevap)
    {
        cevap =
            sinavKitapcikSoruCevapSiralariBlls.Find(
                sinavKitapcikSoruCevapSiralariBll =>
                sinavKitapcikSoruCevapSiralariBll.CevapSiklariSirasi == (int)cevapSiklariSirasi);
    }

    /// <summary>
    /// Reads every row of the answer grid, decides each answer's score and correctness, computes
    /// the subject's correct, wrong, blank and net counts, and saves answers and the result in one
    /// transaction.
    /// </summary>
    private void SinavOgrenciCevaplariSave()
    {
        var ogrenciSonuclari = new List<OgrenciSonuclariBLL>();
        var sinavOgrenciSoruCevaplari = new List<SinavOgrenciSoruCevaplariBLL>();
        try
        {
            var sinavKitapcikSorulari = new List<SinavKitapcikSorulariBLL>();
            // Non-written types need the booklet chosen in ddlKitapcik, narrowed to the selected
            // subject's questions; a booklet matching one of SinavKitapciklari must be selected.
            switch (Sinav.SinavTurID)
            {
                case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Okutman:
                case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Uzman:
                    break;
                default:
                    // Matches the dropdown value against the booklet type as an int.
                    var ogrenciKitapcigi = SinavKitapciklari.Find(
                        ogrSinavKitapcigi => (int)ogrSinavKitapcigi.KitapcikTurID == ddlKitapcik.SelectedValueInt32);

                    var sinavKitapcigi = SinavKitapciklari.Find(sinavKitapciklariBll => sinavKitapciklariBll.KitapcikTurID == ogrenciKitapcigi.KitapcikTurID);

                    // Only questions whose SP_SinavDersSabitID equals SinavDersSabitId are kept,
                    // so rows from other subjects find no booklet question.
                    sinavKitapcikSorulari = sinavKitapcigi.SinavKitapcikSorulari.FindAll(sinavKitapcikSorulari => sinavKitapcikSorulari.SP_SinavDersSabitID == SinavDersSabitId);

                    break;
            }


            // One answer row is built for each visible row of the grid.
            foreach (GridDataItem item in GrdOgrenciCevaplari.Items)
            {
                // Keeps the stored answer id when the hidden cell is non-blank after HTML
                // decoding, otherwise assigns a new GUID.
                var sinavOgrenciSoruCevap = new SinavOgrenciSoruCevaplariBLL
                {
                    SinavOgrenciSoruCevapID = Server.HtmlDecode(item[SinavOgrenciSoruCevaplariBLL.DAL.FIELD_SINAVOGRENCISORUCEVAPID].Text).Trim() != string.Empty ? item[SinavOgrenciSoruCevaplariBLL.DAL.FIELD_SINAVOGRENCISORUCEVAPID].Text : Guid.NewGuid().ToString(),
                    SinavOgrenciID = SinavOgrenciId,
                    SinavSoruID = item[SinavSorulariBLL.DAL.FIELD_SINAVSORUID].Text
                };
                // Written types read a typed score; other types read a typed score for Bo1uk
                // questions or a chosen letter for the rest.
                switch (Sinav.SinavTurID)
                {
                    case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Okutman:
                    case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Uzman:
                    {
                        var textbox = (bTextBox)item[OgrenciSonuclariBLL.DAL.SP_FIELD_OGRENCICEVAP].FindControl(ChangeControlId(item[OgrenciSonuclariBLL.DAL.SP_FIELD_OGRENCICEVAP].ClientID, item[OgrenciSonuclariBLL.DAL.SP_FIELD_OGRENCICEVAP].Parent.ClientID));
                        var sorupuani = item[SinavSorulariBLL.DAL.FIELD_SORUPUANI].Text;
                        // An empty box leaves score and correctness unset; any non-numeric text
                        // stops the whole save with the range message.
                        if (textbox.Text != string.Empty)
                        {
                            var result = 0M;
                            if (decimal.TryParse(textbox.Text, out result))
                            {
                                sinavOgrenciSoruCevap.AldigiPuan = result;
                                // A written answer counts as correct only when it equals the full
                                // question score, so 10 of 10 is correct and 7 of 10 is wrong.
                                sinavOgrenciSoruCevap.IsDogru = Convert.ToDecimal(sorupuani) == sinavOgrenciSoruCevap.AldigiPuan;
                            }
                            else
                            {
                                throw new Exception(string.Format("Lütfen 0 - {0} arasında bir puan giriniz.", sorupuani));
                            }
                        }
                        break;
                    }
                    default:
                        {
                            // Links the grid row to its booklet question by the hidden
                            // booklet-question id.
                            var sinavKitapcikSoruId = item[SinavKitapcikSorulariBLL.DAL.FIELD_SINAVKITAPCIKSORUID].Text;
                            var soruTurId = item[SinavSorulariBLL.DAL.SP_FIELD_SORUTURID].Text;

                            var sinavKitapcikSorulariBll =
                                sinavKitapcikSorulari.Find(
                                    sinavKitapcikSorulariBll =>
                                    sinavKitapcikSorulariBll.SinavKitapcikSoruID == sinavKitapcikSoruId);

                            var textbox = (bComboBox)item[OgrenciSonuclariBLL.DAL.SP_FIELD_OGRENCICEVAP].FindControl(
                                ChangeControlId(item[OgrenciSonuclariBLL.DAL.SP_FIELD_OGRENCICEVAP].ClientID,
                                                item[OgrenciSonuclariBLL.DAL.SP_FIELD_OGRENCICEVAP].Parent.ClientID));

                            var sinavKitapcikSoruCevapSirasi = new SinavKitapcikSoruCevapSiralariBLL();

                            // Bo1uk questions take the typed score; correctness is null for both
                            // Ayrik_Kodlu types and otherwise true only at full score.
                            if (int.Parse(soruTurId) == (int)SoruTurleri.Bo1uk)
                            {
                                var result = 0M;

                                if (decimal.TryParse(textbox.Text, out result))
                                {
                                    sinavOgrenciSoruCevap.AldigiPuan = result;

                                    // The int casts compare the same enum values as the other
                                    // switches.
                                    if (((int)Sinav.SinavTurID == (int)SinavTurleri.SinavSistemi_Ayrik_Kodlu) ||
                                        (int)Sinav.SinavTurID == (int)SinavTurleri.SinavSistemi_Ayrik_Kodlu2)
                                        sinavOgrenciSoruCevap.IsDogru = null;
                                    else
                                    {
                                        sinavOgrenciSoruCevap.IsDogru = (Convert.ToDecimal(item[SinavSorulariBLL.DAL.FIELD_SORUPUANI].Text) == sinavOgrenciSoruCevap.AldigiPuan);
                                    }
                                }
                                else
                                {
                                    throw new Exception(string.Format("Lütfen 0 - {0} arasında bir puan giriniz.", sinavKitapcikSorulariBll.SP_SoruPuani));
                                }
                                // This break leaves the outer switch, so Bo1uk rows skip the
                                // question-status handling and full-score assignment below.
                                break;
                            }
                            else
                            {
                                // A letter is mapped to its choice position in this booklet's
                                // order, and correctness comes from comparing that choice's answer
                                // id with the question's correct answer id; a blank selection
                                // leaves both unset.
                                switch (textbox.SelectedValue)
                                {
                                    case OgrenciYanitiA:
                                        CevapKarsilastir(sinavKitapcikSorulariBll.SinavKitapcikSoruCevapSiralari, CevapSiklariSirasi.A, ref sinavKitapcikSoruCevapSirasi);
                                        sinavOgrenciSoruCevap.SinavKitapcikSoruCevapSiraID = sinavKitapcikSoruCevapSirasi.SinavKitapcikSoruCevapSiraID;
                                        sinavOgrenciSoruCevap.IsDogru = SinavOgrenciSoruCevaplariBLL.OgrenciYanitiIsDogru(sinavKitapcikSoruCevapSirasi.SoruCevaplariID, sinavKitapcikSorulariBll.SP_SoruCevaplariID);
                                        break;
                                    case OgrenciYanitiB:
                                        CevapKarsilastir(sinavKitapcikSorulariBll.SinavKitapcikSoruCevapSiralari, CevapSiklariSirasi.B, ref sinavKitapcikSoruCevapSirasi);
                                        sinavOgrenciSoruCevap.SinavKitapcikSoruCevapSiraID = sinavKitapcikSoruCevapSirasi.SinavKitapcikSoruCevapSiraID;
                                        sinavOgrenciSoruCevap.IsDogru = SinavOgrenciSoruCevaplariBLL.OgrenciYanitiIsDogru(sinavKitapcikSoruCevapSirasi.SoruCevaplariID, sinavKitapcikSorulariBll.SP_SoruCevaplariID);
                                        break;
                                    case OgrenciYanitiC:
                                        CevapKarsilastir(sinavKitapcikSorulariBll.SinavKitapcikSoruCevapSiralari, CevapSiklariSirasi.C, ref sinavKitapcikSoruCevapSirasi);
                                        sinavOgrenciSoruCevap.SinavKitapcikSoruCevapSiraID = sinavKitapcikSoruCevapSirasi.SinavKitapcikSoruCevapSiraID;
                                        sinavOgrenciSoruCevap.IsDogru = SinavOgrenciSoruCevaplariBLL.OgrenciYanitiIsDogru(sinavKitapcikSoruCevapSirasi.SoruCevaplariID, sinavKitapcikSorulariBll.SP_SoruCevaplariID);
                                        break;
                                    case OgrenciYanitiD:
                                        CevapKarsilastir(sinavKitapcikSorulariBll.SinavKitapcikSoruCevapSiralari, CevapSiklariSirasi.D, ref sinavKitapcikSoruCevapSirasi);
                                        sinavOgrenciSoruCevap.SinavKitapcikSoruCevapSiraID = sinavKitapcikSoruCevapSirasi.SinavKitapcikSoruCevapSiraID;
                                        sinavOgrenciSoruCevap.IsDogru = SinavOgrenciSoruCevaplariBLL.OgrenciYanitiIsDogru(sinavKitapcikSoruCevapSirasi.SoruCevaplariID, sinavKitapcikSorulariBll.SP_SoruCevaplariID);
                                        break;
                                    case OgrenciYanitiE:
                                        CevapKarsilastir(sinavKitapcikSorulariBll.SinavKitapcikSoruCevapSiralari, CevapSiklariSirasi.E, ref sinavKitapcikSoruCevapSirasi);
                                        sinavOgrenciSoruCevap.SinavKitapcikSoruCevapSiraID = sinavKitapcikSoruCevapSirasi.SinavKitapcikSoruCevapSiraID;
                                        sinavOgrenciSoruCevap.IsDogru = SinavOgrenciSoruCevaplariBLL.OgrenciYanitiIsDogru(sinavKitapcikSoruCevapSirasi.SoruCevaplariID, sinavKitapcikSorulariBll.SP_SoruCevaplariID);
                                        break;
                                }
                            }

                            // The status is stored on the row so the blank count can exclude
                            // TüküzYanliş questions.
                            sinavOgrenciSoruCevap.SP_SinavSoruDurumu = (SinavSoruDurumlari)sinavKitapcikSorulariBll.SP_SinavSoruDurumID;

                            // Iptal questions count as correct for everyone; TüküzYanliş questions
                            // count as neither correct, wrong nor blank.
                            switch ((SinavSoruDurumlari)sinavKitapcikSorulariBll.SP_SinavSoruDurumID)
                            {
                                case SinavSoruDurumlari.Iptal:
                                    sinavOgrenciSoruCevap.IsDogru = true;
                                    break;
                                case SinavSoruDurumlari.TüküzYanliş:
                                    sinavOgrenciSoruCevap.IsDogru = null;
                                    break;
                            }

                            // Every correct answer, cancelled questions included, earns the
                            // question's full score.
                            if (sinavOgrenciSoruCevap.IsDogru != null)
                                if (sinavOgrenciSoruCevap.IsDogru.Value)
                                    sinavOgrenciSoruCevap.AldigiPuan = sinavKitapcikSorulariBll.SP_SoruPuani;

                            break;
                        }
                }
                sinavOgrenciSoruCevaplari.Add(sinavOgrenciSoruCevap);
            }


            // A new result row with a new GUID is built for the selected student and subject on
            // every save.
            var ogrenciSonucu = new OgrenciSonuclariBLL
            {
                OgrenciSonucID = Guid.NewGuid().ToString(),
                SinavOgrenciID = SinavOgrenciId,
                SinavDersID = SinavDersId
            };

            // Correct counts IsDogru true, wrong counts IsDogru false.
            var resultList = sinavOgrenciSoruCevaplari.FindAll(
                    soscBll => soscBll.IsDogru != null && soscBll.IsDogru.Value);

            ogrenciSonucu.DogruSayisi = resultList.Count;

            resultList = sinavOgrenciSoruCevaplari.FindAll(
                   soscBll => soscBll.IsDogru != null && (bool)soscBll.IsDogru == false);

            ogrenciSonucu.YanlisSayisi = resultList.Count;

            // Blank counts rows with no correctness, leaving out TüküzYanliş questions, which also
            // have none.
            resultList = sinavOgrenciSoruCevaplari.FindAll(
                    soscBll => soscBll.IsDogru == null && soscBll.SP_SinavSoruDurumu != SinavSoruDurumlari.TüküzYanliş);

            ogrenciSonucu.BosSayisi = resultList.Count;

            // Every DogruSilenYanlisSayisi wrong answers take away one correct: 10 correct, 8
            // wrong and a value of 4 give 10 − 8/4 = 8. With 0 the net is the correct count.
            if (Sinav.DogruSilenYanlisSayisi != 0)
            {
                ogrenciSonucu.Net = ogrenciSonucu.DogruSayisi - (ogrenciSonucu.YanlisSayisi / Sinav.DogruSilenYanlisSayisi);
            }
            else
            {
                ogrenciSonucu.Net = ogrenciSonucu.DogruSayisi;
            }
            ogrenciSonuclari.Add(ogrenciSonucu);
        }
        catch (Exception ex)
        {
            throw ex;
        }

        // Answers and result are saved in one transaction and rolled back together when either
        // save throws.
        using (var transaction = SinavOgrencileriBLL.DAL.GetTransaction())
        {
            try
            {
                SinavOgrenciSoruCevaplariBLL.SaveDersCevaplari(
                    SNV_XMLConverter.MakeXmlForSinavOgrenciSoruCevaplari(
                        sinavOgrenciSoruCevaplari, Sinav.SinavUygulamaSekliID), transaction);
                OgrenciSonuclariBLL.Save(OD_XMLConverter.MakeXmlForOgrenciSonuclari(ogrenciSonuclari), transaction);

                transaction.Commit();
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                throw ex;
            }
        }
    }

    /// <summary>
    /// Imports per-question scores from an uploaded CSV, checks each line, and sends all lines as
    /// one XML document to the update routine for the active exam.
    /// </summary>
    private void LoadOgrenciCevaplariFromCSV()
    {
       
        if (BUploadOgrenciYanitlari.UploadedFiles.Count <= 0)
            return;

        try
        {
            // The whole upload is read into memory before being split into lines.
            var fileLen = BUploadOgrenciYanitlari.UploadedFiles[0].InputStream.Length;
            var input = new byte[fileLen];
            BUploadOgrenciYanitlari.UploadedFiles[0].InputStream.Read(input, 0, (int)fileLen);
            // Lines are processed from index 1, so the first entry returned is never imported.
            var cevaplar = SinavOgrenciSoruCevaplariBLL.SplitOptikDosya(input);
            var sepChar = new string[] { ";", "," };
            var cevapXml = new System.Text.StringBuilder();
            var writer = XmlWriter.Create(cevapXml);
            writer.WriteStartElement("Nodes");
            var ogNo = "";
            var no = 0;
            // Expected fields: student number, question sequence, maximum score and earned score,
            // separated by ';' or ','.
            for (var i = 1; i < cevaplar.Length; i++)
            {
                var cevap = cevaplar[i].Trim();
                // Single and double quotes become backticks before splitting.
                cevap = cevap.Replace("'", "`");
                cevap = cevap.Replace('\"', '`');
                if (cevap == "") continue;
                var cevapStr = cevap.Split(sepChar, StringSplitOptions.None);
                // The sequence counter restarts whenever the student number differs from the
                // previous line, so one student's lines must be contiguous and numbered 1, 2, 3….
                if (ogNo != cevapStr[0].Trim())
                {
                    ogNo = cevapStr[0].Trim();
                    no = 0;
                }
                no++;
                var hata = false;
                // Fewer than four fields is an error.
                if(cevapStr.Length <4)
                {
                    hata = true;
                }
                // The sequence field must equal the running counter: lines "5;1;10;7", "5;2;5;5",
                // "6;1;10;3" pass, while a second "5" line numbered 3 fails.
                if (!hata && int.Parse(cevapStr[1]) != no) hata = true;
                // The earned score may not exceed the maximum score; non-numeric fields make
                // int.Parse throw, which the outer catch reports.
                if (!hata && int.Parse(cevapStr[3]) > int.Parse(cevapStr[2])) hata = true;
                // The first bad line stops the import with its index, and nothing is saved.
                if (hata)
                {
                    new bMessageBox(this).showMessage(string.Format(ResourceManager.GetString("SinavCevapAnahtari_CSVFileStructureErrorLine"), "", i.ToString(), ""));
                    return;
                }
                // Only student number, running sequence and earned score are written; the maximum
                // score is used for the check only.
                writer.WriteStartElement("Soru");
                writer.WriteAttributeString(OgrencilerBLL.DAL.FIELD_OGRENCINUMARASI, cevapStr[0]);
                writer.WriteAttributeString(SinavKitapcikSorulariBLL.DAL.FIELD_SIRA, no.ToString());
                writer.WriteAttributeString(SinavSorulariBLL.DAL.FIELD_SORUPUANI, cevapStr[3]);
                writer.WriteEndElement();
            }
            writer.Close();
            var cvp = new SinavOgrenciSoruCevaplariBLL();
            // All lines are applied in one call for the active exam, then the form is reloaded for
            // the current student.
            cvp.SinavOgrenciSoruCevaplari_UpdateFromCSV(currentUser.AktifSinavID, cevapXml.ToString());
            UpdateData();
            new bMessageBox(this).showMessage("SinavOgrencisi_ImportCSVOK");
        }
        catch (Exception ex)
        {   
            new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
        }
    }

    /// <summary>
    /// Dispatches action bar clicks: CSV import, or saving the answer grid followed by a message.
    /// </summary>
    protected void actionBarOgrenciCevaplari_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.SinavOgrencisiCSVYukle:
                LoadOgrenciCevaplariFromCSV();
                break;
            // Save failures, including the score range messages, are shown through the same
            // startup script key as the success message.
            case ActionBarButtonType.Save:
                try
                {
                    SinavOgrenciCevaplariSave();
                    // Rebinding the subject grid shows the counts just saved.
                    GrdSinavDersleri.Rebind();
                    Page.ClientScript.RegisterStartupScript(Page.GetType(), "mesaj", "<script>" + new bMessageBox(this).getInformationMessage((ResourceManager.GetString("SinavOgrencisi_KayitBasariliMsg"))) + "</script>");
                }
                catch (Exception ex)
                {
                    Page.ClientScript.RegisterStartupScript(Page.GetType(), "mesaj", "<script>" + new bMessageBox(this).getInformationMessage((new ExceptionManager(ex).Message)) + "</script>");
                }
                break;
            // These buttons perform no action.
            case ActionBarButtonType.Add:
            case ActionBarButtonType.Update:
            case ActionBarButtonType.Delete:
                break;
        }
    }

    /// <summary>
    /// Reloads the form for SinavOgrenciId: CSV row and button state, student fields, and the three
    /// grids with the first subject selected.
    /// </summary>
    private void UpdateData()
    {
        var sinav = new SinavlarBLL();
        sinav.Get(currentUser.AktifSinavID);

        // The CSV row is shown only for the two written types.
        trCSV.Style[HtmlTextWriterStyle.Display] = "none";
        if (sinav.SinavTurID == SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Okutman ||
            sinav.SinavTurID == SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Uzman)
        {
            // Relies on the CSV button being at index 0 for these types, as added in Page_Load.
            if (actionBarOgrenciCevaplari.ButtonList.Count > 0 && SinaviDegistirmeYetkisi())
            {
                actionBarOgrenciCevaplari.ButtonList[0].Enabled = true;
            }
            trCSV.Style[HtmlTextWriterStyle.Display] = "block";
        }

        // Stops after the CSV setup when the student lookup returns no dataset, no table or no
        // row.
        var ds = SinavOgrencileriBLL.FindBySinavOgrenciID(SinavOgrenciId);

        if (ds == null) return;

        if (ds.Tables.Count == 0) return;

        if (ds.Tables[0].Rows.Count == 0) return;


        yanitDiv.InnerHtml = string.Empty;
        soruDiv.InnerHtml = string.Empty;

        // Student fields come from the first row of the lookup.
        txtTcKimlikNo.Text = ds.Tables[0].Rows[0][KisilerBLL.DAL.FIELD_TCKIMLIKNO].ToString();
        txtAdi.Text = ds.Tables[0].Rows[0][KisilerBLL.DAL.FIELD_ADI].ToString();
        txtSoyadi.Text = ds.Tables[0].Rows[0][KisilerBLL.DAL.FIELD_SOYADI].ToString();
        ddlCinsiyet.SelectedValue = ds.Tables[0].Rows[0][KisilerBLL.DAL.FIELD_CINSIYET_ID].ToString();

        txtNo.Text = ds.Tables[0].Rows[0][SinavOgrencileriBLL.DAL.FIELD_OGRENCINUMARASI].ToString();
        ddlKitapcik.SelectedValue = ds.Tables[0].Rows[0][SinavKitapciklariBLL.DAL.FIELD_KITAPCIKTURID].ToString();
        ddlSinif.SelectedValue = ds.Tables[0].Rows[0][SinavOgrencileriBLL.DAL.FIELD_SINIFKODU].ToString();

        // Clearing the data source before Rebind makes each grid request fresh data through
        // NeedDataSource.
        grdOgrenciPuanSira.DataSource = null;
        grdOgrenciPuanSira.Rebind();

        GrdSinavDersleri.DataSource = null;
        GrdSinavDersleri.Rebind();

        // With no subject rows the answer grid is left as it was.
        if (GrdSinavDersleri.Items.Count <= 0) return;

        // The first subject is selected and its ids stored, so the answer grid below loads that
        // subject.
        GrdSinavDersleri.Items[0].Selected = true;
        SinavDersId = Server.HtmlDecode(((GridDataItem)GrdSinavDersleri.SelectedItems[0])[OgrenciSonuclariBLL.DAL.FIELD_SINAVDERSID].Text).Trim();
        SinavDersSabitId = Convert.ToInt32(Server.HtmlDecode(((GridDataItem)GrdSinavDersleri.SelectedItems[0])[SinavDersleriBLL.DAL.FIELD_SINAVDERSSABITID].Text).Trim());

        GrdOgrenciCevaplari.DataSource = null;
        GrdOgrenciCevaplari.Rebind();
    }

    /// <summary>
    /// Handles AJAX requests for written exam types: shows the focused row's stored answer content
    /// and the question content in their panes.
    /// </summary>
    protected void RAM_AjaxRequest(object sender, AjaxRequestEventArgs e) 
    {
        switch (currentUser.AktifSinavTuru)
        {
            case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Okutman:
            case SinavTurleri.SinavSistemi_Acik_Kodlu_Yazılı_Uzman:
                // An empty argument changes nothing.
                if (string.IsNullOrEmpty(e.Argument))
                    return;

                var sinavOgrenciSoruCevaplariBll = new SinavOgrenciSoruCevaplariBLL();
                // The argument is "answerId@questionId" as built by the score box's focus script;
                // index 0 is the answer id and index 1 the question id.
                var args = e.Argument.Split('@');
                sinavOgrenciSoruCevaplariBll.Get(args[0]);

                // The stored answer is shown only when it belongs to the selected student,
                // compared without regard to case.
                var secilenOgrenciyeAit = string.Equals(sinavOgrenciSoruCevaplariBll.SinavOgrenciID, SinavOgrenciId,
                                                        StringComparison.OrdinalIgnoreCase);

                // With no matching answer content, the answer cell is hidden; this method never
                // shows it again.
                if (secilenOgrenciyeAit && sinavOgrenciSoruCevaplariBll.OgrenciYaniti != null)
                    yanitDiv.InnerHtml = SinavOgrenciSoruCevaplariBLL.ByteArrayToString(
                        sinavOgrenciSoruCevaplariBll.OgrenciYaniti,
                        SinavOgrenciSoruCevaplariBLL.EncodingType.UTF8);
                else
                    tdCevap.Style["display"] = "none";

                // The question content is decoded as UTF-8 and placed in the question pane, or the
                // question cell is hidden when there is none.
                var sorularBll = new SoruIcerikleriBLL();
                sorularBll.get(args[1]);
                if (sorularBll.SoruIcerik != null)
                {
                    var icerik = SinavOgrenciSoruCevaplariBLL.ByteArrayToString(sorularBll.SoruIcerik, SinavOgrenciSoruCevaplariBLL.EncodingType.UTF8);
                    // Replaces the placeholder in the content with an absolute URL to this
                    // application's DownloadImage page, built from the current request's scheme
                    // and host.
                    icerik = icerik.Replace("[ServerDownloadPath]/DownloadImage.Aspx", Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));
                    soruDiv.InnerHtml = icerik;
                }
                else
                    tdSoru.Style["display"] = "none";

                break;
        }
    }

    /// <summary>
    /// True only while the exam is not yet evaluated, and then when the teacher record allows
    /// changes or the current user owns the exam; AktifSinav and SinavOgretmen must be loaded
    /// first.
    /// </summary>
    private bool SinaviDegistirmeYetkisi()
    {
        return (!AktifSinav.IsDegerlendirildi && SinavOgretmen.IsDegistirebilir || !AktifSinav.IsDegerlendirildi && AktifSinav.UserID == currentUser.Kullanici.UserID);
    }
    /// <summary>
    /// True when the current user owns the active exam.
    /// </summary>
    private bool SinaviAcan()
    {
        return (AktifSinav.UserID == currentUser.Kullanici.UserID);
    }
}
