/*
 * Lists the questions for one lesson of an exam booklet in a grid, lets the user choose rows and
 * set each question's type and points, and saves the current page of rows as one XML document. The
 * host sets the ViewState-backed properties (SinavID, SinavTuru, IsKayitliSoru and the search
 * filters) and then calls LoadSinavSorulari, which fills the lesson list and rebinds. Each rebind
 * runs grdSorular_NeedDataSource, which picks a query by IsKayitliSoru and refreshes the counters,
 * and grdSorular_ItemDataBound, which formats every row and wires its client scripts. The save and
 * point-distribution buttons serialize the rows through createSinavSorulariXML, while the two
 * search buttons add a single question and force a fresh query.
 */
using System;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls;

using BelteRio.SNV.Business.Entities;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SB.Enumeration;
using BelteRio.SB.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.GNL.Business.Entities;
using System.Data;
using BelteRio.GNL.Enumeration;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Xml;

namespace BelteRio.WellaRix.DesktopModules.Sinav
{
    public partial class SinavKitapcigiOlusturma_SinavSorulari : BelteRio.GNL.Business.PortalModuleControl
    {
        const string SEL_VALUE = "Sel";
        /// <summary>
        /// Name of the data column holding an integer flag for a question already chosen for the
        /// exam; nonzero counts as chosen in ItemDataBound and getSoruSayisi, and the search button
        /// tests it for "1".
        /// </summary>
        const string SEC_VALUE = "Sec";
        /// <summary>
        /// Name of the grid column that receives the computed running row number.
        /// </summary>
        const string SIRA_VALUE = "Sira";

        #region properties
        /// <summary>
        /// Date bounds passed through to the question query in NeedDataSource and
        /// bButton_SoruSec_Click; kept in ViewState so they survive postbacks, and null when
        /// nothing was stored.
        /// </summary>
        public System.DateTime? YillikPlanTarihBaslangic
        {
            get
            {
                if (ViewState["YillikPlanTarihBaslangic"] == null)
                    return null;
                return Convert.ToDateTime(ViewState["YillikPlanTarihBaslangic"]);
            }
            set
            {
                ViewState["YillikPlanTarihBaslangic"] = value;
            }
        }

        public System.DateTime? YillikPlanTarihBitis
        {
            get
            {
                if (ViewState["YillikPlanTarihBitis"] == null)
                    return null;
                return Convert.ToDateTime(ViewState["YillikPlanTarihBitis"]);
            }
            set
            {
                ViewState["YillikPlanTarihBitis"] = value;
            }
        }

        /// <summary>
        /// Question date range, with the same storage and null rule as the plan dates above.
        /// </summary>
        public System.DateTime? SoruTarihBaslangic
        {
            get
            {
                if (ViewState["SoruTarihBaslangic"] == null)
                    return null;
                return Convert.ToDateTime(ViewState["SoruTarihBaslangic"]);
            }
            set
            {
                ViewState["SoruTarihBaslangic"] = value;
            }
        }

        public System.DateTime? SoruTarihBitis
        {
            get
            {
                if (ViewState["SoruTarihBitis"] == null)
                    return null;
                return Convert.ToDateTime(ViewState["SoruTarihBitis"]);
            }
            set
            {
                ViewState["SoruTarihBitis"] = value;
            }
        }

        /// <summary>
        /// XML list of node ids handed unchanged to the question query; empty string when unset.
        /// </summary>
        public string DugumIDsXML
        {
            get
            {
                if (ViewState["DugumIDsXML"] != null)
                    return ViewState["DugumIDsXML"].ToString();
                else
                    return String.Empty;
            }
            set { ViewState["DugumIDsXML"] = value; }
        }

        /// <summary>
        /// Exam id read by LoadSinavSorulari and written into every saved XML row; empty when
        /// unset, so it must be set before LoadSinavSorulari runs.
        /// </summary>
        public string SinavID
        {
            get
            {
                if (ViewState["SinavID"] == null)
                    return "";
                else
                    return ViewState["SinavID"].ToString();
            }
            set
            {
                ViewState["SinavID"] = value;
            }
        }

        /// <summary>
        /// Base filter for the question query; bButton_SoruSec_Click extends a local copy and never
        /// writes the extended text back here.
        /// </summary>
        public string WhereClauseForSoru
        {
            get
            {
                if (ViewState["WhereClauseForSoru"] == null)
                    return "";
                else
                    return ViewState["WhereClauseForSoru"].ToString();
            }
            set
            {
                ViewState["WhereClauseForSoru"] = value;
            }
        }

        /// <summary>
        /// Passed verbatim as the third argument of each row's client-side replace script.
        /// </summary>
        public string Seviyeler
        {
            get
            {
                if (ViewState["Seviyeler"] == null)
                    return "";
                else
                    return ViewState["Seviyeler"].ToString();
            }
            set
            {
                ViewState["Seviyeler"] = value;
            }
        }

        /// <summary>
        /// Author filter handed unchanged to the question query in both search paths.
        /// </summary>
        public string SoruYazarlari
        {
            get
            {
                if (ViewState["SoruYazarlari"] == null)
                    return "";
                else
                    return ViewState["SoruYazarlari"].ToString();
            }
            set
            {
                ViewState["SoruYazarlari"] = value;
            }
        }

        /// <summary>
        /// When true, the selection checkbox column is disabled in the header and in every row;
        /// false when never stored.
        /// </summary>
        public bool IsDegerlendirildi
        {
            get
            {
                return (ViewState["IsDegerlendirildi"] != null) ? Convert.ToBoolean(ViewState["IsDegerlendirildi"].ToString()) : false;
            }
            set { ViewState["IsDegerlendirildi"] = value; }
        }

        /// <summary>
        /// Stored as the enum's integer text; the getter throws if nothing was stored, so the host
        /// must set it before LoadSinavSorulari reads it.
        /// </summary>
        public BelteRio.SNV.Enumeration.SinavTurleri SinavTuru
        {
            get { return (BelteRio.SNV.Enumeration.SinavTurleri)Convert.ToInt32(ViewState["SinavTuru"].ToString()); }
            set { ViewState["SinavTuru"] = Convert.ToInt32(value).ToString(); }
        }

        /// <summary>
        /// Unboxed straight from ViewState, so reading it before it is set throws; it decides which
        /// query NeedDataSource runs and whether the upper-institution search box is shown.
        /// </summary>
        public bool IsKayitliSoru
        {
            get { return (bool)ViewState["IsKayitliSoru"]; }
            set { ViewState["IsKayitliSoru"] = value; }
        }
        /// <summary>
        /// Read back from the radio list filled in LoadSinavSorulari, so it reflects the exam's
        /// stored numbering style.
        /// </summary>
        public BelteRio.SNV.Enumeration.SoruNumaralandirmaBicimleri SoruNumaralandirmaBicimi
        {
            get
            {
                return (BelteRio.SNV.Enumeration.SoruNumaralandirmaBicimleri)Convert.ToInt32(rbSoruNumaralandirma.SelectedValue);
            }
        }


        private BelteRio.SNV.Business.Entities.SinavlarBLL AktifSinav
        {
            get
            {
                if (ViewState["AktifSinav"] == null)
                    return null;
                else
                    return (BelteRio.SNV.Business.Entities.SinavlarBLL)ViewState["AktifSinav"];
            }
            set { ViewState["AktifSinav"] = value; }
        }

        #endregion
        #region events
        /// <summary>
        /// Only on the first request: the classification dropdowns are filled once and then kept by
        /// ViewState across postbacks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                kullanimYeriDdl.Clear();

                kullanimYeriDdl.DataSourceEnum = typeof(BelteRio.SB.Enumeration.SoruTasnifTuru);

                uniteDdl.Clear();
                // The blank entry carries value "0", which bButton_SoruSec_Click treats as not
                // chosen when it tests for 0.0.0.0.
                uniteDdl.Items.Add(new System.Web.UI.WebControls.ListItem("", "0"));

                testDdl.Clear();
                testDdl.Items.Add(new System.Web.UI.WebControls.ListItem("", "0"));

                soruNoDdl.Clear();
                soruNoDdl.Items.Add(new System.Web.UI.WebControls.ListItem("", "0"));

                // Adds 1 to 99 to each of the three number lists; the item text doubles as its
                // value.
                for (int i = 1; i < 100; i++)
                {
                    uniteDdl.Items.Add(i.ToString());
                    testDdl.Items.Add(i.ToString());
                    soruNoDdl.Items.Add(i.ToString());
                }

            }
        }

        /// <summary>
        /// Picks the query: with IsKayitliSoru, the filtered search over nodes, authors, date
        /// ranges and WhereClauseForSoru for the active exam; otherwise the lesson's questions for
        /// the booklet. Both are keyed by the lesson picked in ddlDers.
        /// </summary>
        protected void grdSorular_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            if (IsKayitliSoru)
                grdSorular.DataSource = new SinavSorulariBLL().Find_BySinavDersIDSinavIDDugumlerXMLWhereClause
                (ddlDers.SelectedValue
                ,DugumIDsXML
                ,currentUser.AktifSinavID
                ,SoruYazarlari
                ,YillikPlanTarihBaslangic
                ,YillikPlanTarihBitis
                ,SoruTarihBaslangic
                ,SoruTarihBitis
                ,WhereClauseForSoru);
            else
                grdSorular.DataSource = new SinavSorulariBLL().Find_SinavSorulari_FindBySinavDersIDForSinavKitapcik(ddlDers.SelectedValue);

            // Runs after DataSource is assigned because getSoruSayisi counts chosen rows in that
            // data set; the counters and page size therefore follow every rebind.
            loadSoruDurumlari();
        }

        /// <summary>
        /// Header: localized titles and the checkbox enabled state. Data rows: preselection from
        /// the Sec flag, row number, difficulty and discrimination shown as enum text, client
        /// scripts for the preview and replace links, stored points copied into the editable box,
        /// and the per-row question type list.
        /// </summary>
        protected void grdSorular_ItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;
            if (item.ItemType == GridItemType.Header)
            {
                ((GridHeaderItem)item)[SorularBLL.DAL.FIELD_SORUKODU].Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKodu");
                ((GridHeaderItem)item)[SorularBLL.DAL.FIELD_ZORLUKDERECESI].Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_ZorlukDerecesiKisaltma");
                ((GridHeaderItem)item)[SorularBLL.DAL.FIELD_AYIRTETMEGUCLUGU].Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_AyirtEtmeGucluguKisaltma");
                ((GridHeaderItem)item)["DugumKoken"].Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_SoruKökeni");
                ((GridHeaderItem)item)["SoruGoster"].Text = ResourceManager.GetString("SinavKitapcikOlusturma_Goster");
                ((GridHeaderItem)item)["PuanDegeri"].Text = ResourceManager.GetString("SinavKitapcikOlusturma_PuanDegeri");
                ((GridHeaderItem)item)["checked"].Enabled = !IsDegerlendirildi;
                ((GridHeaderItem)item)["TasnifNo"].Text = ResourceManager.GetString("SinavYeniKitapcikOlusturma_TasnifNo");
                
            }
            else if (item.ItemType == GridItemType.Item || item.ItemType == GridItemType.AlternatingItem)
            {

                // Convert.ToBoolean on the integer flag: "0" leaves the row unselected and any
                // other number selects it; this selection is what the save XML and point
                // distribution read later.
                item.Selected = Convert.ToBoolean(Convert.ToInt32(((GridEditableItem)item)[SEC_VALUE].Text));

                ((GridEditableItem)item)[SIRA_VALUE].Text = ((grdSorular.PageSize * grdSorular.CurrentPageIndex) + grdSorular.Items.Count + 1).ToString();


                ((GridEditableItem)item)["ZorlukDerecesi"].Text = ResourceManager.GetEnumDescription(typeof(BelteRio.SB.Enumeration.ZorlukDereceleri),
                    BelteRio.SB.Enumeration.ZorlukDerecesiConverter.GetZorlukDerecesi(Convert.ToInt32(Convert.ToDecimal(((GridEditableItem)item)["ZorlukDerecesi"].Text))));

                ((GridEditableItem)item)["AyirtEtmeGuclugu"].Text = ResourceManager.GetEnumDescription(typeof(BelteRio.SB.Enumeration.AyirtEtmeGuclugu),
                    BelteRio.SB.Enumeration.AyirtEtmeGucluguConverter.GetAyirtEtmeGuclugu(Convert.ToDecimal(Convert.ToDecimal(((GridEditableItem)item)["AyirtEtmeGuclugu"].Text))));

                ((Image)((GridEditableItem)item)["SoruGoster"].FindControl("imgSoruGoster")).Attributes.Add("onclick", "View('" + ((GridEditableItem)item)[SorularBLL.DAL.FIELD_SORUID].Text + "');return false;");

                // An empty cell renders as &nbsp;; only a present, nonzero point value is copied
                // into the editable box, so zero leaves it blank.
                if (((GridEditableItem)item)[SinavSorulariBLL.DAL.FIELD_SORUPUANI].Text != "&nbsp;")
                    if (decimal.Parse(((GridEditableItem)item)[SinavSorulariBLL.DAL.FIELD_SORUPUANI].Text) != 0)
                        ((bTextBox)((GridEditableItem)item)["PuanDegeri"].FindControl("txtPuanDegeri")).Text = ((GridEditableItem)item)[SinavSorulariBLL.DAL.FIELD_SORUPUANI].Text;

                ((GridEditableItem)item)["checked"].Enabled = !IsDegerlendirildi;
                ((bLinkButton)((GridEditableItem)item)["SoruDegistir"].FindControl("lnkBtnDegistir")).OnClientClick = "rdirectDegistir('" + ((GridEditableItem)item)[SinavSorulariBLL.DAL.FIELD_SINAVSORUID].Text + "','" + ((GridEditableItem)item)[DersBLL.DAL.FIELD_DERS_ID].Text + "','" + Seviyeler + "','" + redirect.URLbWindow(Redirect.Sinavlar.Menu_SinavYonetimi_SinavKitapcigiOlusturma_SoruDegistir) + "',0);return false;";

                // Rows not flagged as chosen get the replace link hidden here.
                if (!Convert.ToBoolean(Convert.ToInt32(((GridEditableItem)item)[SEC_VALUE].Text)))
                    ((bLinkButton)((GridEditableItem)item)["SoruDegistir"].FindControl("lnkBtnDegistir")).Style.Add(HtmlTextWriterStyle.Display, "none");

                // soru tur ayarı
                bDropDownList cmbSoruTuru = ((GridEditableItem)item).FindControl("cmbSoruTuru") as bDropDownList;
                // Each row gets its own type list bound from the SoruTurleri enum before the
                // stored value is applied.
                cmbSoruTuru.DataSourceEnum = typeof(BelteRio.SB.Enumeration.SoruTurleri);
                cmbSoruTuru.DataBind();

                int SoruTurId = 0;


                // A null or non-numeric type id in the data row (DBNull gives empty text) falls
                // back to type 1.
                if (int.TryParse(((DataRowView)item.DataItem)[BelteRio.SNV.Business.Entities.SinavSorulariBLL.DAL.SP_FIELD_SORUTURID].ToString(), out SoruTurId))
                    cmbSoruTuru.SelectedValueInt32 = SoruTurId;
                else
                    cmbSoruTuru.SelectedValueInt32 = 1;

                // The same client function runs on change and on load, receiving the replace
                // link's client id so the browser can toggle it as the type changes.
                cmbSoruTuru.Attributes.Add("onChange", string.Format("cmbSoruTuru_OnChangedIndex_DisableDegistirButton(this,'{0}')", ((bLinkButton)((GridEditableItem)item)["SoruDegistir"].FindControl("lnkBtnDegistir")).ClientID));
                cmbSoruTuru.Attributes.Add("onLoad", string.Format("cmbSoruTuru_OnChangedIndex_DisableDegistirButton(this,'{0}')", ((bLinkButton)((GridEditableItem)item)["SoruDegistir"].FindControl("lnkBtnDegistir")).ClientID));

                // This sets the link's display again from the type alone: type 1 shows it and any
                // other type hides it, replacing the style set from the Sec flag above.
                if (cmbSoruTuru.SelectedValueInt32 != 1)
                    ((WebControl)((bLinkButton)((GridEditableItem)item)["SoruDegistir"].FindControl("lnkBtnDegistir"))).Style[HtmlTextWriterStyle.Display] = "none";
                else
                    ((WebControl)((bLinkButton)((GridEditableItem)item)["SoruDegistir"].FindControl("lnkBtnDegistir"))).Style[HtmlTextWriterStyle.Display] = "block";
            }
        }

        /// <summary>
        /// Going back to page 0 before Rebind keeps the index valid for the new lesson; Rebind
        /// raises NeedDataSource, which also resets the page size.
        /// </summary>
        protected void ddlDers_SelectedIndexChanged(object sender, EventArgs e)
        {
            grdSorular.CurrentPageIndex = 0;
            grdSorular.Rebind();
        }

        protected void btnKayedt_Click(object sender, EventArgs e)
        {
            // Saves the current grid rows in one XML call, shows the success or failure message,
            // then rebinds so the grid shows the stored state.
            if (new SinavSorulariBLL().saveXML(createSinavSorulariXML()))
                new bMessageBox(this).showMessage("SinavKitapcigiOlusturma_SinavSorulari_KayitTamam");
            else
                new bMessageBox(this).showMessage("SinavKitapcigiOlusturma_SinavSorulari_KayitHata");
            grdSorular.Rebind();
        }

        /// <summary>
        /// Splits the total in txtToplamPuan evenly over the selected rows, stores the total as the
        /// lesson's passing score, saves all rows as XML and rebinds.
        /// </summary>
        protected void btnPuanlariDagit_Click(object sender, EventArgs e)
        {
            try
            {
                decimal puan = 0;
                int rowCount = grdSorular.Items.Count; ;
                int selectedItemsCount = getSelectedItemsCount();

                // With no selected rows or an empty total, no points are written into the rows,
                // but the header, score and save steps below still run.
                if (selectedItemsCount > 0 && txtToplamPuan.Text != string.Empty)
                {
                    // decimal.Round keeps two places using banker's rounding; for example 100 over
                    // 3 rows gives 33.33.
                    puan = decimal.Round(Convert.ToDecimal(txtToplamPuan.Text) / selectedItemsCount, 2);
                    decimal puan2 = puan * selectedItemsCount;


                    // If rounding left the sum short, one cent is added per row: 33.33*3 = 99.99 <
                    // 100, so each row gets 33.34 and the rows add up to 100.02; 10 over 4 gives
                    // 2.50 with no adjustment.
                    if (puan2 < Convert.ToDecimal(txtToplamPuan.Text))
                        puan += Convert.ToDecimal(0.01);



                    // Selected rows get the share and unselected rows are cleared, so the XML
                    // built below sends empty points for them.
                    for (int i = 0; i < rowCount; i++)
                    {
                        GridDataItem item = grdSorular.Items[i];
                        ((bTextBox)item.FindControl("txtPuanDegeri")).Text = item.Selected == true ? puan.ToString() : String.Empty;

                    }
                }

                // Header texts are treated as resource keys and replaced by their lookup, as in
                // LoadHeaderTexts.
                for (int i = 0; i < grdSorular.Columns.Count; i++)
                {
                    grdSorular.Columns[i].HeaderText = ResourceManager.GetString(grdSorular.Columns[i].HeaderText);
                }

                // The total becomes the lesson's BasariPuani, which loadSoruDurumlari later shows
                // back in txtToplamPuan.
                if (txtToplamPuan.Text != string.Empty)
                {
                    SinavDersleriBLL sinavders = new SinavDersleriBLL();
                    sinavders.Get(ddlDers.SelectedValue);
                    sinavders.BasariPuani = Convert.ToDecimal(txtToplamPuan.Text);
                    sinavders.Save();
                }

                // The save result is not checked here, unlike the save button; the rebind then
                // reloads the stored points into each row.
                new SinavSorulariBLL().saveXML(createSinavSorulariXML());
                grdSorular.Rebind();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #region menthods

        /// <summary>
        /// Entry point for the host: SinavID, SinavTuru and IsKayitliSoru must already be set.
        /// Lessons are loaded before Rebind because NeedDataSource reads ddlDers.
        /// </summary>
        public void LoadSinavSorulari()
        {
            // The upper-institution search shows only in saved-question mode and is hidden for a
            // main-institution user.
            divUstKurumSoruArama.Visible = IsKayitliSoru;
            if (base.currentUser.isAnaKurum)
                divUstKurumSoruArama.Visible = false;
            SinavlarBLL sinavBll = new SinavlarBLL();
            sinavBll.Get(this.SinavID);
            // The radio list shows the exam's stored numbering style and is disabled, so here it
            // only displays it.
            rbSoruNumaralandirma.DataSourceEnum = typeof(BelteRio.SNV.Enumeration.SoruNumaralandirmaBicimleri);
            rbSoruNumaralandirma.SelectedValue = ((int)sinavBll.SoruNumaralandirmaBicimleriID).ToString();
            rbSoruNumaralandirma.Enabled = false;
            loadSinavDersleri();
            grdSorular.Rebind();

            // Called again after Rebind so the counters and score reflect the lesson now selected.
            loadSoruDurumlari();
            setDipNot();

            // For the listed exam types the point distribution panel is hidden; every other type
            // shows it.
            switch (SinavTuru)
            {
                case BelteRio.SNV.Enumeration.SinavTurleri.SinavOnkTYT:
                case BelteRio.SNV.Enumeration.SinavTurleri.SinavTYT:
                case BelteRio.SNV.Enumeration.SinavTurleri.SinavTYTTekrari:
                case BelteRio.SNV.Enumeration.SinavTurleri.SinavAYTTekrari:
                case BelteRio.SNV.Enumeration.SinavTurleri.SinavOnkTekrarTYT:
                    divPuan.Style.Add("display", "none");
                    break;
                default:
                    divPuan.Style.Add("display", "block");
                    break;
            }
        }

        /// <summary>
        /// Fills ddlDers with the exam's registered lessons, text "category - lesson name" and
        /// value SinavDersID; with no table or no rows the list stays empty.
        /// </summary>
        private void loadSinavDersleri()
        {
            SinavDersleriBLL sinavDersler = new SinavDersleriBLL();
            DataSet ds = sinavDersler.Find_KayitliOlanlarBySinavID(this.SinavID);
            ddlDers.Items.Clear();
            if (ds.Tables.Count <= 0) { return; }
            if (ds.Tables[0].Rows.Count <= 0) { return; }
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                ListItem li = new ListItem(ds.Tables[0].Rows[i][BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI] + " - " + ds.Tables[0].Rows[i][DersBLL.DAL.FIELD_DERSADI], ds.Tables[0].Rows[i][SinavDersleriBLL.DAL.FIELD_SINAVDERSID].ToString());
                ddlDers.Items.Add(li);
            }
        }

        /// <summary>
        /// Footnote explaining the two header abbreviations, read from resources.
        /// </summary>
        void setDipNot()
        {
            lblDipNot.Text = BelteRio.GNL.Business.ResourceManager.GetString("SinavYeniKitapcikOlusturma_ZorlukDerecesiKisaltma") + " = " + BelteRio.GNL.Business.ResourceManager.GetString("SinavYeniKitapcikOlusturma_ZorlukDerecesi");
            lblDipNot.Text += ", " + BelteRio.GNL.Business.ResourceManager.GetString("SinavYeniKitapcikOlusturma_AyirtEtmeGucluguKisaltma") + " = " + BelteRio.GNL.Business.ResourceManager.GetString("SinavYeniKitapcikOlusturma_AyirtEtmeGuclugu");
        }

        /// <summary>
        /// Shows the lesson name, required count, chosen count and remaining count, and sets the
        /// grid page size to the required count. For example, 20 required and 18 chosen shows 2
        /// remaining and keeps the select button enabled, while 20 chosen disables it; a required
        /// count of zero gives page size 1.
        /// </summary>
        private void loadSoruDurumlari()
        {
            int kaydedilmisSoruSayisi = getSoruSayisi();
            SinavDersleriBLL sinavDers = new SinavDersleriBLL();
            sinavDers.Get(ddlDers.SelectedValue);


            txtSinavDersAdi.Text = ddlDers.SelectedItem != null ? ddlDers.SelectedItem.Text : string.Empty;
            txtSinavDersSoruSayiisi.Text = sinavDers.DersSoruSayisi.ToString();
            txtSinavDersKayitliSoruSayisi.Text = kaydedilmisSoruSayisi.ToString();
            // The remainder goes negative when more rows are flagged than the lesson requires.
            txtSinavDersKaydedilmesiGerekenSoruSayisi.Text = (sinavDers.DersSoruSayisi - kaydedilmisSoruSayisi).ToString();
            grdSorular.PageSize = sinavDers.DersSoruSayisi == 0 ? 1 : sinavDers.DersSoruSayisi;

            bButton_SoruSec.Enabled = (sinavDers.DersSoruSayisi - kaydedilmisSoruSayisi) > 0;
            // The "#.##" format drops trailing zeros: 50 shows as "50" and 12.50 as "12.5"; a zero
            // or negative score leaves the box empty.
            if (sinavDers.BasariPuani > 0)
                txtToplamPuan.Text = sinavDers.BasariPuani.ToString("#.##");
            else
                txtToplamPuan.Text = "";
        }

        /// <summary>
        /// Counts rows whose Sec flag is nonzero in the first table of the grid's data set; if
        /// DataSource is not a DataSet with a table, for example when it was not assigned in this
        /// request, it returns 0.
        /// </summary>
        int getSoruSayisi()
        {
            int returnValue = 0;
            if (grdSorular.DataSource is DataSet && (grdSorular.DataSource as DataSet).Tables.Count > 0)
            {
                for (int i = 0; i < (grdSorular.DataSource as DataSet).Tables[0].Rows.Count; i++)
                {
                    if (Convert.ToBoolean(Convert.ToInt32((grdSorular.DataSource as DataSet).Tables[0].Rows[i][SEC_VALUE].ToString())))
                        returnValue++;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Builds one SinavSorulari root with a SinavSoru element per row in grdSorular.Items, the
        /// rows on the current page, each carrying ids, status, lesson, type, points and a save
        /// flag.
        /// </summary>
        string createSinavSorulariXML()
        {
            StringBuilder buffer = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(buffer);

            writer.WriteStartElement("SinavSorulari");

            int rowCount = grdSorular.Items.Count; ;
            GridDataItem item = null;
            for (int i = 0; i < rowCount; i++)
            {
                item = grdSorular.Items[i];
                writer.WriteStartElement("SinavSoru");

                // A row with no exam question id shows &nbsp; in that cell, which is sent as an
                // empty attribute.
                if (((GridEditableItem)item)[SinavSorulariBLL.DAL.FIELD_SINAVSORUID].Text != "&nbsp;")
                    writer.WriteAttributeString(SinavSorulariBLL.DAL.FIELD_SINAVSORUID, ((GridEditableItem)item)[SinavSorulariBLL.DAL.FIELD_SINAVSORUID].Text);
                else
                    writer.WriteAttributeString(SinavSorulariBLL.DAL.FIELD_SINAVSORUID, string.Empty);

                writer.WriteAttributeString(SinavlarBLL.DAL.FIELD_SINAVID, SinavID);

                writer.WriteAttributeString(SorularBLL.DAL.FIELD_SORUID, ((GridEditableItem)item)[SorularBLL.DAL.FIELD_SORUID].Text);

                // Every row is written with status Kaydedilmedi, whatever its earlier status.
                writer.WriteAttributeString(SinavSorulariBLL.DAL.FIELD_SINAVSORUDURUMID, Convert.ToInt32(BelteRio.SNV.Enumeration.SinavSoruDurumlari.Kaydedilmedi).ToString());

                writer.WriteAttributeString(SinavSorulariBLL.DAL.FIELD_SINAVDERSID, ddlDers.SelectedValue);

                writer.WriteAttributeString(SinavSorulariBLL.DAL.SP_FIELD_SORUTURID, (((GridEditableItem)item).FindControl("cmbSoruTuru") as bDropDownList).SelectedValue);

                // Blank, &nbsp; or zero points go out as an empty attribute; otherwise the value
                // is reparsed and any comma turned into a dot, so "12,5" typed under a comma
                // culture is sent as 12.5.
                if (((bTextBox)((GridEditableItem)item)["PuanDegeri"].FindControl("txtPuanDegeri")).Text != "&nbsp;"
                    && ((bTextBox)((GridEditableItem)item)["PuanDegeri"].FindControl("txtPuanDegeri")).Text != string.Empty)
                {
                    if (decimal.Parse(((bTextBox)((GridEditableItem)item)["PuanDegeri"].FindControl("txtPuanDegeri")).Text) != 0)
                        writer.WriteAttributeString(SinavSorulariBLL.DAL.FIELD_SORUPUANI, Convert.ToDecimal(((bTextBox)((GridEditableItem)item)["PuanDegeri"].FindControl("txtPuanDegeri")).Text).ToString().Replace(",", "."));
                    else
                        writer.WriteAttributeString(SinavSorulariBLL.DAL.FIELD_SORUPUANI, string.Empty);
                }
                else
                {
                    writer.WriteAttributeString(SinavSorulariBLL.DAL.FIELD_SORUPUANI, string.Empty);
                }
                // Selected rows get 1 and the others 0, taken from the row selection at the moment
                // of the call.
                writer.WriteAttributeString(SinavSorulariBLL.DAL.SP_KAYITEDILSIN, Convert.ToInt32(item.Selected).ToString());
                writer.WriteEndElement();

            }

            writer.WriteEndElement();
            // Close flushes the writer into the StringBuilder; the buffer is read only after that.
            writer.Close();
            return buffer.ToString();
        }

        /// <summary>
        /// Public helper for the host: each column header text is looked up as a resource key and
        /// replaced with the result.
        /// </summary>
        public void LoadHeaderTexts()
        {
            for (int i = 0; i < grdSorular.Columns.Count; i++)
            {
                grdSorular.Columns[i].HeaderText = ResourceManager.GetString(grdSorular.Columns[i].HeaderText);
            }
        }

        /// <summary>
        /// Counts selected rows among the grid's current items; btnPuanlariDagit_Click uses it as
        /// the divisor.
        /// </summary>
        private int getSelectedItemsCount()
        {
            int returnValue = 0;
            for (int i = 0; i < grdSorular.Items.Count; i++)
            {
                if (grdSorular.Items[i].Selected)
                    returnValue++;
            }
            return returnValue;
        }
        #endregion

        /// <summary>
        /// Adds one question from the main institution by its computer number: the lesson's fixed
        /// record gives the DersID, the question is looked up for the user's main institution and
        /// education year, and it is saved as a new exam question row unless it is already in this
        /// exam lesson.
        /// </summary>
        protected void btnUstKurumSoruArama_Click(object sender, EventArgs e)
        {
            SinavDersleriBLL sinavDersler = new SinavDersleriBLL();
            sinavDersler.Get(ddlDers.SelectedValue);

            SinavDersSabitleriBLL sinavDersSabitleri = new SinavDersSabitleriBLL();
            sinavDersSabitleri.Get(sinavDersler.SinavDersSabitID);

            SorularBLL soru = new SorularBLL();

            int ustKurumBilgisayarNo;
            // Non-numeric input shows the not-found message and returns before any rebind.
            if (!int.TryParse(txtUstKurumBilgisayarNo.Text.Trim(), out ustKurumBilgisayarNo))
            {
                new bMessageBox(this).showMessage("SinavYeniKitapcikOlusturma_SoruBulunamadi");
                return;
            }

            DataTable dtSorular = soru.FindByKurumIDDersIDEgitimYiliIDBilgisayarNo(currentUser.AnaKurumID, sinavDersSabitleri.DersID, currentUser.EgitimYili, ustKurumBilgisayarNo);

            if (dtSorular.Rows.Count == 0)
                new bMessageBox(this).showMessage("SinavYeniKitapcikOlusturma_SoruBulunamadi");
            else
            {
                SinavSorulariBLL sinavSoru = new SinavSorulariBLL();
                // Only the first found question is used; an existing row for the same exam, lesson
                // and question blocks a second add.
                DataTable dtSinavSorular = sinavSoru.FindBySinavIDSinavDersIDSoruID(currentUser.AktifSinavID, ddlDers.SelectedValue, dtSorular.Rows[0][SorularBLL.DAL.FIELD_SORUID].ToString());
                if (dtSinavSorular.Rows.Count > 0)
                    new bMessageBox(this).showMessage("SinavYeniKitapcikOlusturma_SoruZatenEkli");
                else
                {
                    // The new row has an empty SinavSoruID, status Kaydedilmedi and no points.
                    SinavSorulariBLL sinavSoruNew = new SinavSorulariBLL
                    {
                        SinavSoruID = string.Empty,
                        SinavID = currentUser.AktifSinavID,
                        SoruID = dtSorular.Rows[0][SorularBLL.DAL.FIELD_SORUID].ToString(),
                        SinavSoruDurumu = SinavSoruDurumlari.Kaydedilmedi,
                        SinavDersID = ddlDers.SelectedValue,
                        SoruPuani = null
                    };
                    sinavSoruNew.Save();
                    new bMessageBox(this).showMessage("SinavYeniKitapcikOlusturma_SoruEklendi");
                }
            }
            // Clearing DataSource before Rebind makes NeedDataSource query again, so the added
            // question appears.
            grdSorular.DataSource = null;
            grdSorular.Rebind();
        }

        /// <summary>
        /// Finds one question by computer number, special code or classification number within the
        /// current search results and adds it to the exam lesson.
        /// </summary>
        protected void bButton_SoruSec_Click(object sender, EventArgs e)
        {
            string whereClause = WhereClauseForSoru;
            string BilgisayarNo = txtSoruBilsayarNo.Text.Trim();
            long bilgisayarNoSayi;
            // The number filter is added only when the text parses as a long; the row scan below
            // still compares the raw text.
            if (BilgisayarNo != "" && long.TryParse(BilgisayarNo, out bilgisayarNoSayi))
            {
                whereClause += " AND BilgisayarNo=" + bilgisayarNoSayi;
            }

            string BTextBox_SoruOzelKodu = this.BTextBox_SoruOzelKodu.Text.Trim();
            if (BTextBox_SoruOzelKodu != "")
            {
                whereClause += " AND SoruKodu='" + BTextBox_SoruOzelKodu.Replace("'", "''") + "'";
            }


            string TasnifNo = kullanimYeriDdl.SelectedValue + "." + uniteDdl.SelectedValue + "." + testDdl.SelectedValue + "." + soruNoDdl.SelectedValue;
            if (TasnifNo != "0.0.0.0")
            {
                // Unlike the other filters, the classification is joined with OR to whatever text
                // came before it.
                if (whereClause != "")
                { whereClause += " OR "; }

                TasnifNo = sFormat(kullanimYeriDdl.SelectedValue) + "." + sFormat(uniteDdl.SelectedValue) + "." + sFormat(testDdl.SelectedValue) + "." + sFormat(soruNoDdl.SelectedValue);
                whereClause += " TasnifNo='" + TasnifNo.Replace("'", "''") + "'";
            }


            DataSet SorularDataSet = new SinavSorulariBLL().Find_BySinavDersIDSinavIDDugumlerXMLWhereClause
                (ddlDers.SelectedValue
                , DugumIDsXML
                , currentUser.AktifSinavID
                , SoruYazarlari
                , YillikPlanTarihBaslangic
                , YillikPlanTarihBitis
                , SoruTarihBaslangic
                , SoruTarihBitis
                , whereClause);


            // Matches on computer number text, classification number or special code; the first
            // matching row decides the outcome, and every branch stops the scan.
            bool Found = false;
            foreach (DataRow dr in SorularDataSet.Tables[0].Rows)
            {
                if (dr["BilgisayarNo"].ToString() == BilgisayarNo || dr["TasnifNo"].ToString() == TasnifNo || (BTextBox_SoruOzelKodu != "" && dr["SoruKodu"].ToString() == BTextBox_SoruOzelKodu))
                {
                    Found = true;

                    // A Sec value of "1" means the question is already in the exam, so nothing is
                    // saved.
                    if (dr[SEC_VALUE].ToString() == "1")
                    {
                        // "Zaten Ekli"
                        new bMessageBox(this).showMessage("SinavYeniKitapcikOlusturma_SoruZatenEkli");
                        break;
                    }

                    SorularBLL soru = new SorularBLL();
                    soru.GetByID(dr[SinavSorulariBLL.DAL.FIELD_SORUID].ToString());

                    // The lesson in the question's own record must equal the row's lesson id;
                    // otherwise the question is refused.
                    if (soru.SP_DersID != dr[DersBLL.DAL.FIELD_DERS_ID].ToString())
                    {

                        //"Bu Tasnif No' ya ait soru, şuanda seçilmiş olan dersle aynı değil. Bu soruyu ekleyemezsiniz"
                        new bMessageBox(this).showMessage("SinavYeniKitapcikOlusturma_SoruDerseAitDegil");

                        break;
                    }


                    // Unlike the upper-institution search, the ids from the result row are reused,
                    // including its SinavSoruID.
                    SinavSorulariBLL sinavSorulari = new SinavSorulariBLL
                    {
                        SinavSoruID = dr[SinavSorulariBLL.DAL.FIELD_SINAVSORUID].ToString(),
                        SinavID = dr[SinavSorulariBLL.DAL.FIELD_SINAVID].ToString(),
                        SoruID = dr[SinavSorulariBLL.DAL.FIELD_SORUID].ToString(),
                        SinavSoruDurumu = SinavSoruDurumlari.Kaydedilmedi,
                        SinavDersID = dr[SinavSorulariBLL.DAL.FIELD_SINAVDERSID].ToString(),
                        SoruPuani = null
                    };
                    sinavSorulari.Save();
                    new bMessageBox(this).showMessage("SinavYeniKitapcikOlusturma_SoruEklendi");
                    break;
                }
            }

            if (!Found)
            {
                // "Böyle Bir Soru Bulunamadı";
                new bMessageBox(this).showMessage("SinavYeniKitapcikOlusturma_SoruBulunamadi");
            }

            // A fresh NeedDataSource then refreshes both the grid and the counters.
            grdSorular.DataSource = null;
            grdSorular.Rebind();
        }

        /// <summary>
        /// Left-pads a one-character value with "0" and keeps the first two characters: "3" gives
        /// "03", "12" stays "12", "123" gives "12"; an empty string throws from Substring.
        /// </summary>
        string sFormat(string s)
        {
            string returnResult = s;
            if (returnResult.Length == 1)
                returnResult = "0" + s;
            return (returnResult.Substring(0, 2));
        }
    }
}
