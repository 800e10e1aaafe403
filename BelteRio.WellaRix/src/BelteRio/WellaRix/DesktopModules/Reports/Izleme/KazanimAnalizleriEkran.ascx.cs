/*
 * Drives a school performance report with four tabs, each showing either a drill-down grid of
 * success results or line charts built from the same performance queries. The selected tab decides
 * which grid is shown and rebound. Each grid's detail-bind handler works out the drill-down level
 * from the detail table's first data key, reads the parent row's IDs from its cells and asks
 * PerformansBLL for the next level's DataSet. Row selection in the third and fourth tab grids
 * calls chart builders. These write a print header into a panel, which clears it first, and then
 * append one or more charts. The order radio list and the exam-type drop-down feed a flag and an
 * exam type into most queries, and changing either rebinds the current view.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.WebControls;
using Telerik.Charting;
using System.Drawing;
using BelteRio.GNL.Business.Entities;
using BelteRio.IZL.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Enumeration;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business;

namespace BelteRio.WellaRix.DesktopModules.Reports.Izleme
{
    public partial class KazanimAnalizleriEkran : BelteRio.GNL.Business.PortalModuleControl
    {
        #region| FIELDS |
        /// <summary>
        /// Scratch values written by the detail-bind and selection handlers while they read parent
        /// rows. As instance fields of a page control they start fresh on every request, so nothing
        /// here carries from one postback to the next.
        /// </summary>
        private string okulID = "";
        private string sinavID = "";
        private string dersID = "";
        /// <summary>
        /// Default year, used only until a detail bind parses a year from a parent row.
        /// </summary>
        private EgitimYillari egitimYili = EgitimYillari.YYYY2009_2010;

        /// <summary>
        /// Options bound to the order radio list. The handlers only test whether the list's first
        /// item is selected and pass that as a boolean to the queries.
        /// </summary>
        private enum IZLBasariSirasi
        {
            [System.ComponentModel.Description("OkulSirali")]
            OkulSirali = 1,

            [System.ComponentModel.Description("BasariSirali")]
            BasariSirali = 2,

        }
        #endregion
        #region| Page Events |
        protected void Page_Load(object sender, EventArgs e)
        {
            // Filter controls are set up only on the first request; the school label below is
            // refreshed on every request.
            if (!Page.IsPostBack)
            {
                bRadioButtonList_BasariSirasi.DataSourceEnum = typeof(IZLBasariSirasi);
                // Starts with the second radio item selected, so on first load every query gets
                // false for the order flag.
                bRadioButtonList_BasariSirasi.Items[1].Selected = true;
                // The ambient string depends only on whether the user's school group is Orta; any
                // other group gets "LISE".
                bDropDownList_Sinavlar.EnumAmbient = currentUser.OkulGrubu == OkulGrup.Orta ? "IO" : "LISE";
                bDropDownList_Sinavlar.addDataSourceWithBlankCategory = true;
                bDropDownList_Sinavlar.EnumCategory = "Admins";
                bDropDownList_Sinavlar.DataSourceEnumCategory = typeof(SinavTurleri);

                // Each tab's design-time text is treated as a resource key and replaced, together
                // with its tooltip, by the resolved string.
                for (int i = 0; i < RadTabStrip1.Tabs.Count; i++)
                {
                    string resValue = BelteRio.GNL.Business.ResourceManager.GetString(RadTabStrip1.Tabs[i].Text);
                    RadTabStrip1.Tabs[i].Text = resValue;
                    RadTabStrip1.Tabs[i].ToolTip = resValue;
                }

            }
            bLabelOkulAdi.Text = currentUser.ALRINIAKodu.ToString() + " " + currentUser.OkulAdi;
        }
        #endregion



        /// <summary>
        /// The grid to fill comes from the selected tab's value, not from the sender, so one
        /// handler can serve any grid wired to it. Whichever grid is picked gets the same
        /// institution-wide result set, filtered by the exam type and the order flag.
        /// </summary>
        protected void C2_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
        {
            #region|Grid Data Iceriklerini Doldurma|
            bGrid bgridCurrent = null;
            switch (this.RadTabStrip1.SelectedTab.Value)
            {
                case "1":
                    bgridCurrent = C2;
                    break;
                case "2":
                    bgridCurrent = CD;
                    break;
                case "3":
                    bgridCurrent = CK;
                    break;
                case "4":
                    bgridCurrent = CS;
                    break;
                // Any other tab value leaves bgridCurrent null, and the assignment below then
                // throws a NullReferenceException.
                default:
                    break;
            }
            bgridCurrent.DataSource = new PerformansBLL().FindGenelSinavBasarilari_ByKurumID(currentUser.RealKurumID, bRadioButtonList_BasariSirasi.Items[0].Selected, (BelteRio.SNV.Enumeration.SinavTurleri)bDropDownList_Sinavlar.SelectedValueInt32);
            #endregion
        }


        /// <summary>
        /// Feeds each nested level of the CD grid. The level is recognised by the detail table's
        /// first data key, and the IDs come from cells of the parent row, which already carries the
        /// keys of every level above it. Example: for a detail keyed by the year ID, the parent row
        /// holds the school and lesson cells, so the query gets (okulID, dersID).
        /// </summary>
        protected void CD_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
        {
            DataSet dataSource = null;
            GridDataItem dataItem = (GridDataItem)e.DetailTableView.ParentItem;
            string keyName = e.DetailTableView.DataKeyNames[0];
            switch (keyName)
            {
                // The guard form "case var _ when" compares against key-name fields that need not
                // be compile-time constants, which plain case labels would require.
                case var _ when keyName == BelteRio.GNL.Business.OkulBLL.DAL.FIELD_OKUL_ID:
                    okulID = dataItem[OkulBLL.DAL.FIELD_OKUL_ID].Text;
                    dataSource = new PerformansBLL().FindOkulDersBasarilari_ByOkulID(okulID);
                    break;
                case var _ when keyName == BelteRio.GNL.Business.EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID:
                    okulID = dataItem[OkulBLL.DAL.FIELD_OKUL_ID].Text;
                    dersID = dataItem[DersBLL.DAL.FIELD_DERS_ID].Text;
                    dataSource = new PerformansBLL().FindOkulDersEgitimYiliBasarilari_ByOkulIDDersID(okulID, dersID);
                    break;
                case var _ when keyName == BelteRio.GNL.Business.Entities.SiniflarBLL.DAL.FIELD_SINIFID:
                    okulID = dataItem[OkulBLL.DAL.FIELD_OKUL_ID].Text;
                    dersID = dataItem[DersBLL.DAL.FIELD_DERS_ID].Text;
                    // The year cell text is parsed as Int16 and cast to EgitimYillari. Non-numeric
                    // text throws FormatException.
                    egitimYili = (EgitimYillari)Convert.ToInt16(dataItem[EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID].Text);
                    dataSource = new PerformansBLL().FindOkulDersEgitimYiliSinifBasarilari_ByOkulIDDersIDEgitimYiliID(okulID, dersID, egitimYili);
                    break;
                case var _ when keyName == BelteRio.GNL.Business.Entities.PortalUsersBLL.DAL.FIELD_USERID:
                    okulID = dataItem[OkulBLL.DAL.FIELD_OKUL_ID].Text;
                    dersID = dataItem[DersBLL.DAL.FIELD_DERS_ID].Text;
                    egitimYili = (EgitimYillari)Convert.ToInt16(dataItem[EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID].Text);
                    // A blank grid cell can render as "&nbsp;". HtmlDecode turns that into a
                    // non-breaking space, and Trim removes it, so the test below maps a blank
                    // class to null instead of passing whitespace on.
                    string sinifID = Server.HtmlDecode(dataItem[SiniflarBLL.DAL.FIELD_SINIFID].Text).Trim();
                    if (sinifID == "") sinifID = null;
                    dataSource = new PerformansBLL().FindOgrenciDersEgitimYiliBasarilari_ByOkulIDDersIDEgitimYiliIDSinifID(okulID, dersID, egitimYili, sinifID, bRadioButtonList_BasariSirasi.Items[0].Selected);
                    break;
                // The student-exam level ignores the school and reads the user ID from the parent
                // row instead.
                case var _ when keyName == BelteRio.SNV.Business.Entities.SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID:
                    dersID = dataItem[DersBLL.DAL.FIELD_DERS_ID].Text;
                    egitimYili = (EgitimYillari)Convert.ToInt16(dataItem[EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID].Text);
                    string useriD = dataItem[PortalUsersBLL.DAL.FIELD_USERID].Text;
                    dataSource = new PerformansBLL().FindOgrenciDersEgitimYiliSinavlari_ByDersIDEgitimYiliIDUserID(dersID, egitimYili, useriD);
                    break;
                default:
                    break;
            }
            // An unrecognised key leaves dataSource null, so that detail table is bound to
            // nothing.
            e.DetailTableView.DataSource = dataSource;
        }


        /// <summary>
        /// Feeds the C2 grid's levels: school, then exam, then class, then student exam. The school
        /// and exam fields are cleared first, so a level that does not set them cannot carry values
        /// from an earlier bind in the same request.
        /// </summary>
        protected void C2_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
        {
            DataSet dataSource = null;
            this.okulID = "";
            this.sinavID = "";
            GridDataItem dataItem = (GridDataItem)e.DetailTableView.ParentItem;
            string keyName = e.DetailTableView.DataKeyNames[0];
            switch (keyName)
            {
                case var _ when keyName == BelteRio.GNL.Business.OkulBLL.DAL.FIELD_OKUL_ID:
                    okulID = dataItem[OkulBLL.DAL.FIELD_OKUL_ID].Text;
                    // At the school level the results are filtered by the exam type currently
                    // chosen in the drop-down.
                    dataSource = new PerformansBLL().FindOkulSinavBasarilari_ByOkulID(okulID,(SinavTurleri)bDropDownList_Sinavlar.SelectedValueInt32);
                    break;
                case var _ when keyName == BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID:
                    okulID = dataItem[OkulBLL.DAL.FIELD_OKUL_ID].Text;
                    sinavID = dataItem[BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID].Text;
                    dataSource = new PerformansBLL().SinavSinifBasarilari_FindBySinavIDOkulID(sinavID, okulID, bRadioButtonList_BasariSirasi.Items[0].Selected);
                    break;
                case var _ when keyName == BelteRio.GNL.Business.Entities.SiniflarBLL.DAL.FIELD_SINIFID:
                    okulID = dataItem[OkulBLL.DAL.FIELD_OKUL_ID].Text;
                    sinavID = dataItem[BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID].Text;
                    string sinifID = Server.HtmlDecode(dataItem[BelteRio.GNL.Business.Entities.SiniflarBLL.DAL.FIELD_SINIFID].Text).Trim();
                    if (sinifID == "") sinifID = null;
                    dataSource = new PerformansBLL().SinavSinifOgrenciBasarilari_FindBySinavIDOkulIDSinifID(sinavID, okulID, sinifID, bRadioButtonList_BasariSirasi.Items[0].Selected);
                    break;
                case var _ when keyName == BelteRio.SNV.Business.Entities.SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID:
                    // The student exam ID is decoded and trimmed like the class ID, but a blank
                    // value stays an empty string rather than becoming null.
                    string sinavOgrenciID = Server.HtmlDecode(dataItem[BelteRio.SNV.Business.Entities.SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID].Text).Trim();
                    dataSource = new PerformansBLL().SinavOgrenciBasarisi_FindBySinavOgrenciID(sinavOgrenciID);
                    break;
                default:
                    break;
            }
            e.DetailTableView.DataSource = dataSource;
        }

        /// <summary>
        /// Feeds the CS grid's levels: school, then grade level, then class. Each level uses the
        /// user's current year, not a year read from the row.
        /// </summary>
        protected void CS_DetailTableDataBind(object source, GridDetailTableDataBindEventArgs e)
        {
            DataSet dataSource = null;
            GridDataItem dataItem = (GridDataItem)e.DetailTableView.ParentItem;
            string keyName = e.DetailTableView.DataKeyNames[0];
            switch (keyName)
            {
                case var _ when keyName == BelteRio.GNL.Business.OkulBLL.DAL.FIELD_OKUL_ID:
                    okulID = dataItem[OkulBLL.DAL.FIELD_OKUL_ID].Text;
                    dataSource = new PerformansBLL().FindOkulEgitimYiliSeviyeBasarilari_ByOkulIDEgitimYiliID(okulID, currentUser.EgitimYili);
                    break;
                case var _ when keyName == BelteRio.GNL.Business.Entities.OkulSeviyeleriBLL.DAL.FIELD_SEVIYEID:
                    okulID = dataItem[OkulBLL.DAL.FIELD_OKUL_ID].Text;
                    // The grade-level cell is parsed as Int16 and cast to Seviyeler. It throws
                    // FormatException if the cell is not numeric.
                    Seviyeler seviyeID = (Seviyeler)Convert.ToInt16(dataItem[BelteRio.GNL.Business.Entities.OkulSeviyeleriBLL.DAL.FIELD_SEVIYEID].Text);
                    dataSource = new PerformansBLL().FindOkulEgitimYiliSeviyeSinifBasarilari_ByOkulIDEgitimYiliIDSeviyeID(okulID, currentUser.EgitimYili, seviyeID);
                    break;
                case var _ when keyName == BelteRio.GNL.Business.Entities.SiniflarBLL.DAL.FIELD_SINIFID:
                    string sinifID = dataItem[BelteRio.GNL.Business.Entities.SiniflarBLL.DAL.FIELD_SINIFID].Text;
                    dataSource = new PerformansBLL().FindSinifOgrencileri_BySinifIDEgitimYiliID(sinifID, currentUser.EgitimYili, bRadioButtonList_BasariSirasi.Items[0].Selected);
                    break;
                default:
                    break;
            }
            e.DetailTableView.DataSource = dataSource;
        }


        /// <summary>
        /// Uses only the first selected row, so it expects at least one selected item. The locals
        /// hide the fields of the same names, so the fields stay untouched here.
        /// </summary>
        protected void CK_SelectedIndexChanged(object sender, EventArgs e)
        {
            var item = CK.SelectedItems[0] as GridDataItem;
            string okulID = item[OkulBLL.DAL.FIELD_OKUL_ID].Text;
            string dersID = "";
            // A row that cannot expand is treated as a lesson row and draws one chart per class
            // for that lesson. An expandable row draws one chart per lesson for the school.
            if (!item.CanExpand)
            {
                dersID = item[BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERS_ID].Text;
                loadDersSinifBasariGrafikleri(okulID, dersID);
            }
            else
                loadDersBasariGrafikleri(okulID);
        }

        /// <summary>
        /// The chart drawn depends on the key of the table the selected row sits in, found through
        /// item.Parent.Parent. The student panel is hidden first so that only the class-level case
        /// can show it.
        /// </summary>
        protected void CS_SelectedIndexChanged(object sender, EventArgs e)
        {
            var item = CS.SelectedItems[0] as GridDataItem;
            string key = ((GridTableView)item.Parent.Parent).DataKeyNames[0];
            OgrenciIzlemeDers.Visible = false;
            switch (key)
            {
                // Rows of the table keyed by school name draw the grade-level chart for that
                // school.
                case var _ when key == BelteRio.GNL.Business.OkulBLL.DAL.FIELD_OKULADI:
                    okulID = item[OkulBLL.DAL.FIELD_OKUL_ID].Text;
                    loadOkulSeviyeBasariGrafikleri(okulID);
                    break;
                case var _ when key == BelteRio.GNL.Business.OkulBLL.DAL.FIELD_OKUL_ID:
                    okulID = item[OkulBLL.DAL.FIELD_OKUL_ID].Text;
                    Seviyeler seviyeID = (Seviyeler)Convert.ToInt16(item[BelteRio.GNL.Business.Entities.OkulSeviyeleriBLL.DAL.FIELD_SEVIYEID].Text);
                    loadOkulSeviyeSinifBasariGrafikleri(okulID, seviyeID);
                    break;
                case var _ when key == BelteRio.GNL.Business.Entities.OkulSeviyeleriBLL.DAL.FIELD_SEVIYEID:
                    string sinifID = item[BelteRio.GNL.Business.Entities.SiniflarBLL.DAL.FIELD_SINIFID].Text;
                    loadOkulSeviyeSinifDersBasariGrafikleri(sinifID);
                    break;
                // Rows of the class-keyed table are students. The user control gets the client IDs
                // of the class cell and the tab strip before it loads, so it can refer to them.
                case var _ when key == BelteRio.GNL.Business.Entities.SiniflarBLL.DAL.FIELD_SINIFID:
                    string ogrenciID = item[BelteRio.GNL.Business.Entities.OgrencilerBLL.DAL.FIELD_OGRENCIID].Text;
                    OgrenciIzlemeDers.Visible = true;
                    OgrenciIzlemeDers.hdnTableID = tdSinifKurum.ClientID;
                    OgrenciIzlemeDers.hdnTabStrip = RadTabStrip1.ClientID;
                    OgrenciIzlemeDers.loadOkulSeviyeSinifOgrenciBasariGrafikleri(ogrenciID);
                    break;
                default:
                    break;
            }
        }


        #region| Okul Sinif dersleri |

        /// <summary>
        /// Draws one line chart of lesson success for a class in the user's current year, with one
        /// point per returned row and the lesson names on the X axis.
        /// </summary>
        private void loadOkulSeviyeSinifDersBasariGrafikleri(string sinifID)
        {
            DataSet dataSource = new PerformansBLL().FindSinifDersBasarilari_BySinifIDEgitimYiliID(sinifID, currentUser.EgitimYili, bRadioButtonList_BasariSirasi.Items[0].Selected);

            var radChart = radChartUtil.createNewradChart(dataSource.Tables[0].Rows.Count);
            radChart.ChartTitle.TextBlock.Text = BelteRio.GNL.Business.ResourceManager.GetString("KazanimAnalizleri_SinifDersBasarilari");
            // The series name is the numeric value of the current year enum.
            var ceSeries = radChart.CreateSeries(((short)currentUser.EgitimYili).ToString(), Color.Blue, Color.Blue, ChartSeriesType.Line);
            for (int i = 0; i < dataSource.Tables[0].Rows.Count; i++)
            {
                DataRow row = dataSource.Tables[0].Rows[i];
                // The unboxing cast needs BasariYuzde to be a decimal column; any other type
                // throws InvalidCastException. The point label is the raw value plus "%", for
                // example 72.50 gives "72.50%".
                ceSeries.AddItem(Convert.ToDouble((decimal)row["BasariYuzde"]), row["BasariYuzde"].ToString() + "%");
                radChart.PlotArea.XAxis.AddItem(row[BelteRio.GNL.Business.Entities.DersBLL.DAL.FIELD_DERSADI].ToString());
            }

            radChartUtil.modifyRadChart(radChart);

            string pageTitle = getSinifAdi(sinifID) + " - " + currentUser.EgitimYili.ToString();
            // The header must come before the chart, because addJavaPrintControls clears the panel
            // and would otherwise remove the chart.
            addJavaPrintControls(bPanelSinif, pageTitle);
            bPanelSinif.Controls.Add(radChart);
        }

        /// <summary>
        /// Same chart shape as the class-lesson chart, but with one point per class of the given
        /// grade level, labelled by class code. The title adds the level's enum description.
        /// </summary>
        private void loadOkulSeviyeSinifBasariGrafikleri(string okulID, Seviyeler SeviyeID)
        {
            DataSet dataSource = new PerformansBLL().FindOkulEgitimYiliSeviyeSinifBasarilari_ByOkulIDEgitimYiliIDSeviyeID(okulID, currentUser.EgitimYili, SeviyeID);

            var radChart = radChartUtil.createNewradChart(dataSource.Tables[0].Rows.Count);
            radChart.ChartTitle.TextBlock.Text = BelteRio.GNL.Business.ResourceManager.GetString("KazanimAnalizleri_SinifBasarilari");
            var ceSeries = radChart.CreateSeries(((short)currentUser.EgitimYili).ToString(), Color.Empty, Color.Empty, ChartSeriesType.Line);
            for (int i = 0; i < dataSource.Tables[0].Rows.Count; i++)
            {
                DataRow row = dataSource.Tables[0].Rows[i];
                ceSeries.AddItem(Convert.ToDouble((decimal)row["BasariYuzde"]), row["BasariYuzde"].ToString() + "%");
                radChart.PlotArea.XAxis.AddItem(row[BelteRio.GNL.Business.Entities.SiniflarBLL.DAL.FIELD_SINIFKODU].ToString());
            }

            radChartUtil.modifyRadChart(radChart);

            string pageTitle = getOkulAdi(okulID) + " - " + BelteRio.GNL.Business.ResourceManager.GetEnumDescription(typeof(Seviyeler), SeviyeID) + " - " + currentUser.EgitimYili.ToString();
            addJavaPrintControls(bPanelSinif, pageTitle);
            bPanelSinif.Controls.Add(radChart);
        }

        /// <summary>
        /// Draws one point per grade level of the school for the current year, using the SeviyeKodu
        /// column as the X label.
        /// </summary>
        private void loadOkulSeviyeBasariGrafikleri(string okulID)
        {
            DataSet dataSource = new PerformansBLL().FindOkulEgitimYiliSeviyeBasarilari_ByOkulIDEgitimYiliID(okulID, currentUser.EgitimYili);

            var radChart = radChartUtil.createNewradChart(dataSource.Tables[0].Rows.Count);
            radChart.ChartTitle.TextBlock.Text = BelteRio.GNL.Business.ResourceManager.GetString("KazanimAnalizleri_SeviyeBasarilari");
            var ceSeries = radChart.CreateSeries(((short)currentUser.EgitimYili).ToString(), Color.Empty, Color.Empty, ChartSeriesType.Line);


            for (int i = 0; i < dataSource.Tables[0].Rows.Count; i++)
            {
                DataRow row = dataSource.Tables[0].Rows[i];
                ceSeries.AddItem(Convert.ToDouble((decimal)row["BasariYuzde"]), row["BasariYuzde"].ToString() + "%");
                radChart.PlotArea.XAxis.AddItem(row["SeviyeKodu"].ToString());
            }

            radChartUtil.modifyRadChart(radChart);

            string pageTitle = getOkulAdi(okulID) + " - " + currentUser.EgitimYili.ToString();
            addJavaPrintControls(bPanelSinif, pageTitle);
            bPanelSinif.Controls.Add(radChart);
        }

        #endregion

        #region|Ders Bazinda basarilar|


        /// <summary>
        /// Writes one print header for the school and lesson, then adds one chart div per class
        /// row. Rows whose class ID is blank after decoding and trimming are skipped, so classless
        /// rows get no chart.
        /// </summary>
        private void loadDersSinifBasariGrafikleri(string okulID, string dersID)
        {
            DataSet dataSource = new PerformansBLL().FindOkulDersEgitimYiliSinifBasarilari_ByOkulIDDersIDEgitimYiliID(okulID, dersID, currentUser.EgitimYili);

            string pageTitle = getOkulAdi(okulID) + " - " + getDersAdi(dersID);
            addJavaPrintControls(bPanelGraphics, pageTitle);
            for (int i = 0; i < dataSource.Tables[0].Rows.Count; i++)
            {
                string sinifID = Server.HtmlDecode(dataSource.Tables[0].Rows[i][BelteRio.GNL.Business.Entities.SiniflarBLL.DAL.FIELD_SINIFID].ToString()).Trim();
                if (sinifID == "") sinifID = null;

                if (!string.IsNullOrEmpty(sinifID))
                {
                    System.Web.UI.HtmlControls.HtmlGenericControl radChartDiv = radChartUtil.createChartDiv();
                    radChartDiv.Controls.Add(loadDersSinifBasariGrafikleri(okulID, dersID, sinifID));
                    bPanelGraphics.Controls.Add(radChartDiv);
                }
            }
        }


        /// <summary>
        /// Writes the school header once, then adds one chart div per lesson row of the school.
        /// Each chart comes from the overload below.
        /// </summary>
        private void loadDersBasariGrafikleri(string okulID)
        {
            DataSet dataSource = new PerformansBLL().FindOkulDersBasarilari_ByOkulID(okulID);

            addJavaPrintControls(bPanelGraphics, getOkulAdi(okulID));
            for (int i = 0; i < dataSource.Tables[0].Rows.Count; i++)
            {
                string dersID = dataSource.Tables[0].Rows[i][DersBLL.DAL.FIELD_DERS_ID].ToString();
                System.Web.UI.HtmlControls.HtmlGenericControl radChartDiv = radChartUtil.createChartDiv();
                radChartDiv.Controls.Add(loadDersBasariGrafikleri(okulID, dersID));
                bPanelGraphics.Controls.Add(radChartDiv);
            }
        }

        /// <summary>
        /// Charts at most the last nine exams of a lesson for the school. When there are more than
        /// nine rows, lastRow skips the earlier ones. Example: 14 rows gives lastRow = 5, a chart
        /// sized for 9 points, and rows 5 to 13 plotted. With 6 rows, lastRow is 0 and all 6 are
        /// plotted.
        /// </summary>
        private RadChart loadDersBasariGrafikleri(string okulID, string dersID)
        {
            DataSet dataSource = new PerformansBLL().FindOkulDersEgitimYiliSinavBasarilari_ByOkulIDDersIDEgitimYiliID(okulID, dersID, currentUser.EgitimYili);
            int lastRow = dataSource.Tables[0].Rows.Count > 9 ? dataSource.Tables[0].Rows.Count - 9 : 0;
            var radChart = radChartUtil.createNewradChart(dataSource.Tables[0].Rows.Count - lastRow);
            // Four line series share the same X positions, so each row adds exactly one item to
            // every series.
            var ceSeries = radChart.CreateSeries("Basarı%", Color.Empty, Color.Empty, ChartSeriesType.Line);
            var cgSeries = radChart.CreateSeries("GenelSıra", Color.Empty, Color.Empty, ChartSeriesType.Line);
            var ciSeries = radChart.CreateSeries("IlSıra", Color.Empty, Color.Empty, ChartSeriesType.Line);
            var cceSeries = radChart.CreateSeries("IlçeSıra", Color.Empty, Color.Empty, ChartSeriesType.Line);
            for (int i = lastRow; i < dataSource.Tables[0].Rows.Count; i++)
            {
                DataRow row = dataSource.Tables[0].Rows[i];
                // The title is taken from the first plotted row. If there are no rows, the title
                // stays unset.
                if (i == lastRow) radChart.ChartTitle.TextBlock.Text = row[DersBLL.DAL.FIELD_DERSADI].ToString();
                ceSeries.AddItem((double)(decimal)row["BasariYuzde"], row["BasariYuzde"].ToString() + "%");
                cgSeries.AddItem(Convert.ToDouble(row["GenelSira"]));
                ciSeries.AddItem(Convert.ToDouble(row["IlSira"]));
                cceSeries.AddItem(Convert.ToDouble(row["IlceSira"]));
                // The X label has three lines: exam date, exam type description and a formatted
                // class count. The casts need the type ID and SinifSayisi columns to be Int32, or
                // they throw InvalidCastException.
                radChart.PlotArea.XAxis.AddItem(row[BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVTARIHI].ToString() + "\n" + BelteRio.GNL.Business.ResourceManager.GetEnumDescription(typeof(SinavTurleri), (SinavTurleri)(int)row[BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVTURID]) + "\n" + string.Format(BelteRio.GNL.Business.ResourceManager.GetString("Izleme_Sinif"), ((int)row["SinifSayisi"]).ToString()));
            }
            
            radChartUtil.modifyRadChart(radChart);
            return radChart;
        }

        /// <summary>
        /// Shows the CK grid and drops its previous source before Rebind, so the grid asks for its
        /// data again. The parameterless overload only resets the grid; the chart overloads with
        /// parameters draw charts.
        /// </summary>
        private void loadDersBasariGrafikleri()
        {
            CK.Visible = true;
            CK.DataSource = null;
            CK.Rebind();
        }

        /// <summary>
        /// Same reset as for CK, applied to the CS grid on the class tab.
        /// </summary>
        private void loadSinifBasariGrafikleri()
        {
            CS.Visible = true;
            CS.DataSource = null;
            CS.Rebind();
        }

        #endregion

        /// <summary>
        /// Replaces everything in the given panel with a one-row, full-width table: the message on
        /// the left and two print links on the right, the second hidden with display:none. It also
        /// records the links' client IDs in hidden fields.
        /// </summary>
        private void addJavaPrintControls(bPanel bpnl, string msg)
        {
            var table = new System.Web.UI.WebControls.Table();
            table.Width = Unit.Percentage(100);
            var row = new System.Web.UI.WebControls.TableRow();
            table.Rows.Add(row);
            var cell1 = new System.Web.UI.WebControls.TableCell();
            row.Cells.Add(cell1);
            cell1.HorizontalAlign = HorizontalAlign.Left;
            var lbl = new bLabel();
            lbl.Text = msg;
            cell1.Controls.Add(lbl);

            TableCell cell2 = new TableCell();
            row.Cells.Add(cell2);
            cell2.HorizontalAlign = HorizontalAlign.Right;
            bLinkButton btn = new bLinkButton();
            btn.ID = "blinkPrintPrepare";
            btn.Text = "izleme_Yazdir";
            cell2.Controls.Add(btn);

            bLinkButton btn2 = new bLinkButton();
            btn2.ID = "blinkPrint";
            btn2.Text = "izleme_Print";
            btn2.Style.Add(HtmlTextWriterStyle.Display, "none");
            cell2.Controls.Add(btn2);

            bpnl.Controls.Clear();
            bpnl.Controls.Add(table);

            // The client IDs are read only now that the links are in the page tree, so they carry
            // the naming prefix they render with.
            this.hdnblinkPrepare.Value = btn.ClientID;
            this.hdnblinkPrint.Value = btn2.ClientID;
            // hdnSubPrint gets the prepare link's ID, the same value as hdnblinkPrepare.
            this.hdnSubPrint.Value = btn.ClientID;
            // Both client handlers get the same four quoted IDs: the two links, then the graphics
            // cell and the class cell.
            string onClick = "'" + btn.ClientID + "','" + btn2.ClientID + "','" + tdGraphics.ClientID + "','" + tdSinifKurum.ClientID + "'";
            // The "return" form lets the script's boolean result decide whether the link goes on
            // to post back.
            btn.OnClientClick = "return printPrepareGr(" + onClick + ")";
            btn2.OnClientClick = "return printPageGr(" + onClick + ")";
        }

        /// <summary>
        /// Loads the school entity by ID and formats it as name followed by the code in parentheses
        /// and a trailing space.
        /// </summary>
        private string getOkulAdi(string okulID)
        {
            OkulBLL Okul_bll = new OkulBLL();
            Okul_bll.ConvertToEntity(OkulBLL.Get(okulID));
            string txt = Okul_bll.OkulAdi + " (" + Okul_bll.ALRINIAKodu + ") ";
            return txt;
        }

        private string getDersAdi(string dersID)
        {
            DersBLL Ders_bll = new DersBLL();
            Ders_bll.get(dersID);
            return Ders_bll.DersAdi;
        }

        private string getSinifAdi(string sinifID)
        {
            SiniflarBLL Siniflar_bll = new SiniflarBLL();
            Siniflar_bll.Get(sinifID);
            return Siniflar_bll.SinifKodu;
        }

        #region|drill Down 3 Kurum->Sinif->Ders |

        /// <summary>
        /// Per-class version of the lesson exam chart. It uses the same last-nine window and
        /// three-line X labels, but adds a school rank series instead of a province rank series.
        /// The title joins class code and lesson name from the first plotted row.
        /// </summary>
        private RadChart loadDersSinifBasariGrafikleri(string okulID, string dersID, string sinifID)
        {
            DataSet dataSource = new PerformansBLL().FindOkulDersEgitimYiliSinifSinavBasarilari_ByOkulIDDersIDSinifIDEgitimYiliID(okulID, dersID, sinifID, currentUser.EgitimYili);
            int lastRow = dataSource.Tables[0].Rows.Count > 9 ? dataSource.Tables[0].Rows.Count - 9 : 0;
            var radChart = radChartUtil.createNewradChart(dataSource.Tables[0].Rows.Count - lastRow);
            var ceSeries = radChart.CreateSeries("Başarı%", Color.Empty, Color.Empty, ChartSeriesType.Line);
            var cgSeries = radChart.CreateSeries("GenelSıra", Color.Empty, Color.Empty, ChartSeriesType.Line);
            var cceSeries = radChart.CreateSeries("IlçeSıra", Color.Empty, Color.Empty, ChartSeriesType.Line);
            var coSeries = radChart.CreateSeries("OkulSıra", Color.Empty, Color.Empty, ChartSeriesType.Line);
            for (int i = lastRow; i < dataSource.Tables[0].Rows.Count; i++)
            {
                DataRow row = dataSource.Tables[0].Rows[i];
                if (i == lastRow) radChart.ChartTitle.TextBlock.Text = row[SiniflarBLL.DAL.FIELD_SINIFKODU].ToString() + " - " + row[DersBLL.DAL.FIELD_DERSADI].ToString();
                ceSeries.AddItem(Convert.ToDouble(row["BasariYuzde"]), row["BasariYuzde"].ToString() + "%");
                cgSeries.AddItem(Convert.ToDouble(row["GenelSira"]));
                cceSeries.AddItem(Convert.ToDouble(row["IlceSira"]));
                coSeries.AddItem(Convert.ToDouble(row["OkulSira"]));
                radChart.PlotArea.XAxis.AddItem(row[BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVTARIHI].ToString() + "\n" + BelteRio.GNL.Business.ResourceManager.GetEnumDescription(typeof(SinavTurleri), (SinavTurleri)(int)row[BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVTURID]) + "\n" + string.Format(BelteRio.GNL.Business.ResourceManager.GetString("Izleme_Sinif"), ((int)row["SinifSayisi"]).ToString()));
            }

            radChartUtil.modifyRadChart(radChart);

            return radChart;
        }

        #endregion

        /// <summary>
        /// Hides every tab's content first, then shows only the chosen tab's content. The exam
        /// label and drop-down appear only on tab 1, the only tab whose queries use the exam type
        /// at the school level.
        /// </summary>
        protected void RadTabStript_Click(object sender, TabStripEventArgs e)
        {
            C2.Visible = false;
            CD.Visible = false;
            TableKurum.Visible = false;
            TableSinif.Visible = false;
            bLabelSinavTuru.Visible = false;
            bDropDownList_Sinavlar.Visible = false;
            switch (e.Tab.Value)
            {
                case "1":
                    C2.Visible = true;
                    C2.DataSource = null;
                    C2.Rebind();

                    bLabelSinavTuru.Visible = true;
                    bDropDownList_Sinavlar.Visible = true;
                    break;
                case "2":
                    CD.Visible = true;
                    CD.DataSource = null;
                    CD.Rebind();
                    break;
                case "3":
                    TableKurum.Visible = true;
                    loadDersBasariGrafikleri();
                    break;
                case "4":
                    TableSinif.Visible = true;
                    loadSinifBasariGrafikleri();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A change of order rebinds only the current tab's grid, so the flag is read again. On
        /// tabs 3 and 4, only the grid is reset; charts already drawn are not rebuilt.
        /// </summary>
        protected void bRadioButtonList_BasariSirasi_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (RadTabStrip1.SelectedTab.Value)
            {
                case "1":
                    C2.DataSource = null;
                    C2.Rebind();
                    break;
                case "2":
                    CD.DataSource = null;
                    CD.Rebind();
                    break;
                case "3":
                    loadDersBasariGrafikleri();
                    break;
                case "4":
                    loadSinifBasariGrafikleri();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The exam type filter rebinds only the C2 grid.
        /// </summary>
        protected void bDropDownList_Sinavlar_SelectedIndexChanged(object sender, EventArgs e)
        {
            C2.DataSource = null;
            C2.Rebind();
        }




    }

}
