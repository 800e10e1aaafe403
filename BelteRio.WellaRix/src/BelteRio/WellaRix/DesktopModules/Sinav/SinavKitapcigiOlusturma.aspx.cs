/*
 * Runs a multi-step wizard that builds exam booklets for the user's active exam. A MultiView shows
 * one step at a time, chosen by ActiveKitapcikTab; that value, the exam id, type, application mode
 * and the selected lesson and node XML all live in ViewState so they survive postbacks. On the
 * first request Page_Load loads the exam and the teacher's permission record, seeds that state and
 * calls loadTab. btnIleri_Click validates or saves the current step through a child user control
 * or business object, sets the next tab and calls loadTab, which hands the shared state to that
 * step's control before loading it; btnGeri_Click only moves back. The save helpers return true on
 * error, and the HTML helpers search a parsed tree for an answer-layout table and its first row.
 */
using System;
using System.Data;
using System.Web.UI;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.SB.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.KA.Business;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using BelteRio.Web.ToolboxControls.Component;
using System.Web.UI.WebControls;
using MIL.Html;

namespace BelteRio.WellaRix.DesktopModules.Sinav
{
    /// <summary>
    /// SinavKitapcigiOlusturma sayfasının kod-behind sınıfıdır.
    /// </summary>
    public class SinavKitapcigiOlusturma : PortalModuleControl
    {
        #region Enum
        /// <summary>
        /// Kitapçık sınıfı için codebehindda kullanılan sekmeler
        /// </summary>
        private enum KitapcikTabs
        {
            /// <summary>
            /// Ders ekleme sekmesi 
            /// </summary>
            DERSLER = 0,
            /// <summary>
            /// Konu seçimi ekleme sekmesi
            /// </summary>
            KONULAR = 1,
            /// <summary>
            /// Konulara göre soru sayılarını sorma seçimi sekmesi
            /// </summary>
            SORUSAYILARI = 2,
            /// <summary>
            /// Yeni soru oluşturma sekmesi
            /// </summary>
            YENISORUKAYIT = 3,
            /// <summary>
            /// Önceden oluşturulan sorular sekmesi
            /// </summary>
            SORULAR = 4,
            /// <summary>
            /// Sinav kitapcik olusturma sekmesi
            /// </summary>
            SINAVKITAPCIKLARI = 5,
        }
        #endregion

        #region Protected Contols
        /// <summary>
        /// Sinav Tablarını temsil eden SinavTabs tipinde bir kontroldür.
        /// </summary>
        protected SinavTabs sinavTab;
        protected BelteRio.Web.ToolboxControls.Component.bLegendLabel bLegendSoruLisans;
        /// <summary>
        /// Öğrenci arama işlemi yapılırken öğrencilerin listeleneceği divi temsil eden HtmlGenericControl tipinde bir kontroldür.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl divOgrenciArama;
        protected BelteRio.Web.ToolboxControls.Component.bLabel bLabelWordComponents;
        /// <summary>
        /// WORD viewerda FullScreen moddan cıkmak için Aşağı okunu temsil eden ImageButton kontroldür.
        /// </summary>
        protected ImageButton ImageButton_down;
        /// <summary>
        /// WORD viewerı kapatmaya yarayan ImageButton kontroldür.
        /// </summary>
        protected ImageButton ImageButton_close;
        /// <summary>
        /// WORD görüntülemek için Word Viewer linki
        /// </summary>
        protected Literal literalWordViewer;
        /// <summary>
        /// WORD viewerda dosya görüntülenemiyeceğinde Office 2003 suitesnin eski sürümlerinde Office Compatibility Pack cini indirib kurması gerektiğine dair uyarı referans dosyası
        /// </summary>
        protected Literal literalOfficeCompatibilityPack;
        /// <summary>
        /// WORD viewerda dosya görüntülenemiyeceğinde Office 2003 Professional ve Small business suitesnin eski sürümlerinde Office Compatibility Pack cini  Office 2003 Service Pack 3 ile birlikte indirib kurması gerektiğine dair uyarı referans dosyası
        /// </summary>
        protected Literal literalOfficeCompatibilityPackSP1;
        /// <summary>
        /// WORD viewerda dosya görüntülenemiyeceğinde Office 2003 Standard suitesnin eski sürümlerinde Office Compatibility Pack cini  Office 2003 Service Pack 3 ile birlikte indirib kurması gerektiğine dair uyarı referans dosyası
        /// </summary>
        protected Literal literalOfficeCompatibilityPackSP2;
        /// <summary>
        /// WORD viewerın nasıl görüntülenebileceğine dair açıklama
        /// </summary>
        protected Literal literalHowToViewWord2007Excel2007Files;
        protected BelteRio.Web.ToolboxControls.Component.bLoadingPanel loadingMain;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divMain;
        /// <summary>
        /// The wizard's MultiView. loadTab calls SetActiveView on it with the view that matches
        /// ActiveKitapcikTab, so only one step's view renders at a time.
        /// </summary>
        protected System.Web.UI.WebControls.MultiView mView;
        /// <summary>
        /// Sinav kitapcik oluşturma wizardinda dersleri içeren View.
        /// </summary>
        protected View vwDersler;
        /// <summary>
        /// Sinav Kitapcık oluşturullurken ders isminin bulunduğu label
        /// </summary>
        protected BelteRio.Web.ToolboxControls.Component.bLabel lblBirinciAdim;
        /// <summary>
        /// Backing store for tdWidth. It starts as an empty string and, unlike the ViewState-backed
        /// properties below, is not kept across postbacks.
        /// </summary>
        private string _tdWidth = "";
        private System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding();
        /// <summary>
        /// Child control for the DERSLER step. btnIleri_Click asks it for the question count, the
        /// lesson list, the save and the lesson XML. Later, loadTab reads MakeXMLForOnlyDersler
        /// from it when the KONULAR step opens.
        /// </summary>
        protected SinavKitapcigiOlusturma_SinavDersiEkleme SinavDers;
        /// <summary>
        /// Sinav kitapcik oluşturma wizardinda konuları içeren View.
        /// </summary>
        protected View vwKonular;
        protected BelteRio.Web.ToolboxControls.Component.bHelpLabel lblSoruOlusturmaAciklama;
        /// <summary>
        /// Sınav Kitapcık oluşturullurken konu isminin bulunduğu label
        /// </summary>
        protected BelteRio.Web.ToolboxControls.Component.bLabel lblKonuSecimi;
        /// <summary>
        /// Child control for the KONULAR step. It also supplies the filters that later steps copy
        /// in loadTab: the plan and question date ranges, authors, where clause, levels and
        /// classification values. This means those steps read whatever state this control currently
        /// holds.
        /// </summary>
        protected SinavKitapcigiOlusturma_SinavKonulariSecimi SinavKonulari;
        /// <summary>
        /// Sinav kitapcik oluşturma wizardinda konuların soru sayılarını ekleme View.
        /// </summary>
        protected View vwSoruSoruSayilari;
        /// <summary>
        /// Sınav Kitapcık oluşturullurken konuKazanmi soru sayı bilgileri label
        /// </summary>
        protected BelteRio.Web.ToolboxControls.Component.bLabel lblKonuKazanimSoruSayilariSecimi;
        /// <summary>
        /// Child control for the SORUSAYILARI step. loadTab fills it from the stored date range,
        /// from SinavKonulari and from DugumIDsXML, then loads it.
        /// </summary>
        protected SinavKitapcigiOlusturma_KonuKazanimSoruSayilari KonuKazanimSoruSayilari;
        /// <summary>
        /// Sınav Kitapcık oluşturullurken yeni sinav sorusu eklemenin bulunduğu Multiviewin View'ı
        /// </summary>
        protected View vwYeniSinavSorusuEkleme;
        /// <summary>
        /// Sınav Kitapcık oluşturullurken Soru oluşturma bilgilerinin bulunduğu label
        /// </summary>
        protected BelteRio.Web.ToolboxControls.Component.bLabel lblYeniSoruEkleme;
        /// <summary>
        /// Child control for the YENISORUKAYIT step. loadTab gives it the classification values
        /// from SinavKonulari and the node XML before calling LoadKonular.
        /// </summary>
        protected SinavKitapcigiOlusturma_YeniSoruOlusturma YeniSinavSorusuEkleme;
        /// <summary>
        /// Sinav sorularinin bulundugu View
        /// </summary>
        protected View vwSorular;
        /// <summary>
        /// Sınav Kitapcık oluşturullurken sınav soru seçimleri bölümünde bulunan label
        /// </summary>
        protected BelteRio.Web.ToolboxControls.Component.bLabel lblSinavSoruSecimi;
        /// <summary>
        /// Child control for the SORULAR step. saveKitapcikSorulari also reads its
        /// SoruNumaralandirmaBicimi when transferring questions into booklets.
        /// </summary>
        protected SinavKitapcigiOlusturma_SinavSorulari SinavSorulari;
        /// <summary>
        /// Sinav kitapciginin olusturmaya dair bilgilerin bulundugu View
        /// </summary>
        protected View vwSinavKitapciklari;
        /// <summary>
        /// Sınav Kitapcık oluşturullurken sınav kitapcik oluşturma bilgilerinin bulunduğu label
        /// </summary>
        protected BelteRio.Web.ToolboxControls.Component.bLabel lblSinavKitapciklariOlusturma;
        /// <summary>
        /// Child control for the SINAVKITAPCIKLARI step. When its saveKitapcikSorulariXML returns
        /// false, btnIleri_Click asks it to prepare the Word file for its current SinavKitapcikID.
        /// </summary>
        protected SinavKitapcigiOlusturma_KitapcikSorulari KitapcikSorulari;
        /// <summary>
        /// Soru Sayfasının divini temsil eden HtmlGenericControl tipinde bir kontroldür.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl divSoru;
        protected BelteRio.Web.ToolboxControls.Component.bLinkButton lnkKapat;
        /// <summary>
        /// Soru önizleme sayfasında Soru metnini ve soru resmini tutan td.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableCell tdSoruMetni;
        /// <summary>
        /// Cevap şıklarının alt alta gösterildiği dizaynı tutan panel.
        /// </summary>
        protected System.Web.UI.WebControls.Panel PanelCevapSiklariAltAlta;
        /// <summary>
        /// Cevap şıklarının alt alta yerleşiminde A şıkkının gösterildiği andaki seçenek numarasını gösteren td.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdAltAlta1;
        /// <summary>
        /// Cevap şıklarının alt alta yerleşiminde A şıkkının gösteren td.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCevapAltAlta1;
        /// <summary>
        /// Cevap şıklarının alt alta yerleşiminde B şıkkının gösterildiği andaki seçenek numarasını gösteren td.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdAltAlta2;
        /// <summary>
        /// Cevap şıklarının alt alta yerleşiminde B şıkkının gösteren td.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCevapAltAlta2;
        /// <summary>
        /// Cevap şıklarının alt alta yerleşiminde C şıkkının gösterildiği andaki seçenek numarasını gösteren td.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdAltAlta3;
        /// <summary>
        /// Cevap şıklarının alt alta yerleşiminde C şıkkının gösteren td.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCevapAltAlta3;
        /// <summary>
        /// Cevap şıklarının alt alta yerleşiminde D şıkkının gösterildiği andaki seçenek numarasını gösteren td.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdAltAlta4;
        /// <summary>
        /// Cevap şıklarının alt alta yerleşiminde D şıkkının gösteren td.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCevapAltAlta4;
        /// <summary>
        /// Cevap şıklarının alt alta yerleşiminde E şıkkının gösterildiği andaki seçenek numarasını gösteren td.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdAltAlta5;
        /// <summary>
        /// Cevap şıklarının alt alta yerleşiminde E şıkkının gösteren td.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCevapAltAlta5;
        /// <summary>
        /// Cevap şıklarının ikişer ikişer yerleşiminde
        /// </summary>
        protected System.Web.UI.WebControls.Panel PanelCevapSiklariIkili;
        /// <summary>
        /// Option-label and answer cells for the two-per-row layout, numbered 1 to 5 for choices A
        /// to E. loadSecenekNoTexts writes the A) to E) labels into the secenekNoTd cells.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdIkili1;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCevapIkili1;
        protected System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdIkili2;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCevapIkili2;
        protected System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdIkili3;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCevapIkili3;
        protected System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdIkili4;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCevapIkili4;
        protected System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdIkili5;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCevapIkili5;
        /// <summary>
        /// Panel and cells for the side-by-side layout, paired the same way: secenekNoTd for the
        /// label and tdCevap for the answer, 1 to 5.
        /// </summary>
        protected System.Web.UI.WebControls.Panel PanelCevapSiklariYanYana;
        protected System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdYanYana1;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCevapYanYana1;
        protected System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdYanYana2;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCevapYanYana2;
        protected System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdYanYana3;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCevapYanYana3;
        protected System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdYanYana4;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCevapYanYana4;
        protected System.Web.UI.HtmlControls.HtmlTableCell secenekNoTdYanYana5;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCevapYanYana5;
        /// <summary>
        /// Panel and placeholder for the column layout. loadSecenekNoTexts has no case for this
        /// layout, so calling it with this layout writes no labels.
        /// </summary>
        protected System.Web.UI.WebControls.Panel PanelCevapSiklariSutunlu;
        protected System.Web.UI.WebControls.PlaceHolder sutunluPH;
        protected BelteRio.Web.ToolboxControls.Component.bLegendLabel lblSoruKazanimlari;
        /// <summary>
        /// Sinav kitapciklar modülünde ya da kitapcik oluşurken kitapciklara göre geri gitmek ve ya kitapciga yönlendirmek için kullanilan buton
        /// </summary>        
        protected BelteRio.Web.ToolboxControls.Component.bButton btnGeri;
        /// <summary>
        /// Forward button of the wizard. Its text switches between the Ileri and Kaydet resources
        /// as the user enters or leaves the booklet step. Its Enabled flag is set only in the
        /// first-request branch of Page_Load.
        /// </summary>
        protected BelteRio.Web.ToolboxControls.Component.bButton btnIleri;
        #endregion

        /// <summary>
        /// Düzenleme esnasında gösterilen sorunun birinci ekranda hangi index de olduğu tutulur
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdnIndex;

        /// <summary>
        /// Number of answer choices, kept in ViewState. Page_Load sets it to 5 for the İlköğretim
        /// school group and 4 otherwise.
        /// </summary>
        public int CevapSikSayisi
        {
            get
            {
                if (ViewState["CevapSikSayisi"] == null)
                {
                    // Stores the default of 4 on first read, so every later read returns the same
                    // value until a setter changes it.
                    ViewState["CevapSikSayisi"] = 4;
                }
                return Convert.ToInt32(ViewState["CevapSikSayisi"]);
            }
            set
            {
                ViewState["CevapSikSayisi"] = value;
            }
        }
        public string tdWidth
        {
            get { return _tdWidth; }
            set { _tdWidth = value; }
        }

        /// <summary>
        /// Kullanıcının seçtiği sınavın bilgileri
        /// </summary>
        private string SinavID
        {
            // Returns an empty string when nothing is stored yet. loadSinavBilgisi then falls back
            // to currentUser.AktifSinavID.
            get { return ViewState["SinavID"] != null ? ViewState["SinavID"].ToString() : string.Empty; }
            set { ViewState["SinavID"] = value; }
        }
        /// <summary>
        /// Sınav türü bilgisi
        /// </summary>
        private SinavTurleri SinavTuru
        {
            // Stored as an integer string, so SinavTurleri values round-trip through
            // Convert.ToInt32. Reading before a value is stored throws, because ToString is called
            // on a missing entry. Page_Load sets this on the first request before any read.
            get { return (SinavTurleri)Convert.ToInt32(ViewState["SinavTuru"].ToString()); }
            set { ViewState["SinavTuru"] = Convert.ToInt32(value).ToString(); }
        }
        /// <summary>
        /// Sınav Uygulama Şekli bilgisi
        /// </summary>
        private SinavUygulamaSekilleri SinavUygulamaSekli
        {
            // Same integer-string storage as SinavTuru, and the same rule: the value must be set
            // before it is read.
            get { return (SinavUygulamaSekilleri)Convert.ToInt32(ViewState["SinavUygulamaSekli"].ToString()); }
            set { ViewState["SinavUygulamaSekli"] = Convert.ToInt32(value).ToString(); }
        }
        /// <summary>
        /// Bu Sınavda daha önceden oluşturulan sorular varmı bilgisi
        /// </summary>
        private bool IsKayitliSoru
        {
            // Defaults to false when nothing is stored. loadTab passes it to both the topic and
            // the question controls.
            get { return ViewState["IsKayitliSoru"] != null ? (bool)ViewState["IsKayitliSoru"] : false; }
            set { ViewState["IsKayitliSoru"] = value; }
        }
        /// <summary>
        /// Kitapçığın adımları sayfada hangi safhada ise onu tutan tipik yapı
        /// </summary>
        private KitapcikTabs ActiveKitapcikTab
        {
            // Current wizard step, stored as its integer string; for example SORULAR is stored as
            // "4". When nothing is stored it reads as DERSLER, so a fresh page starts at the
            // lesson step.
            get { return ViewState["ActiveKitapcikTab"] != null ? (KitapcikTabs)Convert.ToInt32(ViewState["ActiveKitapcikTab"].ToString()) : KitapcikTabs.DERSLER; }
            set { ViewState["ActiveKitapcikTab"] = Convert.ToInt32(value).ToString(); }
        }
        /// <summary>
        /// Seçilen derslerin IDlerini tutan XML yapı
        /// </summary>
        private string DersIDsXML
        {
            // Set only in the DERSLER step, and only when the exam has registered topics. Nothing
            // else in this class reads it back.
            get { return ViewState["DersIDsXML"] != null ? ViewState["DersIDsXML"].ToString() : string.Empty; }
            set { ViewState["DersIDsXML"] = value; }
        }
        /// <summary>
        /// Sinavın olacağı tarih aralığının alt sınırı
        /// </summary>
        private DateTime? TarihBaslangic
        {
            // Start of the plan date range. loadTab copies it from SinavKonulari after loading the
            // KONULAR step, and passes it to KonuKazanimSoruSayilari in the SORUSAYILARI step, so
            // the range survives the postback between them.
            get { return ViewState["TarihBaslangic"] != null ? Convert.ToDateTime(ViewState["TarihBaslangic"]) : (DateTime?)null; }
            set { ViewState["TarihBaslangic"] = value; }
        }
        /// <summary>
        /// Sinavın olacağı tarih aralığının üst sınırı
        /// </summary>
        private DateTime? TarihSon
        {
            // End of the plan date range, captured and passed on together with TarihBaslangic.
            get { return ViewState["TarihSon"] != null ? Convert.ToDateTime(ViewState["TarihSon"]) : (DateTime?)null; }
            set { ViewState["TarihSon"] = value; }
        }
        /// <summary>
        /// Seçilen Dügümlerin IDlerinin bulunduğu XML yapı
        /// </summary>
        private string DugumIDsXML
        {
            // Selected-node XML returned by SinavKonulari.UpdateSelectedDugums in the KONULAR
            // step. createSinavSorularibyDers and the SORUSAYILARI, YENISORUKAYIT and SORULAR
            // steps read it. It stays empty until the KONULAR step has run.
            get { return ViewState["DugumIDsXML"] != null ? ViewState["DugumIDsXML"].ToString() : string.Empty; }
            set { ViewState["DugumIDsXML"] = value; }
        }
        /// <summary>
        /// Seçili sınavın sonuçlarının değerlendirildiğini belirten alan
        /// </summary>
        public bool IsDegerlendirildi
        {
            // Whether the exam's results have been evaluated. While it is true,
            // saveSinavKitapciklari and saveKitapcikSorulari skip their work and report success.
            get { return ViewState["IsDegerlendirildi"] != null ? Convert.ToBoolean(ViewState["IsDegerlendirildi"].ToString()) : false; }
            set { ViewState["IsDegerlendirildi"] = value; }
        }
        /// <summary>
        /// Sınav
        /// </summary>
        private SinavlarBLL AktifSinav
        {
            // Whole exam object kept in ViewState, so SinavlarBLL must be serializable. It is null
            // until Page_Load stores it, and SinaviDegistirmeYetkisi, DegistirmeYetkisi and
            // SinaviAcan read it without a null check.
            get { return ViewState["AktifSinav"] != null ? (SinavlarBLL)ViewState["AktifSinav"] : null; }
            set { ViewState["AktifSinav"] = value; }
        }
        /// <summary>
        /// Sınavı gosterebilecek ogretmen
        /// </summary>
        private SinaviGorebilecekOgretmenlerBLL SinavOgretmen
        {
            // The current teacher's permission record for the exam, loaded once on the first
            // request. SinaviDegistirmeYetkisi reads IsDegistirebilir from it whenever the exam is
            // not yet evaluated.
            get { return ViewState["SinavOgretmen"] != null ? (SinaviGorebilecekOgretmenlerBLL)ViewState["SinavOgretmen"] : null; }
            set { ViewState["SinavOgretmen"] = value; }
        }
        #region Page Event's
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Set right after base initialization, before Page_Load stores the exam objects in
            // ViewState.
            EnableServerSideViewState = true;
        }
        /// <summary>
        /// Sayfanın yüklenmesi esnasında gerekli bilgiler oluşturulur.
        /// </summary>
        /// <param name="sender">Event'ı fırlatan nesne</param>
        /// <param name="e">Event'a ait parametreler</param>
        protected void Page_Load(object sender, EventArgs e)
        {          
            // These resource texts are assigned on every request, postbacks included, not only in
            // the first-load branch.
            literalWordViewer.Text = ResourceManager.GetString("SinavKitapcigiOlusturma_WordVieverLink");
            literalOfficeCompatibilityPack.Text = ResourceManager.GetString("SinavKitapcigiOlusturma_OfficeCompatibilityPack");
            literalOfficeCompatibilityPackSP1.Text = ResourceManager.GetString("SinavKitapcigiOlusturma_OfficeCompatibilityPackSP1");
            literalOfficeCompatibilityPackSP2.Text = ResourceManager.GetString("SinavKitapcigiOlusturma_OfficeCompatibilityPackSP2");
            literalHowToViewWord2007Excel2007Files.Text = ResourceManager.GetString("SinavKitapcigiOlusturma_HowToViewWord2007Excel2007Files");

            // Everything in this branch runs once per page instance. Later postbacks depend on the
            // ViewState values stored here.
            if (!Page.IsPostBack)
            {
                // Here the return value of Get is kept. The lines below instead call Get on a
                // separate instance and read its properties.
                AktifSinav = new SinavlarBLL().Get(currentUser.AktifSinavID);
                SinavOgretmen = new SinaviGorebilecekOgretmenlerBLL().Get(currentUser.AktifSinavID, currentUser.Kullanici.OkulOgretmenID);

                // Example: an İlköğretim school gets 5 choices; any other group, such as Lise,
                // gets 4.
                CevapSikSayisi = currentUser.OkulGrubu == OkulGrup.İlköğretim ? 5 : 4;
                SinavID = currentUser.AktifSinavID;
                SinavlarBLL sinav = new SinavlarBLL();
                sinav.Get(SinavID);
                IsDegerlendirildi = sinav.IsDegerlendirildi;
                SinavTuru = sinav.SinavTurID;
                // The topic control receives the exam type here and again in loadTab each time the
                // KONULAR step opens.
                SinavKonulari.SinavTuru = SinavTuru;
                SinavUygulamaSekli = sinav.SinavUygulamaSekliID; 
                IsKayitliSoru = sinav.IsKayitliSoru;
                // Reloads the exam by SinavID and sets SinavTuru a second time from the same
                // source.
                loadSinavBilgisi();
                
                // When this session entry exists, the wizard opens directly at the booklet step
                // with the back button hidden. The entry is removed so the jump happens only once.
                if (Session["ABCD"] != null)
                {
                    btnGeri.Visible = false;
                    ActiveKitapcikTab = KitapcikTabs.SINAVKITAPCIKLARI;
                    Session.Remove("ABCD");
                }

                // The starting tab must already be decided here, because loadTab picks the view
                // from ActiveKitapcikTab.
                loadTab();
                // The forward button starts disabled and is enabled only when the user may change
                // an exam that is not yet evaluated.
                btnIleri.Enabled = false;
                if (SinaviDegistirmeYetkisi())
                    btnIleri.Enabled = true;
            }
        }
        #endregion

        #region MView Wiz Buttons
        /// <summary>
        /// Sinav kitapcik oluşturulurken kullanılan wizard mekanikinde ileri gitmeyi sağlayan butona 
        /// tıklandığında tetiklenen eventı barındıran metod.
        /// </summary>
        /// <param name="sender">Event'ı fırlatan nesne</param>
        /// <param name="e">Event'a ait parametreler</param>
        protected void btnIleri_Click(object sender, EventArgs e)
        {
            // Each case finishes the current step. Most cases then set the next tab and call
            // loadTab. A failed check returns or shows a message and leaves the tab unchanged.
            switch (ActiveKitapcikTab)
            {
                case KitapcikTabs.DERSLER:
                    // A step with zero questions across the lessons stops here with a message.
                    if (SinavDers.GetSinavDersSoruSayilari() == 0)
                    {
                        new bMessageBox(this).showMessage("SinavKitapcikOlusturma_DersMSG");
                        return;
                    }

                    List<SinavDersSabitleriBLL> sinavDersleri;
                    // For these four exam types, at most one selected lesson may have the
                    // BolumKategoriID given for that type. For example, a TG exam with two lessons
                    // in category 74 is rejected with a message, and nothing is saved.
                    if (currentUser.AktifSinavTuru == SinavTurleri.TG ||
                       currentUser.AktifSinavTuru == SinavTurleri.PD ||
                       currentUser.AktifSinavTuru == SinavTurleri.PS ||
                       currentUser.AktifSinavTuru == SinavTurleri.MP)
                    {
                        sinavDersleri = SinavDers.GetSinavDersleri();
                        List<SinavDersSabitleriBLL> seciliYDilSinavDers = new List<SinavDersSabitleriBLL>();
                        switch (currentUser.AktifSinavTuru)
                        {
                            case SinavTurleri.TG:
                                seciliYDilSinavDers = sinavDersleri.FindAll(delegate(SinavDersSabitleriBLL sinavDersi) { return sinavDersi.BolumKategoriID == 74; });
                                break;
                            case SinavTurleri.PD:
                                seciliYDilSinavDers = sinavDersleri.FindAll(delegate(SinavDersSabitleriBLL sinavDersi) { return sinavDersi.BolumKategoriID == 84; });
                                break;
                            case SinavTurleri.PS:
                                seciliYDilSinavDers = sinavDersleri.FindAll(delegate(SinavDersSabitleriBLL sinavDersi) { return sinavDersi.BolumKategoriID == 94; });
                                break;
                            case SinavTurleri.MP:
                                seciliYDilSinavDers = sinavDersleri.FindAll(delegate(SinavDersSabitleriBLL sinavDersi) { return sinavDersi.BolumKategoriID == 130; });
                                break;
                        }

                        if (seciliYDilSinavDers.Count > 1)
                        {
                            // Checking the key first keeps the same startup script from being
                            // registered twice in one response.
                            if (!Page.ClientScript.IsStartupScriptRegistered("YabanciDilSinavDersleriBirdenFazlaOlamaz"))
                            {
                                Page.ClientScript.RegisterStartupScript(GetType(), "YabanciDilSinavDersleriBirdenFazlaOlamaz", new bMessageBox(this).getInformationMessage("SinavYeniKitapcikOlusturma_YDilDersSayisiUyariMsg"), true);
                            }
                            return;
                        }
                    }

                    // SaveDersler returning true is treated as a failed save. The user stays on
                    // the lesson step and sees the "could not save" message.
                    if (SinavDers.SaveDersler())
                    {
                        if (!Page.ClientScript.IsStartupScriptRegistered("SinavYeniKitapcikOlusturma_SinavDersleriKaydedilemediMsg"))
                        {
                            Page.ClientScript.RegisterStartupScript(GetType(), "SinavYeniKitapcikOlusturma_SinavDersleriKaydedilemediMsg", new bMessageBox(this).getInformationMessage("SinavYeniKitapcikOlusturma_SinavDersleriKaydedilemediMsg"), true);
                        }
                    }
                    else
                    {
                        // The exam is reloaded to read IsKayitliKonu. With registered topics the
                        // wizard moves to KONULAR and stores the lesson XML. Otherwise it jumps
                        // straight to SORULAR and skips the topic steps.
                        SinavlarBLL sinav = new SinavlarBLL();
                        sinav.Get(currentUser.AktifSinavID);
                        if (sinav.IsKayitliKonu)
                        {
                            ActiveKitapcikTab = KitapcikTabs.KONULAR;
                            DersIDsXML = SinavDers.MakeXMLForSinavDersleri();
                        }
                        else
                        {
                            ActiveKitapcikTab = KitapcikTabs.SORULAR;
                        }
                        loadTab();
                    }
                    break;
                case KitapcikTabs.KONULAR:
                    // The step proceeds only if nodes are selected or the returned XML contains a
                    // DUGUM element. Otherwise nothing happens: no message is shown and the tab
                    // stays KONULAR.
                    DugumIDsXML = SinavKonulari.UpdateSelectedDugums();
                    if (SinavKonulari.GetSelectedDugumCount() > 0 || DugumIDsXML.IndexOf("<DUGUM ") > -1)
                    {
                        // Blank-question mode picks the next step by creation type. The other mode
                        // either opens the new-question step or creates blank questions from the
                        // node counts.
                        if (SinavKonulari.SinavSorusuOlusTurmaSekli == SinavSorusuOlusturmaSekli.BosSoru)
                        {
                            switch (SinavKonulari.SinavSoruOlusturmaTuru)
                            {
                                // Automatic creation goes straight to the question list.
                                case SinavSoruOlusturmaTurleri.Otomatik:
                                    ActiveKitapcikTab = KitapcikTabs.SORULAR;
                                    break;
                                case SinavSoruOlusturmaTurleri.Rastgele:
                                    ActiveKitapcikTab = KitapcikTabs.SORULAR;
                                    // A system administrator with a bulk exam gets several exams
                                    // created at once and stays on KONULAR with a confirmation
                                    // message. Any other user gets random questions created for
                                    // this exam only, then moves to SORULAR.
                                    if (currentUser.Kullanici.isInRole(Roller.SistemYoneticisi) && SinavKonulari.isTopluSinav)
                                    {
                                        new SinavSorulariBLL().createMultipleSinav(DugumIDsXML, SinavID, SinavKonulari.SoruYazarlari, SinavKonulari.YillikPlanTarihBaslangic, SinavKonulari.YillikPlanTarihBitis, SinavKonulari.SoruTarihBaslangic, SinavKonulari.SoruTarihBitis, SinavKonulari.getWhereClause());
                                        ActiveKitapcikTab = KitapcikTabs.KONULAR;
                                        new bMessageBox(this).showMessage("Sinav Kitapciklari olusturulmustur.");
                                    }
                                    else
                                    {
                                        new SinavSorulariBLL().createSinavSorulariRandom(DugumIDsXML, SinavID, SinavKonulari.SoruYazarlari, SinavKonulari.YillikPlanTarihBaslangic, SinavKonulari.YillikPlanTarihBitis, SinavKonulari.SoruTarihBaslangic, SinavKonulari.SoruTarihBitis, SinavKonulari.getWhereClause());
                                    }
                                    break;
                                // Both count-based types open the count entry step, which receives
                                // the creation type through loadTab.
                                case SinavSoruOlusturmaTurleri.SoruKonuSayilari:
                                    ActiveKitapcikTab = KitapcikTabs.SORUSAYILARI;
                                    break;
                                case SinavSoruOlusturmaTurleri.KonuKazanimSoruSayilari:
                                    ActiveKitapcikTab = KitapcikTabs.SORUSAYILARI;
                                    break;
                            }
                            // Runs for every creation type. If the type matches no case, the tab
                            // is unchanged and the current step is reloaded.
                            loadTab();
                        }
                        else
                        {
                            if (SinavKonulari.isSoruCreateDetayli)
                            {
                                ActiveKitapcikTab = KitapcikTabs.YENISORUKAYIT;
                                loadTab();
                            }
                            else
                            {
                                // createSinavSorularibyDers either returns true or throws, so this
                                // body runs whenever question creation does not throw.
                                if (createSinavSorularibyDers()) // girilen konulara göre sinav sorularini olusturmak icin metod buradaki if'e girer.
                                {
                                    // Only the four KtS-family types move on to SORULAR inside
                                    // this wizard. Every other type moves the outer SinavTabs
                                    // control to its answer-key tab and leaves ActiveKitapcikTab
                                    // unchanged.
                                    switch (SinavTuru)
                                    {
                                        case SinavTurleri.KtS:
                                        case SinavTurleri.KtSNET:
                                        case SinavTurleri.HizKtS:
                                        case SinavTurleri.HizKtSNET:
                                            ActiveKitapcikTab = KitapcikTabs.SORULAR;
                                            loadTab();
                                            break;
                                        default:
                                            sinavTab.setNextdTab(SinavTabs.radTabs.CevapAnahtari);
                                            break;                                            
                                    }
                                }
                            }
                        }
                    }

                    break;
                // No saving happens here; the counts step just advances to the question list.
                case KitapcikTabs.SORUSAYILARI:
                    ActiveKitapcikTab = KitapcikTabs.SORULAR;
                    loadTab();
                    break;
                case KitapcikTabs.YENISORUKAYIT:
                    ActiveKitapcikTab = KitapcikTabs.SORULAR;
                    loadTab();
                    break;
                case KitapcikTabs.SORULAR:
                    // Booklets can be built only once the exam's questions are complete. The
                    // booklets are created first and their questions are transferred second. Both
                    // helpers return true on error, and only when both succeed does the wizard
                    // show the booklet step with the Kaydet label.
                    if (new SinavSorulariBLL().IsSinavSorulariTamam(SinavID))
                    {
                        if (!saveSinavKitapciklari())
                        {
                            if (!saveKitapcikSorulari())
                            {
                                btnIleri.Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_Kaydet");
                                ActiveKitapcikTab = KitapcikTabs.SINAVKITAPCIKLARI;
                                loadTab();
                            }
                            else
                            {
                                // This script key differs from the one used in the booklet step,
                                // so the same resource message can be registered from either path
                                // without the keys colliding.
                                if (!Page.ClientScript.IsStartupScriptRegistered("SinavYeniKitapcikOlusturma_KitapcikSorulariKaydedilemediMsg2"))
                                {
                                    Page.ClientScript.RegisterStartupScript(GetType(), "SinavYeniKitapcikOlusturma_KitapcikSorulariKaydedilemediMsg2", new bMessageBox(this).getInformationMessage("SinavYeniKitapcikOlusturma_KitapcikSorulariKaydedilemediMsg"), true);
                                }
                            }
                        }
                        else
                        {
                            if (!Page.ClientScript.IsStartupScriptRegistered("SinavYeniKitapcikOlusturma_KitapciklarKaydedilemediMsg"))
                            {
                                Page.ClientScript.RegisterStartupScript(GetType(), "SinavYeniKitapcikOlusturma_KitapciklarKaydedilemediMsg", new bMessageBox(this).getInformationMessage("SinavYeniKitapcikOlusturma_KitapciklarKaydedilemediMsg"), true);
                            }
                        }
                    }
                    else
                    {
                        if (!Page.ClientScript.IsStartupScriptRegistered("SinavYeniKitapcikOlusturma_SinavSorulariTamamlanmadiMsg"))
                        {
                            Page.ClientScript.RegisterStartupScript(GetType(), "SinavYeniKitapcikOlusturma_SinavSorulariTamamlanmadiMsg", new bMessageBox(this).getInformationMessage("SinavYeniKitapcikOlusturma_SinavSorulariTamamlanmadiMsg"), true);
                        }
                        // When the questions are incomplete, the question list is reloaded so the
                        // grid reflects the current stored state.
                        SinavSorulari.LoadSinavSorulari();
                    }
                    break;

                case KitapcikTabs.SINAVKITAPCIKLARI:
                    // saveKitapcikSorulariXML returns false on success. In that case the Word file
                    // for the current booklet is prepared and the wizard stays on this step.
                    if (!KitapcikSorulari.saveKitapcikSorulariXML())
                    {
                        KitapcikSorulari.PrepairWordFile(KitapcikSorulari.SinavKitapcikID);
                    }
                    else
                    {
                        if (!Page.ClientScript.IsStartupScriptRegistered("SinavYeniKitapcikOlusturma_KitapcikSorulariKaydedilemediMsg"))
                        {
                            Page.ClientScript.RegisterStartupScript(GetType(), "SinavYeniKitapcikOlusturma_KitapcikSorulariKaydedilemediMsg", new bMessageBox(this).getInformationMessage("SinavYeniKitapcikOlusturma_KitapcikSorulariKaydedilemediMsg"), true);
                        }
                    }
                    break;
                default :
                    break;
            }
        }
        /// <summary>
        /// Sinav kitapcik olusturulurken kullanilan wizard mekanikinde geri gitmeyi saglayan butona 
        /// tiklandiginda tetiklenen eventi barindiran metod
        /// </summary>
        /// <param name="sender">Event'ı fırlatan nesne</param>
        /// <param name="e">Event'a ait parametreler</param>
        protected void btnGeri_Click(object sender, EventArgs e)
        {
            // Going back saves nothing; it only changes the tab and reloads that step. DERSLER has
            // no case because the back button is hidden there. SORULAR always returns to KONULAR,
            // even when the lesson step skipped the topic steps.
            switch (ActiveKitapcikTab)
            {
                case KitapcikTabs.KONULAR:
                    ActiveKitapcikTab = KitapcikTabs.DERSLER;
                    loadTab();
                    break;
                case KitapcikTabs.SINAVKITAPCIKLARI:
                    ActiveKitapcikTab = KitapcikTabs.SORULAR;
                    // Restores the forward label, because moving into the booklet step had changed
                    // it to Kaydet.
                    btnIleri.Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_Ileri");
                    loadTab();
                    break;
                case KitapcikTabs.SORUSAYILARI:
                    ActiveKitapcikTab = KitapcikTabs.KONULAR;
                    loadTab();
                    break;
                case KitapcikTabs.YENISORUKAYIT:
                    ActiveKitapcikTab = KitapcikTabs.KONULAR;
                    loadTab();
                    break;
                case KitapcikTabs.SORULAR:
                    ActiveKitapcikTab = KitapcikTabs.KONULAR;
                    loadTab();
                    break;
                default :
                    break;
            }
        }

        /// <summary>
        /// Builds blank exam questions from the per-node question counts. Returns true on success;
        /// any exception from the business call is rethrown to btnIleri_Click.
        /// </summary>
        private bool createSinavSorularibyDers()
        {
            
            DataSet sinaviBoslarlaDoldur;
            string strDersIDs = DugumIDsXML;
            // Passes the selected-node XML to get one row per lesson and node with its question
            // count.
            sinaviBoslarlaDoldur = new SinavSorulariBLL().FindForCreateBosSorular_SoruSayilari(strDersIDs, SinavID);

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Builds XML of the form KONULAR containing one DUGUM element per row. Each DUGUM
            // carries the lesson id, the node id as ID and the question count as attributes, with
            // the other attribute names taken from the DAL constants. For example, two rows
            // produce two DUGUM elements.
            System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(sb);
            writer.WriteStartElement("KONULAR");
            // Requires the DataSet to have at least one table. When there are no rows, an empty
            // KONULAR element is still sent.
            foreach (DataRow dr in sinaviBoslarlaDoldur.Tables[0].Rows)
            {
                writer.WriteStartElement("DUGUM");
                writer.WriteAttributeString(SinavDersleriBLL.DAL.FIELD_SINAVDERSID, dr[SinavDersleriBLL.DAL.FIELD_SINAVDERSID].ToString());
                writer.WriteAttributeString("ID", dr[DugumBLL.DAL.FIELD_DUGUMID].ToString());
                // The direct int cast requires the count column to hold an int; a DBNull or other
                // type throws here.
                writer.WriteAttributeString(SinavDersleriBLL.DAL.SP_FIELD_SORUSAYISI, ((int)dr[SinavDersleriBLL.DAL.SP_FIELD_SORUSAYISI]).ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            // Closing flushes the writer into the StringBuilder. Reading sb before this could
            // return incomplete XML.
            writer.Close();

            try
            {
                int tip;
                // Derived from the school group: Lise gives 4 and any other group gives 5. This
                // test differs from the İlköğretim test Page_Load uses for CevapSikSayisi.
                tip = currentUser.OkulGrubu == OkulGrup.Lise ? 4 : 5;
                SinavSorulariBLL sinavSorulariBLL = new SinavSorulariBLL();
                sinavSorulariBLL.CreateBosSinavSorulari(sb.ToString(),
                                                        currentUser.AktifSoruBankaID,
                                                        currentUser.AktifSinavID,
                                                        currentUser.Kullanici.KisiID,
                                                        currentUser.RealOkulID,
                                                        tip,
                                                        SinavKonulari.TasnifKullanimYeri,
                                                        SinavKonulari.TasnifSoru,
                                                        SinavKonulari.TasnifTest,
                                                        SinavKonulari.TasnifUnite);
            }
            catch
            {
                // Rethrows the exception unchanged, so the caller's handling, or the page error,
                // applies.
                throw;
            }
            return true;
        }

        #endregion
        /// <summary>
        /// Sinav bilgilerini sistemden tekrar yüklemesini yapan metod.
        /// </summary>
        private void loadSinavBilgisi()
        {
            // Loads the exam by SinavID when one is stored, otherwise by the user's active exam.
            // Only SinavTuru is refreshed from it.
            SinavlarBLL aktifSinav = new SinavlarBLL();
            if (SinavID != string.Empty)
            {
                aktifSinav.Get(SinavID);
            }
            else
            {
                aktifSinav.Get(currentUser.AktifSinavID);

            }
            SinavTuru = aktifSinav.SinavTurID;
        }

        /// <summary>
        /// Verilen cevap yerleşim şeklinin tablosunun içini html ya da img gibi kontrollerle doldurmamızı sağlayan metod.
        /// </summary>
        /// <param name="cevapYerlesimSekli">Cevap Yerleşimi türüydü</param>
        /// <param name="nodes">Anahtar adlanda olması gerekiyor a,b,c,d,e diye</param>
        /// <returns>Tablonun içindekileri olan yapı</returns>
        private string getTableRow(CevapYerlesimSekilleri cevapYerlesimSekli, HtmlNodeCollection nodes)
        {
            // Finds the table for the given layout, then returns the concatenated HTML of the
            // children of that table's first tr. For example, a row holding two td elements yields
            // both td strings joined together. When the table or the row is missing, it returns an
            // empty string.
            string returnValue = string.Empty;
            HtmlNode table = findTable(cevapYerlesimSekli, nodes);
            if (table != null)
            {
                HtmlNode rowNode = findRowNode(((HtmlElement)table).Nodes);
                if (rowNode != null)
                {
                    foreach (HtmlNode row in ((HtmlElement)rowNode).Nodes)
                    {
                        returnValue += row.HTML;
                    }
                    return returnValue;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Verilen cevap yerleşim şeklinin tablosunu bulmamızı sağlayan metod.
        /// </summary>
        /// <param name="cevapYerlesimSekli">Cevap Yerleşimi türüydü</param>
        /// <param name="nodes">Anahtar adlanda olması gerekiyor a,b,c,d,e diye</param>
        /// <returns>Bulunan tablonun html node'u.</returns>
        private HtmlNode findTable(CevapYerlesimSekilleri cevapYerlesimSekli, HtmlNodeCollection nodes)
        {
            // Depth-first search. An element that has an id is either returned, if the id matches,
            // or skipped together with its whole subtree. Only elements without an id are searched
            // further.
            HtmlNode returnValue = null;
            foreach (HtmlNode node in nodes)
            {
                if (node is HtmlElement)
                {
                    if (((HtmlElement)node).Attributes["id"] != null)
                    {
                        // The question editor (SoruGoster) names the table after the layout's
                        // resource key without its "_", e.g. "CevapYerlesimSekilleriSutunlu2".
                        if (((HtmlElement)node).Attributes["id"].Value == ResourceManager.GetEnumDescription(typeof(CevapYerlesimSekilleri), cevapYerlesimSekli).Replace("_", ""))
                        {
                            return node;
                        }
                        // A non-matching element that has an id is not descended into, so a
                        // matching table nested inside it is never found.
                        continue;
                    }
                    returnValue = findTable(cevapYerlesimSekli, ((HtmlElement)node).Nodes);
                    if (returnValue != null)
                    {
                        return returnValue;
                    }
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Tabloyu bulan metod
        /// </summary>
        /// <param name="nodes">HTML I bulmak için kullanılan metod</param>
        /// <returns>HTMLNode döner.</returns>
        private HtmlNode findRowNode(HtmlNodeCollection nodes)
        {
            // Depth-first search for the first element named "tr". Non-element nodes such as text
            // are skipped. The name test uses ordinal string equality, so it depends on the case
            // the parser gives to element names.
            HtmlNode returnValue = null;
            foreach (HtmlNode node in nodes)
            {
                if (!(node is HtmlElement))
                {
                    continue;
                }
                if (((HtmlElement)node).Name == "tr")
                {
                    return node;
                }
                returnValue = findRowNode(((HtmlElement)node).Nodes);
                if (returnValue != null)
                {
                    return returnValue;
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Bütün tabların acilmalari yapilan metod
        /// </summary>
        private void loadTab()
        {
            // Each case assigns the step control's inputs before its Load call, because the load
            // uses them. The order matters: moving a Load call above the assignments would load
            // the step with the previous values.
            switch (ActiveKitapcikTab)
            {
                case KitapcikTabs.DERSLER:
                    mView.SetActiveView(vwDersler);
                    SinavDers.SinavID = SinavID;
                    SinavDers.LoadSinavDersleri();
                    // Hides the back button with CSS display:none. The Session path in Page_Load
                    // instead sets Visible to false, which the later style changes do not undo.
                    btnGeri.Style.Add(HtmlTextWriterStyle.Display, "none");
                    btnIleri.Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_Ileri");
                    break;
                case KitapcikTabs.KONULAR:
                    SinavKonulari.SinavTuru = SinavTuru;
                    // The topic control gets lessons from SinavDers.MakeXMLForOnlyDersler, not
                    // from the stored DersIDsXML.
                    SinavKonulari.DersIDsXML = SinavDers.MakeXMLForOnlyDersler();
                    SinavKonulari.IsKayitliSoru = IsKayitliSoru;
                    mView.SetActiveView(vwKonular);
                    SinavKonulari.LoadKonular();
                    // Read after LoadKonular so the range reflects the loaded control, then kept
                    // in ViewState for the SORUSAYILARI step.
                    TarihBaslangic = SinavKonulari.YillikPlanTarihBaslangic;
                    TarihSon = SinavKonulari.YillikPlanTarihBitis;
                    btnGeri.Style.Add(HtmlTextWriterStyle.Display, "block");
                    break;
                case KitapcikTabs.SORUSAYILARI:
                    // Plan dates come from the stored ViewState range, while question dates,
                    // authors and the where clause are read live from SinavKonulari.
                    KonuKazanimSoruSayilari.YillikPlanTarihBaslangic = TarihBaslangic;
                    KonuKazanimSoruSayilari.YillikPlanTarihBitis = TarihSon;
                    KonuKazanimSoruSayilari.SoruTarihBaslangic = SinavKonulari.SoruTarihBaslangic;
                    KonuKazanimSoruSayilari.SoruTarihBitis = SinavKonulari.SoruTarihBitis;
                    KonuKazanimSoruSayilari.SoruYazarlari = SinavKonulari.SoruYazarlari;
                    KonuKazanimSoruSayilari.WhereClauseForSoru = SinavKonulari.getWhereClause();
                    KonuKazanimSoruSayilari.DugumIDsXML = DugumIDsXML;
                    KonuKazanimSoruSayilari.SinavSoruOlusturmaTurleri = SinavKonulari.SinavSoruOlusturmaTuru;
                    mView.SetActiveView(vwSoruSoruSayilari);
                    KonuKazanimSoruSayilari.LoadKonuKazanimSoruSayilari();
                    btnGeri.Style.Add(HtmlTextWriterStyle.Display, "block");
                    break;
                case KitapcikTabs.YENISORUKAYIT:
                    // This step leaves btnGeri's display style as it was set by the previous step.
                    YeniSinavSorusuEkleme.TasnifKullanimYeri = SinavKonulari.TasnifKullanimYeri;
                    YeniSinavSorusuEkleme.TasnifSoru = SinavKonulari.TasnifSoru;
                    YeniSinavSorusuEkleme.TasnifTest= SinavKonulari.TasnifTest;
                    YeniSinavSorusuEkleme.TasnifUnite = SinavKonulari.TasnifUnite;
                    YeniSinavSorusuEkleme.DugumIDsXML = DugumIDsXML;
                    YeniSinavSorusuEkleme.LoadKonular();
                    mView.SetActiveView(vwYeniSinavSorusuEkleme);
                    break;
                case KitapcikTabs.SINAVKITAPCIKLARI:
                    mView.SetActiveView(vwSinavKitapciklari);
                    // Resets the booklet control's selected row and move flag before loading its
                    // booklets.
                    KitapcikSorulari.AktifRowIndex = -1;
                    KitapcikSorulari.UpDown = false;
                    KitapcikSorulari.SinavID = SinavID;
                    KitapcikSorulari.LoadSinavKitapciklari();
                    btnGeri.Style.Add(HtmlTextWriterStyle.Display, "block");
                    break;
                case KitapcikTabs.SORULAR:
                    // Copies all filters from SinavKonulari, even when the lesson step jumped here
                    // without the KONULAR step being shown in this wizard pass.
                    SinavSorulari.IsKayitliSoru = IsKayitliSoru;
                    SinavSorulari.Seviyeler = SinavKonulari.getSeviyeler();
                    SinavSorulari.SinavID = SinavID;
                    SinavSorulari.IsDegerlendirildi = IsDegerlendirildi;
                    SinavSorulari.SinavTuru = SinavTuru;
                    SinavSorulari.SoruTarihBaslangic = SinavKonulari.SoruTarihBaslangic;
                    SinavSorulari.SoruTarihBitis = SinavKonulari.SoruTarihBitis;
                    SinavSorulari.YillikPlanTarihBaslangic = SinavKonulari.YillikPlanTarihBaslangic;
                    SinavSorulari.YillikPlanTarihBitis = SinavKonulari.YillikPlanTarihBitis;
                    SinavSorulari.SoruYazarlari = SinavKonulari.SoruYazarlari;
                    SinavSorulari.WhereClauseForSoru = SinavKonulari.getWhereClause();
                    SinavSorulari.DugumIDsXML = DugumIDsXML;
                    mView.SetActiveView(vwSorular);
                    SinavSorulari.LoadSinavSorulari();
                    btnGeri.Style.Add(HtmlTextWriterStyle.Display, "block");
                    break;
                default :
                    break;
            }
        }
        #region SaveSinavKitapciklari and saveKitapcikSorulari
        /// <summary>
        /// Creates the exam's booklets unless the exam is already evaluated. Returns true if the
        /// business call throws.
        /// </summary>
        private bool saveSinavKitapciklari()
        {
            bool hataVar = false; // SP de bir hatalık olmadığı sürece 2. kitapcik tabına geçmek için sorun olmamalı.
            try
            {
                if (!IsDegerlendirildi)
                {
                    new SinavKitapciklariBLL().CreateSinavKitapciklari(SinavID);
                }
            }
            catch
            {
                hataVar = true;
            }
            return hataVar;
        }
        /// <summary>
        /// Transfers the exam's questions into the booklets, using the numbering format chosen on
        /// the question step. Returns true on any exception, and skips the transfer for an
        /// evaluated exam.
        /// </summary>
        private bool saveKitapcikSorulari()
        {
            bool hataVar = false;
            try
            {
                if (!IsDegerlendirildi)
                {
                    new SinavKitapcikSorulariBLL().Aktar(SinavID, SinavSorulari.SoruNumaralandirmaBicimi);
                }
            }
            catch
            {
                hataVar = true;
            }
            return hataVar;
        }
        #endregion
        #region Event & Helper methods
        /// <summary>
        /// Cevap şıklarının sayısını kontrol edip gerekli datayı güncelleyen metod.
        /// </summary>
        /// <param name="cys">Cevap Yerleşimi türü</param>
        private void loadSecenekNoTexts(CevapYerlesimSekilleri cys)
        {
            // Writes the A) to E) labels into all five label cells of the matching layout,
            // whatever CevapSikSayisi is. Layouts without a case, such as the column layout, are
            // left untouched.
            switch (cys)
            {
                case CevapYerlesimSekilleri.AltAlta:
                    secenekNoTdAltAlta1.InnerHtml = "A)";
                    secenekNoTdAltAlta2.InnerHtml = "B)";
                    secenekNoTdAltAlta3.InnerHtml = "C)";
                    secenekNoTdAltAlta4.InnerHtml = "D)";
                    secenekNoTdAltAlta5.InnerHtml = "E)";
                    break;
                case CevapYerlesimSekilleri.Ikili:
                    secenekNoTdIkili1.InnerHtml = "A)";
                    secenekNoTdIkili2.InnerHtml = "B)";
                    secenekNoTdIkili3.InnerHtml = "C)";
                    secenekNoTdIkili4.InnerHtml = "D)";
                    secenekNoTdIkili5.InnerHtml = "E)";
                    break;
                case CevapYerlesimSekilleri.YanYana:
                    secenekNoTdYanYana1.InnerHtml = "A)";
                    secenekNoTdYanYana2.InnerHtml = "B)";
                    secenekNoTdYanYana3.InnerHtml = "C)";
                    secenekNoTdYanYana4.InnerHtml = "D)";
                    secenekNoTdYanYana5.InnerHtml = "E)";
                    break;
            }
        }

        /// <summary>
        /// Sınavı düzenleme yetiniz var mı
        /// </summary>
        private bool SinaviDegistirmeYetkisi()
        {
            // The user may edit only an unevaluated exam, and only if the teacher record allows
            // changes or the user created the exam. For example, the creator of an evaluated exam
            // gets false. SinavOgretmen must be non-null whenever the exam is not evaluated, since
            // it is read first in that case.
            if ((!AktifSinav.IsDegerlendirildi && SinavOgretmen.IsDegistirebilir)
                || (!AktifSinav.IsDegerlendirildi && AktifSinav.UserID == currentUser.Kullanici.UserID))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Sınavı gosterebilecek ogretmenin sinavi degistirme yetkisi var mi
        /// </summary>
        private bool DegistirmeYetkisi()
        {
            // Same check as SinaviDegistirmeYetkisi but ignores evaluation: the teacher record's
            // change flag or being the exam's creator is enough.
            if (SinavOgretmen.IsDegistirebilir || AktifSinav.UserID == currentUser.Kullanici.UserID)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Sınavı açan kullanıcı mı
        /// </summary>
        private bool SinaviAcan()
        {
            // True only when the logged-in user's UserID equals the exam's stored UserID.
            if (AktifSinav.UserID == currentUser.Kullanici.UserID)
                return true;
            else
                return false;
        }
        #endregion

    }
}
