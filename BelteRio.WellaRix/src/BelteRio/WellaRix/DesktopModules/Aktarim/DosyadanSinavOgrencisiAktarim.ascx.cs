/*
 * Imports exam students from an uploaded text file whose fields are separated by commas or
 * semicolons, in two steps. The upload handler splits the file into lines and fields. It fills a
 * ViewState list of Kisi values keyed by 1-based line number and a table of TC numbers that occur
 * more than once, then binds the first grid; that grid's row binding disables invalid or repeated
 * rows and pre-checks the rest. The first Next press sends the checked rows, the active exam and
 * the selected school to SinavOgrencileriBLL and shows each row's registration status in a second
 * grid. The second press writes that grid's checked, enabled rows as XML, saves them and queries
 * again. The school list stays locked between the two steps until Back is pressed.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using BelteRio.GNL.Business;

using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.WellaRix.AppCode;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;
using System.Text;
using System.Xml;
using System.Linq;
using CsvSinavOgrencileri = BelteRio.SNV.Business.SNV_XMLConverter.CsvSinavOgrencileri;

namespace BelteRio.WellaRix.DesktopModules.Aktarim
{
    public partial class DosyadanSinavOgrencisiAktarim : PortalModuleControl
    {

        #region Variables

        #region Page Fields

        /// <summary>
        /// The upload's bytes are decoded as ISO-8859-9, a single-byte encoding, before any
        /// splitting, so a file saved as UTF-8 shows its non-ASCII letters as two wrong characters
        /// each.
        /// </summary>
        private const string OgrCodePage = "iso-8859-9";
        /// <summary>
        /// Line separators: "\r\n" is used when it occurs anywhere in the file, otherwise "\n".
        /// </summary>
        private const string OgrSeperatorRn = "\r\n";
        private const string OgrSeperatorN = "\n";
        /// <summary>
        /// Both characters split fields, so a value that contains a comma or a semicolon is cut
        /// into two fields even when it is quoted.
        /// </summary>
        private const string OgrSeperatorComma = ",";
        private const string OgrSeperatorSemicolon = ";";
        /// <summary>
        /// Gender cells are matched exactly and case-sensitively against these texts; any other
        /// spelling leaves CinsiyetID unset.
        /// </summary>
        private const string OgrCinsiyetErkek = "ERKEK";
        private const string OgrCinsiyetKiz = "KIZ";
        private const string OgrSeviyeLiseHazirlik = "LH";
        private const string OgrSeviyeLise1 = "L1";
        private const string OgrSeviyeLise2 = "L2";
        private const string OgrSeviyeLise3 = "L3";
        private const string OgrSeviyeLise4 = "L4";
        private const string OgrSeviyeAnaSinifi = "IA";
        private const string OgrSeviyeIlkOgretim1 = "I1";
        private const string OgrSeviyeIlkOgretim2 = "I2";
        private const string OgrSeviyeIlkOgretim3 = "I3";
        private const string OgrSeviyeIlkOgretim4 = "I4";
        private const string OgrSeviyeIlkOgretim5 = "I5";
        private const string OgrSeviyeIlkOgretim6 = "I6";
        private const string OgrSeviyeIlkOgretim7 = "I7";
        private const string OgrSeviyeIlkOgretim8 = "I8";

        /// <summary>
        /// Zero-based field positions in a file line, cast to int to index the split fields. The
        /// upload handler reads a field only when the split row has more entries than its position,
        /// so the order here must stay aligned with those length checks.
        /// </summary>
        enum EnumKisi
        {
            TcKimlikNo,
            Adi,
            Soyadi,
            OgrenciNumarasi,
            SinifKodu,
            EPosta,
            CepTelefonu,
            Cinsiyet,
            Seviye,
            Sifre
        }

        /// <summary>
        /// Compared with multiViewOgrenci.ActiveViewIndex, so the member order must match the order
        /// of the views inside the MultiView: index 0 is the file view and index 1 the result view.
        /// </summary>
        enum Views
        {
            viewOgrenciDosya,
            viewSecilenSinavOgrencileri
        }

        /// <summary>
        /// Must be serializable because lists of it are kept in ViewState. Being a struct, a failed
        /// List.Find returns a default value whose Sira is 0, which the second grid's row binding
        /// uses as its "not found" test.
        /// </summary>
        [Serializable]
        struct Kisi
        {
            /// <summary>
            /// 1-based line number in the uploaded file. It is the key that links a row of the
            /// second grid back to its parsed Kisi.
            /// </summary>
            public int Sira { get; set; }
            public string TCKimlikNo { get; set; }
            public string OgrenciNumarasi { get; set; }
            public string Adi { get; set; }
            public string Soyadi { get; set; }
            public string SinifKodu { get; set; }
            public string CepTelefonu { get; set; }
            public string CinsiyetID { get; set; }
            public string SeviyeID { get; set; }
            public string EPosta { get; set; }
            public string Sifre { get; set; }
        }

        /// <summary>
        /// Referans TcKimlik No'larýnýn aktarýma eklenip eklenmediðini kontrol için ViewState'te tutulur.
        /// </summary>
        private DataTable RecurrentTcKimlikNo
        {
            // Created lazily as a one-column table the first time it is read. The upload handler
            // clears and refills it, adding each TC number that occurs more than once in the file
            // exactly one time.
            get
            {
                if (ViewState["RecurrentTcKimlikNo"] == null)
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add("TCKimlikNo", System.Type.GetType("System.String"));
                    ViewState["RecurrentTcKimlikNo"] = dt;
                }
                return (DataTable)ViewState["RecurrentTcKimlikNo"];
            }
            set
            {
                ViewState["RecurrentTcKimlikNo"] = value;
            }
        }

        /// <summary>
        /// Dosyadaki Kisi Referanslarý.
        /// </summary>
        private DataSet Ogrenciler
        {
            // Has no lazy default, so it is null until the first Next press stores the lookup
            // result.
            get
            {
                return (DataSet)ViewState["Ogrenciler"];
            }
            set
            {
                ViewState["Ogrenciler"] = value;
            }
        }
        /// <summary>
        /// Dosyadaki Kisi Referanslarý.
        /// </summary>
        private List<Kisi> ListKisiler
        {
            // Lazily created, and cleared at the start of every upload. It survives the postbacks
            // between the two steps because the second grid's row binding still needs the original
            // field values.
            get
            {
                if (ViewState["ListKisiler"] == null)
                {
                    ViewState["ListKisiler"] = new List<Kisi>();
                }
                return (List<Kisi>)ViewState["ListKisiler"];
            }
            set
            {
                ViewState["ListKisiler"] = value;
            }
        }

        private List<Seviyeler> EnumList
        {
            // Lazily created empty list; the upload handler replaces it with the levels list built
            // from the user's school group.
            get
            {
                if (ViewState["ListSeviyeler"] == null)
                {
                    ViewState["ListSeviyeler"] = new List<Seviyeler>();
                }
                return (List<Seviyeler>)ViewState["ListSeviyeler"];
            }
            set
            {
                ViewState["ListSeviyeler"] = value;
            }
        }

        #endregion

        #endregion

        #region OnInit

        protected override void OnInit(EventArgs e)
        {
            // The base initialization runs first, and server-side ViewState is switched on before
            // any of the ViewState-backed properties above is read during load.
            base.OnInit(e);
            this.EnableServerSideViewState = true;
        }

        #endregion

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks keep the state built on the first request, so the setup below runs only
            // once per visit.
            if (Page.IsPostBack)
            {
                return;
            }
            lblOgrenciBilgileri.Text = ResourceManager.GetString("DosyadanOgrenciAktarim_SinavaAktarilacakOgrenciBilgileri");
            fsSinavOgrenciOkulSecimi.Visible = true;
            //Create Lists
            loadOkullar();

            // With no education year set, only the notice stays visible; the Next button and the
            // whole MultiView are hidden.
            if (currentUser.EgitimYili == BelteRio.GNL.Enumeration.EgitimYillari.Bos)
            {
                lblEgitimYiliBilgileriEksikMsg.Style.Add(HtmlTextWriterStyle.Display, "block");
                lblUyariMsg.Style.Add(HtmlTextWriterStyle.Display, "none");
                btnIleri.Style.Add(HtmlTextWriterStyle.Display, "none");
                multiViewOgrenci.Visible = false;
            }
            else
            {
                // A user who is not at the main institution is blocked when new-student
                // registration is disabled either for the main institution or for the user's own
                // institution, each with its own message.
                if (!currentUser.isAnaKurum)
                {
                    KurumBLL AnaKurum = new KurumBLL();
                    AnaKurum.KurumID = currentUser.AnaKurumID;
                    AnaKurum.Get();
                    if (AnaKurum.IsYeniOgrenciKayitDisable == true)
                    {
                        lblEgitimYiliBilgileriEksikMsg.Style.Add(HtmlTextWriterStyle.Display, "block");
                        lblEgitimYiliBilgileriEksikMsg.Text = ResourceManager.GetString("KurumBilgisi_YeniOgrenciKaydiPasifMsg");
                        lblUyariMsg.Style.Add(HtmlTextWriterStyle.Display, "none");
                        btnIleri.Style.Add(HtmlTextWriterStyle.Display, "none");
                        multiViewOgrenci.Visible = false;
                    }
                    else
                    {
                        KurumBLL Kurum = new KurumBLL();
                        Kurum.KurumID = currentUser.RealKurumID;
                        Kurum.Get();

                        if (Kurum.IsYeniOgrenciKayitDisable == true)
                        {
                            lblEgitimYiliBilgileriEksikMsg.Style.Add(HtmlTextWriterStyle.Display, "block");
                            lblEgitimYiliBilgileriEksikMsg.Text = ResourceManager.GetString("KurumBilgisi_YeniOgrenciKaydiKurumPasifMsg");
                            lblUyariMsg.Style.Add(HtmlTextWriterStyle.Display, "none");
                            btnIleri.Style.Add(HtmlTextWriterStyle.Display, "none");
                            multiViewOgrenci.Visible = false;
                        }
                    }
                }
                else
                {
                    // A main-institution user is checked only against the main institution's
                    // registration flag.
                    KurumBLL Kurum = new KurumBLL();
                    Kurum.KurumID = currentUser.AnaKurumID;
                    Kurum.Get();

                    if (Kurum.IsYeniOgrenciKayitDisable == true)
                    {
                        lblEgitimYiliBilgileriEksikMsg.Style.Add(HtmlTextWriterStyle.Display, "block");
                        lblEgitimYiliBilgileriEksikMsg.Text = ResourceManager.GetString("KurumBilgisi_YeniOgrenciKaydiKurumPasifMsg");
                        lblUyariMsg.Style.Add(HtmlTextWriterStyle.Display, "none");
                        btnIleri.Style.Add(HtmlTextWriterStyle.Display, "none");
                        multiViewOgrenci.Visible = false;
                    }
                }
            }
            // This runs on every first load, even when the MultiView was hidden above, so Back and
            // Next always start in their file-view state.
            multiViewOgrenci.SetActiveView(viewOgrenciDosya);
            btnGeri.Style.Add(HtmlTextWriterStyle.Display, "none");
            // The client-side script can cancel the postback; its body is in the page markup.
            btnIleri.OnClientClick = "return AktarilacakOgrenciSecildimi();";
        }
        #endregion

        protected void ddlSinavOgrenciOkulSecimi_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void loadOkullar()
        {       
            Common.BindSinavKurumlari(ref ddlSinavOgrenciOkulSecimi, currentUser);
        }

        protected void btnDosyaAktar_Click(object sender, EventArgs e)
        {
            // With no uploaded file the grids and ViewState lists stay as they were.
            if (ogrenciDosya.UploadedFiles.Count == 0) return;
            // Only the first uploaded file is read.
            UploadedFile UploadFiles = ogrenciDosya.UploadedFiles[0];
            byte[] array = new byte[UploadFiles.InputStream.Length];
            UploadFiles.InputStream.Read(array, 0, UploadFiles.ContentLength);
            Encoding encoding = Encoding.GetEncoding(OgrCodePage);
            string[] SatirParcalama;
            string[] OgrKayitlari;
            // The file is decoded twice, once for the search and once for the split. Example:
            // "A\r\nB\r\n" splits into "A", "B" and "" because StringSplitOptions.None keeps the
            // empty last entry, which becomes an empty row below.
            if (encoding.GetString(array).IndexOf(OgrSeperatorRn) != -1)
            {
                SatirParcalama = new string[1] { OgrSeperatorRn };
                OgrKayitlari = encoding.GetString(array).Split(SatirParcalama, StringSplitOptions.None);
            }
            else
            {
                SatirParcalama = new string[1] { OgrSeperatorN };
                OgrKayitlari = encoding.GetString(array).Split(SatirParcalama, StringSplitOptions.None);
            }
            ListKisiler.Clear();

            // Runs on each upload with the user's real school and education year, before any row
            // is parsed.
            OkulSeviyeleriBLL Seviy = new OkulSeviyeleriBLL();
            Seviy.Save(currentUser.RealOkulID, currentUser.EgitimYili);

            for (int i = 0; i < OgrKayitlari.Length; i++)
            {
                // Example: "12345678901;Ali;Kaya;15;9A" splits into five fields, so fields 0 to 4
                // are read and e-mail, phone, gender and password stay unset, except the password,
                // which falls back to the TC number.
                string[] ColumnParcalama = new string[] { OgrSeperatorComma, OgrSeperatorSemicolon };
                var Kayit = OgrKayitlari[i].Split(ColumnParcalama, StringSplitOptions.None);

                // A blank line still adds a Kisi holding only its Sira, so every list position
                // matches its file line and the grid shows the row, which then fails validation.
                if (OgrKayitlari[i].Trim() == string.Empty)
                {
                    Kisi myKisi = new Kisi();
                    // Example: the third line (i = 2) gets Sira 3.
                    myKisi.Sira = (i + 1);
                    ListKisiler.Add(myKisi);
                }
                else
                {
                    Kisi myKisi = new Kisi();
                    myKisi.Sira = (i + 1);
                    // Each guard below lets a field be read only when the split row is long enough
                    // for that field's EnumKisi position; shorter rows leave the later properties
                    // null.
                    if (Kayit.Length > 0)
                    {
                        // TrimEnd and TrimStart remove any number of quote characters from the
                        // ends only. Example: "\"12345678901\"" becomes 12345678901. Spaces are
                        // not trimmed, so " 123" keeps its leading space.
                        string tcKimlik = Kayit[(int)EnumKisi.TcKimlikNo].TrimEnd('"');
                        myKisi.TCKimlikNo = tcKimlik.TrimStart('"');
                        // The TC number becomes the default password; a tenth field (index 9)
                        // replaces it below.
                        myKisi.Sifre = myKisi.TCKimlikNo; //rumzu tc olarak başlat
                    }

                    if (Kayit.Length > 3)
                    {
                        string ogrenciNumarasi = Kayit[(int)EnumKisi.OgrenciNumarasi].TrimEnd('"');
                        myKisi.OgrenciNumarasi = ogrenciNumarasi.TrimStart('"');
                    }

                    if (Kayit.Length > 1)
                    {
                        string adi = Kayit[(int)EnumKisi.Adi].TrimEnd('"');
                        myKisi.Adi = adi.TrimStart('"');
                    }

                    if (Kayit.Length > 2)
                    {
                        string soyadi = Kayit[(int)EnumKisi.Soyadi].TrimEnd('"');
                        myKisi.Soyadi = soyadi.TrimStart('"');
                    }

                    if (Kayit.Length > 4)
                    {
                        string sinifKodu = Kayit[(int)EnumKisi.SinifKodu].TrimEnd('"');
                        myKisi.SinifKodu = sinifKodu.TrimStart('"');
                    }

                    if (Kayit.Length > 6)
                    {
                        string cepTel = Kayit[(int)EnumKisi.CepTelefonu].TrimEnd('"');
                        myKisi.CepTelefonu = cepTel.TrimStart('"');
                    }

                    if (Kayit.Length > 5)
                    {
                        string email = Kayit[(int)EnumKisi.EPosta].TrimEnd('"');
                        myKisi.EPosta = email.TrimStart('"');
                    }

                    if (Kayit.Length > 7)
                    {
                        string cinsiyet = Kayit[(int)EnumKisi.Cinsiyet].TrimEnd('"');
                        // The cell is stored as the numeric Cinsiyet value in string form, so the
                        // grid binding can parse it back and show its description.
                        switch (cinsiyet.TrimStart('"'))
                        {
                            case OgrCinsiyetErkek:
                                myKisi.CinsiyetID = Convert.ToString((int)BelteRio.GNL.Enumeration.Cinsiyet.Erkek);
                                break;
                            case OgrCinsiyetKiz:
                                myKisi.CinsiyetID = Convert.ToString((int)BelteRio.GNL.Enumeration.Cinsiyet.Bayan);
                                break;
                        }
                    }

                    if (Kayit.Length > 9)
                    {
                        string sifre = Kayit[(int)EnumKisi.Sifre].TrimEnd('"');
                        myKisi.Sifre = sifre.TrimStart('"');
                    }

                    ListKisiler.Add(myKisi);
                }
            }

            // Rebuilt from scratch so that repeated numbers from an earlier upload do not mark
            // rows in this one.
            RecurrentTcKimlikNo.Rows.Clear();
            foreach (Kisi kisi in ListKisiler)
            {
                if (!string.IsNullOrEmpty(kisi.TCKimlikNo))
                {
                    // Counts every parsed row with the same TC number, including this one; a count
                    // above 1 means the number is repeated.
                    var myKisiSourceList = ListKisiler.FindAll(
                        delegate(Kisi k)
                        {
                            return k.TCKimlikNo == kisi.TCKimlikNo;
                        });

                    if (myKisiSourceList.Count > 1)
                    {
                        // Single quotes are doubled so the value is safe inside the DataTable
                        // filter expression.
                        string filter = KisilerBLL.DAL.FIELD_TCKIMLIKNO + "='" + kisi.TCKimlikNo.Replace("'", "''") + "'";
                        // Prevents adding a number twice. Example: for the numbers A, B, A the
                        // first A counts 0 stored rows and is added; the second A counts 1 and is
                        // skipped.
                        if ((int)RecurrentTcKimlikNo.Compute("COUNT(" + KisilerBLL.DAL.FIELD_TCKIMLIKNO + ")", filter) != 1)
                        {
                            DataRow dr = RecurrentTcKimlikNo.NewRow();
                            dr[KisilerBLL.DAL.FIELD_TCKIMLIKNO] = kisi.TCKimlikNo;
                            RecurrentTcKimlikNo.Rows.Add(dr);
                        }
                    }
                }
            }

            // Passes the Category attribute text of Seviyeler.I1_1 for primary-school groups, or
            // of Seviyeler.L1 otherwise, to ResourceManager.EnumToList and keeps the returned list
            // in ViewState.
            EnumList = ResourceManager.EnumToList<Seviyeler>
              (GetEnumCategory(currentUser.OkulGrubu == OkulGrup.Ilkogretim ? Seviyeler.I1_1 : Seviyeler.L1));

            // Binding runs grdAktarilacakOgrencilerOnItemDataBound for each row, which uses
            // RecurrentTcKimlikNo, so the table must be filled before this point.
            grdAktarilacakOgrenciler.DataSource = ListKisiler;
            grdAktarilacakOgrenciler.DataBind();
        }

        /// <summary>
        /// Reads the CategoryAttribute on the enum field named by val through reflection. It
        /// returns an empty string when that field has no such attribute.
        /// </summary>
        private static string GetEnumCategory(Seviyeler val)
        {
            string result = string.Empty;
            Type info = typeof(Seviyeler);
            System.Reflection.FieldInfo fi = info.GetField(val.ToString());
            object[] categoryAttribute = fi.GetCustomAttributes(typeof(System.ComponentModel.CategoryAttribute), true);
            if (categoryAttribute != null && categoryAttribute.Length > 0)
            {
                result = ((System.ComponentModel.CategoryAttribute)categoryAttribute[0]).Category;
            }
            return result;
        }

        protected void grdAktarilacakOgrencilerOnItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;

            switch (item.ItemType)
            {
                case GridItemType.Item:
                case GridItemType.AlternatingItem:
                    GridDataItem dataItem = (GridDataItem)item;
                    int NumValue;
                    // Cell texts are HTML-encoded by the grid and are decoded before parsing. When
                    // the parse fails, NumValue is 0, which the validation below treats as a
                    // missing gender.
                    if (int.TryParse(Server.HtmlDecode(dataItem["CinsiyetID"].Text), out NumValue))
                    {
                        dataItem["CinsiyetID"].Text = ResourceManager.GetEnumDescription(typeof(BelteRio.GNL.Enumeration.Cinsiyet), (BelteRio.GNL.Enumeration.Cinsiyet)NumValue);
                    }

                    // The TryParse results are not checked directly: a failed parse leaves 0,
                    // which the validation treats as invalid.
                    long dataTCKimlikNo;
                    long.TryParse(Server.HtmlDecode(dataItem["TCKimlikNo"].Text), out dataTCKimlikNo);
                    int dataNo;
                    int.TryParse(Server.HtmlDecode(dataItem["OgrenciNumarasi"].Text), out dataNo);

                    // A row is selectable only if its TC text is exactly 11 characters and parses
                    // to a nonzero long, the first name, last name and class code are non-empty,
                    // the student number parses to a nonzero int and the gender was recognized.
                    // Example: "1234567890a" has 11 characters but does not parse, so it is
                    // rejected. Valid rows start ticked.
                    if (Server.HtmlDecode(dataItem["TCKimlikNo"].Text).Length != 11 || dataTCKimlikNo == 0 ||
                        Server.HtmlDecode(dataItem["Adi"].Text) == string.Empty || Server.HtmlDecode(dataItem["Soyadi"].Text) == string.Empty ||
                        Server.HtmlDecode(dataItem["SinifKodu"].Text) == string.Empty ||
                        dataNo == 0 || NumValue == 0)
                    {
                        ((bCheckBox)dataItem["checkbox"].FindControl("chkSec")).Enabled = false;
                    }
                    else
                    {
                        ((CheckBox)dataItem["checkbox"].FindControl("chkSec")).Checked = true;
                    }

                    // This runs after validation, so a duplicate TC number disables and unticks the
                    // checkbox even on a row that passed validation.
                    string filter = "TCKimlikNo='" + dataItem["TCKimlikNo"].Text.Replace("'", "''") + "'";
                    // The lookup uses the cell text as bound, not the decoded text.
                    DataRow[] rows = RecurrentTcKimlikNo.Select(filter);
                    if (rows.Length > 0)
                    {
                        dataItem["TCKimlikNo"].BackColor = System.Drawing.Color.Red;
                        ((bCheckBox)dataItem["checkbox"].FindControl("chkSec")).Enabled = false;
                        ((CheckBox)dataItem["checkbox"].FindControl("chkSec")).Checked = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Header commands affect only enabled checkboxes, so invalid or repeated rows stay
        /// unticked. A command name other than the two below also runs the loop with false and
        /// unticks every enabled row.
        /// </summary>
        protected void grdAktarilacakOgrencilerOnItemCommand(object source, GridCommandEventArgs e)
        {
            bool checkHeaderBox = false;

            switch (e.CommandName)
            {
                case "SelectAll":
                    checkHeaderBox = true;
                    break;
                case "DeselectAll":
                    checkHeaderBox = false;
                    break;
            }

            foreach (GridDataItem dataItem in ((bGrid)source).Items)
            {
                bCheckBox dataCheckBox = (bCheckBox)dataItem["checkbox"].FindControl("chkSec");
                if (dataCheckBox.Enabled == true)
                {
                    ((CheckBox)dataCheckBox).Checked = checkHeaderBox;
                }
            }
        }

        protected void btnGeriClick(object sender, EventArgs e)
        {
            // Back does something only from the result view. It restores Next's label and client
            // check, and unlocks the school list so another school can be chosen.
            switch (multiViewOgrenci.ActiveViewIndex)
            {
                case (int)Views.viewSecilenSinavOgrencileri:
                    btnGeri.Style.Add(HtmlTextWriterStyle.Display, "none");
                    btnIleri.Style.Add(HtmlTextWriterStyle.Display, "block");
                    btnIleri.OnClientClick = string.Empty;
                    btnIleri.Text = ResourceManager.GetString("DosyadanOgrenciAktarim_Ileri");
                    btnIleri.OnClientClick = "return AktarilacakOgrenciSecildimi();";
                    multiViewOgrenci.SetActiveView(viewOgrenciDosya);
                    lblUyariMsg.Style.Add(HtmlTextWriterStyle.Display, "block");
                    ddlSinavOgrenciOkulSecimi.Enabled = true;
                    break;
            }
        }
        protected void btnIleriClick(object sender, EventArgs e)
        {
            // The same button drives both steps, chosen by the active view.
            switch (multiViewOgrenci.ActiveViewIndex)
            {
                case (int)Views.viewOgrenciDosya:
                    lblUyariMsg.Style.Add(HtmlTextWriterStyle.Display, "none");
                    btnGeri.Style.Add(HtmlTextWriterStyle.Display, "block");
                    btnIleri.Text = ResourceManager.GetString("DosyadanOgrenciAktarim_Kaydet");
                    string message = ((bMessageBox)new bMessageBox(this)).getConfirmMessage(
                        "DosyadanOgrenciAktarim_AktarimMsg",
                        "DosyadanOgrenciAktarim_AktarimTtl",
                        0);
                    // From now on the Next click runs a client-side selection check and then the
                    // confirmation script built above. Returning false cancels the save postback.
                    btnIleri.OnClientClick = "if(KaydedilecekOgrencilerSecildimi()){" + message + "} else return false;";

                    // The checked rows of the first grid, the active exam ID and the chosen school
                    // are sent as XML. The result DataSet holds one row per sent record with its
                    // Sira and registration flags, which the second grid's row binding reads.
                    Ogrenciler = SinavOgrencileriBLL.CsvSinavOgrencileriFindXml
                        (SNV_XMLConverter.MakeXmlForCsvSinavOgrencileriFindXml(CreateCsvSinavOgrencileriSelectedItem()),
                        currentUser.AktifSinavID,
                        ddlSinavOgrenciOkulSecimi.SelectedValue);

                    grdSecilenSinavOgrencileri.DataSource = Ogrenciler;
                    grdSecilenSinavOgrencileri.DataBind();
                    // Locked so that the school used for this lookup is the same school passed to
                    // the save in the next step.
                    ddlSinavOgrenciOkulSecimi.Enabled = false;
                    // The view's position must equal Views.viewSecilenSinavOgrencileri, or the
                    // next Next press will not reach the save branch.
                    multiViewOgrenci.SetActiveView(viewSecilenOgrenciler);
                    break;
                case (int)Views.viewSecilenSinavOgrencileri:
                    try
                    {
                        // After a successful save the same selection is queried again, so the
                        // second grid shows the new registration status of each row.
                        SeciliSinavOgrencileriniKaydet();

                        Ogrenciler = SinavOgrencileriBLL.CsvSinavOgrencileriFindXml
                        (SNV_XMLConverter.MakeXmlForCsvSinavOgrencileriFindXml(CreateCsvSinavOgrencileriSelectedItem()),
                        currentUser.AktifSinavID,
                        ddlSinavOgrenciOkulSecimi.SelectedValue);

                        grdSecilenSinavOgrencileri.DataSource = Ogrenciler;
                        grdSecilenSinavOgrencileri.DataBind();
                        new bMessageBox(this).showMessage(ResourceManager.GetString("DosyadanOgrenciAktarim_KayitBasarili"));
                    }
                    catch (Exception exception)
                    {
                        // Any failure from the save or the new query is shown as a message, and
                        // the page stays on the result view.
                        new bMessageBox(this).showMessage(new ExceptionManager(exception).Message);
                    }
                    break;
            }
        }

        private void SeciliSinavOgrencileriniKaydet()
        {
            // Builds <Nodes> with one <Dugum> element for each enabled, ticked row of the second
            // grid. Rows that are disabled because they are already registered are therefore never
            // sent.
            StringBuilder resultStr = new StringBuilder();

            XmlWriter xmlTable = XmlWriter.Create(resultStr);
            xmlTable.WriteStartElement("Nodes");

            foreach (GridDataItem dataItem in grdSecilenSinavOgrencileri.Items)
            {
                bCheckBox dataCheckBox = (bCheckBox)dataItem["checkboxSecilen"].FindControl("chkSecilen");

                if (dataCheckBox.Enabled && ((CheckBox)dataCheckBox).Checked)
                {
                    xmlTable.WriteStartElement("Dugum");

                    // CinsiyetID, TCKimlikNo and SinifKodu are written as the raw cell text, while
                    // the name, contact, number and password cells are HTML-decoded first.
                    xmlTable.WriteAttributeString("CinsiyetID", dataItem["CinsiyetID"].Text);
                    xmlTable.WriteAttributeString("Adi", Server.HtmlDecode(dataItem["Adi"].Text));
                    xmlTable.WriteAttributeString("Soyadi", Server.HtmlDecode(dataItem["Soyadi"].Text));
                    xmlTable.WriteAttributeString("TCKimlikNo", dataItem["TCKimlikNo"].Text);
                    xmlTable.WriteAttributeString("EPosta", Server.HtmlDecode(dataItem["EPosta"].Text));
                    xmlTable.WriteAttributeString("CepTelefonu", Server.HtmlDecode(dataItem["CepTelefonu"].Text));
                    xmlTable.WriteAttributeString("OgrenciNumarasi", Server.HtmlDecode(dataItem["OgrenciNumarasi"].Text));
                    xmlTable.WriteAttributeString("SinifKodu", dataItem["SinifKodu"].Text);

                    // The password is encrypted through PortalSecurity before it goes into the
                    // XML.
                    xmlTable.WriteAttributeString("Password", PortalSecurity.Encrypt(Server.HtmlDecode(dataItem["Sifre"].Text)));

                    xmlTable.WriteEndElement();
                }
            }

            xmlTable.WriteEndElement();
            // Closing the writer flushes any buffered output, so the StringBuilder holds the full
            // document only after this call.
            xmlTable.Close();

            try
            {
                // The school comes from the dropdown locked in the first step, and the exam from
                // the user's active exam.
                SinavOgrencileriBLL.CsvSinavOgrencileriSaveXml
                    (resultStr.ToString(), ddlSinavOgrenciOkulSecimi.SelectedValue, currentUser.AktifSinavID);
            }
            catch
            {
                throw;
            }
        }

        private List<CsvSinavOgrencileri> CreateCsvSinavOgrencileriSelectedItem()
        {
            // Returns null when the first grid has no rows; when rows exist but none is ticked, it
            // returns an empty list.
            List<CsvSinavOgrencileri> csvSinavOgrencileriList = null;

            if (grdAktarilacakOgrenciler.Items.Count == 0)
            {
                return csvSinavOgrencileriList;
            }

            csvSinavOgrencileriList = new List<CsvSinavOgrencileri>();

            // Only Checked is tested, because binding leaves invalid and repeated rows unticked
            // and disabled, so they cannot be ticked. Cell texts are passed as the grid shows
            // them, Sira included, so the lookup result can be matched back by line number.
            csvSinavOgrencileriList.AddRange(
                from GridDataItem item in grdAktarilacakOgrenciler.Items
                where ((CheckBox)item["checkbox"].FindControl("chkSec")).Checked == true
                select new CsvSinavOgrencileri(
                    item["Sira"].Text,
                    item["TCKimlikNo"].Text,
                    item["Adi"].Text,
                    item["Soyadi"].Text,
                    item["OgrenciNumarasi"].Text,
                    item["SinifKodu"].Text,
                    item["EPosta"].Text,
                    item["CepTelefonu"].Text,
                    item["Cinsiyet"].Text, item["Sifre"].Text));

            return csvSinavOgrencileriList;
        }

        protected void grdSecilenSinavOgrencileriOnItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;
            switch (item.ItemType)
            {
                case GridItemType.Item:
                case GridItemType.AlternatingItem:
                    GridDataItem dataItem = (GridDataItem)item;
                    // The original file line number is read before the cell is overwritten by the
                    // running row number below.
                    int sira = Convert.ToInt32(dataItem["Sira"].Text);
                    // Shows the grid's Items count at binding time plus one in place of the file
                    // line number.
                    dataItem["Sira"].Text = (grdSecilenSinavOgrencileri.Items.Count + 1).ToString();
                    // A default Kisi with Sira 0 comes back when no parsed row has this line
                    // number.
                    Kisi myKisi = ListKisiler.Find(delegate(Kisi k) { return k.Sira == sira; });

                    if (myKisi.Sira != 0)
                    {
                        // A student already registered for this exam, either at the exam school or
                        // at another school, cannot be selected again. Its password cell is
                        // cleared, and the exam-registration icon is turned on.
                        if (dataItem["isSinavOkulundaSinavOgrencisiOlarakKayitli"].Text == "1" ||
                            dataItem["isSinavOkullariFarkliOkulSinavOgrencisiOlarakKayitli"].Text == "1")
                        {
                            dataItem["Sifre"].Text = "";
                            ((bCheckBox)dataItem["checkboxSecilen"].FindControl("chkSecilen")).Enabled = false;
                            ((Image)dataItem["SinavdaKayitli"].FindControl("imgSinavdaKayitli")).ImageUrl = "../../App_Themes/Default/images/Sinav/ok.gif";
                            ((Image)dataItem["OkuldaKayitli"].FindControl("imgOkuldaKayitli")).ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                        }
                        else if (dataItem["isSinavOkulundaKayitliOlmayanYeniSinavOgrencisi"].Text == "1")
                        {
                            ((bCheckBox)dataItem["checkboxSecilen"].FindControl("chkSecilen")).Enabled = true;
                            ((Image)dataItem["SinavdaKayitli"].FindControl("imgSinavdaKayitli")).ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                            ((Image)dataItem["OkuldaKayitli"].FindControl("imgOkuldaKayitli")).ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                            ((CheckBox)dataItem["checkboxSecilen"].FindControl("chkSecilen")).Checked = true;
                            // For a new student the cells are replaced with the values parsed from
                            // the file and HTML-encoded for display; the save step decodes them
                            // again. The gender value is stored as the numeric CinsiyetID string.
                            dataItem["Adi"].Text = Server.HtmlEncode(myKisi.Adi);
                            dataItem["Soyadi"].Text = Server.HtmlEncode(myKisi.Soyadi);
                            dataItem["Sifre"].Text = Server.HtmlEncode(myKisi.Sifre);
                            dataItem["EPosta"].Text = Server.HtmlEncode(myKisi.EPosta);
                            dataItem["CepTelefonu"].Text = Server.HtmlEncode(myKisi.CepTelefonu);
                            dataItem["OgrenciNumarasi"].Text = Server.HtmlEncode(myKisi.OgrenciNumarasi);
                            dataItem["Sifre"].Text = Server.HtmlEncode(myKisi.Sifre);
                            dataItem["CinsiyetID"].Text = myKisi.CinsiyetID;
                        }
                        else
                        {
                            // Any remaining case cannot be selected either; the
                            // school-registration icon is turned on instead.
                            dataItem["Sifre"].Text = "";
                            ((bCheckBox)dataItem["checkboxSecilen"].FindControl("chkSecilen")).Enabled = false;
                            ((Image)dataItem["SinavdaKayitli"].FindControl("imgSinavdaKayitli")).ImageUrl = "../../App_Themes/Default/images/Sinav/off.gif";
                            ((Image)dataItem["OkuldaKayitli"].FindControl("imgOkuldaKayitli")).ImageUrl = "../../App_Themes/Default/images/Sinav/ok.gif";
                        }

                        int NumValue;
                        // Fills the gender description column from the numeric value; when the
                        // value does not parse, the column is left unchanged.
                        if (int.TryParse(dataItem["CinsiyetID"].Text, out NumValue))
                        {
                            dataItem["Cinsiyet"].Text = ResourceManager.GetEnumDescription(typeof(BelteRio.GNL.Enumeration.Cinsiyet), (BelteRio.GNL.Enumeration.Cinsiyet)NumValue);
                        }
                    }
                    else
                    {
                        ((bCheckBox)dataItem["checkboxSecilen"].FindControl("chkSecilen")).Enabled = false;
                    }
                    break;
            }
        }
        /// <summary>
        /// Same rule as the first grid: only enabled boxes follow the header command, and an
        /// unknown command unticks them.
        /// </summary>
        protected void grdSecilenSinavOgrencileriOnItemCommand(object source, GridCommandEventArgs e)
        {
            bool checkHeaderBox = false;

            switch (e.CommandName)
            {
                case "SelectAll":
                    checkHeaderBox = true;
                    break;
                case "DeselectAll":
                    checkHeaderBox = false;
                    break;
            }

            foreach (GridDataItem dataItem in ((bGrid)source).Items)
            {
                bCheckBox dataCheckBox = (bCheckBox)dataItem["checkboxSecilen"].FindControl("chkSecilen");
                if (dataCheckBox.Enabled == true)
                {
                    ((CheckBox)dataCheckBox).Checked = checkHeaderBox;
                }
            }
        }
    }
}
