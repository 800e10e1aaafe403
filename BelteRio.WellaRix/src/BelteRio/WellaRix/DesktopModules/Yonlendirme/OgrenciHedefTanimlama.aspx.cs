/*
 * Lets a user record target-school goals for a student and compare them with the student's scores.
 * On the first request, Page_Load binds the lookup lists. If the logged-in account has its own
 * student record, it fixes ActiveUserID to that account; otherwise ActiveUserID is set when a row
 * is picked in OgrenciSelector. ActiveUserID lives in ViewState and gates every save, delete, grid
 * load and the second tab. The dropdowns form a chain: loadOkul fills schools, LoadOkulBolum fills
 * faculties and departments, and then LoadPuanTipleri and LoadBolumPuani refresh the score type
 * and score. Each list change re-enters that chain at its own level. Grids are refreshed by
 * nulling DataSource and calling Rebind, which makes their NeedDataSource handlers query again;
 * the CIO handler also builds a chart.
 */
namespace BelteRio.WellaRix.DesktopModules.Yonlendirme
{
    #region Using Directives
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using BelteRio.GNL.Business;
    using BelteRio.Web.ToolboxControls.Component;
    using Telerik.WebControls;
    using BelteRio.GNL.Business.Entities;
    using BelteRio.YNL.Business.Entities;
    using BelteRio.WellaRix.DesktopModules.Yonlendirme.Selectors;
    using System.Web.Services;
    using BelteRio.GNL.Enumeration;
    using BelteRio.YNL.Enumaration;
    using BelteRio.OD.Enumeration;
    using Telerik.Charting;
    using System.Drawing;
    #endregion

    public partial class OgrenciHedefTanimlama : BelteRio.GNL.Business.PortalModuleControl
    {
        #region Variables

        /// <summary>
        /// Kept in ViewState so the chosen student survives postbacks; an empty string means no
        /// student is chosen, and each action and data handler returns early on it.
        /// </summary>
        private string ActiveUserID
        {
            get
            {
                // A missing key yields "" rather than null, so callers only ever compare against
                // "".
                if (ViewState["ActiveUserID"] == null)
                    return "";

                return ViewState["ActiveUserID"].ToString();
            }
            set
            {
                ViewState["ActiveUserID"] = value;
            }
        }
        #endregion

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {

            // Lists, buttons and data sources are bound only on the first request; on postbacks
            // the controls restore from view state, and rebinding would discard the user's
            // selections.
            if (!Page.IsPostBack)
            {
                OgrenciSelector.LoadKurumlar();

                bActionbar.Add(ActionBarButtonType.New);
                // The client-side confirm returns false when the user declines, which cancels the
                // postback, so OgrenciOkulHedefDelete runs only after confirmation.
                bActionbar.Add(ActionBarButtonType.Delete, null, true, "if (!confirm('" + ResourceManager.GetString("OgrenciHedefTanimlama_Delete") + "')) return false;");

                bActionBar_HedefSave.Add(ActionBarButtonType.Save);
                bActionBar_HedefSave.Add(ActionBarButtonType.Cancel);

                bDropDownList_Il.DataTextField = IlBLL.DAL.FIELD_ILADI;
                bDropDownList_Il.DataValueField = IlBLL.DAL.FIELD_IL_ID;
                bDropDownList_Il.DataSource = IlBLL.Find();
                bDropDownList_Il.DataBind();

                // "IO" is used for OkulGrup.IlkOgretim and "LISE" for every other OkulGrubu value;
                // SinavTuru uses the same rule in LoadOkulBolum.
                this.bDropDownList_OkulTuru.EnumCategory = currentUser.OkulGrubu == OkulGrup.IlkOgretim ? "IO" : "LISE";
                this.bDropDownList_OkulTuru.DataSourceEnumCategory = typeof(HedefOkulTurleri);
                loadMeslekler();

                // When the logged-in UserID resolves to an OgrenciID, the selector is hidden and
                // the account's own UserID becomes ActiveUserID; otherwise ActiveUserID stays
                // empty and the action bar keeps its markup visibility until a student is picked.
                OgrencilerBLL oBLL = new OgrencilerBLL();
                oBLL.GetByUserID(this.currentUser.Kullanici.UserID);

                if (!string.IsNullOrEmpty(oBLL.OgrenciID))
                {
                    tdOgrenciSelector.Visible = false;
                    ActiveUserID = this.currentUser.Kullanici.UserID;
                    bActionbar.Visible = true;
                }
            }
            // Attached on every request, postbacks included, because event subscriptions are not
            // kept between requests; attaching only on the first load would miss selections.
            OgrenciSelector.rowSelectedEvent += new BelteRio.WellaRix.DesktopModules.Yonlendirme.Selectors.GenelOgrenciSelector.delegateRowSelected(OgrenciSelector_rowSelectedEvent);

            // Each tab's current Text is passed to ResourceManager.GetString, and the result is
            // used as both the displayed text and the tooltip.
            for (int i = 0; i < RadTabStrip1.Tabs.Count; i++)
            {
                string dil = ResourceManager.GetString(RadTabStrip1.Tabs[i].Text);
                RadTabStrip1.Tabs[i].Text = dil;
                RadTabStrip1.Tabs[i].ToolTip = dil;
            }
        }
        /// <summary>
        /// The action bar is hidden first, so it stays hidden when the selected key is not
        /// FIELD_OGRENCIID. Only student rows set ActiveUserID, update the panel title
        /// (TCKimlikNo-Adi Soyadi) and reload the goals grid.
        /// </summary>
        private void OgrenciSelector_rowSelectedEvent(string RowKey, string RowValue)
        {
            bActionbar.Visible = false;
            if (RowKey == OgrencilerBLL.DAL.FIELD_OGRENCIID)
            {
                OgrencilerBLL oBLL = new OgrencilerBLL();
                oBLL.Get(RowValue, true);

                bPanelOgrenci.Text = oBLL.KisilerBLL.TCKimlikNo.ToString() + "-" + oBLL.KisilerBLL.Adi + " " + oBLL.KisilerBLL.Soyadi;

                ActiveUserID = oBLL.PortalUsersBLL.UserID;

                // Nulling DataSource and calling Rebind makes C2_NeedDataSource query again with
                // the new ActiveUserID.
                C2.DataSource = null;
                C2.Rebind();

                bActionbar.Visible = true;
            }
        }
        /// <summary>
        /// Returns without saving when no student is chosen or the score box holds no decimal. Each
        /// call creates a new GUID key, so saving the same selection twice stores two rows.
        /// </summary>
        private void SaveOgrenciHedef()
        {
            if (ActiveUserID == "")
                return;

            if (!bTextBox_HedefBolumPuani.DecimalValue.HasValue)
                return;

            OgrenciOkulHedefleriBLL oBLL = new OgrenciOkulHedefleriBLL();
            oBLL.OgrenciOkulHedefID = Guid.NewGuid().ToString();
            oBLL.UserID = ActiveUserID;
            oBLL.HedefOkulBolumID = this.bDropDownList_HedefBolum.SelectedValueInt32;
            oBLL.OkulHedefSinavTurID = (HedefOkulSinavTurleri)this.bDropDownList_SinavTuru.SelectedValueInt32;

            // IlkOgretim goals store no PuanTipID; for other groups it is cast from the PuanTuru
            // dropdown value.
            if (currentUser.OkulGrubu == OkulGrup.IlkOgretim)
            {
                oBLL.PuanTipID = null;
            }
            else
            {
                oBLL.PuanTipID = (PuanTipleri)this.bDropDownList_PuanTuru.SelectedValueInt32;
            }
            oBLL.MinPuan = bTextBox_HedefBolumPuani.DecimalValue.Value;
            oBLL.Sira = null;
            oBLL.Save();

            // Reloads the goals grid so the new row appears; the new-goal panel stays open for
            // further entries.
            C2.DataSource = null;
            C2.Rebind();
        }
        /// <summary>
        /// Opens the new-goal form and fills the school list from the current Il, OkulTuru and
        /// Meslek filters, which cascades into departments and scores.
        /// </summary>
        private void OgrenciOkulHedefSelect()
        {

            if (ActiveUserID == "")
                return;

            aspPanel_YeniHedef.Visible = true;
            loadOkul();
        }
        private void OgrenciOkulHedefDelete()
        {
            if (ActiveUserID == "")
                return;

            // Only the first selected row is deleted, identified by its OgrenciOkulHedefID cell;
            // with no selection nothing happens.
            if (C2.SelectedItems.Count > 0)
            {
                GridDataItem item = (GridDataItem)C2.SelectedItems[0];

                OgrenciOkulHedefleriBLL oBLL = new OgrenciOkulHedefleriBLL();
                oBLL.Delete(item["OgrenciOkulHedefID"].Text);

                C2.DataSource = null;
                C2.Rebind();
            }
        }

        private void loadOkulFakulteBolumleri()
        {
            // Any value at or below zero, such as -1 for an empty selection, becomes 0 before the
            // query. The same rule appears in LoadOkulBolum and loadOkul.
            int meslekId = bDropDownList_Meslek.SelectedValueInt32;

            if (meslekId <= 0)
                meslekId = 0;


            bDropDownList_HedefBolum.DataTextField = HedefOkulBolumleriBLL.DAL.SP_FIELD_BOLUMADI_PUANI;
            bDropDownList_HedefBolum.DataValueField = HedefOkulBolumleriBLL.DAL.FIELD_HEDEFOKULBOLUMID;
            bDropDownList_HedefBolum.DataSource = new HedefOkulBolumleriBLL().FindHedefOkulBolumleri_ByHedefOkulIDMeslekIDFakulteID(this.bDropDownList_HedefOkul.SelectedValueInt32, meslekId, this.bDropDownList_Fakulte.SelectedValueInt32);
            bDropDownList_HedefBolum.DataBind();
        }

        private void LoadOkulBolum()
        {
            // -1 from SelectedValueInt32 is treated as no school chosen, and the dependent
            // department and faculty lists are emptied.
            if (bDropDownList_HedefOkul.SelectedValueInt32 == -1)
            {
                bDropDownList_HedefBolum.Items.Clear();
                bDropDownList_Fakulte.Items.Clear();
            }
            else
            {
                // IlkOgretim goals have no faculty level, so departments are filtered by school
                // alone.
                if (currentUser.OkulGrubu == OkulGrup.IlkOgretim)
                {
                    bDropDownList_HedefBolum.DataTextField = HedefOkulBolumleriBLL.DAL.SP_FIELD_BOLUMADI_PUANI;
                    bDropDownList_HedefBolum.DataValueField = HedefOkulBolumleriBLL.DAL.FIELD_HEDEFOKULBOLUMID;
                    bDropDownList_HedefBolum.DataSource = new HedefOkulBolumleriBLL().FindHedefOkulBolumleri_ByHedefOkulID(this.bDropDownList_HedefOkul.SelectedValueInt32);
                    bDropDownList_HedefBolum.DataBind();
                }
                else
                {
                    // For other groups, faculties are filtered by school and Meslek.
                    // loadOkulFakulteBolumleri must run after that DataBind because it reads the
                    // faculty selection just bound.
                    this.trFakulte.Visible = true;

                    int meslekId = bDropDownList_Meslek.SelectedValueInt32;

                    if (meslekId <= 0)
                        meslekId = 0;

                    bDropDownList_Fakulte.DataTextField = FakultelerBLL.DAL.FIELD_FAKULTEADI;
                    bDropDownList_Fakulte.DataValueField = FakultelerBLL.DAL.FIELD_FAKULTEID;
                    bDropDownList_Fakulte.DataSource = new FakultelerBLL().Find_ByHedefOkulIDMeslekID(this.bDropDownList_HedefOkul.SelectedValueInt32, meslekId);
                    bDropDownList_Fakulte.DataBind();

                    this.loadOkulFakulteBolumleri();



                }
                // Exam type categories are set only when a school is chosen, using the same
                // IO/LISE rule as OkulTuru.
                this.bDropDownList_SinavTuru.EnumCategory = currentUser.OkulGrubu == OkulGrup.IlkOgretim ? "IO" : "LISE";
                this.bDropDownList_SinavTuru.DataSourceEnumCategory = typeof(HedefOkulSinavTurleri);

            }

            // These run even after the lists are cleared, so the score type list is rebuilt and
            // the score box falls back to "0".
            LoadPuanTipleri();
            LoadBolumPuani();
        }

        private void LoadBolumPuani()
        {
            // Defaults to "0", then takes the selected department's MinPuan. The user may edit it,
            // since SaveOgrenciHedef reads this box.
            bTextBox_HedefBolumPuani.Text = "0";

            if (bDropDownList_HedefBolum.SelectedValueInt32 != -1)
            {
                int hedefBolumId = bDropDownList_HedefBolum.SelectedValueInt32;
                HedefOkulBolumleriBLL oBLL = new HedefOkulBolumleriBLL();
                oBLL.Get(hedefBolumId);
                bTextBox_HedefBolumPuani.Text = oBLL.MinPuan.ToString();
            }
        }

        private void LoadPuanTipleri()
        {
            // The score type row is shown only for LisedenSonrasi; the items are cleared so the
            // category switch below starts from an empty list.
            trPuanTipi.Visible = currentUser.OkulGrubu == OkulGrup.LisedenSonrasi;

            bDropDownList_PuanTuru.Items.Clear();

            if (currentUser.OkulGrubu == OkulGrup.LisedenSonrasi)
            {
                // A MESEM exam type selects the category of PuanTipleri.MesemPuani; any other exam
                // type selects the category of YGSPuani.
                bDropDownList_PuanTuru.EnumCategory = bDropDownList_SinavTuru.SelectedValueInt32 == (int)HedefOkulSinavTurleri.MESEM ? ResourceManager.GetEnumCategory(typeof(PuanTipleri), PuanTipleri.MesemPuani) : ResourceManager.GetEnumCategory(typeof(PuanTipleri), PuanTipleri.YGSPuani);
                bDropDownList_PuanTuru.DataSourceEnumCategory = typeof(PuanTipleri);
            }

        }

        private void loadOkul()
        {

            // Schools are cleared only when Il is 0 and Meslek is at or below 0. If either is set,
            // both are sent to the query; for example, Il 0 with Meslek 5 queries with 0 and 5.
            if (bDropDownList_Il.SelectedValueInt32 == 0 && bDropDownList_Meslek.SelectedValueInt32 <= 0)
            {
                bDropDownList_HedefOkul.Items.Clear();
            }
            else
            {
                int meslekId = bDropDownList_Meslek.SelectedValueInt32;

                if (meslekId <= 0)
                    meslekId = 0;

                bDropDownList_HedefOkul.DataTextField = HedefOkullarBLL.DAL.FIELD_HEDEFOKULADI;
                bDropDownList_HedefOkul.DataValueField = HedefOkullarBLL.DAL.FIELD_HEDEFOKULID;
                bDropDownList_HedefOkul.DataSource = new OgrenciOkulHedefleriBLL().FindHedefOkullar_ByIlIDHedefOkulTurIDMeslekID(bDropDownList_Il.SelectedValueInt32, bDropDownList_OkulTuru.SelectedValueInt32, meslekId);
                bDropDownList_HedefOkul.DataBind();
            }

            // Always refreshes the dependent lists, so a change at this level never leaves stale
            // departments or scores.
            LoadOkulBolum();


        }

        private void loadMeslekler()
        {

            // Groups other than LisedenSonrasi get one blank item with value "0" and the Meslek
            // row is left as it is, so later reads of the Meslek selection give 0.
            if (currentUser.OkulGrubu != OkulGrup.LisedenSonrasi)
            {
                bDropDownList_Meslek.Items.Add(new ListItem("", "0"));
                return;
            }


            trMeslek.Visible = true;

            bDropDownList_Meslek.DataTextField = MesleklerBLL.DAL.FIELD_MESLEKADI;
            bDropDownList_Meslek.DataValueField = MesleklerBLL.DAL.FIELD_MESLEKID;
            bDropDownList_Meslek.DataSource = new MesleklerBLL().Find();
            bDropDownList_Meslek.DataBind();

        }
        private void loadHedefIzleme()
        {
            // Shows aspPanel_IO for IlkOgretim and aspPanel_LISE otherwise, preselects the first
            // tracking option, and rebinds only the grid of the visible panel.
            aspPanel_HedefIzleme.Visible = true;

            aspPanel_IO.Visible = currentUser.OkulGrubu == OkulGrup.IlkOgretim;
            aspPanel_LISE.Visible = !aspPanel_IO.Visible;


            bRadioButtonList_SBSOptions.DataSourceEnum = typeof(SBSHedefIzlemeYontemleri);
            bRadioButtonList_SBSOptions.SelectedIndex = 0;

            if (currentUser.OkulGrubu == OkulGrup.IlkOgretim)
            {
                CIO.DataSource = null;
                CIO.Rebind();
            }
            else
            {
                CL.DataSource = null;
                CL.Rebind();
            }

        }
        #endregion

        #region Events

        #region C1

        protected void C2_NeedDataSource(Object sender, GridNeedDataSourceEventArgs e)
        {

            // With no student, DataSource is left unset and the grid shows nothing.
            if (ActiveUserID == "")
                return;

            C2.DataSource = new OgrenciOkulHedefleriBLL().FindOgrenciOkulHedefleri_ByUserID(ActiveUserID);
        }
        #endregion

        #region CIO

        protected void CIO_NeedDataSource(Object sender, GridNeedDataSourceEventArgs e)
        {
            if (ActiveUserID == "")
                return;

            // The radio value is parsed with Convert.ToInt16 and cast to SBSHedefIzlemeYontemleri.
            // The dataset goes to CIO for IlkOgretim and to CL for other groups.
            DataSet ds = new OgrenciOkulHedefleriBLL().PRC_YNL_FindOgrenciOkulHedefleri_ByUserIDHedefIzlemeYontemID(ActiveUserID, (SBSHedefIzlemeYontemleri)Convert.ToInt16(bRadioButtonList_SBSOptions.SelectedValue));
            if (currentUser.OkulGrubu == OkulGrup.IlkOgretim)
            {
                CIO.DataSource = ds;
            }
            else
            {
                CL.DataSource = ds;
            }

            // A new chart is built on every bind; Clear before Add at the end keeps exactly one
            // chart in aspPanel_HedefGrafik.
            RadChart radChart = new RadChart();
            radChart.ID = "c";
            radChart.Skin = "Web20";
            radChart.IntelligentLabelsEnabled = true;

            radChart.ChartTitle.TextBlock.Text = ResourceManager.GetString("HedefTanimlama_OgrenciHedef");
            radChart.ChartTitle.TextBlock.Appearance.TextProperties.Font = new Font("Tahoma", 8, FontStyle.Bold);

            radChart.PlotArea.XAxis.Clear();
            radChart.Width = Unit.Pixel(550);
            radChart.Height = Unit.Pixel(230);

            radChart.PlotArea.Appearance.Dimensions.Margins.Bottom = Telerik.Charting.Styles.Unit.Pixel(30);
            radChart.PlotArea.Appearance.Dimensions.Margins.Top = Telerik.Charting.Styles.Unit.Pixel(30);
            radChart.PlotArea.Appearance.Dimensions.Margins.Left = Telerik.Charting.Styles.Unit.Pixel(30);
            radChart.PlotArea.Appearance.Dimensions.Margins.Right = Telerik.Charting.Styles.Unit.Pixel(100);

            radChart.PlotArea.XAxis.Appearance.TextAppearance.TextProperties.Font = new Font("Tahoma", 7);
            radChart.PlotArea.YAxis.Appearance.TextAppearance.TextProperties.Font = new Font("Tahoma", 7);

            radChart.Legend.Appearance.Location = Telerik.Charting.Styles.LabelLocation.OutsidePlotArea;
            radChart.Legend.Appearance.ItemTextAppearance.TextProperties.Font = new Font("Tahoma", 7);
            radChart.Legend.Visible = true;


            // A bar series holds MinPuan and a spline series holds OgrenciPuani. The loop adds one
            // point to each and one axis label per row of the first table, so bars, line points
            // and labels line up by row index.
            ChartSeries chartSeries = radChart.CreateSeries("Hedef Puan", Color.Blue, Color.Blue, Telerik.Charting.ChartSeriesType.Bar);
            ChartSeries chartSeries2 = radChart.CreateSeries("Alınan Puan", Color.Red, Color.Red, Telerik.Charting.ChartSeriesType.Spline);

            chartSeries.Appearance.LabelAppearance.Visible = true;
            chartSeries.Appearance.PointMark.Visible = true;
            chartSeries.Appearance.PointMark.FillStyle.MainColor = chartSeries.Appearance.FillStyle.MainColor;
            chartSeries.Appearance.PointMark.FillStyle.FillType = Telerik.Charting.Styles.FillType.Solid;
            chartSeries.Appearance.LineSeriesAppearance.Width = 2;
            chartSeries.Appearance.TextAppearance.TextProperties.Font = new Font("Tahoma", 7);

            chartSeries2.Appearance.LabelAppearance.Visible = true;
            chartSeries2.Appearance.PointMark.Visible = true;
            chartSeries2.Appearance.PointMark.FillStyle.MainColor = chartSeries2.Appearance.FillStyle.MainColor;
            chartSeries2.Appearance.PointMark.FillStyle.FillType = Telerik.Charting.Styles.FillType.Solid;
            chartSeries2.Appearance.LineSeriesAppearance.Width = 2;
            chartSeries2.Appearance.TextAppearance.TextProperties.Font = new Font("Tahoma", 7);


            for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
            {
                DataRow dr = ds.Tables[0].Rows[j];

                // Both cells must hold decimal values; the unboxing cast throws
                // InvalidCastException on DBNull or on any other type.
                chartSeries.AddItem(Convert.ToDouble(((decimal)dr["MinPuan"])));
                chartSeries2.AddItem(Convert.ToDouble(((decimal)dr["OgrenciPuani"])));

                string etiket;
                // Labels use the faculty name for LisedenSonrasi and the school name for other
                // groups.
                if (currentUser.OkulGrubu == OkulGrup.LisedenSonrasi)
                {
                    etiket = dr[FakultelerBLL.DAL.FIELD_FAKULTEADI].ToString();
                }
                else
                {
                    etiket = dr[HedefOkullarBLL.DAL.FIELD_HEDEFOKULADI].ToString();
                }
                // Labels are cut to their first 15 characters; a 20-character name keeps
                // characters 0 to 14.
                radChart.PlotArea.XAxis.AddItem(etiket.Length > 15 ? etiket.Substring(0, 15) : etiket);

            }
            // Auto-scaling is turned off on the X axis so the manually added labels are shown; the
            // Y axis scales to the scores.
            radChart.PlotArea.XAxis.AutoScale = false;
            radChart.PlotArea.XAxis.LayoutMode = Telerik.Charting.Styles.ChartAxisLayoutMode.Inside;
            radChart.PlotArea.YAxis.AutoScale = true;

            aspPanel_HedefGrafik.Controls.Clear();
            aspPanel_HedefGrafik.Controls.Add(radChart);
        }
        /// <summary>
        /// Loads the detail rows for the expanded goal, using the parent row's OgrenciOkulHedefID
        /// cell and the currently selected tracking option.
        /// </summary>
        protected void CIO_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
        {
            GridDataItem parentItem = e.DetailTableView.ParentItem;
            string OgrenciOkulHedefID = parentItem[OgrenciOkulHedefleriBLL.DAL.FIELD_OGRENCIOKULHEDEFID].Text;

            e.DetailTableView.DataSource = new OgrenciOkulHedefleriBLL().FindOgrenciOkulHedefleri_ByOgrenciOkulHedefIDHedefIzlemeYontemID(OgrenciOkulHedefID, (SBSHedefIzlemeYontemleri)Convert.ToInt16(bRadioButtonList_SBSOptions.SelectedValue));
        }
        #endregion




        protected void bActionbar_ActionBarClick(ActionBarEventArgs e)
        {
            // New opens the goal form and Delete removes the selected goal; any other button type
            // is ignored.
            switch (e.Button.Type)
            {
                case ActionBarButtonType.New:
                    OgrenciOkulHedefSelect();
                    break;
                case ActionBarButtonType.Delete:
                    OgrenciOkulHedefDelete();
                    break;
            }
        }
        protected void bActionbar_HedefSave_ActionBarClick(ActionBarEventArgs e)
        {
            // Cancel hides the form without saving. Save stores the goal and leaves the form open.
            switch (e.Button.Type)
            {
                case ActionBarButtonType.Cancel:
                    aspPanel_YeniHedef.Visible = false;
                    break;
                case ActionBarButtonType.Save:
                    SaveOgrenciHedef();
                    break;
            }
        }
        /// <summary>
        /// Changing Il, OkulTuru or Meslek reruns the whole chain from schools downward.
        /// </summary>
        protected void bDropDownList_Il_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadOkul();
        }
        protected void bDropDownList_OkulTuru_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadOkul();
        }

        /// <summary>
        /// A school change refills faculties, departments, exam types, score types and the score.
        /// </summary>
        protected void bDropDownList_HedefOkul_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadOkulBolum();
        }

        /// <summary>
        /// Only the score type list depends on the exam type, so nothing else is refreshed.
        /// </summary>
        protected void bDropDownList_SinavTuru_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadPuanTipleri();

        }

        protected void bDropDownList_HedefBolum_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadBolumPuani();
        }

        protected void bDropDownList_Meslek_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadOkul();
        }

        /// <summary>
        /// A faculty change refreshes only the department list; the score box and score types keep
        /// their values.
        /// </summary>
        protected void bDropDownList_Fakulte_SelectedIndexChanged(object sender, EventArgs e)
        {

            loadOkulFakulteBolumleri();

        }

        protected void RadTabStrip1_TabClick(object sender, TabStripEventArgs e)
        {

            // Both panels are hidden first, so only the clicked tab's panel ends up visible.
            aspPanel_HedefTanimlama.Visible = false;
            aspPanel_HedefIzleme.Visible = false;

            switch (e.Tab.Value)
            {
                case "1":
                    aspPanel_HedefTanimlama.Visible = true;

                    // Returning to the first tab closes the new-goal form and reloads the goals
                    // list.
                    aspPanel_YeniHedef.Visible = false;
                    C2.DataSource = null;
                    C2.Rebind();

                    break;
                case "2":

                    // Without a chosen student, the strip is reset to the first tab and both
                    // panels stay hidden until a tab is clicked again.
                    if (ActiveUserID == "")
                    {
                        RadTabStrip1.SelectedIndex = 0;
                        break;
                    }

                    loadHedefIzleme();

                    break;
            }

        }
        /// <summary>
        /// Forces CIO_NeedDataSource to run again, which re-queries with the new option and
        /// rebuilds the chart.
        /// </summary>
        protected void bRadioButtonList_SBSOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            CIO.DataSource = null;
            CIO.Rebind();
        }
        #endregion
    }
}
