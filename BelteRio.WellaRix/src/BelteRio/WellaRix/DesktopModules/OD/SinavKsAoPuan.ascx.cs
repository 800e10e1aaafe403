/*
 * Shows and edits the scoring constants of the user's active exam in a tab strip with three views:
 * section constants listed by exam type, section categories with an editable arithmetic mean and
 * standard deviation, and section-category multiplier coefficients filtered by a score type chosen
 * in a drop-down. Page_Load hides the whole panel when there is no active exam or for certain exam
 * types, and otherwise sets up the tabs on first load. Each grid's NeedDataSource loads data only
 * while its own tab index is selected, so tab clicks and button handlers just call Rebind and let
 * that check decide what to load. The save handlers read the textboxes of the grid rows into an
 * XML string, pass it to a business call, rebind the grid and show a resource message. Any
 * exception in these handlers is caught and its ExceptionManager message is shown in a message box
 * instead.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FENRARIO.WEBDershane.Business;
using FENRARIO.WEBDershane.Data;
using FENRARIO.WEBDershane.Enumaration;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.KA.Business.Entities;
using BelteRio.OD.Business.Entities;
using BelteRio.OD.Data;
using BelteRio.OD.Enumeration;
using BelteRio.SB.Data;
using BelteRio.SB.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Data;
using BelteRio.SNV.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;
namespace BelteRio.WellaRix.DesktopModules.OD
{
    public class SinavKsAoPuan : PortalModuleControl
    {
        /// <summary>
        /// Wraps the three tabs; hidden when no exam is active or when the exam type has nothing to
        /// show, in which case lblAciklama is shown instead.
        /// </summary>
        protected HtmlGenericControl divMain;
        protected bTabStript tsSinavSabitleri;
        protected Tab tabBolumSabitleri;
        protected Tab tabBolumKategorileri;
        protected Tab tabBolumKategoriCarpimKatsayilari;
        protected MultiView mvSinavSabitleri;
        protected View viewBolumSabitleri;
        protected bGrid gridBolumSabitleri;
        protected View viewBolumKategorileri;
        protected bGrid gridBolumKategorileri;
        protected bButton btnBolumKategoriVarsayilan;
        protected bButton btnBolumKategoriKaydet;
        protected View viewBolumKategoriCarpimKatsayilari;
        protected bLabel lblPuanTipi;
        /// <summary>
        /// Its selected value is a score type id, read as an int by the coefficient grid; an empty
        /// selection makes that grid bind to null.
        /// </summary>
        protected bDropDownList ddlPuanTipleri;
        protected bGrid gridBolumKategoriCarpimKatsayilari;
        /// <summary>
        /// Enabled only when checkSinavSoruSayilari returns false for the active exam, which is set
        /// on first load.
        /// </summary>
        protected bButton btnBolumKategoriCarpimKatsayilariSinavParametreleri;
        protected bButton btnBolumKategoriCarpimKatsayilariVarsayilan;
        protected bButton btnBolumKategoriCarpimKatsayilariKaydet;
        protected bLabel lblAciklama;
      
        #region " Events "

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Runs on every request, postbacks included, so the panel stays hidden while the user
            // has no active exam.
            if (String.IsNullOrEmpty(currentUser.AktifSinavID)) { divMain.Visible = false; }

            if (!IsPostBack)
            {
                // The exam is loaded only to read its type for the switch below.
                SinavlarBLL sinav = new SinavlarBLL();
                sinav.Get(currentUser.AktifSinavID);

                SinavDersleriDAL sinavDersleriDAL = new SinavDersleriDAL();
                // Disabled first so that the only path to enabling the button is a false result
                // from the check below.
                btnBolumKategoriCarpimKatsayilariSinavParametreleri.Enabled = false;
                if (!sinavDersleriDAL.checkSinavSoruSayilari(currentUser.AktifSinavID))
                    btnBolumKategoriCarpimKatsayilariSinavParametreleri.Enabled = true;

                // The listed exam types hide the panel and show the explanatory label; any other
                // type gets its tab texts and first view set up.
                switch (sinav.SinavTurID)
                {
                    case SinavTurleri.LGS_2006:
                    case SinavTurleri.LGS_2007:
                    case SinavTurleri.ESS:
                    case SinavTurleri.ESS_2:
                    case SinavTurleri.TIP11:
                    case SinavTurleri.TIP12:
                        //Bu sınav türü için görüntülenecek bilgi yoktur.
                        divMain.Visible = false; lblAciklama.Visible = true;
                        break;

                    default:
                        initializeTabs();
                        break;
                }
            }
        }

        #region " TabStrip "

        /// <summary>
        /// The SelectedIndex already points at the clicked tab; each case activates the matching
        /// view and clears the grid's DataSource before Rebind so NeedDataSource fetches fresh rows
        /// for that tab.
        /// </summary>
        protected void tabStript_TabClick(object sender, TabStripEventArgs e)
        {
            switch (tsSinavSabitleri.SelectedIndex)
            {
                //Bölüm Sabitleri Sekmesi Seçildiğinde
                case 0:
                    tsSinavSabitleri.SelectedIndex = 0;
                    mvSinavSabitleri.SetActiveView(viewBolumSabitleri);
                    gridBolumSabitleri.DataSource = null;
                    gridBolumSabitleri.Rebind();
                    break;

                //Bölüm Kategorileri Sekmesi Seçildiğinde
                case 1:
                    tsSinavSabitleri.SelectedIndex = 1;
                    mvSinavSabitleri.SetActiveView(viewBolumKategorileri);
                    gridBolumKategorileri.DataSource = null;
                    gridBolumKategorileri.Rebind();
                    break;

                //Bölüm Kategori Çarpım Katsayıları Sekmesi Seçildiğinde
                case 2:
                    // The score type list is rebound on each visit to this tab, so it reflects the
                    // active exam type when the coefficient grid is loaded.
                    loadPuanTipleri();
                    tsSinavSabitleri.SelectedIndex = 2;
                    mvSinavSabitleri.SetActiveView(viewBolumKategoriCarpimKatsayilari);

                    // Both branches rebind; with no score type selected NeedDataSource assigns
                    // null, so the grid shows no rows.
                    if (ddlPuanTipleri.SelectedValue != String.Empty)
                    {
                        gridBolumKategoriCarpimKatsayilari.DataSource = null;
                        gridBolumKategoriCarpimKatsayilari.Rebind();
                    }
                    else gridBolumKategoriCarpimKatsayilari.Rebind();
                    break;
            }
        }

        #endregion

        #region " View Bölüm Kategorileri "

        /// <summary>
        /// Saves the category means and deviations typed into the grid, then rebinds so the grid
        /// shows the stored values rather than the typed text.
        /// </summary>
        protected void btnBolumKategoriKaydet_Click(object sender, EventArgs e)
        {
            try
            {
                SinavKategorileriBLL sinavKategorileriBLL = new SinavKategorileriBLL();
                // The XML is built from the grid's current rows, so only rows present in
                // gridBolumKategorileri.Items are sent.
                sinavKategorileriBLL.SaveXml(createSinavKategorileriXML());
                gridBolumKategorileri.Rebind();
                bMessageBox mb = new bMessageBox(this);
                mb.showMessage(ResourceManager.GetString("SinavSabitleri_KayitMsg"));
            }
            catch (Exception ex)
            {
                bMessageBox mb = new bMessageBox(this);
                ExceptionManager exManager = new ExceptionManager(ex);
                mb.showMessage(exManager.Message);
            }
        }

        #endregion

        #region " View Bölüm Kategori Çarpım Katsayıları "

        /// <summary>
        /// Rebind makes NeedDataSource read the newly selected score type id and load its
        /// coefficients.
        /// </summary>
        protected void ddlPuanTipleri_SelectedIndexChanged(object sender, EventArgs e)
        {
            gridBolumKategoriCarpimKatsayilari.Rebind();
        }

        /// <summary>
        /// Sends every coefficient row of the grid as XML, then rebinds to show what was stored.
        /// </summary>
        protected void btnBolumKategoriCarpimKatsayilariKaydet_Click(object sender, EventArgs e)
        {
            try
            {
                SinavBolumKategoriCarpimKatsayilariBLL.UpdateXml(createSinavKategorileriCarpimKatsayilariXML());
                gridBolumKategoriCarpimKatsayilari.Rebind();
                bMessageBox mb = new bMessageBox(this);
                mb.showMessage(ResourceManager.GetString("SinavSabitleri_KayitMsg"));
            }
            catch (Exception ex)
            {
                bMessageBox mb = new bMessageBox(this);
                ExceptionManager exManager = new ExceptionManager(ex);
                mb.showMessage(exManager.Message);
            }
        }

        /// <summary>
        /// Recomputes exam parameters from each lesson's question count; the total score depends on
        /// the active exam type and is 500 for LYS and LYS_2009 and 700 for LYS_Diger,
        /// LYS_Diger_2009 and LYS_2007.
        /// </summary>
        protected void btnBolumKategoriCarpimKatsayilariSinavParametreleri_Click(object sender, EventArgs e)
        {
            try
            {
                decimal Toplampuan = 0;
                string XmlSingleReturnValue = "";

                SinavPuanHesaplamaDAL sPuanHesDAL = new SinavPuanHesaplamaDAL();
                switch (currentUser.AktifSinavTuru)
                {
                    case SinavTurleri.LYS:
                    case SinavTurleri.LYS_2009:
                        Toplampuan = 500; break;
                    case SinavTurleri.LYS_Diger:
                    case SinavTurleri.LYS_Diger_2009:
                    case SinavTurleri.LYS_2007:
                        Toplampuan = 700; break;
                }
                // Any other exam type leaves the total at zero, so no calculation runs, yet the
                // grid still rebinds and the success message is still shown.
                if (Toplampuan != 0)
                {
                    DataSet ds = new SinavDersleriBLL().FindSinavDersleriWithBolumKategoriBySinavID(currentUser.AktifSinavID);
                    StringBuilder stringBuilder = new StringBuilder();
                    System.Xml.XmlWriter xwriter = System.Xml.XmlWriter.Create(stringBuilder);
                    // Builds one Dugum element per lesson row under a Nodes root, for example a
                    // row with category 3, constant 12 and 40 questions gives a Dugum with 3, 12
                    // and 40 under the three field names below.
                    xwriter.WriteStartElement("Nodes"); //Root Eleman
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        xwriter.WriteStartElement("Dugum");
                        xwriter.WriteAttributeString(SinavDersSabitleriBLL.DAL.FIELD_BOLUMKATEGORIID, dr[SinavDersSabitleriBLL.DAL.FIELD_BOLUMKATEGORIID].ToString());
                        xwriter.WriteAttributeString(SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID, dr[SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID].ToString());
                        // The attribute carries the NET field name but its value is the lesson's
                        // question count.
                        xwriter.WriteAttributeString(OgrenciSonuclariBLL.DAL.FIELD_NET, dr[SinavDersleriBLL.DAL.FIELD_DERSSORUSAYISI].ToString());
                        xwriter.WriteEndElement();
                    }
                    xwriter.WriteEndElement();
                    // Closing flushes the writer into the StringBuilder; reading it before this
                    // could give incomplete XML.
                    xwriter.Close();
                    XmlSingleReturnValue = stringBuilder.ToString();
                    sPuanHesDAL.SinavAritmetikOrtalamaHesaplama(currentUser.AktifSinavID, XmlSingleReturnValue, Toplampuan);
                }

                gridBolumKategoriCarpimKatsayilari.Rebind();

                bMessageBox mb = new bMessageBox(this);
                mb.showMessage(ResourceManager.GetString("SinavSabitleri_SinavParametreleriMsg"));
            }
            catch (Exception ex)
            {
                bMessageBox mb = new bMessageBox(this);
                ExceptionManager exManager = new ExceptionManager(ex);
                mb.showMessage(exManager.Message);
            }
        }

        /// <summary>
        /// Restores default coefficients for every section category of the active exam and rebinds
        /// to show them.
        /// </summary>
        protected void btnBolumKategoriCarpimKatsayilariVarsayilan_Click(object sender, EventArgs e)
        {
            try
            {
                SinavBolumKategoriCarpimKatsayilariBLL.UpdatedWithDefaultValuesBySinavID(currentUser.AktifSinavID);

                gridBolumKategoriCarpimKatsayilari.Rebind();

                bMessageBox mb = new bMessageBox(this);
                mb.showMessage(ResourceManager.GetString("SinavSabitleri_VarsayilanMsg"));
            }
            catch (Exception ex)
            {
                bMessageBox mb = new bMessageBox(this);
                ExceptionManager exManager = new ExceptionManager(ex);
                mb.showMessage(exManager.Message);
            }
        }

        #endregion

        /// <summary>
        /// Restores default means and deviations for the active exam's categories and rebinds the
        /// category grid.
        /// </summary>
        protected void btnBolumKategoriVarsayilan_Click(object sender, EventArgs e)
        {
            try
            {
                SinavKategorileriBLL.UpdateWithDefaultValuesBySinavID(currentUser.AktifSinavID);

                gridBolumKategorileri.Rebind();

                bMessageBox mb = new bMessageBox(this);
                mb.showMessage(ResourceManager.GetString("SinavSabitleri_VarsayilanMsg"));
            }
            catch (Exception ex)
            {
                bMessageBox mb = new bMessageBox(this);
                ExceptionManager exManager = new ExceptionManager(ex);
                mb.showMessage(exManager.Message);
            }
        }

        #region " View Bolum Sabitleri "

        /// <summary>
        /// Queries by exam type only while the first tab is selected; on other tabs the grid gets
        /// null and no query runs.
        /// </summary>
        protected void gridBolumSabitleri_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            gridBolumSabitleri.DataSource = (tsSinavSabitleri.SelectedIndex == 0
                ? new BolumSabitleriBLL().FindBySinavTurID(currentUser.AktifSinavTuru)
                : null);
        }

        /// <summary>
        /// Header texts come from resources, addressed by the column unique names the DAL field
        /// constants give.
        /// </summary>
        protected void gridBolumSabitleri_ItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;

            if (item is GridHeaderItem)
            {
                ((GridHeaderItem)item)[SinavTurleriBLL.DAL.FIELD_SINAVTURADI].Text = ResourceManager.GetString("SinavSabitleri_TurAdi");
                ((GridHeaderItem)item)[BolumSabitleriBLL.DAL.FIELD_BOLUMKODU].Text = ResourceManager.GetString("SinavSabitleri_BolumKodu");
                ((GridHeaderItem)item)[BolumSabitleriBLL.DAL.FIELD_BOLUMADI].Text = ResourceManager.GetString("SinavSabitleri_BolumAdi");
            }
        }

        #endregion

        #region " View Bolum Kategorileri "

        /// <summary>
        /// Loads the active exam's categories only while the second tab is selected; otherwise
        /// binds null.
        /// </summary>
        protected void gridBolumKategorileri_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            gridBolumKategorileri.DataSource = (tsSinavSabitleri.SelectedIndex == 1
                ? new SinavKategorileriBLL().Find_BySinavID(currentUser.AktifSinavID)
                : null);
        }

        /// <summary>
        /// Header cells get localized titles; data rows have their textbox values reformatted for
        /// display.
        /// </summary>
        protected void gridBolumKategorileri_ItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;

            if (item is GridHeaderItem)
            {
                ((GridHeaderItem)item)[BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI].Text = ResourceManager.GetString("SinavSabitleri_BolumKategoriAdi");
                ((GridHeaderItem)item)[BolumKategorileriBLL.DAL.FIELD_ARITMETIKORTALAMA].Text = ResourceManager.GetString("SinavSabitleri_AritmetikOrtalama");
                ((GridHeaderItem)item)[BolumKategorileriBLL.DAL.FIELD_STANDARTSAPMA].Text = ResourceManager.GetString("SinavSabitleri_StandartSapma");
            }
            else if (item is GridDataItem)
            {
                ((bTextBox)((GridDataItem)item)[BolumKategorileriBLL.DAL.FIELD_ARITMETIKORTALAMA].FindControl("txtAritmetikOrtalama")).Text = Convert.ToDecimal(((bTextBox)((GridDataItem)item)[BolumKategorileriBLL.DAL.FIELD_ARITMETIKORTALAMA].FindControl("txtAritmetikOrtalama")).Text).ToString("###0.####");
                ((bTextBox)((GridDataItem)item)[BolumKategorileriBLL.DAL.FIELD_STANDARTSAPMA].FindControl("txtStandartSapma")).Text = Convert.ToDecimal(((bTextBox)((GridDataItem)item)[BolumKategorileriBLL.DAL.FIELD_STANDARTSAPMA].FindControl("txtStandartSapma")).Text).ToString("###0.####");
            }
        }

        #endregion

        #region " View Bölüm Kategori Çarpım Katsayıları "

        /// <summary>
        /// Returns before touching DataSource unless the third tab is selected, so a rebind from
        /// another tab does not query coefficients.
        /// </summary>
        protected void gridBolumKategoriCarpimKatsayilari_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            if (tsSinavSabitleri.SelectedIndex != 2) return;

            // An empty selection binds null; otherwise the value is parsed as an int score type id
            // for the query.
            gridBolumKategoriCarpimKatsayilari.DataSource = (ddlPuanTipleri.SelectedValue != string.Empty
               ? SinavBolumKategoriCarpimKatsayilariBLL.FindBySinavIDPuanTipID(currentUser.AktifSinavID
                                                            , Convert.ToInt32(ddlPuanTipleri.SelectedValue))
               : null);
        }

        /// <summary>
        /// Same header localization as the other grids; data rows get their coefficient textbox
        /// reformatted.
        /// </summary>
        protected void gridBolumKategoriCarpimKatsayilari_ItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;

            if (item is GridHeaderItem)
            {
                ((GridHeaderItem)item)[BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI].Text = ResourceManager.GetString("SinavSabitleri_BolumKategoriAdi");
                ((GridHeaderItem)item)[PuanTipleriBLL.DAL.FIELD_PUANTIPADI].Text = ResourceManager.GetString("SinavSabitleri_TurAciklama");
                ((GridHeaderItem)item)[BolumKategoriCarpimKatsayilariBLL.DAL.FIELD_KATSAYI].Text = ResourceManager.GetString("SinavSabitleri_Katsayi");
            }
            else if (item is GridDataItem)
            {
                ((bTextBox)((GridDataItem)item)[BolumKategoriCarpimKatsayilariBLL.DAL.FIELD_KATSAYI].FindControl("txtKatsayi")).Text = Convert.ToDecimal(((bTextBox)((GridDataItem)item)[BolumKategoriCarpimKatsayilariBLL.DAL.FIELD_KATSAYI].FindControl("txtKatsayi")).Text).ToString("###0.####");
            }
        }

        #endregion

        #endregion

        #region " Methods "

        /// <summary>
        /// Selects tab 0 and its view, so the first grid's NeedDataSource passes its index check on
        /// first load, and sets each tab's text and tooltip from resources.
        /// </summary>
        private void initializeTabs()
        {
            tsSinavSabitleri.SelectedIndex = 0;

            mvSinavSabitleri.SetActiveView(viewBolumSabitleri);

            tabBolumSabitleri.Text = ResourceManager.GetString("SinavSabitleri_BolumSabitleri");
            tabBolumSabitleri.ToolTip = ResourceManager.GetString("SinavSabitleri_BolumSabitleri");

            tabBolumKategorileri.Text = ResourceManager.GetString("SinavSabitleri_BolumKategorileri");
            tabBolumKategorileri.ToolTip = ResourceManager.GetString("SinavSabitleri_BolumKategorileri");

            tabBolumKategoriCarpimKatsayilari.Text = ResourceManager.GetString("SinavSabitleri_BolumKategoriCarpimKatsayilari");
            tabBolumKategoriCarpimKatsayilari.ToolTip = ResourceManager.GetString("SinavSabitleri_BolumKategoriCarpimKatsayilari");
        }

        /// <summary>
        /// Produces SinavKategorileri with one SinavKategori element per grid row, holding the
        /// category id read from the cell text plus the mean and deviation read from the row's
        /// textboxes.
        /// </summary>
        private string createSinavKategorileriXML()
        {
            StringBuilder stringBuilder = new StringBuilder();
            System.Xml.XmlWriter xwriter = System.Xml.XmlWriter.Create(stringBuilder);

            xwriter.WriteStartElement("SinavKategorileri");

            // Walks gridBolumKategorileri.Items by index, so rows not in that collection are not
            // sent.
            int gridItemCount = gridBolumKategorileri.Items.Count;
            GridDataItem dataItem = null;

            for (int i = 0; i < gridItemCount; i++)
            {
                dataItem = gridBolumKategorileri.Items[i];

                xwriter.WriteStartElement("SinavKategori");
                xwriter.WriteAttributeString(SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID,
                   ((GridEditableItem)dataItem)[SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID].Text);

                // An empty textbox is written as "0"; other text is parsed in the current culture
                // and any comma in the printed decimal becomes a dot, so "12,5" under a comma
                // culture is written as 12.5.
                if (((TextBox)((GridEditableItem)dataItem)[BolumKategorileriBLL.DAL.FIELD_ARITMETIKORTALAMA].FindControl("txtAritmetikOrtalama")).Text != string.Empty)
                    xwriter.WriteAttributeString(BolumKategorileriBLL.DAL.FIELD_ARITMETIKORTALAMA,
                    Convert.ToDecimal(((TextBox)((GridEditableItem)dataItem)[BolumKategorileriBLL.DAL.FIELD_ARITMETIKORTALAMA].FindControl("txtAritmetikOrtalama")).Text).ToString().Replace(",", "."));
                else
                    xwriter.WriteAttributeString(BolumKategorileriBLL.DAL.FIELD_ARITMETIKORTALAMA, "0");

                if (((TextBox)((GridEditableItem)dataItem)[BolumKategorileriBLL.DAL.FIELD_STANDARTSAPMA].FindControl("txtStandartSapma")).Text != string.Empty)
                    xwriter.WriteAttributeString(BolumKategorileriBLL.DAL.FIELD_STANDARTSAPMA,
                    Convert.ToDecimal(((TextBox)((GridEditableItem)dataItem)[BolumKategorileriBLL.DAL.FIELD_STANDARTSAPMA].FindControl("txtStandartSapma")).Text).ToString().Replace(",", "."));
                else
                    xwriter.WriteAttributeString(BolumKategorileriBLL.DAL.FIELD_STANDARTSAPMA, "0");

                xwriter.WriteEndElement();
            }

            xwriter.WriteEndElement();
            // Close must run before ToString so the writer's buffered output reaches the
            // StringBuilder.
            xwriter.Close();

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Fills the score type drop-down with codes as text and ids as values, filtered by the
        /// active exam type cast to its int value.
        /// </summary>
        private void loadPuanTipleri()
        {
            ddlPuanTipleri.DataTextField = PuanTipleriBLL.DAL.FIELD_PUANTIPKODU;
            ddlPuanTipleri.DataValueField = PuanTipleriBLL.DAL.FIELD_PUANTIPID;

            ddlPuanTipleri.DataSource = new PuanTipleriBLL().Find_BySinavTurID((int)currentUser.AktifSinavTuru);
            ddlPuanTipleri.DataBind();
        }

        /// <summary>
        /// Produces SinavKategoriCarpimKatsayilari with one SinavKategoriCarpimKatsayi element per
        /// grid row, holding the row id from the cell text and the coefficient from txtKatsayi.
        /// </summary>
        private string createSinavKategorileriCarpimKatsayilariXML()
        {
            StringBuilder stringBuilder = new StringBuilder();
            System.Xml.XmlWriter xwriter = System.Xml.XmlWriter.Create(stringBuilder);

            xwriter.WriteStartElement("SinavKategoriCarpimKatsayilari");

            int gridItemCount = gridBolumKategoriCarpimKatsayilari.Items.Count;
            GridDataItem dataItem = null;

            for (int i = 0; i < gridItemCount; i++)
            {
                dataItem = gridBolumKategoriCarpimKatsayilari.Items[i];

                xwriter.WriteStartElement("SinavKategoriCarpimKatsayi");
                xwriter.WriteAttributeString(SinavBolumKategoriCarpimKatsayilariBLL.DAL.FIELD_SINAVBOLUMKATEGORICARPIMKATSAYIID,
                   ((GridEditableItem)dataItem)[SinavBolumKategoriCarpimKatsayilariBLL.DAL.FIELD_SINAVBOLUMKATEGORICARPIMKATSAYIID].Text);

                // An empty coefficient is written as "0"; otherwise the parsed decimal is printed
                // with any comma turned into a dot, so 2,25 becomes 2.25.
                if (((TextBox)((GridEditableItem)dataItem)[BolumKategoriCarpimKatsayilariBLL.DAL.FIELD_KATSAYI].FindControl("txtKatsayi")).Text != string.Empty)
                    xwriter.WriteAttributeString(BolumKategoriCarpimKatsayilariBLL.DAL.FIELD_KATSAYI, 
                        Convert.ToDecimal(((TextBox)((GridEditableItem)dataItem)[BolumKategoriCarpimKatsayilariBLL.DAL.FIELD_KATSAYI].FindControl("txtKatsayi")).Text)
                        .ToString().Replace(",","."));
                else
                    xwriter.WriteAttributeString(BolumKategoriCarpimKatsayilariBLL.DAL.FIELD_KATSAYI, "0");

                xwriter.WriteEndElement();
            }

            xwriter.WriteEndElement();
            // Close flushes the writer so the returned string holds the full document.
            xwriter.Close();

            return stringBuilder.ToString();
        }

        #endregion

    }
}
