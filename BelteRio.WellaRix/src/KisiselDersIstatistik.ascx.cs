/*
 * Shows the current user's lesson statistics as a chart, with a drop-down that picks either all
 * lessons or a single lesson. On the first request the list is filled from the same all-lessons
 * query that feeds the summary chart, with an empty-valued item first. Every request then rebuilds
 * the chart for the selected item. An empty value gives a line of each lesson's percentage against
 * the mean of the positive percentages. A lesson id gives bars of correct and wrong answers per
 * exam, plus a spline at the mean correct count. The user's school, user id and education year
 * from the base class scope both queries.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.IZL.Business;
using Telerik.WebControls;
using System.Drawing;
using Telerik.Charting;
using Telerik.Charting.Styles;

    public partial class DesktopModules_Izleme_KisiselDersIstatistik : PortalModuleControl
    {
        protected RadChart chart;
        protected DropDownList ddlRaporlar;
        /// <summary>
        /// Chart width in pixels, kept in ViewState so a value assigned through the setter survives
        /// postbacks; it is 390 when never set.
        /// </summary>
        public int chartWidth
        {
            get 
            {
                if (this.ViewState["chartWidth"] == null)
                    return 390;
                return (int)this.ViewState["chartWidth"]; 
            }
            set { this.ViewState["chartWidth"] = value; }
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                this.chart.Width = System.Web.UI.WebControls.Unit.Pixel(chartWidth);
                fillReportOptions();

                // Index 0 is the empty-valued all-lessons item that fillReportOptions adds first,
                // so the first view shows the summary chart.
                ddlRaporlar.SelectedIndex = 0;
            }

            // Runs on every request, initial or postback, and uses whichever item is selected at
            // that moment.
            buildChart(ddlRaporlar.SelectedItem);
        }

        private void buildChart(ListItem li)
        {
            // Only the all-lessons item has an empty value; any other value is a lesson id that
            // fillReportOptions took from the query.
            if (li.Value == string.Empty)
            {
                buildChartForAll();
                return;
            }

            SinavOgrencileriBLL sinavOgrBll = new SinavOgrencileriBLL();
            // Returns one row per exam of the chosen lesson, carrying correct, wrong and total
            // question counts and the exam description.
            DataSet ds = sinavOgrBll.FindDersBasariIstatistikleriGroupBySinavID(base.currentUser.RealOkulID, base.currentUser.Kullanici.UserID, base.currentUser.EgitimYili, li.Value);

            this.chart.ChartTitle.Visible = false;
            // Axis labels and series are cleared because both loops below append to them, so a
            // rebuild starts from an empty axis and no series.
            this.chart.PlotArea.XAxis.Items.Clear();
            this.chart.Series.Clear();

            ChartSeries seriesDogru = this.chart.CreateSeries(ResourceManager.GetString("KisiselDersIstatistik_Dogru"), Color.Blue, Color.Blue, ChartSeriesType.Bar);
            ChartSeries seriesYanlis = this.chart.CreateSeries(ResourceManager.GetString("KisiselDersIstatistik_Yanlis"), Color.Red, Color.Red, ChartSeriesType.Bar);
            ChartSeries ggOrtSeries = this.chart.CreateSeries(ResourceManager.GetString("KisiselDersIstatistik_GenelOrt"), Color.Yellow, Color.Red, ChartSeriesType.Spline);

            //genel ortalama hesabi icin...
            int toplamDogru = 0;
            // The first pass computes the mean correct count over exams that have questions and at
            // least one correct answer. For example, rows with 8, 0 and 6 correct give 14 / 2 = 7.
            int count = 0;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                int dogruSayisi = (int)dr[SinavOgrencileriBLL.DAL.SP_FIELD_DOGRUSAYISI];
                int toplamSoru = (int)dr[SinavOgrencileriBLL.DAL.SP_FIELD_TOPLAMSORUSAYISI];

                if (toplamSoru > 0 && dogruSayisi > 0)
                {
                    toplamDogru += dogruSayisi;
                    count++;
                }
            }

            double ggOrt = 0;
            if (count > 0)
            {
                ggOrt = (double)toplamDogru / (double)count;
            }

            
            this.chart.PlotArea.XAxis.LayoutMode = ChartAxisLayoutMode.Normal;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // burada sinav aciklama uzunlugu normal chart tasiyamiyordu. bunu yaptik 
                string sinavAdi = dr[SinavlarBLL.DAL.FIELD_SINAVACIKLAMASI].ToString();
                // Names longer than 10 characters are cut to their first 10; shorter names are
                // kept as they are.
                if (sinavAdi.Length > 10)
                    sinavAdi = sinavAdi.Substring(0, 10);

                this.chart.PlotArea.XAxis.AddItem(sinavAdi);


                seriesDogru.AddItem((int)dr[SinavOgrencileriBLL.DAL.SP_FIELD_DOGRUSAYISI]);
                seriesYanlis.AddItem((int)dr[SinavOgrencileriBLL.DAL.SP_FIELD_YANLISSAYISI]);

                // The mean point is added only for exams that have questions, so the spline can
                // have fewer points than the two bar series, which get one point per row.
                if ((int)dr[SinavOgrencileriBLL.DAL.SP_FIELD_TOPLAMSORUSAYISI] > 0)
                    ggOrtSeries.AddItem(ggOrt);
            }

        }

        /// <summary>
        /// Builds the summary chart: one point per lesson for its percentage, plus a reference line
        /// at the overall mean. Empty values are not drawn.
        /// </summary>
        private void buildChartForAll()
        {
            SinavOgrencileriBLL sinavOgrBll = new SinavOgrencileriBLL();
            DataSet ds = sinavOgrBll.FindDersBasariIstatistikleri(base.currentUser.RealOkulID, base.currentUser.Kullanici.UserID, base.currentUser.EgitimYili);

            this.chart.ChartTitle.TextBlock.Text = ResourceManager.GetString("KisiselDersIstatistik_TumDersler");
            this.chart.PlotArea.XAxis.Items.Clear();
            this.chart.Series.Clear();

            ChartSeries dersOrt = this.chart.CreateSeries
                (ResourceManager.GetString("KisiselDersIstatistik_OrtYuzde"),
                Color.Blue, Color.Blue, ChartSeriesType.Line);

            ChartSeries seriesGgOrt = this.chart.CreateSeries(ResourceManager.GetString("KisiselDersIstatistik_GenelOrt"), Color.Red, Color.Red, ChartSeriesType.Spline);

            dersOrt.Appearance.EmptyValue.Line.Width = 0f;  // bos degerlerin line width i si 0
            dersOrt.Appearance.EmptyValue.Mode = EmtyValuesMode.DoNotDraw; // bos degerleri gosterme

            seriesGgOrt.Appearance.EmptyValue.Line.Width = 0f;  // bos degerlerin line width i si 0
            seriesGgOrt.Appearance.EmptyValue.Mode = EmtyValuesMode.DoNotDraw; // bos degerleri gosterme

            dersOrt.Appearance.LabelAppearance.Visible=true;
            seriesGgOrt.Appearance.LabelAppearance.Visible = true;

            this.chart.PlotArea.XAxis.AutoScale = false;

            this.chart.PlotArea.XAxis.LayoutMode = ChartAxisLayoutMode.Stretched;

            int toplamYuzde = 0;
            int count = 0;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                int tmpYuzde = (int)dr[SinavOgrencileriBLL.DAL.SP_FIELD_YUZDEORANI];
                // Zero percentages are left out of the mean, so 80, 0 and 65 give 145 / 2 = 72.5.
                // They still appear as points in the loop below.
                if (tmpYuzde > 0)
                {
                    toplamYuzde += tmpYuzde;
                    count++;
                }
            }

            double genelOrt = 0;
            if (count > 0)
            {
                genelOrt = (double)toplamYuzde / (double)count;
            }
            genelOrt = Math.Round(genelOrt, 2);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // PadRight followed by Substring makes every label exactly five characters: "Tarih
                // Bilgisi" becomes "Tarih", and "Din" becomes "Din" plus two spaces.
                this.chart.PlotArea.XAxis.AddItem(dr[DersBLL.DAL.FIELD_DERSADI].ToString().PadRight(5).Substring(0, 5));

                int derOrt = (int)dr[SinavOgrencileriBLL.DAL.SP_FIELD_YUZDEORANI];
                dersOrt.AddItem(derOrt);
                // The same rounded mean is added for every lesson, which draws a level line across
                // the chart.
                seriesGgOrt.AddItem(genelOrt);
                    
            }
            
        }

        protected void ddlRaporlar_SelectedIndexChanged(object sender, EventArgs e)
        {
            buildChart(ddlRaporlar.SelectedItem);
        }

        /// <summary>
        /// Called only on the first load, so the items are added once.
        /// </summary>
        private void fillReportOptions()
        {
            SinavOgrencileriBLL sinavOgrBll = new SinavOgrencileriBLL();
            DataSet ds = sinavOgrBll.FindDersBasariIstatistikleri(base.currentUser.RealOkulID, base.currentUser.Kullanici.UserID, base.currentUser.EgitimYili);

            ListItem li = new ListItem();
            li.Text = ResourceManager.GetString("KisiselDersIstatistik_TumDersler");
            li.Value = "";
            this.ddlRaporlar.Items.Add(li);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                li = new ListItem();
                li.Text = dr[DersBLL.DAL.FIELD_DERSADI].ToString();
                // The lesson id becomes the item value that buildChart passes to the per-exam
                // query.
                li.Value = dr[DersBLL.DAL.FIELD_DERS_ID].ToString();
                this.ddlRaporlar.Items.Add(li);
            }
        }
    }
