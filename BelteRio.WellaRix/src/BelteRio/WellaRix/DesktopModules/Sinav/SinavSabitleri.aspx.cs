/*
 * Drives a four-step wizard for exam constants: exam types, section constants, section categories
 * and category multiplier coefficients, each with its own tab and MultiView view. The exam type
 * picked on the first tab is kept in ViewState as SinavTurID, and every later grid and the puan
 * tipi dropdown query by it, so it must be set before leaving tab 0. Navigation by the Ileri/Geri
 * buttons or by tab clicks sets tsSinavSabitleri.SelectedIndex first, then clears a grid's
 * DataSource and rebinds it. Each NeedDataSource handler loads data only when its own tab is
 * selected. Category and coefficient edits are read back from grid textboxes, serialized to XML
 * and passed to the business layer's saveXML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using Telerik.WebControls;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SNV.Business.Entities;
using BelteRio.OD.Business.Entities;
using System.Xml;
using System.Text;

namespace BelteRio.WellaRix.DesktopModules.Sinav
{
    public partial class SinavSabitleri : PortalModuleControl
    {
        #region Properties

        /// <summary>
        /// Exam type ID chosen on the first tab, kept in ViewState so it survives postbacks; null
        /// until a row has been selected and carried forward.
        /// </summary>
        private int? SinavTurID
        {
            get
            {
                // An unset key reads as null, which the tab-click handler uses to send the user
                // back to tab 0.
                if (this.ViewState["SinavTurID"] == null)
                    return null;
                // The setter stores a boxed int, so the ToString round trip always yields a
                // parseable integer string.
                return Convert.ToInt32(this.ViewState["SinavTurID"].ToString());
            }
            set
            {
                this.ViewState["SinavTurID"] = value;
            }
        }

        /// <summary>
        /// Holds the section constant ID used to preselect a row in gridBolumSabitleri; the methods
        /// shown only read it and never assign it.
        /// </summary>
        private int? BolumSabitID
        {
            get
            {
                if (this.ViewState["BolumSabitID"] == null)
                    return null;
                return Convert.ToInt32(this.ViewState["BolumSabitID"].ToString());
            }
            set
            {
                this.ViewState["BolumSabitID"] = value;
            }
        }

        /// <summary>
        /// Holds the category ID used to preselect a row in gridBolumKategorileri; like
        /// BolumSabitID, it is only read here.
        /// </summary>
        private int? BolumKategoriID
        {
            get
            {
                if (this.ViewState["BolumKategoriID"] == null)
                    return null;
                return Convert.ToInt32(this.ViewState["BolumKategoriID"].ToString());
            }
            set
            {
                this.ViewState["BolumKategoriID"] = value;
            }
        }

        #endregion

        #region Page Events
        /// <summary>
        /// Setup runs only on the first request; postbacks return at once, so buttons are added and
        /// the first tab is bound once per page visit.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Page.IsPostBack)
                return;

            // The Geri (left) and Ileri (right) bars each get one Default button, and later code
            // addresses it as ButtonList[0] to show or hide it.
            this.actionBarLeft.ButtonList.Add(ActionBarButtonType.Default, "SinavSabitleri_Geri");
            this.actionBarRight.ButtonList.Add(ActionBarButtonType.Default, "SinavSabitleri_Ileri");

            this.bActionBarsinavTurleri.ButtonList.Add(ActionBarButtonType.Edit);
            // The script runs on the client before the postback; returning false when the user
            // cancels the confirm dialog stops the reset request from being sent.
            this.bActionBarsinavTurleri.ButtonList.Add(ActionBarButtonType.Default, "SinavSabitleri_Default", true, "if (!confirm('"+ResourceManager.GetString("SinavSabitleri_Default_Msg")+"')) return false;");

            this.bActionBar_defaultvalues_Detay.ButtonList.Add(ActionBarButtonType.Save);
            this.bActionBar_defaultvalues_Detay.ButtonList.Add(ActionBarButtonType.Back);

            // Tabs must be initialized first, because the grid rebind that follows only gets data
            // while SelectedIndex is 0.
            initializeTabs();
            initializeSinavSabitleriTabs();
        }

        #endregion

        #region Faculty Events

        /// <summary>
        /// Handles the edit panel's Save and Back buttons; whichever button is pressed, the panel
        /// is hidden at the end.
        /// </summary>
        protected void bActionBar_defaultvalues_Detay_Click(ActionBarEventArgs e)
        {
            switch (e.Button.Type)
            {
                //kaydet
                case ActionBarButtonType.Save:
                    //Sinav Turleri
                    SinavTurleriBLL sinavTurleri = new SinavTurleriBLL();
                    // The ID comes from the hidden field that the Edit button fills; int.Parse
                    // throws if the field is empty or not numeric.
                    int sinavTurID = int.Parse(hiddenFieldSinavTurID.Value);
                    // The ID is saved only if it matches a row currently bound in the exam-type
                    // grid; otherwise an error message is shown and nothing is written.
                    if (!sinavTuruListede(sinavTurID))
                    {
                        new bMessageBox(this).showMessage("SinavSabitleri_KayitHataMsg");
                        break;
                    }
                    // The existing record is loaded first, so fields that are not overwritten
                    // below keep their stored values.
                    sinavTurleri.Get(sinavTurID);

                    // Only the name and description change, and both are trimmed.
                    sinavTurleri.SinavTurAdi = this.bTextBoxSinavTurAdi.Text.Trim();
                    sinavTurleri.SinavTurAciklama = this.bTextBoxSinavTurAciklamasi.Text.Trim();
                    sinavTurleri.Save();
                    // The rebind makes the grid show the saved values.
                    this.gridSinavTurleri.Rebind();

                    new bMessageBox(this).showMessage("SinavSabitleri_Save_Msg_Ok");
                    break;
            }
            // This runs after the switch, so a failed check, a save and Back all close the panel.
            this.editDiv.Visible = false;
        }
        /// <summary>
        /// Handles the exam-type grid's toolbar: Default resets records to default values, and Edit
        /// opens or closes the inline edit panel.
        /// </summary>
        protected void bActionBarsinavTurleri_Click(ActionBarEventArgs e)
        {
            switch (e.Button.Type)
            {
                case ActionBarButtonType.Default:
                    // Resets the exam types for currentUser.OkulGrubu, then rebinds so the grid
                    // shows the reset values.
                    new SinavTurleriBLL().UpdateWithDefaultValues_ByKurumGrupID(currentUser.OkulGrubu);
                    gridSinavTurleri.Rebind();
                    new bMessageBox(this).showMessage("SinavSabitleri_Default_Msg_Ok");
                    break;

                case ActionBarButtonType.Edit:
                    // Edit with no row selected does nothing.
                    if (this.gridSinavTurleri.SelectedIDs.Count <= 0)
                        break;
                    // A second Edit click while the panel is open closes it without saving.
                    if (this.editDiv.Visible)
                    {
                        this.editDiv.Visible = false;
                    }
                    else
                    {
                        // The panel is filled from the first selected row only, even if more rows
                        // are selected.
                        this.editDiv.Visible = true;
                        this.bTextBoxSinavTurAdi.Text = ((GridEditableItem)(GridDataItem)(this.gridSinavTurleri.SelectedItems[0]))[SinavTurleriBLL.DAL.FIELD_SINAVTURADI].Text;
                        this.bTextBoxSinavTurAciklamasi.Text = ((GridEditableItem)(GridDataItem)(this.gridSinavTurleri.SelectedItems[0]))[SinavTurleriBLL.DAL.FIELD_SINAVTURACIKLAMA].Text;
                        // Saving later reads the ID back from this hidden field, so this copy
                        // links the edit panel to its record.
                        this.hiddenFieldSinavTurID.Value = ((GridEditableItem)(GridDataItem)(this.gridSinavTurleri.SelectedItems[0]))[SinavTurleriBLL.DAL.FIELD_SINAVTURID].Text;
                        this.bTextBoxSinavTurAdi.Focus();
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Moves one tab back. SelectedIndex is set before the rebind because the target grid's
        /// NeedDataSource supplies data only for its own tab index.
        /// </summary>
        protected void actionBarLeft_Click(ActionBarEventArgs e)
        {
            // Tab 0 has no case, so pressing Geri there does nothing; the button is hidden there
            // anyway.
            switch (tsSinavSabitleri.SelectedIndex)
            {
                case 1:
                    tsSinavSabitleri.SelectedIndex = 0;
                    mvSinavSabitleri.SetActiveView(viewSinavTurleri);

                    // Clearing DataSource before Rebind makes the grid raise NeedDataSource and
                    // query again instead of reusing old data.
                    this.gridSinavTurleri.DataSource = null;
                    this.gridSinavTurleri.Rebind();

                    // Landing on the first tab shows Ileri and hides Geri, the same state as on
                    // first load.
                    actionBarRight.ButtonList[0].Attributes.Add("Style", "display:block;");
                    actionBarLeft.ButtonList[0].Attributes.Add("Style", "display:none;");
                    break;

                case 2:
                    tsSinavSabitleri.SelectedIndex = 1;
                    mvSinavSabitleri.SetActiveView(viewBolumSabitleri);

                    this.gridBolumSabitleri.DataSource = null;
                    this.gridBolumSabitleri.Rebind();

                    actionBarRight.ButtonList[0].Attributes.Add("Style", "display:block;");
                    actionBarLeft.ButtonList[0].Attributes.Add("Style", "display:block;");
                    break;

                case 3:
                    tsSinavSabitleri.SelectedIndex = 2;
                    mvSinavSabitleri.SetActiveView(viewBolumKategorileri);

                    this.gridBolumKategorileri.DataSource = null;
                    this.gridBolumKategorileri.Rebind();

                    actionBarRight.ButtonList[0].Attributes.Add("Style", "display:block;");
                    actionBarLeft.ButtonList[0].Attributes.Add("Style", "display:block;");
                    break;
            }
        }
        /// <summary>
        /// Moves one tab forward. Leaving tab 0 requires a selected exam type, whose ID is stored
        /// for every later tab.
        /// </summary>
        protected void actionBarRight_Click(ActionBarEventArgs e)
        {
            switch (tsSinavSabitleri.SelectedIndex)
            {
                case 0:
                    // Without a selection, a message is shown and the wizard stays on tab 0.
                    if (this.gridSinavTurleri.SelectedIDs.Count <= 0)
                    {
                        new bMessageBox(this).showMessage("SinavSabitleri_SinavTuruSecimiMsg");
                        break;
                    }
                    // Only the first selected ID is kept; later queries read SinavTurID.Value, so
                    // it must be set here before tab 1 binds.
                    SinavTurID = Convert.ToInt32(this.gridSinavTurleri.SelectedIDs[0].ToString());
                    
                    tsSinavSabitleri.SelectedIndex = 1;
                    mvSinavSabitleri.SetActiveView(viewBolumSabitleri);

                    this.gridBolumSabitleri.DataSource = null;
                    this.gridBolumSabitleri.Rebind();

                    actionBarRight.ButtonList[0].Attributes.Add("Style", "display:block;");
                    actionBarLeft.ButtonList[0].Attributes.Add("Style", "display:block;");
                    break;

                case 1:
                    tsSinavSabitleri.SelectedIndex = 2;
                    mvSinavSabitleri.SetActiveView(viewBolumKategorileri);

                    this.gridBolumKategorileri.DataSource = null;
                    this.gridBolumKategorileri.Rebind();

                    actionBarRight.ButtonList[0].Attributes.Add("Style", "display:block;");
                    actionBarLeft.ButtonList[0].Attributes.Add("Style", "display:block;");
                    break;

                case 2:
                    // The dropdown must be filled before the grid rebinds, because the
                    // coefficients query reads ddlPuanTipleri.SelectedValue.
                    loadPuanTipleri();

                    tsSinavSabitleri.SelectedIndex = 3;
                    mvSinavSabitleri.SetActiveView(viewBolumKategoriCarpimKatsayilari);

                    // Both branches rebind. Only the non-empty case clears DataSource first, which
                    // forces a fresh query for the selected puan tipi.
                    if (ddlPuanTipleri.SelectedValue != string.Empty)
                    {
                        this.gridBolumKategoriCarpimKatsayilari.DataSource = null;
                        this.gridBolumKategoriCarpimKatsayilari.Rebind();
                    }
                    else
                        this.gridBolumKategoriCarpimKatsayilari.Rebind();

                    // The last tab has no next step, so Ileri is hidden.
                    actionBarRight.ButtonList[0].Attributes.Add("Style", "display:none;");
                    break;
            }
        }
        /// <summary>
        /// Handles direct tab clicks. By this point SelectedIndex already holds the clicked tab,
        /// and the view still shows the old page.
        /// </summary>
        protected void tabStript_TabClick(object sender, TabStripEventArgs e)
        {
            // When leaving the exam-type view, the selection is captured (or cleared), so a click
            // without a selected row leaves SinavTurID null.
            if (mvSinavSabitleri.GetActiveView() == viewSinavTurleri)
            {
                if (this.gridSinavTurleri.SelectedIDs.Count > 0)
                    SinavTurID = Convert.ToInt32(this.gridSinavTurleri.SelectedIDs[0].ToString());
                else
                    SinavTurID = null;

                actionBarRight.ButtonList[0].Attributes.Add("Style", "display:block;");
                actionBarLeft.ButtonList[0].Attributes.Add("Style", "display:none;");
            }
            // Every tab except the first queries by SinavTurID, so a missing ID sends the user
            // back to tab 0 with a message.
            if (SinavTurID != null)
            {
                switch (tsSinavSabitleri.SelectedIndex)
                {
                    case 0:
                        mvSinavSabitleri.SetActiveView(viewSinavTurleri);
                        
                        this.gridSinavTurleri.DataSource = null;
                        this.gridSinavTurleri.Rebind();

                        actionBarRight.ButtonList[0].Attributes.Add("Style", "display:block;");
                        actionBarLeft.ButtonList[0].Attributes.Add("Style", "display:block;");
                        break;

                    case 1:
                        tsSinavSabitleri.SelectedIndex = 1;
                        mvSinavSabitleri.SetActiveView(viewBolumSabitleri);

                        this.gridBolumSabitleri.DataSource = null;
                        this.gridBolumSabitleri.Rebind();

                        actionBarRight.ButtonList[0].Attributes.Add("Style", "display:block;");
                        actionBarLeft.ButtonList[0].Attributes.Add("Style", "display:block;");
                        break;

                    case 2:
                        tsSinavSabitleri.SelectedIndex = 2;
                        mvSinavSabitleri.SetActiveView(viewBolumKategorileri);

                        this.gridBolumKategorileri.DataSource = null;
                        this.gridBolumKategorileri.Rebind();
                        break;

                    case 3:
                        // As with the Ileri button, puan tipleri are loaded before the
                        // coefficients grid binds, because its query depends on the dropdown
                        // value.
                        loadPuanTipleri();

                        tsSinavSabitleri.SelectedIndex = 3;
                        mvSinavSabitleri.SetActiveView(viewBolumKategoriCarpimKatsayilari);

                        if (ddlPuanTipleri.SelectedValue != string.Empty)
                        {
                            this.gridBolumKategoriCarpimKatsayilari.DataSource = null;
                            this.gridBolumKategoriCarpimKatsayilari.Rebind();
                        }
                        else
                            this.gridBolumKategoriCarpimKatsayilari.Rebind();

                        actionBarRight.ButtonList[0].Attributes.Add("Style", "display:none;");
                        actionBarLeft.ButtonList[0].Attributes.Add("Style", "display:block;");
                        break;
                }
            }
            else
            {
                // Without an exam type, the tab strip is reset to 0 and the exam-type grid is
                // re-queried; its NeedDataSource sees index 0 and loads data.
                new bMessageBox(this).showMessage("SinavSabitleri_SinavTuruSecimiMsg");

                tsSinavSabitleri.SelectedIndex = 0;
                this.gridSinavTurleri.DataSource = null;
                this.gridSinavTurleri.Rebind();
            }
        }
        /// <summary>
        /// Saves edited category statistics: the grid rows are turned into XML, which goes to the
        /// business layer in one call.
        /// </summary>
        protected void btnBolumKategoriKaydet_Click(object sender, EventArgs e)
        {
            string bolumKategoriXML = createBolumKategorileriXML();
            // saveXML's boolean result chooses between the error and success messages.
            if (!new BolumKategorileriBLL().saveXML(bolumKategoriXML))
                new bMessageBox(this).showMessage("SinavSabitleri_KayitHataMsg");
            else
                new bMessageBox(this).showMessage("SinavSabitleri_KayitMsg");

            // The rebind reloads stored values, so the grid shows what was saved.
            this.gridBolumKategorileri.Rebind();
        }
        /// <summary>
        /// Changing the puan tipi re-runs the coefficients query, which filters by the newly
        /// selected value.
        /// </summary>
        protected void ddlPuanTipleri_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.gridBolumKategoriCarpimKatsayilari.Rebind();
        }
        /// <summary>
        /// Saves the coefficients in the same way as btnBolumKategoriKaydet_Click: serialize the
        /// rows, call saveXML, report the result, rebind.
        /// </summary>
        protected void btnBolumKategoriCarpimKatsayilariKaydet_Click(object sender, EventArgs e)
        {
            string bolumKategoriCarpimKatsayilariXML = createBolumKategorileriCarpimKatsayilariXML();
            if (!new BolumKategoriCarpimKatsayilariBLL().saveXML(bolumKategoriCarpimKatsayilariXML))
                new bMessageBox(this).showMessage("SinavSabitleri_KayitHataMsg");
            else
                new bMessageBox(this).showMessage("SinavSabitleri_KayitMsg");

            this.gridBolumKategoriCarpimKatsayilari.Rebind();
        }
        #endregion

        #region Grid Events for List

        protected void gridSinavTurleri_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            // Loads the current user's group of exam types only while tab 0 is selected; on other
            // tabs the grid is given null and stays empty.
            this.gridSinavTurleri.DataSource = tsSinavSabitleri.SelectedIndex == 0 ? new SinavTurleriBLL().Find_ByKurumGrupID(currentUser.OkulGrubu) : null;
        }
        /// <summary>
        /// Localizes the column headers and reselects the row whose ID matches SinavTurID, so
        /// returning to tab 0 shows the earlier choice.
        /// </summary>
        protected void gridSinavTurleri_ItemDataBound(object sender, GridItemEventArgs e)
        {
            GridItem item = e.Item;

            // Header cells are indexed by the DAL field-name constants, so these column unique
            // names must match those constants.
            if (item is GridHeaderItem)
            {
                ((GridHeaderItem)item)[SinavTurleriBLL.DAL.FIELD_SINAVTURADI].Text = ResourceManager.GetString("SinavSabitleri_TurAdi");
                ((GridHeaderItem)item)[SinavTurleriBLL.DAL.FIELD_SINAVTURACIKLAMA].Text = ResourceManager.GetString("SinavSabitleri_TurAciklama");
                ((GridHeaderItem)item)[SinavTurleriBLL.DAL.FIELD_SECENEKSAYISI].Text = ResourceManager.GetString("SinavSabitleri_SeceneklSayisi");
            }
            else if (item is GridDataItem)
            {
                // The ID cell text is parsed as an int; a null SinavTurID makes the comparison
                // false, so no row is selected.
                bool control = Convert.ToInt32(((GridEditableItem)(GridDataItem)item)[SinavTurleriBLL.DAL.FIELD_SINAVTURID].Text) == SinavTurID && SinavTurID != null;
                if (control)
                {
                    item.Selected = true;
                    // The page index is the item count divided by ten, using integer division; for
                    // example, a count of 23 gives page index 2.
                    gridSinavTurleri.CurrentPageIndex = gridSinavTurleri.Items.Count / 10;
                }
            }
        }

        protected void gridBolumSabitleri_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            // The exam type ID is cast to the SinavTurleri enumeration for the lookup. This runs
            // only on tab 1, which navigation reaches only after SinavTurID is set.
            this.gridBolumSabitleri.DataSource = tsSinavSabitleri.SelectedIndex == 1 ? new BolumSabitleriBLL().FindBySinavTurID((BelteRio.SNV.Enumeration.SinavTurleri)SinavTurID.Value) : null;
        }
        /// <summary>
        /// Same pattern as the exam-type grid: localized headers and reselection of the row
        /// matching BolumSabitID.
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
            else if (item is GridDataItem)
            {
                bool control = Convert.ToInt32(((GridEditableItem)(GridDataItem)item)[BolumSabitleriBLL.DAL.FIELD_BOLUMSABITID].Text) == BolumSabitID && BolumSabitID != null;
                if (control)
                {
                    item.Selected = true;
                    // Integer division by ten again; for example, a count of 9 gives page index 0.
                    gridBolumSabitleri.CurrentPageIndex = gridBolumSabitleri.Items.Count / 10;
                }
            }
        }

        protected void gridBolumKategorileri_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            // Categories come from the selected exam type and are bound only while tab 2 is
            // active.
            this.gridBolumKategorileri.DataSource = tsSinavSabitleri.SelectedIndex == 2 ? new BolumKategorileriBLL().Find_BySinavTurID(SinavTurID.Value) : null;
        }
        /// <summary>
        /// Besides headers and reselection, this rewrites the two editable textboxes with format
        /// ###0.####. That drops trailing zeros and rounds to four decimals: 12.50000 becomes 12.5
        /// and 0.333333 becomes 0.3333. Each textbox's bound text must parse as a decimal in the
        /// current culture.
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
                // Matches the row's category ID against BolumKategoriID; it is null unless
                // something has set it, in which case no row is selected.
                bool control = Convert.ToInt32(((GridEditableItem)(GridDataItem)item)[BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIID].Text) == BolumKategoriID && BolumKategoriID != null;
                if (control)
                {
                    item.Selected = true;
                    gridBolumKategorileri.CurrentPageIndex = gridBolumKategorileri.Items.Count / 10;
                }

                ((bTextBox)((GridEditableItem)(GridDataItem)item)[BolumKategorileriBLL.DAL.FIELD_ARITMETIKORTALAMA].FindControl("txtAritmetikOrtalama")).Text = Convert.ToDecimal(((bTextBox)((GridEditableItem)(GridDataItem)item)[BolumKategorileriBLL.DAL.FIELD_ARITMETIKORTALAMA].FindControl("txtAritmetikOrtalama")).Text).ToString("###0.####");
                ((bTextBox)((GridEditableItem)(GridDataItem)item)[BolumKategorileriBLL.DAL.FIELD_STANDARTSAPMA].FindControl("txtStandartSapma")).Text = Convert.ToDecimal(((bTextBox)((GridEditableItem)(GridDataItem)item)[BolumKategorileriBLL.DAL.FIELD_STANDARTSAPMA].FindControl("txtStandartSapma")).Text).ToString("###0.####");
            }
        }

        /// <summary>
        /// Unlike the other handlers, this returns without touching DataSource when another tab is
        /// active, rather than setting it to null.
        /// </summary>
        protected void gridBolumKategoriCarpimKatsayilari_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            if (tsSinavSabitleri.SelectedIndex != 3)
                return;

            // With no puan tipi selected, -1 is passed in place of a puan tipi ID; otherwise the
            // selected value is parsed as an int.
            this.gridBolumKategoriCarpimKatsayilari.DataSource = ddlPuanTipleri.SelectedValue != string.Empty ? new BolumKategoriCarpimKatsayilariBLL().Find_BySinavTurIDPuanTipID(SinavTurID.Value, Convert.ToInt32(ddlPuanTipleri.SelectedValue)) : new BolumKategoriCarpimKatsayilariBLL().Find_BySinavTurIDPuanTipID(SinavTurID.Value, -1);
        }
        /// <summary>
        /// Localizes the headers, then reformats each row's coefficient textbox with ###0.####; for
        /// example, 1.2500 becomes 1.25.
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
                ((bTextBox)((GridEditableItem)(GridDataItem)item)[BolumKategoriCarpimKatsayilariBLL.DAL.FIELD_KATSAYI].FindControl("txtKatsayi")).Text = Convert.ToDecimal(((bTextBox)((GridEditableItem)(GridDataItem)item)[BolumKategoriCarpimKatsayilariBLL.DAL.FIELD_KATSAYI].FindControl("txtKatsayi")).Text).ToString("###0.####");
        }

        #endregion

        #region Initialize Methods
        /// <summary>
        /// Puts the strip and the MultiView on the first tab and view, then sets each tab's text
        /// and tooltip from localized resources.
        /// </summary>
        private void initializeTabs()
        {
            // SelectedIndex 0 must be set before any rebind, because
            // gridSinavTurleri_NeedDataSource supplies data only at index 0.
            this.tsSinavSabitleri.SelectedIndex = 0;
            this.mvSinavSabitleri.SetActiveView(this.viewSinavTurleri);

            this.tabSinavTurleri.Text = ResourceManager.GetString("SinavSabitleri_SinavTurleri");
            this.tabSinavTurleri.ToolTip = ResourceManager.GetString("SinavSabitleri_SinavTurleri");

            this.tabBolumSabitleri.Text = ResourceManager.GetString("SinavSabitleri_BolumSabitleri");
            this.tabBolumSabitleri.ToolTip = ResourceManager.GetString("SinavSabitleri_BolumSabitleri");

            this.tabBolumKategorileri.Text = ResourceManager.GetString("SinavSabitleri_BolumKategorileri");
            this.tabBolumKategorileri.ToolTip = ResourceManager.GetString("SinavSabitleri_BolumKategorileri");

            this.tabBolumKategoriCarpimKatsayilari.Text = ResourceManager.GetString("SinavSabitleri_BolumKategoriCarpimKatsayilari");
            this.tabBolumKategoriCarpimKatsayilari.ToolTip = ResourceManager.GetString("SinavSabitleri_BolumKategoriCarpimKatsayilari");
        }
        /// <summary>
        /// Triggers the first load of the exam-type grid and hides Geri, since the wizard starts on
        /// its first step.
        /// </summary>
        private void initializeSinavSabitleriTabs()
        {
            this.gridSinavTurleri.DataSource = null;
            this.gridSinavTurleri.Rebind();

            actionBarLeft.ButtonList[0].Attributes.Add("Style", "display:none;");
        }

        #endregion

        #region Custom Generated StringXML Methods
        /// <summary>
        /// Builds a BolumKategorileri root with one BolumKategori element per grid row. The
        /// attributes are named after the DAL field constants, and their values come from the row
        /// cells and the user-edited textboxes.
        /// </summary>
        private string createBolumKategorileriXML()
        {
            StringBuilder sb = new StringBuilder();
            // The writer writes into sb; the text is only complete after Close flushes it.
            XmlWriter writer = XmlWriter.Create(sb);

            writer.WriteStartElement("BolumKategorileri");

            // Iterates the grid's Items, so only the rows bound in the grid at postback time are
            // included.
            int itemCount = this.gridBolumKategorileri.Items.Count;
            GridDataItem item = null;

            for (int i = 0; i < itemCount; i++)
            {
                item = this.gridBolumKategorileri.Items[i];

                writer.WriteStartElement("BolumKategori");

                // The ID and name attributes are copied from the cell text as displayed, without
                // parsing.
                writer.WriteAttributeString(BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIID, ((GridEditableItem)(GridDataItem)item)[BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIID].Text);
                writer.WriteAttributeString(BolumKategorileriBLL.DAL.FIELD_BOLUMSABITID, ((GridEditableItem)(GridDataItem)item)[BolumKategorileriBLL.DAL.FIELD_BOLUMSABITID].Text);
                writer.WriteAttributeString(BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI, ((GridEditableItem)(GridDataItem)item)[BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI].Text);

                // A filled textbox is parsed as a decimal in the current culture and re-emitted
                // with a dot separator; for example, 2,75 under a comma culture becomes 2.75. An
                // empty box is written as 0.
                if (((bTextBox)((GridEditableItem)(GridDataItem)item)[BolumKategorileriBLL.DAL.FIELD_ARITMETIKORTALAMA].FindControl("txtAritmetikOrtalama")).Text != string.Empty)
                    writer.WriteAttributeString(BolumKategorileriBLL.DAL.FIELD_ARITMETIKORTALAMA, Convert.ToDecimal(((bTextBox)((GridEditableItem)(GridDataItem)item)[BolumKategorileriBLL.DAL.FIELD_ARITMETIKORTALAMA].FindControl("txtAritmetikOrtalama")).Text).ToString().Replace(",", "."));
                else
                    writer.WriteAttributeString(BolumKategorileriBLL.DAL.FIELD_ARITMETIKORTALAMA, "0");

                // Standard deviation follows the same rule: parse, then replace the comma with a
                // dot, or write 0 when empty.
                if (((bTextBox)((GridEditableItem)(GridDataItem)item)[BolumKategorileriBLL.DAL.FIELD_STANDARTSAPMA].FindControl("txtStandartSapma")).Text != string.Empty)
                    writer.WriteAttributeString(BolumKategorileriBLL.DAL.FIELD_STANDARTSAPMA, Convert.ToDecimal(((bTextBox)((GridEditableItem)(GridDataItem)item)[BolumKategorileriBLL.DAL.FIELD_STANDARTSAPMA].FindControl("txtStandartSapma")).Text).ToString().Replace(",", "."));
                else
                    writer.WriteAttributeString(BolumKategorileriBLL.DAL.FIELD_STANDARTSAPMA, "0");

                // Closes the row element, so each row yields exactly one BolumKategori element.
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
            // Closing ends any open elements and flushes the buffered output into sb before it is
            // read.
            writer.Close();

            return sb.ToString();
        }
        /// <summary>
        /// Checks whether an exam type ID appears in any row currently held in
        /// gridSinavTurleri.Items by comparing strings: ID 7 matches a cell whose text is exactly
        /// 7.
        /// </summary>
        private bool sinavTuruListede(int sinavTurID)
        {
            for (int i = 0; i < this.gridSinavTurleri.Items.Count; i++)
            {
                if (((GridEditableItem)(GridDataItem)this.gridSinavTurleri.Items[i])[SinavTurleriBLL.DAL.FIELD_SINAVTURID].Text == sinavTurID.ToString())
                    return true;
            }
            // Returns false when no row matches, including when the grid has no rows.
            return false;
        }
        /// <summary>
        /// Binds the puan tipi dropdown to the types of the current exam type; SinavTurID must
        /// already be set, or .Value throws.
        /// </summary>
        private void loadPuanTipleri()
        {
            // The code is shown as the text and the ID is the value, which the coefficients query
            // parses as an int.
            this.ddlPuanTipleri.DataTextField = PuanTipleriBLL.DAL.FIELD_PUANTIPKODU;
            this.ddlPuanTipleri.DataValueField = PuanTipleriBLL.DAL.FIELD_PUANTIPID;
            this.ddlPuanTipleri.DataSource = new PuanTipleriBLL().Find_BySinavTurID(SinavTurID.Value);
            // DataBind replaces the items, so after each call the dropdown's selection comes from
            // the newly bound list.
            this.ddlPuanTipleri.DataBind();
        }
        /// <summary>
        /// Builds a BolumKategoriCarpimKatsayilari root with one element per coefficient row. Each
        /// element carries the coefficient ID, category ID, puan tipi ID and the edited
        /// coefficient.
        /// </summary>
        private string createBolumKategorileriCarpimKatsayilariXML()
        {
            StringBuilder sb = new StringBuilder();
            XmlWriter writer = XmlWriter.Create(sb);

            writer.WriteStartElement("BolumKategoriCarpimKatsayilari");

            // Only the rows bound for the currently selected puan tipi are serialized.
            int itemCount = this.gridBolumKategoriCarpimKatsayilari.Items.Count;
            GridDataItem item = null;

            for (int i = 0; i < itemCount; i++)
            {
                item = this.gridBolumKategoriCarpimKatsayilari.Items[i];

                writer.WriteStartElement("BolumKategoriCarpimKatsayi");

                writer.WriteAttributeString(BolumKategoriCarpimKatsayilariBLL.DAL.FIELD_BOLUMKATEGORICARPIMKATSAYIID, ((GridEditableItem)(GridDataItem)item)[BolumKategoriCarpimKatsayilariBLL.DAL.FIELD_BOLUMKATEGORICARPIMKATSAYIID].Text);
                writer.WriteAttributeString(BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIID, ((GridEditableItem)(GridDataItem)item)[BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIID].Text);
                writer.WriteAttributeString(BolumKategoriCarpimKatsayilariBLL.DAL.FIELD_PUANTIPID, ((GridEditableItem)(GridDataItem)item)[BolumKategoriCarpimKatsayilariBLL.DAL.FIELD_PUANTIPID].Text);

                // The coefficient gets the same treatment as the category values: current-culture
                // decimal parse, comma replaced with a dot, and 0 for an empty box.
                if (((bTextBox)((GridEditableItem)(GridDataItem)item)[BolumKategoriCarpimKatsayilariBLL.DAL.FIELD_KATSAYI].FindControl("txtKatsayi")).Text != string.Empty)
                    writer.WriteAttributeString(BolumKategoriCarpimKatsayilariBLL.DAL.FIELD_KATSAYI, Convert.ToDecimal(((bTextBox)((GridEditableItem)(GridDataItem)item)[BolumKategoriCarpimKatsayilariBLL.DAL.FIELD_KATSAYI].FindControl("txtKatsayi")).Text).ToString().Replace(",", "."));
                else
                    writer.WriteAttributeString(BolumKategoriCarpimKatsayilariBLL.DAL.FIELD_KATSAYI, "0");

                writer.WriteEndElement();
            }

            writer.WriteEndElement();
            // Close flushes the writer into sb; reading sb before this could return partial XML.
            writer.Close();

            return sb.ToString();
        }

        #endregion
    }
}
