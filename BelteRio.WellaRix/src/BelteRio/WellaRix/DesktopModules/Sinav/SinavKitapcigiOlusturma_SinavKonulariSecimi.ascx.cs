/*
 * Lets a user pick the curriculum nodes that exam questions are drawn from, shown as a tree
 * filtered by question criteria and Seviyeler values. Criteria arrive from the embedded
 * SinavKriter control's click event and are kept in ViewState so they survive postbacks.
 * getWhereClause turns them into a SQL WHERE fragment. That fragment fills the tvKn tree with
 * top-level nodes for each education year down to 2010; children load on demand in
 * tvKn_NodeExpand, which rebuilds the same fragment. SinavTuru must be set before LoadKonular,
 * because loadSeviyeler reads it and its getter needs the ViewState entry. UpdateSelectedDugums
 * merges the checked nodes with earlier saved ones into an XML string that the tree reads back
 * when it is rebuilt.
 */
namespace BelteRio.WellaRix.DesktopModules.Sinav
{
    using BelteRio.GNL.Business;
    using BelteRio.GNL.Business.Entities;
    using BelteRio.GNL.Enumeration;
    using BelteRio.KA.Business;
    using BelteRio.KA.Business.Entities;
    using BelteRio.SB.Business.Entities;
    using BelteRio.SB.Enumeration;
    using BelteRio.SNV.Business.Entities;
    using BelteRio.SNV.Enumeration;
    using BelteRio.Web.ToolboxControls.Component;
    using System;
    using System.Collections;
    using System.Data;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Xml;
    using Telerik.WebControls;

    public class SinavKitapcigiOlusturma_SinavKonulariSecimi : PortalModuleControl
    {
        #region Atributeler

        protected bRadioButtonList rblSoruOlusturmaSekli;
        protected bCheckBox bCheckBox_SoruCreateDetayli;
        protected bLegendLabel BLegendLabel1;
        protected bRadioButtonList rblSoruOlusturmaTurleri;
        protected Panel pnlMv;
        /// <summary>
        /// Shows one of two views: vwSinavKriter for picking from existing questions by criteria,
        /// or vwTasnifNo for the four TasnifNo dropdowns. SoruOlusturmaSekliAyarla chooses which
        /// view is active.
        /// </summary>
        protected MultiView mv;
        protected View vwSinavKriter;
        protected SinavKitapcigiOlusturma_SoruKriterleri SinavKriter;
        protected View vwTasnifNo;
        protected bLegendLabel lLblTasnifNo;
        protected bDropDownList kullanimYeriDdl;
        protected bDropDownList uniteDdl;
        protected bDropDownList testDdl;
        protected bDropDownList soruNoDdl;
        protected bLabel bLabel_TasnifNoUyari;
        protected bLegendLabel lLblKonuSecimi;
        protected bLegendLabel lblSeviyeler;
        protected bCheckBoxList ddlSeviyeler;
        protected bButton bButton_Yenile;
        protected bLoadingPanel loadingKonular;
        /// <summary>
        /// Filled level by level: top nodes come from loadOgretimProgrami and child nodes from
        /// tvKn_NodeExpand. Node Value holds the DUGUMID and a SEVIYEID attribute, which
        /// UpdateSelectedDugums reads back.
        /// </summary>
        protected bTreeView tvKn;
        protected HtmlTableRow tdSinavSayisi;
        protected bCheckBox bCheckBox_TopluSinav;

        #endregion

        #region Properties

        /// <summary>
        /// The four date filters are copied from SinavKriter's event args and passed unchanged to
        /// the DugumBLL queries. Each returns null when never set.
        /// </summary>
        public DateTime? YillikPlanTarihBaslangic
        {
            get { if (this.ViewState["YillikPlanTarihBaslangic"] == null) { return null; } else { return Convert.ToDateTime(this.ViewState["YillikPlanTarihBaslangic"]); } }
            set { this.ViewState["YillikPlanTarihBaslangic"] = value; }
        }

        public DateTime? YillikPlanTarihBitis
        {
            get { if (this.ViewState["YillikPlanTarihBitis"] == null) { return null; } else { return Convert.ToDateTime(this.ViewState["YillikPlanTarihBitis"]); } }
            set { this.ViewState["YillikPlanTarihBitis"] = value; }
        }

        public DateTime? SoruTarihBaslangic
        {
            get { if (this.ViewState["SoruTarihBaslangic"] == null) { return null; } else { return Convert.ToDateTime(this.ViewState["SoruTarihBaslangic"]); } }
            set { this.ViewState["SoruTarihBaslangic"] = value; }
        }

        public DateTime? SoruTarihBitis
        {
            get { if (this.ViewState["SoruTarihBitis"] == null) { return null; } else { return Convert.ToDateTime(this.ViewState["SoruTarihBitis"]); } }
            set { this.ViewState["SoruTarihBitis"] = value; }
        }

        /// <summary>
        /// Saved selection written by UpdateSelectedDugums as a DUGUMLER root element with DUGUM
        /// children carrying ID and SEVIYEID attributes. An empty string means nothing is saved
        /// yet, and then every rebuilt top node starts checked.
        /// </summary>
        private string DugumIDsXML
        {
            get { if (this.ViewState["DugumIDsXML"] != null) { return this.ViewState["DugumIDsXML"].ToString(); } { return string.Empty; } }
            set { this.ViewState["DugumIDsXML"] = value; }
        }

        /// <summary>
        /// Passed both to SinavKriter and to Find_TopOfOgretimPlani, so it limits the criteria
        /// control and the tree alike.
        /// </summary>
        public string DersIDsXML
        {
            get { if (this.ViewState["DersIDsXML"] != null) { return this.ViewState["DersIDsXML"].ToString(); } { return string.Empty; } }
            set { this.ViewState["DersIDsXML"] = value; }
        }

        /// <summary>
        /// Stored as the enum's integer in string form. Reading it before it is set fails on the
        /// null ViewState entry, so Page_Load checks the raw entry first.
        /// </summary>
        public SinavTurleri SinavTuru
        {
            get { return (SinavTurleri)Convert.ToInt32(this.ViewState["SinavTuru"].ToString()); }
            set { this.ViewState["SinavTuru"] = Convert.ToInt32(value).ToString(); }
        }

        /// <summary>
        /// This and the following string criteria hold SQL condition text from SinavKriter's event
        /// args. getWhereClause wraps each non-empty value in parentheses and appends it with AND,
        /// so each must be a complete boolean expression.
        /// </summary>
        public string AyirtEtmeGuclukleri
        {
            get { if (this.ViewState["AyirtEtmeGuclukleri"] != null) { return this.ViewState["AyirtEtmeGuclukleri"].ToString(); } { return string.Empty; } }
            set { this.ViewState["AyirtEtmeGuclukleri"] = value; }
        }

        public string SoruYazarlari
        {
            get { if (this.ViewState["SoruYazarlari"] != null) { return this.ViewState["SoruYazarlari"].ToString(); } { return string.Empty; } }
            set { this.ViewState["SoruYazarlari"] = value; }
        }

        public string SoruGruplari
        {
            get { if (this.ViewState["SoruGruplari"] != null) { return this.ViewState["SoruGruplari"].ToString(); } { return string.Empty; } }
            set { this.ViewState["SoruGruplari"] = value; }
        }

        public string SoruTurleri
        {
            get { if (this.ViewState["SoruTurleri"] != null) { return this.ViewState["SoruTurleri"].ToString(); } { return string.Empty; } }
            set { this.ViewState["SoruTurleri"] = value; }
        }

        public string SoruSiniflari
        {
            get { if (this.ViewState["SoruSiniflari"] != null) { return this.ViewState["SoruSiniflari"].ToString(); } { return string.Empty; } }
            set { this.ViewState["SoruSiniflari"] = value; }
        }

        public string ZorlukDereceleri
        {
            get { if (this.ViewState["ZorlukDereceleri"] != null) { return this.ViewState["ZorlukDereceleri"].ToString(); } { return string.Empty; } }
            set { this.ViewState["ZorlukDereceleri"] = value; }
        }

        public string TasnifNo
        {
            get { if (this.ViewState["TasnifNo"] != null) { return this.ViewState["TasnifNo"].ToString(); } { return string.Empty; } }
            set { this.ViewState["TasnifNo"] = value; }
        }

        /// <summary>
        /// Read live from the radio list rather than from ViewState. It parses only after
        /// loadSoruOlusturmaTurleri has bound and selected a value; an empty selection cannot
        /// convert to an integer.
        /// </summary>
        public SinavSoruOlusturmaTurleri SinavSoruOlusturmaTuru
        {
            get { return (SinavSoruOlusturmaTurleri)Convert.ToInt32(rblSoruOlusturmaTurleri.SelectedValue); }
        }

        /// <summary>
        /// Stored as an integer string; Hepsi when unset. getWhereClause adds a condition only for
        /// SecilmemisSorular or SecilmisSorular.
        /// </summary>
        public SoruDenenmeDurumlari SoruDenenmeDurumu
        {
            get
            {
                if (this.ViewState["soruDenemeDurumu"] != null)
                {
                    return (SoruDenenmeDurumlari)(int.Parse(this.ViewState["soruDenemeDurumu"].ToString()));
                }
                else
                {
                    return SoruDenenmeDurumlari.Hepsi;
                }
            }
            set { this.ViewState["soruDenemeDurumu"] = ((int)value).ToString(); }
        }

        public SinavSorusuOlusturmaSekli SinavSorusuOlusTurmaSekli
        {
            // Stored as the enum itself, with OnBelirlenmisKiriterlerleOlusturma when unset.
            // LoadKonular sets it from IsKayitliSoru, and the radio list's change handler
            // overwrites it.
            get { if (this.ViewState["SinavSorusuOlusTurmaSekli"] != null) { return (SinavSorusuOlusturmaSekli)this.ViewState["SinavSorusuOlusTurmaSekli"]; } else { return SinavSorusuOlusturmaSekli.OnBelirlenmisKiriterlerleOlusturma; } }
            set { this.ViewState["SinavSorusuOlusTurmaSekli"] = value; }
        }

        /// <summary>
        /// The four Tasnif values parse the dropdowns that loadTasnifNo fills. An untouched unite,
        /// test or soru dropdown reads 0 from its blank first item, and a chosen one reads 1 to 50.
        /// </summary>
        public int TasnifKullanimYeri
        {
            get { return Convert.ToInt32(kullanimYeriDdl.SelectedValue); }
        }

        public int TasnifUnite
        {
            get { return Convert.ToInt32(uniteDdl.SelectedValue); }
        }

        public int TasnifTest
        {
            get { return Convert.ToInt32(testDdl.SelectedValue); }
        }

        public int TasnifSoru
        {
            get { return Convert.ToInt32(soruNoDdl.SelectedValue); }
        }

        public bool isTopluSinav
        {
            get
            {
                return this.bCheckBox_TopluSinav.Checked;
            }
        }

        public bool isSoruCreateDetayli
        {
            get
            {
                return this.bCheckBox_SoruCreateDetayli.Checked;
            }
        }

        /// <summary>
        /// False unless explicitly set to true. LoadKonular uses it to fix the question-building
        /// mode.
        /// </summary>
        public bool IsKayitliSoru
        {
            get
            {
                return (this.ViewState["IsKayitliSoru"] != null && (bool)this.ViewState["IsKayitliSoru"]);
            }
            set
            {
                this.ViewState["IsKayitliSoru"] = value;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs on every request, postbacks included, so SinavKriter gets DersIDsXML, its teacher
        /// permissions and SinavTuru before it raises its own events. Only the first load fills its
        /// criteria lists.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            SinavKriter.DersIDsXML = DersIDsXML;
            SinavKriter.loadOgretmenDersYetkileri();

            if (this.ViewState["SinavTuru"] != null)
            {
                SinavKriter.SinavTuru = SinavTuru;
            }

            // The row is shown only to users in the OkulYoneticisi role, and this is rechecked on
            // every request.
            tdSinavSayisi.Visible = currentUser.Kullanici.isInRole(Roller.OkulYoneticisi);

            if (Page.IsPostBack)
            {
                return;
            }
            SinavKriter.LoadSoruKriterleri();
        }

        /// <summary>
        /// Rebuilds the tree with the stored criteria and the Seviyeler items now ticked.
        /// </summary>
        protected void bButton_Yenile_Click(object sender, EventArgs e)
        {
            loadOgretimProgrami();
        }

        /// <summary>
        /// Ticking or unticking a Seviyeler item rebuilds the tree, so the top nodes shown always
        /// match the ticked items.
        /// </summary>
        protected void ddlSeviyeler_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadOgretimProgrami();
        }

        /// <summary>
        /// Click event handler for the SinavKriterleri control
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="SoruKriterleriEventArgs"/> instance containing the event data.</param>
        protected void SinavKriter_Click(object sender, SinavKitapcigiOlusturma_SoruKriterleri.SoruKriterleriEventArgs e)
        {
            // Copies every criterion into ViewState. getWhereClause and later tvKn_NodeExpand
            // calls then see the same filter the user applied here. After that the tree is
            // rebuilt.
            SoruYazarlari = e.SoruYazarlari;
            AyirtEtmeGuclukleri = e.AyirtEtmeGuclukleri;
            SoruDenenmeDurumu = e.SoruDenemeDurumu;
            SoruGruplari = e.SoruGruplari;
            SoruSiniflari = e.SoruSiniflari;
            SoruTarihBaslangic = e.SoruTarihiBaslangic;
            SoruTarihBitis = e.SoruTarihiBitis;
            SoruTurleri = e.SoruTurleri;
            TasnifNo = e.TasnifNo;
            YillikPlanTarihBaslangic = e.YillikPlanTarihiBaslangic;
            YillikPlanTarihBitis = e.YillikPlanTarihiBitis;
            ZorlukDereceleri = e.ZorlukDereceleri;
            loadOgretimProgrami();
        }

        protected void rblSoruOlusturmaTuru_SelectedIndexChanged(object sender, EventArgs e)
        {
            // After the mode is switched, loadSeviyeler reticks every Seviyeler item, so any
            // earlier unticking is lost before the tree is rebuilt.
            SinavSorusuOlusTurmaSekli = (SinavSorusuOlusturmaSekli)Convert.ToInt32(rblSoruOlusturmaSekli.SelectedValue);
            SoruOlusturmaSekliAyarla();

            loadSeviyeler();
            loadOgretimProgrami();
        }

        private void SoruOlusturmaSekliAyarla()
        {
            // Toggles CSS display instead of Visible, so both controls are still rendered. Mode
            // values outside these two cases leave the views and styles as they were.
            switch (SinavSorusuOlusTurmaSekli)
            {
                case SinavSorusuOlusturmaSekli.OnBelirlenmisKiriterlerleOlusturma:
                    rblSoruOlusturmaTurleri.Style.Add(HtmlTextWriterStyle.Display, "block");
                    bCheckBox_SoruCreateDetayli.Style.Add(HtmlTextWriterStyle.Display, "none");
                    mv.SetActiveView(vwSinavKriter);
                    break;
                case SinavSorusuOlusturmaSekli.TasnifeGöreOlusturma:
                    rblSoruOlusturmaTurleri.Style.Add(HtmlTextWriterStyle.Display, "none");
                    bCheckBox_SoruCreateDetayli.Style.Add(HtmlTextWriterStyle.Display, "block");
                    mv.SetActiveView(vwTasnifNo);
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Order matters. The TasnifNo dropdowns are reset first. The mode is then fixed from
        /// IsKayitliSoru and the radio list disabled, so the user cannot switch mode. loadSeviyeler
        /// must run before loadOgretimProgrami, because the tree is built only when a Seviyeler
        /// item is ticked. Finally the criteria control gets SoruYazarlari and DersIDsXML.
        /// </summary>
        public void LoadKonular()
        {
            loadTasnifNo();

            rblSoruOlusturmaSekli.Items.Clear();
            // The two items carry the enum's integer values as strings, which is what the change
            // handler converts back.
            rblSoruOlusturmaSekli.Items.Add(new ListItem("SinavKitapcigiOlusturma_SinavKonulariSecimi_VarOlanSorulardanSecmekIstiyorum", Convert.ToInt32(SinavSorusuOlusturmaSekli.OnBelirlenmisKiriterlerleOlusturma).ToString()));
            rblSoruOlusturmaSekli.Items.Add(new ListItem("SinavKitapcigiOlusturma_SinavKonulariSecimi_KendimOlusturmakIstiyorum", Convert.ToInt32(SinavSorusuOlusturmaSekli.TasnifeGöreOlusturma).ToString()));
            rblSoruOlusturmaSekli.DataBind();
            // Stored questions use criteria selection (vwSinavKriter); otherwise
            // TasnifeGöreOlusturma shows the TasnifNo view.
            if (IsKayitliSoru)
            {
                SinavSorusuOlusTurmaSekli = SinavSorusuOlusturmaSekli.OnBelirlenmisKiriterlerleOlusturma;
            }
            else
            {
                SinavSorusuOlusTurmaSekli = SinavSorusuOlusturmaSekli.TasnifeGöreOlusturma;
            }
            SoruOlusturmaSekliAyarla();
            rblSoruOlusturmaSekli.Enabled = false;
            // The selection is set from the stored mode so the disabled list matches the active
            // view.
            rblSoruOlusturmaSekli.SelectedValue = Convert.ToInt32(SinavSorusuOlusTurmaSekli).ToString();

            switch (SinavSorusuOlusTurmaSekli)
            {
                case SinavSorusuOlusturmaSekli.OnBelirlenmisKiriterlerleOlusturma:
                    mv.SetActiveView(vwSinavKriter);
                    break;
                case SinavSorusuOlusturmaSekli.TasnifeGöreOlusturma:
                    mv.SetActiveView(vwTasnifNo);
                    break;
                default:
                    break;
            }

            loadSeviyeler();
            loadOgretimProgrami();
            loadSoruOlusturmaTurleri();

            SinavKriter.SoruYazarlari = SoruYazarlari;
            SinavKriter.DersIDsXML = DersIDsXML;
            SinavKriter.loadOgretmenDersYetkileri();
        }

        /// <summary>
        /// Maps SinavTuru to the Seviyeler values offered as filters. For example,
        /// OrtaOgretimGirisSinavi gives only SekizinciSinif. HizliEnKucukGelisimDegerlendirme
        /// instead reads the SeviyeID of the user's active exam. Any unlisted type leaves the list
        /// empty, so ddlSeviyeler has no selection and loadOgretimProgrami builds no tree.
        /// </summary>
        private void loadSeviyeler()
        {
            ArrayList seviyeler = new ArrayList();
            switch (this.SinavTuru)
            {
                case SinavTurleri.HizliEnKucukGelisimDegerlendirme:
                    SinavlarBLL sinav = new SinavlarBLL();
                    sinav.Get(currentUser.AktifSinavID);
                    seviyeler.Add(sinav.SeviyeID);
                    break;
                case SinavTurleri.OrtaOgretimSeviyeTespitSinavi:
                    seviyeler.Add(Seviyeler.YedinciSinif);
                    break;
                case SinavTurleri.OrtaOgretimGirisSinavi:
                    seviyeler.Add(Seviyeler.SekizinciSinif);
                    break;
                case SinavTurleri.OkulBazindaBasariDegerlendirme:
                    seviyeler.Add(Seviyeler.BesinciSinif);
                    seviyeler.Add(Seviyeler.AltinciSinif);
                    seviyeler.Add(Seviyeler.YedinciSinif);
                    seviyeler.Add(Seviyeler.SekizinciSinif);
                    break;
                case SinavTurleri.DonemSonuSinavi:
                case SinavTurleri.YayinEviSınavOrtaokul:
                    seviyeler.Add(Seviyeler.IkinciSinif);
                    seviyeler.Add(Seviyeler.UcuncuSinif);
                    seviyeler.Add(Seviyeler.DorduncuSinif);
                    seviyeler.Add(Seviyeler.BesinciSinif);
                    seviyeler.Add(Seviyeler.AltinciSinif);
                    seviyeler.Add(Seviyeler.YedinciSinif);
                    seviyeler.Add(Seviyeler.SekizinciSinif);
                    break;
                case SinavTurleri.SinifGeciSinavi:
                case SinavTurleri.YilsonuSinavi:
                case SinavTurleri.YilsonuTelafiSinavi:
                case SinavTurleri.YayinEviSınavLise:
                case SinavTurleri.OkulSiniflarArasiDeneme:
                    seviyeler.Add(Seviyeler.SeP9);
                    seviyeler.Add(Seviyeler.OnuncuSinif);
                    seviyeler.Add(Seviyeler.OnBirinciSinif);
                    seviyeler.Add(Seviyeler.OnIkinciSinif);
                    seviyeler.Add(Seviyeler.Hazırlık);
                    break;
                case SinavTurleri.SeviyeBelirlemeSinavi:
                    seviyeler.Add(Seviyeler.BirinciSinif);
                    seviyeler.Add(Seviyeler.IkinciSinif);
                    seviyeler.Add(Seviyeler.UcuncuSinif);
                    seviyeler.Add(Seviyeler.DorduncuSinif);
                    seviyeler.Add(Seviyeler.BesinciSinif);
                    seviyeler.Add(Seviyeler.AltinciSinif);
                    seviyeler.Add(Seviyeler.YedinciSinif);
                    seviyeler.Add(Seviyeler.SekizinciSinif);
                    break;
                default:
                    break;
            }

            setSeviyeler(seviyeler);
        }

        /// <summary>
        /// Binds all SinavSoruOlusturmaTurleri values, then preselects the one stored on the user's
        /// active exam, which makes SinavSoruOlusturmaTuru readable.
        /// </summary>
        private void loadSoruOlusturmaTurleri()
        {
            rblSoruOlusturmaTurleri.DataSourceEnum = typeof(SinavSoruOlusturmaTurleri);
            rblSoruOlusturmaTurleri.DataBind();

            SinavlarBLL sinav = new SinavlarBLL();
            sinav.Get(currentUser.AktifSinavID);
            rblSoruOlusturmaTurleri.SelectedValue = Convert.ToInt32(sinav.SinavSoruSecimTuru).ToString();
        }

        /// <summary>
        /// Sets the seviyeler.
        /// </summary>
        /// <param name="seviyeler">The seviyeler.</param>
        private void setSeviyeler(ArrayList seviyeler)
        {
            // Each item's text is the localized enum name and its value is the enum's integer.
            // Every item starts selected, so after each reload getSeviyeler returns all of them.
            ddlSeviyeler.Items.Clear();
            ListItem item;
            for (int i = 0; i < seviyeler.Count; i++)
            {
                item = new ListItem(ResourceManager.GetEnumAmbient(typeof(Seviyeler), (Seviyeler)seviyeler[i]), Convert.ToInt32((Seviyeler)seviyeler[i]).ToString());
                item.Selected = true;
                ddlSeviyeler.Items.Add(item);
            }
        }

        /// <summary>
        /// Collects the ViewState criteria and the ticked Seviyeler and hands them to the overload
        /// that fills the tree.
        /// </summary>
        private void loadOgretimProgrami()
        {
            string whereClauseForSoru = getWhereClause();

            loadOgretimProgrami(getSeviyeler(), SoruYazarlari, YillikPlanTarihBaslangic, YillikPlanTarihBitis, SoruTarihBaslangic, SoruTarihBitis, whereClauseForSoru);
        }

        /// <summary>
        /// Always starts with the user's active OkulSoruBankaID. It then appends, in order and
        /// joined by AND, the TasnifNo pattern, the SinavKriter condition strings and the usage
        /// condition. With nothing set, the result is just the bank condition.
        /// </summary>
        public string getWhereClause()
        {
            string whereClauseForSoru = string.Empty;
            if (TasnifNo != string.Empty)
            {
                string tasnifNo = TasnifNo.Replace("'", "''");
                whereClauseForSoru = "((SORU.TasnifNo Like REPLACE(REPLACE('" + tasnifNo + "','.0','.%'),'0.','%.')) OR (REPLACE(REPLACE('" + tasnifNo + "','.0','.%'),'0.','%.') = '%.%.%.%' AND (SORU.TasnifNo IS NULL OR SORU.TasnifNo = '')))";
            }

            string whereClause = "SORU.OkulSoruBankaID='" + currentUser.AktifSoruBankaID + "'";
            if (whereClauseForSoru != string.Empty)
            {
                whereClause += " AND " + whereClauseForSoru;
            }

            if (AyirtEtmeGuclukleri != string.Empty)
            {
                whereClause += " AND (" + AyirtEtmeGuclukleri + ") ";
            }

            // SecilmemisSorular keeps questions with no SNV_SinavSorulari row, and SecilmisSorular
            // keeps those with at least one. Hepsi adds no condition.
            if (SoruDenenmeDurumu == SoruDenenmeDurumlari.SecilmemisSorular)
            {
                whereClause += " AND ( (select count(*) FROM SNV_SinavSorulari SS WHERE SS.SoruID=SORU.SoruID)=0 ) ";
            }
            if (SoruDenenmeDurumu == SoruDenenmeDurumlari.SecilmisSorular)
            {
                whereClause += " AND ( (select count(*) FROM SNV_SinavSorulari SS WHERE SS.SoruID=SORU.SoruID)>0 ) ";
            }

            if (SoruGruplari != string.Empty)
            {
                whereClause += " AND (" + SoruGruplari + ") ";
            }

            if (SoruTurleri != string.Empty)
            {
                whereClause += " AND (" + SoruTurleri + ") ";
            }

            if (SoruSiniflari != string.Empty)
            {
                whereClause += " AND (" + SoruSiniflari + ") ";
            }

            if (ZorlukDereceleri != string.Empty)
            {
                whereClause += " AND (" + ZorlukDereceleri + ") ";
            }

            return whereClause;
        }

        /// <summary>
        /// Loads the ogretim plani.
        /// </summary>
        private void loadOgretimProgrami(string seviyeler, string soruYazarlari, DateTime? yillikPlanTarihBaslangic, DateTime? yillikPlanTarihBitis, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru)
        {
            // With no Seviyeler item ticked, the method returns without clearing, so the previous
            // tree stays. Otherwise it walks every education year from the user's EgitimYili down
            // to 2010 inclusive; an EgitimYili of 2012 queries 2012, 2011 and 2010. For each year
            // it takes each DersYillari row of the school and adds that row's top-level nodes.
            if (ddlSeviyeler.SelectedValue != string.Empty)
            {
                tvKn.Nodes.Clear();
                for (int yil = (int)base.currentUser.EgitimYili; yil >= 2010; yil--)
                {
                    DersYillariBLL dersYillariBLL = new DersYillariBLL();
                    DataSet dsDersYillari = dersYillariBLL.Find(base.currentUser.OkulID, (EgitimYillari)yil);
                    for (int i = 0; i < dsDersYillari.Tables[0].Rows.Count; i++)
                    {
                        DataRow dr = dsDersYillari.Tables[0].Rows[i];

                        DugumBLL dugumBLL = new DugumBLL();
                        DataSet ds = dugumBLL.Find_TopOfOgretimPlani(seviyeler, this.DersIDsXML, dr[DersYillariBLL.DAL.FIELD_DERSYILIID].ToString(), soruYazarlari, yillikPlanTarihBaslangic, yillikPlanTarihBitis, soruTarihiBaslangic, soruTarihiBitis, whereClauseForSoru);
                        if (ds.Tables.Count > 0)
                        {
                            for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                            {
                                RadTreeNode node = new RadTreeNode();
                                node.Value = ds.Tables[0].Rows[j][DugumBLL.DAL.FIELD_DUGUMID].ToString();
                                // Text looks like "2015-Name (12)": the year, the node description
                                // and the SoruSayisi count returned with the row.
                                node.Text = yil.ToString() + "-" + ds.Tables[0].Rows[j][DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString() + " (" + ds.Tables[0].Rows[j]["SoruSayisi"].ToString() + ")";
                                node.Attributes.Add(OkulSeviyeleriBLL.DAL.FIELD_SEVIYEID, ds.Tables[0].Rows[j][OkulSeviyeleriBLL.DAL.FIELD_SEVIYEID].ToString());
                                // Children are not loaded here. Expanding a node posts back to
                                // tvKn_NodeExpand, which fetches them with the same filter.
                                node.ExpandMode = ExpandMode.ServerSide;
                                // With no saved selection every node starts checked. Otherwise a
                                // node is checked when its ID text appears anywhere in the saved
                                // XML string.
                                if (this.DugumIDsXML != string.Empty)
                                {
                                    if (this.DugumIDsXML.IndexOf(node.Value) >= 0)
                                    {
                                        node.Checked = true;
                                    }
                                }
                                else
                                {
                                    node.Checked = true;
                                }
                                tvKn.Nodes.Add(node);
                            }
                        }
                    }
                }
            }
        }

        public string UpdateSelectedDugums()
        {

            StringBuilder sb = new StringBuilder();
            // With default settings, XmlWriter writes an XML declaration before the root. That is
            // why the saved XML is later read through ChildNodes[1], the DUGUMLER element.
            XmlWriter xw = XmlWriter.Create(sb);
            bool isExistDugumIDsAttribute = false;
            if (DugumIDsXML != string.Empty)
            {
                isExistDugumIDsAttribute = true;
            }

            // Saved entries whose ID is not in the loaded tree are kept, such as nodes under an
            // unticked Seviyeler item or children never expanded. Entries that are in the tree are
            // dropped and replaced by the tree's current checks. For example, saved IDs 5 and 9
            // with only 5 loaded and unchecked produce XML holding just 9.
            if (isExistDugumIDsAttribute)
            {
                XmlDocument xD = new XmlDocument();
                // With no resolver, parsing fetches no external DTDs or entities.
                xD.XmlResolver = null;
                xD.InnerXml = DugumIDsXML;
                xw.WriteStartElement("DUGUMLER");
                for (int i = 0; i < xD.ChildNodes[1].ChildNodes.Count; i++)
                {
                    string dugumID = xD.ChildNodes[1].ChildNodes[i].Attributes["ID"].Value;
                    string seviyeID = xD.ChildNodes[1].ChildNodes[i].Attributes["SEVIYEID"].Value;
                    if (!InTreeView(dugumID))
                    {
                        xw.WriteStartElement("DUGUM");
                        xw.WriteAttributeString("ID", dugumID);
                        xw.WriteAttributeString("SEVIYEID", seviyeID);
                        xw.WriteEndElement();
                    }
                }
            }
            else
            {
                xw.WriteStartElement("DUGUMLER");
            }

            // CheckedNodes includes children added by expansion, so checked nodes at any depth are
            // written with the SEVIYEID attribute copied from their rows.
            for (int i = 0; i < tvKn.CheckedNodes.Count; i++)
            {
                xw.WriteStartElement("DUGUM");
                xw.WriteAttributeString("ID", tvKn.CheckedNodes[i].Value);
                xw.WriteAttributeString("SEVIYEID", tvKn.CheckedNodes[i].Attributes[OkulSeviyeleriBLL.DAL.FIELD_SEVIYEID].ToString());
                xw.WriteEndElement();
            }

            // Closes the DUGUMLER element opened in either branch above. The result is stored and
            // also returned to the caller.
            xw.WriteEndElement();
            xw.Close();

            DugumIDsXML = sb.ToString();
            return DugumIDsXML;
        }

        /// <summary>
        /// Searches every loaded node depth-first through InNode and matches IDs exactly, not by
        /// text search.
        /// </summary>
        private bool InTreeView(string dugumID)
        {
            bool result = false;
            for (int i = 0; i < tvKn.Nodes.Count; i++)
            {
                if (InNode(tvKn.Nodes[i], dugumID))
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Recurses only into children already added to the tree, so an unexpanded subtree counts
        /// as absent.
        /// </summary>
        private bool InNode(RadTreeNode node, string dugumID)
        {
            if (node.Value == dugumID)
            {
                return true;
            }

            for (int i = 0; i < node.Nodes.Count; i++)
            {
                if (InNode(node.Nodes[i], dugumID))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Counts checked nodes in the loaded tree only; saved entries kept outside the tree are
        /// not included.
        /// </summary>
        public int GetSelectedDugumCount()
        {
            return tvKn.CheckedNodes.Count;
        }

        /// <summary>
        /// Joins the values of the selected items with ", ". Two selected items give "first,
        /// second" and none gives an empty string. The result goes to Find_TopOfOgretimPlani as the
        /// Seviyeler filter.
        /// </summary>
        public string getSeviyeler()
        {
            string seviyeler = string.Empty;
            for (int i = 0; i < ddlSeviyeler.Items.Count; i++)
            {
                if (ddlSeviyeler.Items[i].Selected)
                {
                    if (seviyeler != string.Empty)
                    {
                        seviyeler = seviyeler + ", " + ddlSeviyeler.Items[i].Value;
                    }
                    else
                    {
                        seviyeler = ddlSeviyeler.Items[i].Value;
                    }
                }
            }
            return seviyeler;
        }

        private void loadTasnifNo()
        {
            kullanimYeriDdl.SelectedValue = "0";
            uniteDdl.SelectedValue = "0";
            testDdl.SelectedValue = "0";
            soruNoDdl.SelectedValue = "0";

            // kullanimYeriDdl is refilled from the SoruTasnifTuru enum. The other three get a
            // blank item valued "0" followed by 1 to 50, each with its text as its value.
            kullanimYeriDdl.Clear();
            kullanimYeriDdl.DataSourceEnum = typeof(SoruTasnifTuru);

            uniteDdl.Clear();
            testDdl.Clear();
            soruNoDdl.Clear();

            uniteDdl.Items.Add(new ListItem("", "0"));
            testDdl.Items.Add(new ListItem("", "0"));
            soruNoDdl.Items.Add(new ListItem("", "0"));
            for (int i = 1; i < 51; i++)
            {
                uniteDdl.Items.Add(i.ToString());
                testDdl.Items.Add(i.ToString());
                soruNoDdl.Items.Add(i.ToString());
            }
        }

        #endregion


        /// <summary>
        /// Loads the children of the clicked node with the current criteria. Nodes flagged
        /// ISKAZANIM open expanded and cannot be checked; the others can be checked and load their
        /// own children on expand.
        /// </summary>
        protected void tvKn_NodeExpand(object sender, RadTreeNodeEventArgs e)
        {
            string whereClauseForSoru = getWhereClause();

            DataSet ds = new DugumBLL().FindChilds_ByParentgDugumIDWhereClause(e.NodeClicked.Value, SoruYazarlari, YillikPlanTarihBaslangic, YillikPlanTarihBitis, SoruTarihBaslangic, SoruTarihBitis, whereClauseForSoru);
            if (ds.Tables.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    RadTreeNode node = new RadTreeNode();
                    node.Value = ds.Tables[0].Rows[i][DugumBLL.DAL.FIELD_DUGUMID].ToString();
                    node.Text = ds.Tables[0].Rows[i][DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString() + " (" + ds.Tables[0].Rows[i]["SoruSayisi"].ToString() + ")";
                    node.Attributes.Add(OkulSeviyeleriBLL.DAL.FIELD_SEVIYEID, ds.Tables[0].Rows[i][OkulSeviyeleriBLL.DAL.FIELD_SEVIYEID].ToString());
                    // The column is read as text and parsed, so it must hold a value
                    // Convert.ToBoolean accepts, such as "True" or "False".
                    if (Convert.ToBoolean(ds.Tables[0].Rows[i][DugumBLL.DAL.FIELD_ISKAZANIM].ToString()))
                    {
                        node.Expanded = true;
                    }
                    node.Checkable = !Convert.ToBoolean(ds.Tables[0].Rows[i][DugumBLL.DAL.FIELD_ISKAZANIM].ToString());
                    node.ExpandMode = ExpandMode.ServerSide;

                    // The node is added before Checked is set because node.Parent is only
                    // available once it is attached. A child is checked if its ID appears in the
                    // saved XML or its parent is checked.
                    e.NodeClicked.Nodes.Add(node);
                    node.Checked = this.DugumIDsXML.IndexOf(node.Value) >= 0 || node.Parent.Checked;

                }
                // Once children are loaded, the clicked node switches to client-side expanding, so
                // later toggles do not query again. If the query returns no table, the node is
                // left unchanged.
                e.NodeClicked.Expanded = true;
                e.NodeClicked.ExpandMode = ExpandMode.ClientSide;
            }
        }
    }
}
