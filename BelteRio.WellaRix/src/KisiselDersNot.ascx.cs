/*
 * Shows a grade grid for lessons and fills its average columns as each row binds. The grid takes
 * its rows from DersNotBLL.Find whenever it asks for a source. On the first load, grouped header
 * texts, each with a number, are registered on it. For every data row, the bound handler reads the
 * raw score cells, averages those that parse as numbers and writes the formatted results back into
 * the row. The later averages read cells written by the earlier ones, so the order of the writes
 * matters.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using BelteRio.GNL.Business;
using BelteRio.IZL.Business;
using Telerik.WebControls;
using BelteRio.GNL.Enumeration;

    public partial class DesktopModules_Izleme_KisiselDersNot : PortalModuleControl
    {
        protected BelteRio.Web.ToolboxControls.Component.bGrid grdOgrenciler;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                grdOgrenciler.HeaderColumnList.Add("Ders", 1);
                grdOgrenciler.HeaderColumnList.Add("Sınav Puanları", 4);
                grdOgrenciler.HeaderColumnList.Add("Proje", 3);
                grdOgrenciler.HeaderColumnList.Add("Performans Belirlemeye Yönelik Çalışmalar", 11);
                grdOgrenciler.HeaderColumnList.Add("Notu ve Puanı", 3);
            }
        }

        protected void grdOgrenciler_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            DersNotBLL ogrenciBll = new DersNotBLL();
            DataSet ds = ogrenciBll.Find();
            // Only the source is assigned, with no DataBind call; the grid raises this event
            // itself when it needs rows.
            grdOgrenciler.DataSource = ds;            
        }

        protected void grdOgrenciler_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridDataItem)
            {
                GridDataItem dataItem = (GridDataItem)e.Item as GridDataItem;
                dataItem["PrjOrt"].Text = findPrjOrt(dataItem);
                dataItem["EtkOrt"].Text = findEtkOrt(dataItem);
                dataItem["PerfOrt"].Text = findPerfOrt(dataItem);
                // PBYCOrt reads the EtkOrt and PerfOrt cells written just above, and Puan reads
                // PBYCOrt, so these assignments must stay in this order.
                dataItem["PBYCOrt"].Text = findPBYCOrt(dataItem);
                dataItem["Puan"].Text = findPuanOrt(dataItem);
            }
        }

        /// <summary>
        /// Averages the two project cells that parse as whole numbers; blanks or text such as
        /// "&amp;nbsp;" are skipped. For example, "80" and "&amp;nbsp;" give 80 / 1, shown as
        /// "80.00".
        /// </summary>
        private string findPrjOrt(GridDataItem item)
        {
            double toplam = 0;
            int count = 0;
            int ts;
            double ort = 0;
            if (int.TryParse(item["Proje1"].Text, out ts))
            {
                toplam += ts;
                count++;
            }
            if (int.TryParse(item["Proje2"].Text, out ts))
            {
                toplam += ts;
                count++;
            }

            if (count > 0)
            {
                ort = Math.Round((double)toplam / count,2);
            }            
            // An average of zero, whether from no values or from all zeros, leaves the cell as a
            // non-breaking space.
            if (ort == 0)
                return "&nbsp;";
            else
                return ort.ToString("##.00");
        }

        private string findEtkOrt(GridDataItem item)
        {
            double toplam = 0;
            int count = 0;
            int ts;
            double ort = 0;
            if (int.TryParse(item["Etkinlik1"].Text, out ts))
            {
                toplam += ts;
                count++;
            }
            if (int.TryParse(item["Etkinlik2"].Text, out ts))
            {
                toplam += ts;
                count++;
            }
            if (int.TryParse(item["Etkinlik3"].Text, out ts))
            {
                toplam += ts;
                count++;
            }

            if (count > 0)
            {
                ort = Math.Round((double)toplam / count,2);
            }           
            // This check tests count rather than the average, so activities that are all zero
            // print as ".00". findPBYCOrt then parses that text and counts it as a 0.
            if (count == 0)
                return "&nbsp;";
            else
                return ort.ToString("##.00");
        }

        /// <summary>
        /// Averages the five performance cells the same way. For example, 70, 90 and three blanks
        /// give 160 / 2 = 80.00, since blanks add neither to the sum nor to the count.
        /// </summary>
        private string findPerfOrt(GridDataItem item)
        {
            double toplam = 0;
            int count = 0;
            int ts;
            double ort = 0;
            if (int.TryParse(item["Perf1"].Text, out ts))
            {
                toplam += ts;
                count++;
            }
            if (int.TryParse(item["Perf2"].Text, out ts))
            {
                toplam += ts;
                count++;
            }
            if (int.TryParse(item["Perf3"].Text, out ts))
            {
                toplam += ts;
                count++;
            }
            if (int.TryParse(item["Perf4"].Text, out ts))
            {
                toplam += ts;
                count++;
            }
            if (int.TryParse(item["Perf5"].Text, out ts))
            {
                toplam += ts;
                count++;
            }

            if (count > 0)
            {
                ort = Math.Round((double)toplam / count,2);
            }
            if (ort == 0)
                return "&nbsp;";
            else
                return ort.ToString("##.00");
        }

        /// <summary>
        /// Averages the activity and performance averages already written into this row; a cell
        /// holding "&amp;nbsp;" fails to parse and drops out. For example, 80.00 and 60.00 give
        /// 70.00.
        /// </summary>
        private string findPBYCOrt(GridDataItem item)
        {
            double toplam = 0;
            int count = 0;
            double ts;
            double ort = 0;

            if (double.TryParse(item["EtkOrt"].Text, out ts))
            {
                toplam += ts;
                count++;
            }
            if (double.TryParse(item["PerfOrt"].Text, out ts))
            {
                toplam += ts;
                count++;
            }

            if (count > 0)
            {
                ort = Math.Round((double)toplam / count,2);
            }            
            if (ort == 0)
                return "&nbsp;";
            else
                return ort.ToString("##.00");
        }

        /// <summary>
        /// The four exam scores and the PBYCOrt average count as equal terms. For example, exams 70
        /// and 80 with PBYCOrt 90 and two blank exams give 240 / 3 = 80.00.
        /// </summary>
        private string findPuanOrt(GridDataItem item)
        {
            double toplam = 0;
            int count = 0;
            double ts;
            double ort = 0;

            if (double.TryParse(item["Sinav1"].Text, out ts))
            {
                toplam += ts;
                count++;
            }
            if (double.TryParse(item["Sinav2"].Text, out ts))
            {
                toplam += ts;
                count++;
            }
            if (double.TryParse(item["Sinav3"].Text, out ts))
            {
                toplam += ts;
                count++;
            }
            if (double.TryParse(item["Sinav4"].Text, out ts))
            {
                toplam += ts;
                count++;
            }
            if (double.TryParse(item["PBYCOrt"].Text, out ts))
            {
                toplam += ts;
                count++;
            }

            if (count > 0)
            {
                ort = Math.Round((double)toplam / count,2);
            }            
            if (ort == 0)
                return "&nbsp;";
            else
                return ort.ToString("##.00");
        }
    }
