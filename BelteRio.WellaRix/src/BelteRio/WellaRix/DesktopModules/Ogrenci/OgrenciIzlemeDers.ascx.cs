/*
 * Builds a page of bar charts for the signed-in student for the current education year. On first
 * load the student is found by user ID, the student and school IDs are kept in ViewState, and
 * loadOkulSeviyeSinifOgrenciBasariGrafikleri fills bPanelSinif in a set order. First comes a
 * header row with the student's number, name and ID number plus two print links. Then an all-exams
 * chart, an SBS chart only when there is SBS data, and one chart per subject. Each chart is built
 * from a PerformansBLL DataSet whose first table has a row per exam (per exam and subject for
 * SBS), and is wrapped in its own div from radChartUtil.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.WebControls;
using Telerik.Charting;
using System.Drawing;

using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business.Entities;
using FENRARIO.WEBDershane.Data;

using BelteRio.IZL.Business;
using BelteRio.IZL.Enumeration;

using BelteRio.SNV.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;

using BelteRio.WellaRix.DesktopModules.Reports.Izleme;

namespace BelteRio.WellaRix.DesktopModules.Ogrenci
{
    public partial class OgrenciIzlemeDers : PortalModuleControl
    {
        #region Properties
        /// <summary>
        /// Kept in ViewState under the student ID field name so it survives postbacks; a missing
        /// entry reads as an empty string, which Page_Load uses to skip chart building.
        /// </summary>
        public string OgrenciID
        {
            get
            {
                if (ViewState[OgrencilerBLL.DAL.FIELD_OGRENCIID] == null)
                    return "";
                return ViewState[OgrencilerBLL.DAL.FIELD_OGRENCIID].ToString();
            }
            set { ViewState[OgrencilerBLL.DAL.FIELD_OGRENCIID] = value; }
        }

        /// <summary>
        /// Same ViewState pattern as OgrenciID, keyed by the school ID field name and set from the
        /// current user on first load.
        /// </summary>
        public string OkulID
        {
            get
            {
                if (ViewState[OkulBLL.DAL.FIELD_OKUL_ID] == null)
                    return "";
                return ViewState[OkulBLL.DAL.FIELD_OKUL_ID].ToString();
            }
            set { ViewState[OkulBLL.DAL.FIELD_OKUL_ID] = value; }
        }

        /// <summary>
        /// Write-only; the value goes straight into the hdnSubTable hidden field so it reaches the
        /// client.
        /// </summary>
        public string hdnTableID
        {
            set { hdnSubTable.Value = value; }
        }

        /// <summary>
        /// Write-only, like hdnTableID, feeding the hdnSubTabstrip hidden field.
        /// </summary>
        public string hdnTabStrip
        {
            set { hdnSubTabstrip.Value = value; }
        }
        #endregion

        #region WebEvents
        protected void Page_Load(object sender, EventArgs e)
        {
            // Charts are built here only on the first request. ASP.NET does not recreate controls
            // added at runtime, so after a postback the panel shows them only if
            // loadOkulSeviyeSinifOgrenciBasariGrafikleri is called again.
            if (!Page.IsPostBack)
            {
                OgrencilerBLL oBLL = new OgrencilerBLL();
                oBLL.GetByUserID(currentUser.Kullanici.UserID);
                OgrenciID = oBLL.OgrenciID;
                OkulID = currentUser.OkulID;

                // A user with no student record gives an empty OgrenciID, and the panel is left as
                // the markup defines it.
                if (!string.IsNullOrEmpty(OgrenciID)) 
                {
                    loadOkulSeviyeSinifOgrenciBasariGrafikleri(OgrenciID);
                }
            }
        }

        /// <summary>
        /// Public and driven only by the ID passed in. It reads the student, then the portal user
        /// by the student's UserID, then the person by that user's KisiID, to build the header
        /// text.
        /// </summary>
        public void loadOkulSeviyeSinifOgrenciBasariGrafikleri(string ogrenciID)
        {
            //Ogrenci sınav sonuc grafikleri
            OgrencilerBLL oBLL = new OgrencilerBLL();
            oBLL.Get(ogrenciID, false);

            PortalUsersBLL pBLL = new PortalUsersBLL();
            pBLL.ConvertToEntity(
                PortalUsersBLL.Get(oBLL.UserID));

            KisilerBLL kBLL = new KisilerBLL();
            kBLL.ConvertToEntity(
                kBLL.Get(pBLL.KisiID));

            // The header is the student number, first name, surname and ID number in brackets, for
            // example 57 Name Surname (ID number) for student number 57.
            string baslik = oBLL.OgrenciNumarasi.ToString() + " " + kBLL.Adi + " " + kBLL.Soyadi + " (" + kBLL.TCKimlikNo.ToString() + ")";
            // Must come first because addJavaPrintControls clears the panel, so anything added
            // before it would be removed.
            addJavaPrintControls(bPanelSinif, baslik);

            HtmlGenericControl divChart =  radChartUtil.createChartDiv();
            divChart.Controls.Add(loadOgrenciSinavlari(ogrenciID));
            bPanelSinif.Controls.Add(divChart);

            //Ogrenci SBS sınavları
            HtmlGenericControl divsbsChart = radChartUtil.createChartDiv();
            RadChart Chart = loadOgrenciSBSSinavlari(ogrenciID);
            // loadOgrenciSBSSinavlari returns null when there are no SBS rows, and then no empty
            // div is added to the panel.
            if (Chart != null) {
                divsbsChart.Controls.Add(Chart);
                bPanelSinif.Controls.Add(divsbsChart);
            }
            
            // alanlara gere ders grafikleri            
            DataSet dsDers = new PerformansBLL().FindOgrenciDersleri_ByOgrenciIDEgitimYiliID(
                ogrenciID, currentUser.EgitimYili);
            string dersID, dersAdi;
            HtmlGenericControl dvDersChart;
            // One chart is added per subject row returned for the student and year. Each subject's
            // ID and name are HTML-decoded and trimmed first, and the name becomes that chart's
            // title.
            for (int i = 0; i < dsDers.Tables[0].Rows.Count;i++ )
            {
                dersID = Server.HtmlDecode(dsDers.Tables[0].Rows[i][DersBLL.DAL.FIELD_DERS_ID].ToString()).Trim();
                dersAdi = Server.HtmlDecode(dsDers.Tables[0].Rows[i][DersBLL.DAL.FIELD_DERSADI].ToString()).Trim();
                dvDersChart = radChartUtil.createChartDiv();
                dvDersChart.Controls.Add(loadOgrenciDersGrafikleri(ogrenciID, dersID, dersAdi));
                bPanelSinif.Controls.Add(dvDersChart);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds a one-row, full-width table. The left cell holds the message label, and the right
        /// cell holds a visible prepare link and a hidden print link. The panel is cleared before
        /// the table goes in.
        /// </summary>
        private void addJavaPrintControls(Panel bpnl, string msg)
        {
            Table table = new Table();
            table.Width = Unit.Percentage(100);
            TableRow tr = new TableRow();
            table.Rows.Add(tr);
            TableCell tc = new TableCell();
            tr.Cells.Add(tc);
            tc.HorizontalAlign = HorizontalAlign.Left;
            BelteRio.Web.ToolboxControls.Component.bLabel _msg = new BelteRio.Web.ToolboxControls.Component.bLabel();
            _msg.Text = msg;
            tc.Controls.Add(_msg);
            tc = new TableCell();
            tr.Cells.Add(tc);
            tc.HorizontalAlign = HorizontalAlign.Right;            
            
            BelteRio.Web.ToolboxControls.Component.bLinkButton _prepare = new BelteRio.Web.ToolboxControls.Component.bLinkButton();            
            // Fixed IDs give both links stable ClientIDs within the panel's naming container, and
            // both ClientIDs are handed to the client-side functions.
            _prepare.ID = "blinkPrintPrepare";
            _prepare.Text = "izleme_Yazdir";
            tc.Controls.Add(_prepare);

            BelteRio.Web.ToolboxControls.Component.bLinkButton _print = new BelteRio.Web.ToolboxControls.Component.bLinkButton();
            _print.ID = "blinkPrint";
            _print.Text = "izleme_Print";
            // Starts hidden through inline display:none; only the client functions, which receive
            // its ClientID, deal with it after that.
            _print.Style.Add(HtmlTextWriterStyle.Display, "none");
            tc.Controls.Add(_print);

            bpnl.Controls.Clear();
            bpnl.Controls.Add(table);

            // ClientIDs are read after the table is in the panel, so they include the container
            // prefix, for example 'x_blinkPrintPrepare','x_blinkPrint'. Each OnClientClick returns
            // the script result, so a false result stops the postback.
            string parameters = "'" + _prepare.ClientID + "','" + _print.ClientID + "'";
            _prepare.OnClientClick = "return printPrepareGr(" + parameters + ")";
            _print.OnClientClick = "return printPageGr(" + parameters + ")";
        }

        /// <summary>
        /// Builds one subject's chart with five bar series (correct, wrong, blank, net, success
        /// percent) and one item per exam row. Each x-axis label puts the exam date and the exam
        /// type description on two lines. The row count is passed to createNewradChart when the
        /// chart is created.
        /// </summary>
        private RadChart loadOgrenciDersGrafikleri
            (string ogrenciID, string dersID, string dersAdi)
        {
            DataSet ds = new PerformansBLL().OgrenciDersEgitimYiliSinavlari_ByOgrenciIDDersIDEgitimYiliID(
                ogrenciID, dersID, currentUser.EgitimYili);

            RadChart Chart = radChartUtil.createNewradChart(ds.Tables[0].Rows.Count);

            Chart.ChartTitle.TextBlock.Text = dersAdi;
            ChartSeries seriesDogru = Chart.CreateSeries("Dogru", Color.Red, Color.Red, ChartSeriesType.Bar);
            ChartSeries seriesYanlis = Chart.CreateSeries("Yanlış", Color.Blue, Color.Blue, ChartSeriesType.Bar);
            ChartSeries seriesBos = Chart.CreateSeries("Boş", Color.Yellow, Color.Yellow, ChartSeriesType.Bar);
            ChartSeries seriesNet = Chart.CreateSeries("Net", Color.Green, Color.Green, ChartSeriesType.Bar);
            ChartSeries seriesYuzde = Chart.CreateSeries("BasariYuzde", Color.Red, Color.Red, ChartSeriesType.Bar);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                // Each column is unboxed as Decimal before conversion, so the query must return
                // decimal values; any other type throws InvalidCastException.
                seriesDogru.AddItem(Convert.ToDouble((Decimal)dr["Dogru"]));
                seriesYanlis.AddItem(Convert.ToDouble((Decimal)dr["Yanlis"]));
                seriesBos.AddItem(Convert.ToDouble((Decimal)dr["Bos"]));

                seriesNet.AddItem(Convert.ToDouble((Decimal)dr["Net"]));
                seriesYuzde.AddItem(Convert.ToDouble((Decimal)dr["BasariYuzde"]));

                // The exam type column is unboxed as int and cast to SinavTurleri to look up its
                // resource description.
                Chart.PlotArea.XAxis.AddItem(dr[SinavlarBLL.DAL.FIELD_SINAVTARIHI].ToString() + "\n"
                    + ResourceManager.GetEnumDescription(typeof(SinavTurleri), (SinavTurleri)(int)dr[SinavlarBLL.DAL.FIELD_SINAVTURID]));
            }
            radChartUtil.modifyRadChart(Chart);
            return Chart;
        }

        /// <summary>
        /// Same layout as loadOgrenciDersGrafikleri but over all exams of the year, with a resource
        /// title and partly different colours.
        /// </summary>
        private RadChart loadOgrenciSinavlari(string ogrenciID)
        {
            DataSet ds = new PerformansBLL().OgrenciEgitimYiliSinavlari_ByOgrenciIDEgitimYiliID(
                ogrenciID, currentUser.EgitimYili);

            RadChart Chart = radChartUtil.createNewradChart(ds.Tables[0].Rows.Count);

            Chart.ChartTitle.TextBlock.Text = ResourceManager.GetString("KazanimAnalizleri_OgrenciSinavBasarilari");
            ChartSeries seriesDogru = Chart.CreateSeries("Dogru", Color.Brown, Color.Red, ChartSeriesType.Bar);
            ChartSeries seriesYanlis = Chart.CreateSeries("Yanlış", Color.Blue, Color.Blue, ChartSeriesType.Bar);
            ChartSeries seriesBos = Chart.CreateSeries("Boş", Color.Yellow, Color.Yellow, ChartSeriesType.Bar);
            ChartSeries seriesNet = Chart.CreateSeries("Net", Color.Green, Color.Green, ChartSeriesType.Bar);
            ChartSeries seriesYuzde = Chart.CreateSeries("BasariYuzde", Color.Tomato, Color.Tomato, ChartSeriesType.Bar);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                seriesDogru.AddItem(Convert.ToDouble((Decimal)dr["Dogru"]));
                seriesYanlis.AddItem(Convert.ToDouble((Decimal)dr["Yanlis"]));
                seriesBos.AddItem(Convert.ToDouble((Decimal)dr["Bos"]));

                seriesNet.AddItem(Convert.ToDouble((Decimal)dr["Net"]));
                seriesYuzde.AddItem(Convert.ToDouble((Decimal)dr["BasariYuzde"]));

                Chart.PlotArea.XAxis.AddItem(dr[SinavlarBLL.DAL.FIELD_SINAVTARIHI].ToString() + "\n"
                    + ResourceManager.GetEnumDescription(typeof(SinavTurleri), (SinavTurleri)(int)dr[SinavlarBLL.DAL.FIELD_SINAVTURID]));
            }
            radChartUtil.modifyRadChart(Chart);
            return Chart;
        }

        /// <summary>
        /// Rows come one per subject within each exam. A row's position inside its exam picks the
        /// series (first TUR, then MAT, FEN, SOS, Y.DİL), so the query's row order decides which
        /// subject each net is shown as.
        /// </summary>
        private RadChart loadOgrenciSBSSinavlari(string ogrenciID)
        {
            DataSet ds = new PerformansBLL().OgrenciEgitimYiliDersSBSSinavBasarilari_ByOgrenciIDEgitimYiliID(
                ogrenciID, currentUser.EgitimYili);

            RadChart Chart = radChartUtil.createNewradChart(ds.Tables[0].Rows.Count);

            Chart.ChartTitle.TextBlock.Text = ResourceManager.GetString("KazanimAnalizleri_OgrenciSBSSinavBasarilari");
            ChartSeries seriesTur = Chart.CreateSeries("TUR", Color.Red, Color.Red, ChartSeriesType.Bar);
            ChartSeries seriesMat = Chart.CreateSeries("MAT", Color.Blue, Color.Blue, ChartSeriesType.Bar);
            ChartSeries seriesFen = Chart.CreateSeries("FEN", Color.Yellow, Color.Yellow, ChartSeriesType.Bar);
            ChartSeries seriesSos = Chart.CreateSeries("SOS", Color.Green, Color.Green, ChartSeriesType.Bar);
            ChartSeries seriesYDil = Chart.CreateSeries("Y.DİL", Color.Black, Color.Black, ChartSeriesType.Bar);

            // The series are created before this check, but with zero rows the chart is dropped
            // and null tells the caller to add nothing.
            if (ds.Tables[0].Rows.Count == 0) { return null; } else 
            {
                // i_ders counts rows within the current exam and resets to 0 when SINAVID changes.
                // For example, exam IDs A, A, B give positions 0, 1, 0.
                string last_sinavID = "";
                int i_ders = 0;
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++, i_ders++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];

                    string sinavID = dr[SinavlarBLL.DAL.FIELD_SINAVID].ToString();
                    if (sinavID != last_sinavID)
                    {
                        last_sinavID = sinavID;
                        i_ders = 0;
                    }
                    // Only the first row of an exam adds an axis label, so a sixth or later
                    // subject row for one exam is silently dropped. An exam with fewer than five
                    // subjects gets empty items in the later series, so they stay in step with the axis.
                    switch (i_ders)
                    {
                        case 0:
                            // Before a new exam's label is added, every series is padded to the
                            // current label count. For example, if the previous exam had only two
                            // subjects, FEN, SOS and Y.DİL each get one empty item here.
                            padSBSSeries(Chart.PlotArea.XAxis.Items.Count, seriesTur, seriesMat, seriesFen, seriesSos, seriesYDil);
                            Chart.PlotArea.XAxis.AddItem(dr[SinavlarBLL.DAL.FIELD_SINAVTARIHI].ToString());
                            seriesTur.AddItem(Convert.ToDouble((Decimal)dr["Net"]));
                            break;
                        case 1:
                            seriesMat.AddItem(Convert.ToDouble((Decimal)dr["Net"]));
                            break;
                        case 2:
                            seriesFen.AddItem(Convert.ToDouble((Decimal)dr["Net"]));
                            break;
                        case 3:
                            seriesSos.AddItem(Convert.ToDouble((Decimal)dr["Net"]));
                            break;
                        case 4:
                            seriesYDil.AddItem(Convert.ToDouble((Decimal)dr["Net"]));
                            break;
                    }
                }

                // Pads once more after the loop so the last exam's missing subjects also get empty
                // items.
                padSBSSeries(Chart.PlotArea.XAxis.Items.Count, seriesTur, seriesMat, seriesFen, seriesSos, seriesYDil);
                radChartUtil.modifyRadChart(Chart);
                return Chart;
            }
        }

        /// <summary>
        /// Appends items marked Empty to each series until it holds count items; a series already
        /// at or above count is left unchanged.
        /// </summary>
        private void padSBSSeries(int count, params ChartSeries[] series)
        {
            foreach (ChartSeries s in series)
            {
                while (s.Items.Count < count)
                {
                    ChartSeriesItem item = new ChartSeriesItem();
                    item.Empty = true;
                    s.AddItem(item);
                }
            }
        }
        #endregion
    }
}
