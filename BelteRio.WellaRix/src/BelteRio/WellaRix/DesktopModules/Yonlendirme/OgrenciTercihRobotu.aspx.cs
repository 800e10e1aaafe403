/*
 * Drives a page that builds a student's ranked list of target school departments. It has four
 * tabs. The first picks a student, whose id is kept in view state as ActiveOgrenciID and read by
 * nearly every data call. The second edits that student's exam score and rank rows. The third
 * narrows the search through a cascade of checkbox grids (provinces, schools, professions,
 * departments) plus score ranges and filters, and runs a search that returns and stores candidate
 * preferences. The fourth lets the user delete, restore, reorder and export those preferences.
 * Tabs two to four only open once a student has been selected.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Business.Helpers;
using BelteRio.GNL.Enumeration;
using BelteRio.OD.Enumeration;
using BelteRio.YNL.Business;
using BelteRio.YNL.Business.Entities;
using BelteRio.YNL.Enumaration;
using BelteRio.Web.ToolboxControls.Component;

namespace BelteRio.WellaRix.DesktopModules.Yonlendirme
{
    /// <summary>
    /// Every handler works on the student held in ActiveOgrenciID. Grids are refilled either
    /// through their NeedDataSource handlers after Rebind, or by setting DataSource and calling
    /// DataBind directly.
    /// </summary>
    public class OgrenciTercihRobotu : PortalModuleControl
    {
        #region Controls

        protected bWindow BWindow;
        protected UpdatePanel upOgrenciTercihRobotu;
        protected bPanel bPanelOgrenci;
        protected bLabel BLabel5;
        protected bLegendLabel lblOkulAdi;
        protected bLabel BLabel6;
        protected bLegendLabel lblSinifKodu;
        protected bLabel BLabel1;
        protected bLegendLabel lblOgrenciAdi;
        protected bLabel BLabel2;
        protected bLegendLabel lblOgrenciSoyadi;
        protected bLabel BLabel3;
        protected bLegendLabel lblOgrenciTcKimlikNo;
        protected bLabel BLabel4;
        protected bLegendLabel lblOgrenciOsymSifre;
        protected bButton btnGetOgrenciID;
        protected bLabel lblOgrenciID;
        protected bTabStript RadTabStrip1;
        protected Telerik.WebControls.Tab Tab1;
        protected Telerik.WebControls.Tab Tab2;
        protected Telerik.WebControls.Tab Tab3;
        protected Telerik.WebControls.Tab Tab4;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divOgrenciSecimi;
        protected System.Web.UI.HtmlControls.HtmlTable TableSinif;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdOgrenciSelector;
        protected bPanel bPanel1;
        protected Selectors.GenelOgrenciSelector OgrenciSelector;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divSonucSorgulama;
        protected Panel pnlInternetSorgulama;
        protected bButton btnOgrenciSonuclariSorgula;
        protected Panel pnlOgrenciSonuclari;
        protected bGrid grdOgrenciSonuclari;
        protected bButton btnOgrenciSonuclariSave;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divSorguKriterleri;
        protected bLegendLabel bLegendLabel1;
        protected bGrid grdIller;
        protected bLegendLabel bLegendLabel2;
        protected bDropDownList ddlOkulTurleri;
        protected bGrid grdOkullar;
        protected bLegendLabel bLegendLabel7;
        protected bGrid grdMeslekler;
        protected bLegendLabel bLegendLabel3;
        protected bGrid grdBolumler;
        protected bLegendLabel bLegendLabel5;
        protected bGrid grdPuanTurSira;
        protected bLegendLabel bLegendLabel4;
        protected bCheckBox chkIkiYil;
        protected bCheckBox chkDortYil;
        protected bCheckBox chkBesYil;
        protected bCheckBox chkAltiYil;
        protected bLegendLabel bLegendLabel6;
        protected bCheckBox chkYeniAcilan;
        protected bCheckBox chkKontenjanDolmayan;
        protected bButton btnDepartmentSearch;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divSorguSonuclari;
        protected bLegendLabel bLegendLabel8;
        protected bGrid grdSorguSonuclari;
        protected bButton btnSiraSave;
        protected bButton btnExcelExport;

        #endregion

        #region Variables

        /// <summary>
        /// Name of the ASP.NET app setting that limits how many keys one posted form or collection
        /// may carry. CheckAppMaxCollectionKey writes it with MaxCollectionValue when the setting
        /// is absent.
        /// </summary>
        private String MaxCollectionKey = "aspnet:MaxHttpCollectionKeys";
        /// <summary>
        /// Kept as text because app setting values are strings.
        /// </summary>
        private String MaxCollectionValue = "3000";

        #endregion

        #region Properties

        /// <summary>
        /// Stored in view state, so it survives postbacks of this page but not a new visit. An
        /// unset value reads as an empty string, which is why the tab handler tests against ""
        /// rather than null.
        /// </summary>
        private String ActiveOgrenciID
        {
            get
            {
                if (ViewState["ActiveOgrenciID"] == null)
                {
                    return "";
                }
                else
                {
                    return ViewState["ActiveOgrenciID"].ToString();
                }
            }
            set
            {
                ViewState["ActiveOgrenciID"] = value;
            }
        }

        #endregion
        
        #region Classes
        [Serializable]
        private class SecilenBolum
        {
            public String BolumAdi { get; set; }
            public SecilenBolum(String bolumAdi)
            {
                BolumAdi = bolumAdi;
            }
        }
        #endregion

        #region Sayfa Olayları

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, before the first-load setup below.
            grdSorguSonuclari.ApplyHeaderTexts();
            if (!IsPostBack)
            {
                // The config check, institution load and tab localization run only on the first
                // request. Later requests rely on the state the page keeps between postbacks.
                CheckAppMaxCollectionKey();
                OgrenciSelector.LoadKurumlar();
                
                for (int i = 0; i < RadTabStrip1.Tabs.Count; i++)
                {
                    // Each tab's Text starts out as a resource key. It is swapped for the
                    // localized string, which also becomes the tooltip.
                    String text = ResourceManager.GetString(RadTabStrip1.Tabs[i].Text);
                    RadTabStrip1.Tabs[i].Text = text;
                    RadTabStrip1.Tabs[i].ToolTip = text;
                }
                // The page opens on the student selection area with the search criteria hidden.
                divOgrenciSecimi.Visible = true;
                divSorguKriterleri.Visible = false;
            }
            
            // Subscribed on every request, outside the IsPostBack check, because event handlers
            // are not kept between requests. Subscribing only on the first load would drop the
            // selection event on postbacks.
            OgrenciSelector.rowSelectedEvent += OgrenciSelector_rowSelectedEvent;
        
            
        }

        /// <summary>
        /// Writes the key to the application's root web.config only when the
        /// application-level setting is missing or empty. Saving a web.config makes ASP.NET restart
        /// the application.
        /// </summary>
        private void CheckAppMaxCollectionKey()
        {
            String currentValue = ConfigurationManager.AppSettings[MaxCollectionKey];
            if (String.IsNullOrEmpty(currentValue))
            {
                // Opens the configuration file at the application root rather than this page's
                // folder.
                System.Configuration.Configuration conf = WebConfigurationManager.OpenWebConfiguration(Request.ApplicationPath);
                KeyValueConfigurationElement elem = conf.AppSettings.Settings[MaxCollectionKey];
                // When the file already holds the key, for example with an empty value, that
                // element is left unchanged and no value is written.
                if (elem == null)
                {
                    elem = new KeyValueConfigurationElement(MaxCollectionKey, MaxCollectionValue);
                    conf.AppSettings.Settings.Add(elem);
                }
                // ConfigurationSaveMode.Modified writes only changed settings, and false leaves
                // unmodified sections alone.
                conf.Save(System.Configuration.ConfigurationSaveMode.Modified,
                          false);
            }
        }

        #region Iller Grid

        protected void grdIller_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            // The province list depends on the school types picked in ddlOkulTurleri, so changing
            // the type changes which provinces appear after the next Rebind.
            grdIller.DataSource = YNL.Business.Entities.HedefOkullarBLL.HedefOkulIlleriFindByHedefOkulTurIdList(GetHedefOkulTurleriList());
        }

        #endregion

        #region PuanTur-Sıra Grid

        protected void grdPuanTurSira_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            // Same query as the results grid: score-type rows for the active student, limited to
            // the selected school types.
            grdPuanTurSira.DataSource = BelteRio.YNL.Business.Entities.OsymOgrenciSonuclariPuanBasariSiralariBLL.FindByOgrenciIdOkulTurIdList(ActiveOgrenciID, GetHedefOkulTurleriList());
        }

        #endregion

        #region Ogrenci Sonucları Grid

        protected void grdOgrenciSonuclari_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            // Filled when the second tab calls Rebind. The rows are edited in text boxes and saved
            // by btnOgrenciSonuclariSave_OnClick.
            grdOgrenciSonuclari.DataSource = BelteRio.YNL.Business.Entities.OsymOgrenciSonuclariPuanBasariSiralariBLL.FindByOgrenciIdOkulTurIdList(ActiveOgrenciID, GetHedefOkulTurleriList());
        }
        #endregion

        #region Sağ Taraf

        #region Iller Grid

        /// <summary>
        /// SelectAll checks and DeselectAll clears every enabled province checkbox. Any other
        /// command also clears them, because isChecked keeps its false default. The school cascade
        /// is then rebuilt from the new selection.
        /// </summary>
        protected void grdIller_OnItemCommand(Object source, Telerik.WebControls.GridCommandEventArgs e)
        {
            Boolean isChecked = false;
            switch (e.CommandName)
            {
                case "SelectAll":
                    isChecked = true;
                    break;
                case "DeselectAll":
                    isChecked = false;
                    break;
                default:
                    break;
            }
            foreach (Telerik.WebControls.GridDataItem dataItem in ((bGrid)source).Items)
            {
                // Disabled checkboxes keep their state, so bulk commands only touch rows the user
                // may change.
                bCheckBox chk = (bCheckBox)dataItem["checkbox"].FindControl("chkTmpIl");
                if (chk.Enabled)
                {
                    chk.Checked = isChecked;
                }
            }
            BindOkullar();
        }

        #endregion

        #region Okullar Grid

        /// <summary>
        /// Same bulk check logic for schools. Afterwards professions and, through them, departments
        /// are rebound.
        /// </summary>
        protected void grdOkullar_OnItemCommand(Object source, Telerik.WebControls.GridCommandEventArgs e)
        {
            Boolean isChecked = false;
            switch (e.CommandName)
            {
                case "SelectAll":
                    isChecked = true;
                    break;
                case "DeselectAll":
                    isChecked = false;
                    break;
                default:
                    break;
            }
            foreach (Telerik.WebControls.GridDataItem dataItem in ((bGrid)source).Items)
            {
                bCheckBox chk = (bCheckBox)dataItem["checkbox"].FindControl("chkTmpOkul");
                if (chk.Enabled)
                {
                    chk.Checked = isChecked;
                }
            }
            BindMeslekler();
        }

        #endregion

        #region Meslekler Grid

        /// <summary>
        /// Same bulk check logic for professions. Afterwards only the department grid is rebound.
        /// </summary>
        protected void grdMeslekler_OnItemCommand(Object source, Telerik.WebControls.GridCommandEventArgs e)
        {
            Boolean isChecked = false;
            switch (e.CommandName)
            {
                case "SelectAll":
                    isChecked = true;
                    break;
                case "DeselectAll":
                    isChecked = false;
                    break;
                default:
                    break;
            }
            foreach (Telerik.WebControls.GridDataItem dataItem in ((bGrid)source).Items)
            {
                bCheckBox chk = (bCheckBox)dataItem["checkbox"].FindControl("chkTmpMeslek");
                if (chk.Enabled)
                {
                    chk.Checked = isChecked;
                }
            }
            BindBolumler();
        }

        #endregion

        #region Bölümler Grid

        /// <summary>
        /// Departments are the last level of the cascade, so nothing is rebound after the bulk
        /// change.
        /// </summary>
        protected void grdBolumler_OnItemCommand(Object source, Telerik.WebControls.GridCommandEventArgs e)
        {
            Boolean isChecked = false;
            switch (e.CommandName)
            {
                case "SelectAll":
                    isChecked = true;
                    break;
                case "DeselectAll":
                    isChecked = false;
                    break;
                default:
                    break;
            }
            foreach (Telerik.WebControls.GridDataItem dataItem in ((bGrid)source).Items)
            {
                bCheckBox chk = (bCheckBox)dataItem["checkbox"].FindControl("chkTmpBolum");
                if (chk.Enabled)
                {
                    chk.Checked = isChecked;
                }
            }
        }

        #endregion

        #region Puan Tur Sıra Grid

        /// <summary>
        /// Score-range rows feed GetSelectedPuanSiraAraliklari, which reads them only when the
        /// search runs, so no rebind is needed here.
        /// </summary>
        protected void grdPuanTurSira_OnItemCommand(Object source, Telerik.WebControls.GridCommandEventArgs e)
        {
            Boolean isChecked = false;
            switch (e.CommandName)
            {
                case "SelectAll":
                    isChecked = true;
                    break;
                case "DeselectAll":
                    isChecked = false;
                    break;
                default:
                    break;
            }
            foreach (Telerik.WebControls.GridDataItem dataItem in ((bGrid)source).Items)
            {
                bCheckBox chk = (bCheckBox)dataItem["checkbox"].FindControl("chkTmpPuanTurSira");
                if (chk.Enabled)
                {
                    chk.Checked = isChecked;
                }
            }
        }

        #endregion

        #region Sorgu Sonuçları Grid

        /// <summary>
        /// Routes the toolbar commands of the preferences grid. Each routed action ends by
        /// reloading the list from the business layer.
        /// </summary>
        protected void grdSorguSonuclari_OnItemCommand(Object source, Telerik.WebControls.GridCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "OkulSil":
                    OkulSil();
                    break;
                case "BolumSil":
                    BolumSil();
                    break;
                case "IslemGeriAl":
                    IslemGeriAl();
                    break;
                case "SilinenleriGetir":
                    SilinenleriGetir();
                    break;
                default:
                    break;
            }
        }

        protected void grdSorguSonuclari_OnItemDataBound(object sender, Telerik.WebControls.GridItemEventArgs e)
        {
            if (e.Item is Telerik.WebControls.GridDataItem)
            {
                Telerik.WebControls.GridDataItem item = (Telerik.WebControls.GridDataItem)e.Item;
                // The running row number comes from the grid's item count at the moment this row
                // is bound, plus one.
                item["KayitSira"].Text = (grdSorguSonuclari.Items.Count + 1).ToString();
                ((bLinkButton)item["View"].FindControl("btnOzelAciklamalar")).OnClientClick = "getOzelAciklamalar('" + item[HedefOkulBolumleriBLL.DAL.FIELD_HEDEFOKULBOLUMID].Text + "');return false;";
            }
        }

        /// <summary>
        /// Collects the department ids of checked rows and passes them to DeleteSelectedOkullar for
        /// the active student. What gets removed is decided by that call.
        /// </summary>
        private void OkulSil()
        {
            var lstBolum = new List<String>();
            foreach (Telerik.WebControls.GridDataItem dataItem in grdSorguSonuclari.Items)
            {
                if (((bCheckBox)dataItem["checkbox"].FindControl("chkTmpSlct")).Checked)
                {
                    lstBolum.Add(dataItem[HedefOkulBolumleriBLL.DAL.FIELD_HEDEFOKULBOLUMID].Text);
                }
            }
            // With nothing checked, only an information message is shown and no delete call is
            // made.
            if (lstBolum.Count == 0)
            {
                String script = new bMessageBox(this).getInformationMessage("OgrenciTercihRobotu_BolumSecilmediMsg");
                ScriptManager.RegisterStartupScript(upOgrenciTercihRobotu, upOgrenciTercihRobotu.GetType(), "BolumSecilmediMsg", script,
                                                    true);
                return;
            }

            String hedefOkullarID = BelteRio.YNL.Business.YNL_XMLConverter.MakeListForId(lstBolum);
            YNL.Business.Entities.OgrenciTercihleriBLL.DeleteSelectedOkullar(hedefOkullarID, ActiveOgrenciID);
            // Reloads from storage rather than removing rows locally, so the grid shows what the
            // business layer now holds.
            FindAndBindSorguSonuclari();
        }

        /// <summary>
        /// Same collection and empty check as OkulSil, but the ids go to DeleteSelectedBolumler.
        /// </summary>
        private void BolumSil()
        {
            var lstBolum = new List<String>();
            foreach (Telerik.WebControls.GridDataItem dataItem in grdSorguSonuclari.Items)
            {
                if (((bCheckBox)dataItem["checkbox"].FindControl("chkTmpSlct")).Checked)
                {
                    lstBolum.Add(dataItem[HedefOkulBolumleriBLL.DAL.FIELD_HEDEFOKULBOLUMID].Text);
                }
            }
            if (lstBolum.Count == 0)
            {
                String script = new bMessageBox(this).getInformationMessage("OgrenciTercihRobotu_BolumSecilmediMsg");
                ScriptManager.RegisterStartupScript(upOgrenciTercihRobotu, upOgrenciTercihRobotu.GetType(), "BolumSecilmediMsg", script,
                                                    true);
                return;
            }

            String hedefOkulBolumID = BelteRio.YNL.Business.YNL_XMLConverter.MakeListForId(lstBolum);
            YNL.Business.Entities.OgrenciTercihleriBLL.DeleteSelectedBolumler(hedefOkulBolumID, ActiveOgrenciID);
            FindAndBindSorguSonuclari();
        }

        /// <summary>
        /// Calls UndoMaxDeleteOrder for the active student, then reloads the list.
        /// </summary>
        private void IslemGeriAl()
        {
            YNL.Business.Entities.OgrenciTercihleriBLL.UndoMaxDeleteOrder(ActiveOgrenciID);
            FindAndBindSorguSonuclari();
        }

        /// <summary>
        /// Calls UndoAllDeleteOrder for the active student, then reloads the list.
        /// </summary>
        private void SilinenleriGetir()
        {
            YNL.Business.Entities.OgrenciTercihleriBLL.UndoAllDeleteOrder(ActiveOgrenciID);
            FindAndBindSorguSonuclari();
        }

        #endregion

        #endregion

        #region Sorgu  Kriterleri

        /// <summary>
        /// Prepares the criteria tab. Users in the Lise group get the "IO" enum category and all
        /// others get "LISE". A "-1" item meaning all types is placed at the top.
        /// </summary>
        private void BindSorguKriterleri()
        {
            ddlOkulTurleri.EnumCategory = currentUser.OkulGrubu == OkulGrup.Lise ? "IO" : "LISE";
            ddlOkulTurleri.DataSourceEnumCategory = typeof(BelteRio.YNL.Enumaration.HedefOkulTurleri);
            ddlOkulTurleri.Items.Insert(0, new ListItem(ResourceManager.GetString("TercihRobotu_Tumu"), "-1"));
            // When any province is already checked, the grids are not reset, so returning to this
            // tab keeps the earlier cascade.
            if (CheckSelectedOkul()) return;
            grdIller.Rebind();
            grdPuanTurSira.Rebind();
            // All three downstream grids start empty. The page-wide DataBind then binds them
            // together with the rest of the controls.
            grdOkullar.DataSource = grdMeslekler.DataSource = grdBolumler.DataSource = new System.Collections.ArrayList();
            this.DataBind();
        }

        /// <summary>
        /// Despite the name, it tests the province grid and returns true as soon as any province
        /// row is checked.
        /// </summary>
        private bool CheckSelectedOkul()
        {
            foreach (Telerik.WebControls.GridDataItem dataItem in grdIller.Items)
            {
                if (((bCheckBox)dataItem["checkbox"].FindControl("chkTmpIl")).Checked)
                {
                    return true;
                }
            }
            return false;
        }

        protected void ddlOkulTurleri_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindOkullar();
        }

        protected void chkTmpIl_CheckedChanged(object sender, EventArgs e)
        {
            BindOkullar();
        }

        protected void chkTmpOkul_CheckedChanged(object sender, EventArgs e)
        {
            BindMeslekler();
        }

        protected void chkTmpMeslek_CheckedChanged(object sender, EventArgs e)
        {
            BindBolumler();
        }

        private String GetHedefOkulTurleriXml()
        {
            var lstID = new List<String>();
            Int32 selectedID = ddlOkulTurleri.SelectedValueInt32;
            if (selectedID == -1)
            {
                if (currentUser.OkulGrubu == OkulGrup.Ilkokul)
                {
                    lstID.Add(((int)HedefOkulTurleri.AnadoluLisesi).ToString());
                    lstID.Add(((int)HedefOkulTurleri.Fen).ToString());
                    lstID.Add(((int)HedefOkulTurleri.MeslekLisesi).ToString());
                    lstID.Add(((int)HedefOkulTurleri.SosyalBilimler).ToString());
                }
            }
            else
            {
                lstID.Add(ddlOkulTurleri.SelectedValue);
            }
            return YNL.Business.YNL_XMLConverter.MakeXmlForFindByHedefOkulTurIdXml(lstID);
        }

        /// <summary>
        /// Turns the dropdown choice into the school type ids for queries. A specific type gives a
        /// one-item list, for example a selected value "5" gives just "5". "All" (-1) gives the
        /// four listed types only for Ilkokul users and an empty list for everyone else.
        /// </summary>
        private String GetHedefOkulTurleriList()
        {
            var lstID = new List<String>();
            Int32 selectedID = ddlOkulTurleri.SelectedValueInt32;
            if (selectedID == -1)
            {
                if (currentUser.OkulGrubu == OkulGrup.Ilkokul)
                {
                    lstID.Add(((int)HedefOkulTurleri.AnadoluLisesi).ToString());
                    lstID.Add(((int)HedefOkulTurleri.Fen).ToString());
                    lstID.Add(((int)HedefOkulTurleri.MeslekLisesi).ToString());
                    lstID.Add(((int)HedefOkulTurleri.SosyalBilimler).ToString());
                }
            }
            else
            {
                lstID.Add(ddlOkulTurleri.SelectedValue);
            }
            return YNL.Business.YNL_XMLConverter.MakeListForId(lstID);
        }

        /// <summary>
        /// First step of the cascade. Checked province ids choose the schools, and BindMeslekler
        /// then runs, so one change refreshes schools, professions and departments in that order.
        /// </summary>
        private void BindOkullar()
        {
            var lstIlID = new List<String>();
            foreach (Telerik.WebControls.GridDataItem dataItem in grdIller.Items)
            {
                if (((bCheckBox)dataItem["checkbox"].FindControl("chkTmpIl")).Checked)
                {
                    lstIlID.Add(dataItem[GNL.Business.Entities.IlBLL.DAL.FIELD_IL_ID].Text);
                }
            }
            // With no province checked the grid is bound to an empty list and the query is
            // skipped.
            if (lstIlID.Count == 0)
            {
                grdOkullar.DataSource = new System.Collections.ArrayList();
            }
            else
            {
                grdOkullar.DataSource = YNL.Business.Entities.HedefOkullarBLL.FindByHedefOkulTurIdIlIdList(GetHedefOkulTurleriList(), YNL.Business.YNL_XMLConverter.MakeListForId(lstIlID));
            }
            grdOkullar.DataBind();
            BindMeslekler();
        }

        /// <summary>
        /// Reads the schools just bound by BindOkullar, lists professions for the checked ones,
        /// then hands on to BindBolumler.
        /// </summary>
        private void BindMeslekler()
        {
            var lstOkulID = new List<String>();
            foreach (Telerik.WebControls.GridDataItem dataItem in grdOkullar.Items)
            {
                if (((bCheckBox)dataItem["checkbox"].FindControl("chkTmpOkul")).Checked)
                {
                    lstOkulID.Add(dataItem[HedefOkullarBLL.DAL.FIELD_HEDEFOKULID].Text);
                }
            }
            if (lstOkulID.Count == 0)
            {
                grdMeslekler.DataSource = new System.Collections.ArrayList();
            }
            else
            {
                grdMeslekler.DataSource = YNL.Business.Entities.MesleklerBLL.FindByOkulTurIDHedefOkulIdList(GetHedefOkulTurleriList(), YNL.Business.YNL_XMLConverter.MakeListForId(lstOkulID));
            }
            grdMeslekler.DataBind();
            BindBolumler();
        }

        /// <summary>
        /// Departments are looked up by the checked school ids together with the checked profession
        /// ids.
        /// </summary>
        private void BindBolumler()
        {
            var lstMeslekID = new List<String>();
            foreach (Telerik.WebControls.GridDataItem dataItem in grdMeslekler.Items)
            {
                if (((bCheckBox)dataItem["checkbox"].FindControl("chkTmpMeslek")).Checked)
                {
                    lstMeslekID.Add(dataItem[BelteRio.YNL.Business.Entities.MesleklerBLL.DAL.FIELD_MESLEKID].Text);
                }
            }
            if (lstMeslekID.Count == 0)
            {
                grdBolumler.DataSource = new System.Collections.ArrayList();
            }
            else
            {
                grdBolumler.DataSource = YNL.Business.Entities.HedefOkulBolumleriBLL.FindByOkulIdMeslekIdList(GetListHedefOkulId(), YNL.Business.YNL_XMLConverter.MakeListForId(lstMeslekID));
            }
            grdBolumler.DataBind();
        }

        /// <summary>
        /// Returns null, not an empty list, when no school is checked. BindSorguSonuclari treats
        /// that null as "no school selected".
        /// </summary>
        private String GetListHedefOkulId()
        {
            var lstOkulID = new List<String>();
            foreach (Telerik.WebControls.GridDataItem dataItem in grdOkullar.Items)
            {
                if (((bCheckBox)dataItem["checkbox"].FindControl("chkTmpOkul")).Checked)
                {
                    lstOkulID.Add(dataItem[HedefOkullarBLL.DAL.FIELD_HEDEFOKULID].Text);
                }
            }
            if (lstOkulID.Count == 0)
            {
                return null;
            }
            return YNL.Business.YNL_XMLConverter.MakeListForId(lstOkulID);
        }

        /// <summary>
        /// Collects department names rather than ids and passes '@' to MakeListForId as the
        /// separator. Returns null when none is checked, which blocks the search.
        /// </summary>
        private String GetListBolumAdi()
        {
            var lstBolum = new List<String>();
            foreach (Telerik.WebControls.GridDataItem dataItem in grdBolumler.Items)
            {
                if (((bCheckBox)dataItem["checkbox"].FindControl("chkTmpBolum")).Checked)
                {
                    lstBolum.Add(dataItem[HedefOkulBolumleriBLL.DAL.FIELD_BOLUMADI].Text);
                }
            }
            if (lstBolum.Count == 0)
            {
                return null;
            }
            return YNL.Business.YNL_XMLConverter.MakeListForId(lstBolum, '@');
        }

        /// <summary>
        /// Uses the checkbox captions as the duration values. Returns null when none is checked,
        /// and that null is passed on to the search unchanged.
        /// </summary>
        private String GetListOgretimSuresi()
        {
            var lstOgrtSur = new List<String>();
            if (chkIkiYil.Checked)
            {
                lstOgrtSur.Add(chkIkiYil.Text);
            }
            if (chkDortYil.Checked)
            {
                lstOgrtSur.Add(chkDortYil.Text);
            }
            if (chkBesYil.Checked)
            {
                lstOgrtSur.Add(chkBesYil.Text);
            }
            if (chkAltiYil.Checked)
            {
                lstOgrtSur.Add(chkAltiYil.Text);
            }
            if (lstOgrtSur.Count == 0)
            {
                return null;
            }
            return YNL.Business.YNL_XMLConverter.MakeListForId(lstOgrtSur);
        }

        /// <summary>
        /// Includes a checked row only when both bounds are non-empty and neither is exactly "0".
        /// For example, min "1000" with max "0" is dropped, while "00" would pass. Bounds are
        /// passed on as text without parsing. Returns null when no row qualifies.
        /// </summary>
        private String GetSelectedPuanSiraAraliklari()
        {
            var obj = new List<YNL.Business.YNL_XMLConverter.PuanSiraAraliklari>();
            String puanTipID, min, max = String.Empty;
            foreach (Telerik.WebControls.GridDataItem dataItem in grdPuanTurSira.Items)
            {
                if (((bCheckBox)dataItem["checkbox"].FindControl("chkTmpPuanTurSira")).Checked)
                {
                    puanTipID = dataItem["PuanTipID"].Text;
                    min = ((bTextBox)dataItem["Min"].FindControl("txtMin")).Text;
                    max = ((bTextBox)dataItem["Max"].FindControl("txtMax")).Text;
                    if (!String.IsNullOrEmpty(min) && !String.IsNullOrEmpty(max) && min != "0" && max != "0")
                    {
                        obj.Add(new YNL.Business.YNL_XMLConverter.PuanSiraAraliklari(puanTipID, min, max));
                    }
                }
            }
            if (obj.Count == 0)
            {
                return null;
            }
            return YNL.Business.YNL_XMLConverter.MakeXmlForPuanSiraAraliklari(obj);
        }

        /// <summary>
        /// Only reports whether any profession is checked; the collected ids are not used further.
        /// </summary>
        private Boolean CheckSelectedMeslekler()
        {
            var lstMeslekID = new List<String>();
            foreach (Telerik.WebControls.GridDataItem dataItem in grdMeslekler.Items)
            {
                if (((bCheckBox)dataItem["checkbox"].FindControl("chkTmpMeslek")).Checked)
                {
                    lstMeslekID.Add(dataItem[BelteRio.YNL.Business.Entities.MesleklerBLL.DAL.FIELD_MESLEKID].Text);
                }
            }
            if (lstMeslekID.Count == 0)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region Ogrenci Secimi

        /// <summary>
        /// Ignores selections whose key is not the student id field. Loads the student, fills the
        /// labels and sets ActiveOgrenciID, which unlocks the other tabs.
        /// </summary>
        private void OgrenciSelector_rowSelectedEvent(String RowKey, String RowValue)
        {
            if (RowKey != OgrencilerBLL.DAL.FIELD_OGRENCIID) return;
            
            var obj = new OgrencilerBLL();
            obj.Get(RowValue, true);
            if (obj != null)
            {
                lblOgrenciAdi.Text = obj.KisilerBLL.Adi;
                lblOgrenciSoyadi.Text = obj.KisilerBLL.Soyadi;
                lblOgrenciTcKimlikNo.Text = obj.KisilerBLL.TCKimlikNo.ToString();
                lblOgrenciOsymSifre.Text = obj.OsymSifre;
                ActiveOgrenciID = obj.OgrenciID;
                // School name and class code come from a person search by national id, limited to
                // the user's institution and education year. Only the first matching row is used,
                // and the labels are blanked when none is found.
                var ds = new KisilerBLL().Find(KisiAramaTipleri.OgrenciTcAra, KisiAramaKriterleri.TamAramaYap,
                                               obj.KisilerBLL.TCKimlikNo.ToString(), currentUser.RealKurumID, currentUser.EgitimYili, false, true);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    lblOkulAdi.Text = ds.Tables[0].Rows[0][OkulBLL.DAL.FIELD_OKULADI].ToString();
                    lblSinifKodu.Text = ds.Tables[0].Rows[0][SiniflarBLL.DAL.FIELD_SINIFKODU].ToString();
                }
                else
                {
                    lblOkulAdi.Text = lblSinifKodu.Text = String.Empty;
                }
            }
            else
            {
                lblOgrenciAdi.Text = lblOgrenciSoyadi.Text = lblOgrenciTcKimlikNo.Text = lblOgrenciOsymSifre.Text = String.Empty;
                ActiveOgrenciID = String.Empty;
                lblOkulAdi.Text = lblSinifKodu.Text = String.Empty;
            }
        }

        #endregion

        #endregion

        #region Control Olayları

        protected void btnGetOgrenciID_Click(object sender, EventArgs e)
        {
            lblOgrenciID.Text = ActiveOgrenciID;
        }

        protected void btnDepartmentSearch_OnClick(object sender, EventArgs e)
        {
            BindSorguSonuclari();
        }

        /// <summary>
        /// Runs the preference search. It checks in order for schools, professions and departments,
        /// and the first missing one shows its message and stops.
        /// </summary>
        private void BindSorguSonuclari()
        {
            String hedefOkullarId = GetListHedefOkulId();
            if (hedefOkullarId == null)
            {
                String script = new bMessageBox(this).getInformationMessage("OgrenciTercihRobotu_OkulSecilmediMsg");
                ScriptManager.RegisterStartupScript(upOgrenciTercihRobotu, upOgrenciTercihRobotu.GetType(), "OkulSecilmediMsg", script,
                                                    true);
                return;
            }
            if (!CheckSelectedMeslekler())
            {
                String script = new bMessageBox(this).getInformationMessage("OgrenciTercihRobotu_MeslekSecilmediMsg");
                ScriptManager.RegisterStartupScript(upOgrenciTercihRobotu, upOgrenciTercihRobotu.GetType(), "MeslekSecilmediMsg", script,
                                                    true);
                return;
            }
            String bolumAdi = GetListBolumAdi();
            if (bolumAdi == null)
            {
                String script = new bMessageBox(this).getInformationMessage("OgrenciTercihRobotu_BolumSecilmediMsg");
                ScriptManager.RegisterStartupScript(upOgrenciTercihRobotu, upOgrenciTercihRobotu.GetType(), "BolumSecilmediMsg", script,
                                                    true);
                return;
            }
            String ogretimSuresi = GetListOgretimSuresi();
            // Unchecked boxes give null, never false, so the filter is passed as true or as
            // nothing.
            Boolean? isNew, isQuotaFull;
            isNew = isQuotaFull = null;
            if (chkYeniAcilan.Checked)
            {
                isNew = true;
            }
            if (chkKontenjanDolmayan.Checked)
            {
                isQuotaFull = true;
            }
            String searchCriteria = GetSelectedPuanSiraAraliklari();
            // The student id is passed with the criteria. The returned table becomes the result
            // grid's data; a failed search shows its message and leaves the criteria open.
            DataTable dt;
            try
            {
                dt = YNL.Business.Entities.HedefOkulBolumleriBLL.FindAndSaveByHedefOkulIdBolumAdiListOgretimSuresiIsNewIsQuotaFullPuanSiraAraliklariOgrenciId(hedefOkullarId, bolumAdi, ogretimSuresi, isNew, isQuotaFull, searchCriteria, ActiveOgrenciID);
            }
            catch (Exception ex)
            {
                String message = String.Format(ResourceManager.GetString("OgrenciTercihRobotu_TercihSiraUpdateUnSuccessMsg"), ex.ToString());
                String script = new bMessageBox(this).getInformationMessage(message);
                ScriptManager.RegisterStartupScript(upOgrenciTercihRobotu, upOgrenciTercihRobotu.GetType(), "OkulSecilmediMsg", script, true);
                return;
            }
            grdSorguSonuclari.DataSource = dt;
            grdSorguSonuclari.DataBind();
            divSorguKriterleri.Visible = false;
            divSorguSonuclari.Visible = true;
            // Index 3 is the fourth tab, whose Value is "4", so the strip shows the results tab
            // that was just filled.
            RadTabStrip1.SelectedIndex = 3;
        }

        /// <summary>
        /// Builds an Excel file of the active student's preferences in preference order, then sends
        /// the browser to Download.ashx with the returned path.
        /// </summary>
        protected void btnExcelExport_OnClick(object sender, EventArgs e)
        {
            try
            {
                var ogrenciler = new OgrencilerBLL();
                ogrenciler.Get(ActiveOgrenciID, true);
                DataTable dt = BelteRio.YNL.Business.Entities.OgrenciTercihleriBLL.GetAllOrderByTercihSirasi(ActiveOgrenciID);
                String filePath = ExcelHelper.ExportExcelForOgrenciTercihleri(ogrenciler, currentUser.RealKurumID, currentUser.EgitimYili, dt);
                String url = "Download.ashx?File=" + filePath;
                // Passing false does not end the response. The ThreadAbortException catch below
                // silences that exception if it is raised during the redirect.
                Response.Redirect(url, false);
            }
            catch (System.Threading.ThreadAbortException)
            {

            }
            catch (Exception ex)
            {
                new bMessageBox(this).showMessage(ex.ToString());
            }
        }

        protected void btnOgrenciSonuclariSorgula_OnClick(object sender, EventArgs e)
        {
            
        }

        #region Sonuç Sorgulama

        /// <summary>
        /// Every row needs parseable numbers in all six boxes. Parsing uses the current culture and
        /// runs inside the try block, so an empty or malformed box shows the failure message.
        /// </summary>
        protected void btnOgrenciSonuclariSave_OnClick(object sender, EventArgs e)
        {
            String script;
            try
            {
            // Each row becomes one entity keyed by its PuanBasariSiraID. The whole list is sent in
            // one SaveXml call only after every row has parsed, so one bad box means nothing is
            // sent.
            var obj = new List<YNL.Business.Entities.OsymOgrenciSonuclariPuanBasariSiralariBLL>();
            foreach (Telerik.WebControls.GridDataItem dataItem in grdOgrenciSonuclari.Items)
            {
                var sonuclariPuanBasariSiralariBLL = new YNL.Business.Entities.OsymOgrenciSonuclariPuanBasariSiralariBLL();
                sonuclariPuanBasariSiralariBLL.PuanBasariSiraID = dataItem["PuanBasariSiraID"].Text;
                sonuclariPuanBasariSiralariBLL.OgrenciID = ActiveOgrenciID;
                sonuclariPuanBasariSiralariBLL.PuanTipID = (PuanTipleri)Convert.ToInt32(dataItem["PuanTipID"].Text);
                sonuclariPuanBasariSiralariBLL.HamPuani = Convert.ToDecimal(((bTextBox)dataItem["HamPuani"].FindControl("txtHamPuani")).Text);
                sonuclariPuanBasariSiralariBLL.HamBasariSirasi = Convert.ToInt32(((bTextBox)dataItem["HamBasariSirasi"].FindControl("txtHamBasariSirasi")).Text);
                sonuclariPuanBasariSiralariBLL.YerlestirmePuani = Convert.ToDecimal(((bTextBox)dataItem["YerlestirmePuani"].FindControl("txtYerlestirmePuani")).Text);
                sonuclariPuanBasariSiralariBLL.YerlestirmeBasariSirasi = Convert.ToInt32(((bTextBox)dataItem["YerlestirmeBasariSirasi"].FindControl("txtYerlestirmeBasariSirasi")).Text);
                sonuclariPuanBasariSiralariBLL.EkPuanliPuani = Convert.ToDecimal(((bTextBox)dataItem["EkPuanliPuani"].FindControl("txtEkPuanliPuani")).Text);
                sonuclariPuanBasariSiralariBLL.EkPuanliBasariSirasi = Convert.ToInt32(((bTextBox)dataItem["EkPuanliBasariSirasi"].FindControl("txtEkPuanliBasariSirasi")).Text);
                obj.Add(sonuclariPuanBasariSiralariBLL);
            }
                YNL.Business.Entities.OsymOgrenciSonuclariPuanBasariSiralariBLL.SaveXml(ActiveOgrenciID, YNL.Business.YNL_XMLConverter.MakeXmlForOsymOgrenciSonuclariPuanBasariSiralari(obj));
                script = new bMessageBox(this).getInformationMessage("OgrenciTercihRobotu_TercihSiraUpdateSuccessMsg");
                ScriptManager.RegisterStartupScript(upOgrenciTercihRobotu, upOgrenciTercihRobotu.GetType(), "OkulSecilmediMsg", script, true);
            }
            catch (Exception ex)
            {
                String message = String.Format(ResourceManager.GetString("OgrenciTercihRobotu_TercihSiraUpdateUnSuccessMsg"), ex.ToString());
                script = new bMessageBox(this).getInformationMessage(message);
                ScriptManager.RegisterStartupScript(upOgrenciTercihRobotu, upOgrenciTercihRobotu.GetType(), "OkulSecilmediMsg", script, true);
            }
        }

        #endregion

        #region Sıra  Kaydet

        /// <summary>
        /// Adds every result row, not only checked ones. A row whose order box is blank or not a
        /// valid Int16 is still sent, for example "40000" or "abc", just without TercihSirasi being
        /// set. Returns null only when the grid has no rows.
        /// </summary>
        private String GetOgrenciTercihSira()
        {
            var obj = new List<YNL.Business.Entities.OgrenciTercihleriBLL>();
            YNL.Business.Entities.OgrenciTercihleriBLL ogrencidTercih;
            Int16 tercihSira;
            foreach (Telerik.WebControls.GridDataItem dataItem in grdSorguSonuclari.Items)
            {
                ogrencidTercih = new YNL.Business.Entities.OgrenciTercihleriBLL();
                ogrencidTercih.OgrenciTercihID = dataItem[YNL.Business.Entities.OgrenciTercihleriBLL.DAL.FIELD_OGRENCITERCIHID].Text;
                // The Trim and empty check comes first, so blank boxes skip TryParse, and
                // TercihSirasi then keeps its default.
                if (((bTextBox)dataItem["Sira"].FindControl("txtSira")).Text.Trim() != String.Empty && Int16.TryParse(((bTextBox)dataItem["Sira"].FindControl("txtSira")).Text.Trim(), out tercihSira))
                {
                    ogrencidTercih.TercihSirasi = tercihSira;
                }
                obj.Add(ogrencidTercih);
            }
            if (obj.Count == 0)
            {
                return null;
            }
            return YNL.Business.YNL_XMLConverter.MakeXmlForOgrenciTercihSira(obj);
        }

        protected void btnSiraSave_OnClick(object sender, EventArgs e)
        {
            String script;
            try
            {
                // A null result means the grid had no rows, so the update is not called.
                String xmlOgrenciTercihSira = GetOgrenciTercihSira();
                if (xmlOgrenciTercihSira == null)
                {
                    script = new bMessageBox(this).getInformationMessage("OgrenciTercihRobotu_TercihSecilmediMsg");
                    ScriptManager.RegisterStartupScript(upOgrenciTercihRobotu, upOgrenciTercihRobotu.GetType(), "TercihSecilmediMsg", script, true);
                    return;
                }
                YNL.Business.Entities.OgrenciTercihleriBLL.UpdateTercihSiralariXml(xmlOgrenciTercihSira);
                script = new bMessageBox(this).getInformationMessage("OgrenciTercihRobotu_TercihSiraUpdateSuccessMsg");
                ScriptManager.RegisterStartupScript(upOgrenciTercihRobotu, upOgrenciTercihRobotu.GetType(), "OkulSecilmediMsg", script, true);
            }
            catch (Exception ex)
            {
                String message = String.Format(ResourceManager.GetString("OgrenciTercihRobotu_TercihSiraUpdateUnSuccessMsg"), ex.ToString());
                script = new bMessageBox(this).getInformationMessage(message);
                ScriptManager.RegisterStartupScript(upOgrenciTercihRobotu, upOgrenciTercihRobotu.GetType(), "OkulSecilmediMsg", script, true);
            }
        }

        #endregion

        /// <summary>
        /// Tab values "1" to "4" choose which section is shown. Tabs two to four send the strip
        /// back to index 0 when no student is selected, and the visible sections stay as they were.
        /// </summary>
        protected void RadTabStrip1_TabClick(object sender, Telerik.WebControls.TabStripEventArgs e)
        {
            switch (e.Tab.Value)
            {
                case "1":
                    // Institutions are reloaded each time the first tab is opened.
                    OgrenciSelector.LoadKurumlar();
                    divSorguKriterleri.Visible = divSonucSorgulama.Visible = divSorguSonuclari.Visible = false;
                    divOgrenciSecimi.Visible = true;
                    break;
                case "2":
                    if (ActiveOgrenciID == "")
                    {
                        RadTabStrip1.SelectedIndex = 0;
                        break;
                    }
                    divOgrenciSecimi.Visible = divSorguKriterleri.Visible = divSorguSonuclari.Visible = false;
                    divSonucSorgulama.Visible = true;
                    grdOgrenciSonuclari.Rebind();
                    break;
                case "3":
                    if (ActiveOgrenciID == "")
                    {
                        RadTabStrip1.SelectedIndex = 0;
                        break;
                    }
                    // BindSorguKriterleri keeps earlier province choices. It resets the cascade
                    // only when no province is checked.
                    BindSorguKriterleri();
                    divOgrenciSecimi.Visible = divSonucSorgulama.Visible = divSorguSonuclari.Visible = false;
                    divSorguKriterleri.Visible = true;
                    break;
                case "4":
                    if (ActiveOgrenciID == "")
                    {
                        RadTabStrip1.SelectedIndex = 0;
                        break;
                    }
                    divOgrenciSecimi.Visible = divSonucSorgulama.Visible = divSorguKriterleri.Visible = false;
                    // The list is always fetched again here, so edits made elsewhere show up on
                    // this tab.
                    FindAndBindSorguSonuclari();
                    divSorguSonuclari.Visible = true;
                    break;
                default:
                    break;
            }
        }

        private void FindAndBindSorguSonuclari()
        {
            // A null result is replaced by an empty list, so the grid binds to no rows instead of
            // keeping old data.
            grdSorguSonuclari.DataSource = YNL.Business.Entities.OgrenciTercihleriBLL.FindByOgrenciId(ActiveOgrenciID);
            if (grdSorguSonuclari.DataSource == null)
            {
                grdSorguSonuclari.DataSource = new System.Collections.ArrayList();
            }
            grdSorguSonuclari.DataBind();
        }
        #endregion
    }
}
