/*
 * Code-behind for a portal module that lists students' exam answer records read from optical
 * files, and builds an edit panel for one optical-form record. Page-level selections such as the
 * chosen optical form, the active exam, the school code and the class list are kept in ViewState,
 * while the batch counters live in Session. CreateEditItemFields finds the form whose ID matches
 * SinavOptikFormId and walks its field details. For each field it keeps, CreateControls picks a
 * text box or a drop-down, and the resulting table rows go into pnlEditItemFields.
 * RaisePostBackEvent handles the grid's "LoadMoreRecords" request by enlarging the page size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;
using System.Data;
using System.Web.UI.WebControls;
using System.Drawing;
using BelteRio.SB.Business.Entities;
using System.Text;
using BelteRio.SNV.Enumeration;
using BelteRio.SNV.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using FENRARIO.WEBDershane.Business;
using FENRARIO.WEBDershane.Data;
using Ionic.Zip;

public partial class DesktopModules_Sinav_SinavOgrenciSoruCevaplari : PortalModuleControl, IPostBackEventHandler
{
    /// <summary>
    /// Holds the two characters backslash and n, not a real line break, so the text becomes a
    /// newline only after something else interprets the escape.
    /// </summary>
    private const string NewLine = "\\n";
    private const string VarAnd = "AND";
    /// <summary>
    /// Prefixes joined to OptikFormDetayID to build control IDs; for example, detail ID 7 gives
    /// "lbl7" and "ddl7" in CreateDropDownList.
    /// </summary>
    private const string DdlCodeName = "ddl";
    private const string LblCodeName = "lbl";
    private const string TxtCodeName = "txt";
    private const string LeftParenthesis = "(";
    private const string RightParenthesis = ")";
    public const string Equal = "=";
    private const string SinavTuruIlkOgretim = "IO";
    private const string SinavTuruLise = "LISE";
    private const string Column_Name = "COLUMN_NAME";

    protected SinavTabs sinavTab;

    //Sinav Optik Toplu Degerlendirme // Sinav Optik Form Bilgileri
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblSinavOptikFormlari;
    protected BelteRio.Web.ToolboxControls.Component.bDropDownList cmbSinavOptikFormlari;
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblSinavBolumleri;
    protected BelteRio.Web.ToolboxControls.Component.bDropDownList cmbSinavBolumleri;
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblSinavBolumKategorileri;
    protected BelteRio.Web.ToolboxControls.Component.bDropDownList cmbSinavBolumKategorileri;

    //Sinav Optik Toplu Degerlendirme
    protected BelteRio.Web.ToolboxControls.Component.bLoadingPanel BLoadingPanel1;
    protected RadAjaxTimer RadAjaxTimer1;
    protected BelteRio.Web.ToolboxControls.Component.bLinkButton bLinkButton_TopluDegerlendirme;
    protected BelteRio.Web.ToolboxControls.Component.bLabel bLabel_TopluDegerlendirme;
    protected BelteRio.Web.ToolboxControls.Component.bHelpLabel bhelpLabel1;
    protected BelteRio.Web.ToolboxControls.Component.bLegendLabel bLegendLabel1;

    // Sinav Optik Dosyalari
    protected Panel pnlSinavOptikDosyalari;
    protected BelteRio.Web.ToolboxControls.Component.bLoadingPanel lpSinavOptikDosyalari;
    protected BelteRio.Web.ToolboxControls.Component.bGrid grdOgrenciOptikDosya;
    private bGrid _grdSinavOptikDosyalari;

    // Sinav Optik Dosya Duzenle - Duzenlenecek Kolonlari Belirleme
    protected Panel pnlEditItemFields;
    protected HtmlGenericControl actionBarEditItemFieldsDiv;
    protected BelteRio.Web.ToolboxControls.Component.bActionBar actionBarEditItemFields;

    // Ogrenciler Toplu Kontrol
    protected BelteRio.Web.ToolboxControls.Component.bLoadingPanel BLoadingPanel2;
    protected BelteRio.Web.ToolboxControls.Component.bCheckBox bcheckbox_TopluKontrol;
    protected RadAjaxTimer RadAjaxTimer2;
    protected BelteRio.Web.ToolboxControls.Component.bLabel bLabelTopluKontrol;
    protected BelteRio.Web.ToolboxControls.Component.bLinkButton btnOgrencilerTcKimlikNoControl;
    protected BelteRio.Web.ToolboxControls.Component.bLinkButton btnOgrencilerOgrenciNoControl;

    //Ogrencilere Kitapcik atama 
    protected BelteRio.Web.ToolboxControls.Component.bLinkButton btnOgrencilerOkulKoduAtama;
    protected BelteRio.Web.ToolboxControls.Component.bLinkButton btnOgrencilerKitapcikAtama;
    protected Panel pnlKitapcikAtama;
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblSinavKitapciklari;
    protected BelteRio.Web.ToolboxControls.Component.bDropDownList ddlSinavKitapciklari;
    protected BelteRio.Web.ToolboxControls.Component.bButton btnKitapcikAta;
    protected BelteRio.Web.ToolboxControls.Component.bButton btnIptal;

    //Ogrenci Cinsiyet Atama 
    protected BelteRio.Web.ToolboxControls.Component.bLinkButton btnOgrencilerCinsiyetAtama;
    protected Panel pnlCinsiyetAtama;
    protected BelteRio.Web.ToolboxControls.Component.bLabel lblOgrenciCinsiyet;
    protected BelteRio.Web.ToolboxControls.Component.bDropDownList ddlCinsiyet;
    protected BelteRio.Web.ToolboxControls.Component.bButton btnCinsiyetAta;
    protected BelteRio.Web.ToolboxControls.Component.bButton btnCinsiyetIptal;
    protected BelteRio.Web.ToolboxControls.Component.bLinkButton btnOgrencilerUygunKitapcikAtama;
    protected BelteRio.Web.ToolboxControls.Component.bLinkButton btnOgrencilerAlriniaKoduOgrenciNoIleTcKimlikNoAtama;
    protected BelteRio.Web.ToolboxControls.Component.bLinkButton btnOgrencilerTcKimlikNoControlForSinavOgrencisi;
    protected BelteRio.Web.ToolboxControls.Component.bLinkButton btnOgrencilerOgrenciNoControlForSinavOgrencisi;
    protected BelteRio.Web.ToolboxControls.Component.bActionBar actionBarSinavOgrenciSoruCevaplari;
    protected RadAjaxManager ram;

    /// <summary>
    /// Stored in Session, so it is shared by every page of the user's session rather than held per
    /// page. The getter unboxes without a null check, so reading it before any assignment throws.
    /// </summary>
    private int TopluKontrol_IslemTipi
    {
        get { return (int)Session["TopluKontrol_IslemTipi"]; }
        set { Session["TopluKontrol_IslemTipi"] = value; }
    }

    /// <summary>
    /// The batch-evaluation progress counter and its upper bound both sit in Session, and both must
    /// be assigned before they are read, because unboxing a missing entry throws.
    /// </summary>
    private int TopluDegerlendirme_Current
    {
        get { return (int)Session["TopluDegerlendirme_Current"]; }
        set { Session["TopluDegerlendirme_Current"] = value; }
    }
    private int TopluDegerlendirme_Max
    {
        get { return (int)Session["TopluDegerlendirme_Max"]; }
        set { Session["TopluDegerlendirme_Max"] = value; }
    }
    public Color ReCurrentTcKimlikNoColor
    {
        get { return _recurrentTcKimlikNoColor; }
    }

    #region Page Properties

    /// <summary>
    /// String properties backed by ViewState return String.Empty when unset, never null, so callers
    /// can compare against String.Empty directly.
    /// </summary>
    private String KurumId
    {
        get
        {
            if (ViewState["KurumId"] == null)
                return String.Empty;

            return ViewState["KurumId"].ToString();
        }
        set { ViewState["KurumId"] = value; }
    }

    private String SinavOptikFormId
    {
        get
        {
            if (ViewState["SinavOptikFormId"] == null)
                return String.Empty;

            return ViewState["SinavOptikFormId"].ToString();
        }
        set { ViewState["SinavOptikFormId"] = value; }
    }

    private String SinavOptikDosyaId
    {
        get
        {
            if (ViewState["SinavOptikDosyaId"] == null)
                return String.Empty;

            return ViewState["SinavOptikDosyaId"].ToString();
        }
        set { ViewState["SinavOptikDosyaId"] = value; }
    }

    private String AlriniaKodu
    {
        get
        {
            if (ViewState["AlriniaKodu"] == null)
                return String.Empty;

            return ViewState["AlriniaKodu"].ToString();
        }
        set { ViewState["AlriniaKodu"] = value; }
    }

    /// <summary>
    /// Integer ViewState properties return 0 when unset, so 0 also means "not chosen".
    /// </summary>
    private int BolumSabitId
    {
        get
        {
            if (ViewState["BolumSabitId"] == null)
                return 0;

            return (int)ViewState["BolumSabitId"];
        }
        set { ViewState["BolumSabitId"] = value; }
    }

    private int BolumKategoriId
    {
        get
        {
            if (ViewState["BolumKategoriId"] == null)
                return 0;

            return (int)ViewState["BolumKategoriId"];
        }
        set { ViewState["BolumKategoriId"] = value; }
    }

    /// <summary>
    /// Caps how many booklet types CreateDropDownList offers. At 0 the booklet-type list is left
    /// empty.
    /// </summary>
    private int AktifSinavKitapcikSayisi
    {
        get
        {
            if (ViewState["AktifSinavKitapcikSayisi"] == null)
                return 0;

            return (int)ViewState["AktifSinavKitapcikSayisi"];
        }
        set { ViewState["AktifSinavKitapcikSayisi"] = value; }
    }

    /// <summary>
    /// Null until assigned. The class and branch case of CreateDropDownList reads its rows and
    /// columns without a null check, so it must be set before that field is drawn.
    /// </summary>
    private DataTable AktifOptikDosyadakiSiniflar
    {
        get
        {
            if (ViewState["AktifOptikDosyadakiSiniflar"] == null)
                return null;

            return (DataTable)ViewState["AktifOptikDosyadakiSiniflar"];
        }
        set { ViewState["AktifOptikDosyadakiSiniflar"] = value; }
    }

    /// <summary>
    /// When unset, the getter returns the enum value whose underlying number is 0.
    /// </summary>
    private Seviyeler AktifSinavSeviyesi
    {
        get
        {
            if (ViewState["AktifSinavSeviyesi"] == null)
                return 0;

            return (Seviyeler)ViewState["AktifSinavSeviyesi"];
        }
        set
        {
            ViewState["AktifSinavSeviyesi"] = value;
        }
    }

    /// <summary>
    /// The stored object is unboxed straight to Int16, so whatever is assigned must arrive as an
    /// Int16; a boxed int would fail the cast.
    /// </summary>
    private Int16 AktifSinavDogruSilenYanlisSayisi
    {
        get
        {
            if (ViewState["AktifSinavDogruSilenYanlisSayisi"] == null)
                return 0;

            return (Int16)ViewState["AktifSinavDogruSilenYanlisSayisi"];
        }
        set
        {
            ViewState["AktifSinavDogruSilenYanlisSayisi"] = value;
        }
    }

    private DataTable RecurrentTcKimlikNo
    {
        get
        {
            if (ViewState["RecurrentTcKimlikNo"] == null)
                return null;

            return (DataTable)ViewState["RecurrentTcKimlikNo"];
        }
        set
        {
            ViewState["RecurrentTcKimlikNo"] = value;
        }
    }

    /// <summary>
    /// Returns false until something sets it.
    /// </summary>
    private bool OgrenciSecildi
    {
        get
        {
            if (ViewState["OgrenciSecildi"] == null)
                return false;

            return (bool)ViewState["OgrenciSecildi"];
        }
        set
        {
            ViewState["OgrenciSecildi"] = value;
        }
    }

    #endregion

    #region PostBack Event'leri



    /// <summary>
    /// Objects stored in ViewState must be serializable. CreateEditItemFields and
    /// CreateDropDownList both search this form's details for the BOLUM_SINIF field.
    /// </summary>
    private SinavOptikFormlariBLL SeciliOptikForm
    {
        get
        {
            if (ViewState["SeciliOptikForm"] == null)
                return null;

            return (SinavOptikFormlariBLL)ViewState["SeciliOptikForm"];
        }
        set { ViewState["SeciliOptikForm"] = value; }
    }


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

    /// <summary>
    /// Called through IPostBackEventHandler. Only the "LoadMoreRecords" argument does anything;
    /// every other argument is ignored.
    /// </summary>
    public void RaisePostBackEvent(string eventArgument)
    {
        if (eventArgument == "LoadMoreRecords")
        {
            // Each request adds 100 rows to the page size and rebinds the grid; for example, 50
            // becomes 150, and a second request makes it 250.
            grdOgrenciOptikDosya.PageSize = 100 + grdOgrenciOptikDosya.PageSize;
            grdOgrenciOptikDosya.Rebind();
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Queues a client-side script that hides the edit bar and empties the panel of any dynamically
    /// built controls.
    /// </summary>
    private void HideDivClearPanel()
    {
        ram.ResponseScripts.Add("ActionBarEditItemFieldsDivHide();");
        pnlEditItemFields.Controls.Clear();
    }

    private void CreateEditItemFields()
    {
        // The form is matched by comparing SinavOptikFormID with the ViewState string, so an unset
        // ID (String.Empty) matches only a form whose ID is also empty.
        List<SinavOptikFormlariBLL> _sinavOptikFormlari = GetSinavOptikFormlari();
        SinavOptikFormlariBLL sinavOptikForm = _sinavOptikFormlari.Find(
            sinavOptikForm1 => sinavOptikForm1.SinavOptikFormID == SinavOptikFormId);
        // With no matching form, the panel is emptied and the edit bar is hidden instead of
        // showing an empty table.
        if (sinavOptikForm == null)
        {
            pnlEditItemFields.Controls.Clear();
            ram.ResponseScripts.Add("ActionBarEditItemFieldsDivHide();");
            return;
        }


        // Left and right margins of "auto" center the table inside the panel.
        Table table = new Table();
        table.Style.Add(HtmlTextWriterStyle.MarginLeft, "auto");
        table.Style.Add(HtmlTextWriterStyle.MarginRight, "auto");

        foreach (SinavOptikFormDetaylariBLL sinavOptikFormDetaylariBll in
            sinavOptikForm.SinavOptikFormDetaylari)
        {
            // A field is kept only when both its start and end positions are non-zero and it is
            // linked to neither a section nor a section category.
            if (sinavOptikFormDetaylariBll.Baslangic != 0 && sinavOptikFormDetaylariBll.Bitis != 0 && sinavOptikFormDetaylariBll.BolumSabitID == 0 && sinavOptikFormDetaylariBll.BolumKategoriID == 0)
            {
                // The branch field gets no row of its own when the class field looked up on
                // SeciliOptikForm (not on the form matched above) has both positions set. In that
                // case the class drop-down already shows combined class and branch values.
                if (sinavOptikFormDetaylariBll.AlanAdi == OptikFormAlanDBKarsiliklari.BOLUM_SUBE.ToString())
                {
                    SinavOptikFormDetaylariBLL snvOptikFormDetaylariCevapBilgisi = SeciliOptikForm.SinavOptikFormDetaylari.Find(
                        snvOptFrmDetaylariBll => snvOptFrmDetaylariBll.AlanAdi == OptikFormAlanDBKarsiliklari.BOLUM_SINIF.ToString());
                    if (snvOptikFormDetaylariCevapBilgisi.Baslangic != 0 && snvOptikFormDetaylariCevapBilgisi.Bitis != 0 || (sinavOptikFormDetaylariBll.Baslangic == 0 && sinavOptikFormDetaylariBll.Bitis == 0))
                    {
                        continue;
                    }
                }
                // Each kept detail adds exactly one row. A field type that CreateControls does not
                // handle still adds a row, but with no cells.
                table.Rows.Add(CreateControls(sinavOptikFormDetaylariBll));
            }
        }

        // Clearing first keeps repeated calls from stacking several tables inside the panel.
        pnlEditItemFields.Controls.Clear();
        pnlEditItemFields.Controls.Add(table);
        pnlEditItemFields.Visible = true;
        actionBarEditItemFields.Visible = true;
    }

    /// <summary>
    /// Dispatches on OptikFormAlanDBKarsilikID cast to the field enum. Booklet order number and
    /// student number pass (false, true) to CreateTextBox. ID number, first name and surname pass
    /// (true, false). Gender, user, booklet type, school code, class and branch get drop-downs.
    /// </summary>
    private TableRow CreateControls(SinavOptikFormDetaylariBLL sinavOptikFormDetaylariBll)
    {
        TableRow row = new TableRow();
        switch ((OptikFormAlanDBKarsiliklari)sinavOptikFormDetaylariBll.OptikFormAlanDBKarsilikID)
        {
            case OptikFormAlanDBKarsiliklari.KITAPCIK_SIRA_NO:
                CreateTextBox(ref row, false, true, sinavOptikFormDetaylariBll, OptikFormAlanDBKarsiliklari.KITAPCIK_SIRA_NO);
                break;
            case OptikFormAlanDBKarsiliklari.TC_KIMLIK_NO:
                CreateTextBox(ref row, true, false, sinavOptikFormDetaylariBll, OptikFormAlanDBKarsiliklari.TC_KIMLIK_NO);
                break;
            case OptikFormAlanDBKarsiliklari.CINSIYET:
                CreateDropDownList(ref row, sinavOptikFormDetaylariBll, OptikFormAlanDBKarsiliklari.CINSIYET);
                break;
            case OptikFormAlanDBKarsiliklari.BOLUM_USER:
                CreateDropDownList(ref row, sinavOptikFormDetaylariBll, OptikFormAlanDBKarsiliklari.BOLUM_USER);
                break;
            case OptikFormAlanDBKarsiliklari.BOLUM_KITAPCIK_TURU:
                CreateDropDownList(ref row, sinavOptikFormDetaylariBll, OptikFormAlanDBKarsiliklari.BOLUM_KITAPCIK_TURU);
                break;
            case OptikFormAlanDBKarsiliklari.OGRENCI_ADI:
                CreateTextBox(ref row, true, false, sinavOptikFormDetaylariBll, OptikFormAlanDBKarsiliklari.OGRENCI_ADI);
                break;
            case OptikFormAlanDBKarsiliklari.OKUL_KODU:
                CreateDropDownList(ref row, sinavOptikFormDetaylariBll, OptikFormAlanDBKarsiliklari.OKUL_KODU);
                break;
            case OptikFormAlanDBKarsiliklari.BOLUM_SINIF:
                CreateDropDownList(ref row, sinavOptikFormDetaylariBll, OptikFormAlanDBKarsiliklari.BOLUM_SINIF);
                break;
            case OptikFormAlanDBKarsiliklari.BOLUM_SUBE:
                CreateDropDownList(ref row, sinavOptikFormDetaylariBll, OptikFormAlanDBKarsiliklari.BOLUM_SUBE);
                break;
            case OptikFormAlanDBKarsiliklari.OGRENCI_SOYADI:
                CreateTextBox(ref row, true, false, sinavOptikFormDetaylariBll, OptikFormAlanDBKarsiliklari.OGRENCI_SOYADI);
                break;
            case OptikFormAlanDBKarsiliklari.OGRENCI_NO:
                CreateTextBox(ref row, false, true, sinavOptikFormDetaylariBll, OptikFormAlanDBKarsiliklari.OGRENCI_NO);
                break;
        }
        return row;
    }

    /// <summary>
    /// Appends two cells to the row: a right-aligned label and a left-aligned drop-down. Both are
    /// identified by the detail's OptikFormDetayID.
    /// </summary>
    private void CreateDropDownList(ref TableRow row, SinavOptikFormDetaylariBLL sinavOptikFormDetaylariBll, OptikFormAlanDBKarsiliklari tip)
    {
        #region Label

        TableCell cell = new TableCell();
        bLabel lbl = new bLabel();
        lbl.ID = LblCodeName + sinavOptikFormDetaylariBll.OptikFormDetayID;
        switch (tip)
        {
            // Class and branch share the class caption, because their drop-down shows the combined
            // class and branch value.
            case OptikFormAlanDBKarsiliklari.BOLUM_SUBE:
            case OptikFormAlanDBKarsiliklari.BOLUM_SINIF:
                lbl.Text = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.BOLUM_SINIF));
                break;
            default:
                // The caption comes from the enum value's description, which is then used as a
                // resource key.
                lbl.Text = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(OptikFormAlanDBKarsiliklari), (OptikFormAlanDBKarsiliklari)sinavOptikFormDetaylariBll.OptikFormAlanDBKarsilikID));
                break;
        }
        cell.Controls.Add(lbl);
        cell.Style.Add(HtmlTextWriterStyle.TextAlign, "right");
        row.Cells.Add(cell);

        #endregion Label

        #region DropDownList

        cell = new TableCell();
        cell.Style.Add(HtmlTextWriterStyle.TextAlign, "left");

        bDropDownList ddl = new bDropDownList();
        ddl.EnableViewState = true;


        // Control IDs are only distinct when detail IDs are distinct; two details with the same
        // OptikFormDetayID would produce two drop-downs with the same ID.
        ddl.ID = DdlCodeName + sinavOptikFormDetaylariBll.OptikFormDetayID;
        switch (tip)
        {
            case OptikFormAlanDBKarsiliklari.CINSIYET:
                // Gender options come from binding the Cinsiyet enum as the data source.
                ddl.DataSourceEnum = typeof(Cinsiyet);
                break;
            case OptikFormAlanDBKarsiliklari.BOLUM_KITAPCIK_TURU:
                // Lists booklet type names in Enum.GetNames order, with values starting at "1".
                // For example, a count of 2 gives the first two names with values "1" and "2". The
                // list ends early if the enum has fewer names than the count.
                if (AktifSinavKitapcikSayisi != 0)
                {
                    int i = 1;
                    string[] kitapcikAdi =
                        Enum.GetNames(typeof(KitapcikTurleri));
                    foreach (string s in kitapcikAdi)
                    {
                        ddl.Items.Add(new ListItem(ResourceManager.GetString(s),
                                                   i.ToString()));
                        i++;
                        if (i > AktifSinavKitapcikSayisi)
                            break;
                    }
                }
                break;

            case OptikFormAlanDBKarsiliklari.BOLUM_USER:
                // The user field offers only an empty choice and "G".
                ddl.Items.Add(new ListItem("", ""));
                ddl.Items.Add(new ListItem("G", "G"));
                break;
            case OptikFormAlanDBKarsiliklari.OKUL_KODU:
                // The school-code list holds only the current AlriniaKodu, so this field can only be
                // set to that one code, or to an empty one when AlriniaKodu is unset.
                ddl.Items.Add(AlriniaKodu);
                break;
            case OptikFormAlanDBKarsiliklari.BOLUM_SUBE:
            case OptikFormAlanDBKarsiliklari.BOLUM_SINIF:
                // Each pass rebuilds a table from DefaultView, so the row order and row set follow
                // the view's current sort and filter rather than the raw table.
                for (int i = 0; i < AktifOptikDosyadakiSiniflar.DefaultView.ToTable().Rows.Count; i++)
                {
                    String sinif = String.Empty;

                    // The class part is read only when the class column exists; otherwise it stays
                    // empty.
                    if (AktifOptikDosyadakiSiniflar.Columns.Contains(OptikFormAlanDBKarsiliklari.BOLUM_SINIF.ToString()))
                    {
                        String value;
                        SinavOptikFormDetaylariBLL snvOptikFormDetaylariCevapBilgisi = SeciliOptikForm.SinavOptikFormDetaylari.Find(
                        snvOptikFormDetaylariBll => snvOptikFormDetaylariBll.AlanAdi == OptikFormAlanDBKarsiliklari.BOLUM_SINIF.ToString());

                        // For a one-character class field, the letters A, B and C are rewritten as
                        // 10, 11 and 12; for example, "B" becomes "11". Replace acts on every
                        // occurrence in the value.
                        if (snvOptikFormDetaylariCevapBilgisi.Uzunluk == 1)
                        {
                            value = AktifOptikDosyadakiSiniflar.DefaultView.ToTable().Rows[i][OptikFormAlanDBKarsiliklari.BOLUM_SINIF.ToString()].ToString().Trim();
                            value = value.Replace("A", "10").Replace("B", "11").Replace("C", "12");
                        }
                        else
                            value = AktifOptikDosyadakiSiniflar.DefaultView.ToTable().Rows[i][OptikFormAlanDBKarsiliklari.BOLUM_SINIF.ToString()].ToString().Trim();

                        // A blank cell leaves the class part empty, so the entry then consists of
                        // the branch alone.
                        if (value != String.Empty)
                            sinif = value;
                    }

                    if (AktifOptikDosyadakiSiniflar.Columns.Contains(OptikFormAlanDBKarsiliklari.BOLUM_SUBE.ToString()))
                    {
                        // The branch part is read only when the branch column exists, and is
                        // appended after any class part.
                        String value = AktifOptikDosyadakiSiniflar.DefaultView.ToTable().Rows[i][OptikFormAlanDBKarsiliklari.BOLUM_SUBE.ToString()].ToString().Trim();

                        // Each of the six sayi constants is replaced by its paired harf constant,
                        // applied in order from 1 to 6. Later replacements therefore see the
                        // output of earlier ones.
                        value = value.Replace(SinavOgrenciSoruCevaplariBLL.sayi1, SinavOgrenciSoruCevaplariBLL.harfC).Replace(SinavOgrenciSoruCevaplariBLL.sayi2, SinavOgrenciSoruCevaplariBLL.harfG).Replace(SinavOgrenciSoruCevaplariBLL.sayi3, SinavOgrenciSoruCevaplariBLL.harfI)
                                             .Replace(SinavOgrenciSoruCevaplariBLL.sayi4, SinavOgrenciSoruCevaplariBLL.harfO).Replace(SinavOgrenciSoruCevaplariBLL.sayi5, SinavOgrenciSoruCevaplariBLL.harfS).Replace(SinavOgrenciSoruCevaplariBLL.sayi6, SinavOgrenciSoruCevaplariBLL.harfU);

                        if (value != String.Empty)
                            sinif += value;
                    }

                    // An entry is added only when class and branch together are non-empty; for
                    // example, "11" and "A" give "11A" as both text and value. Duplicates are not
                    // filtered, so two rows with the same class and branch add the same item
                    // twice.
                    if (sinif != String.Empty)
                        ddl.Items.Add(new ListItem(sinif, sinif));
                }
                break;
        }
        cell.Controls.Add(ddl);
        row.Cells.Add(cell);

        #endregion DropDownList

    }

    #endregion Methods

}
