/*
 * Shows a paged grid for the active exam and the classes picked in a class selector. Each row
 * pairs two students with their wrong-answer counts and seat numbers, plus a shared-wrong count
 * and a percentage. The same filters can also be sent to a server report. The grid is built in
 * code on every request and placed in a table cell. Its NeedDataSource handler reads the
 * selector's XML, the wrong-ratio dropdown and the seat-check box each time it binds. The list
 * button rebinds the grid and the print button builds report parameters, and both stop with a
 * message while the selector's XML is empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.SNV.Business.Entities;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.SB.Business.Entities;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Enumeration;
using BelteRio.KA.Business.Entities;
using Microsoft.Reporting.WebForms;
using Telerik.WebControls;

namespace BelteRio.WellaRix.DesktopModules.OD
{
    public partial class SinavKopyaAnalizi : PortalModuleControl
    {
        /// <summary>
        /// Holds the grid that CreateGridColumns creates for the current request, so the event
        /// handlers that run later in the same request can reach it.
        /// </summary>
        bGrid bGridKopyaAnalizi;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on postbacks too: the grid exists only in code, so it must be recreated and
            // added to the control tree on each request before its NeedDataSource event and Rebind
            // can work.
            CreateGridColumns();
            if (!Page.IsPostBack)
            {
                // The class list is loaded for the active exam and school only on the first
                // request.
                sinifselector.loadMekanSiniflari(currentUser.AktifSinavID, currentUser.OkulID);
            }
        }

        protected void CreateGridColumns()
        {
            bGridKopyaAnalizi = new bGrid();
            bGridKopyaAnalizi.Width = Unit.Percentage(100);
            bGridKopyaAnalizi.ColumnList.Clear();
            bGridKopyaAnalizi.MasterTableView.Width = Unit.Percentage(100);
            bGridKopyaAnalizi.MasterTableView.PageSize = 20;

            // There are ten bound columns and their order matters. The colouring below addresses
            // them by index: 2–4 hold the first student and 5–7 the second. The group headers
            // below span 2+3+3+2 = 10 columns.
            bGridKopyaAnalizi.ColumnList.Add(bGridColumnType.BoundColumn, "SinavKopyaAnalizi_SinifKodu", "", SinavSiniflariBLL.DAL.FIELD_SINIFKODU, SinavSiniflariBLL.DAL.FIELD_SINIFKODU, true, Unit.Percentage(5),HorizontalAlign.Center);
            bGridKopyaAnalizi.ColumnList.Add(bGridColumnType.BoundColumn, "SinavKopyaAnalizi_SoruSayisi", "", SinavOgrencileriBLL.DAL.SP_FIELD_SORUSAYISI, SinavOgrencileriBLL.DAL.SP_FIELD_SORUSAYISI, true, Unit.Percentage(5),HorizontalAlign.Center);
            bGridKopyaAnalizi.ColumnList.Add(bGridColumnType.BoundColumn, "SinavKopyaAnalizi_AdiSoyadi", "",SinavOgrencileriBLL.DAL.SP_FIELD_OGRENCI1ADISOYADI, SinavOgrencileriBLL.DAL.SP_FIELD_OGRENCI1ADISOYADI, true, Unit.Percentage(30));
            bGridKopyaAnalizi.ColumnList.Add(bGridColumnType.BoundColumn, "SinavKopyaAnalizi_Yanlis", "", SinavOgrencileriBLL.DAL.SP_FIELD_S1YANLISSAYISI, SinavOgrencileriBLL.DAL.SP_FIELD_S1YANLISSAYISI, true, Unit.Percentage(5),HorizontalAlign.Center);
            bGridKopyaAnalizi.ColumnList.Add(bGridColumnType.BoundColumn, "SinavKopyaAnalizi_Sira", "", SinavOgrencileriBLL.DAL.SP_FIELD_S1MEKANYERISIRANO, SinavOgrencileriBLL.DAL.SP_FIELD_S1MEKANYERISIRANO, true, Unit.Percentage(5),HorizontalAlign.Center);
		    // The second student's columns reuse the first student's header keys; the group header
		    // above them tells the two apart.
		    bGridKopyaAnalizi.ColumnList.Add(bGridColumnType.BoundColumn, "SinavKopyaAnalizi_AdiSoyadi", "", SinavOgrencileriBLL.DAL.SP_FIELD_OGRENCI2ADISOYADI, SinavOgrencileriBLL.DAL.SP_FIELD_OGRENCI2ADISOYADI, true, Unit.Percentage(30));
            bGridKopyaAnalizi.ColumnList.Add(bGridColumnType.BoundColumn, "SinavKopyaAnalizi_Yanlis", "", SinavOgrencileriBLL.DAL.SP_FIELD_S2YANLISSAYISI, SinavOgrencileriBLL.DAL.SP_FIELD_S2YANLISSAYISI, true, Unit.Percentage(5),HorizontalAlign.Center);
            bGridKopyaAnalizi.ColumnList.Add(bGridColumnType.BoundColumn, "SinavKopyaAnalizi_Sira", "", SinavOgrencileriBLL.DAL.SP_FIELD_S2MEKANYERISIRANO, SinavOgrencileriBLL.DAL.SP_FIELD_S2MEKANYERISIRANO, true, Unit.Percentage(5), HorizontalAlign.Center);
		    bGridKopyaAnalizi.ColumnList.Add(bGridColumnType.BoundColumn, "SinavKopyaAnalizi_OrtakYanlis", "", SinavOgrencileriBLL.DAL.SP_FIELD_CEVAPLARIAYNIYANLISSAYISI, SinavOgrencileriBLL.DAL.SP_FIELD_CEVAPLARIAYNIYANLISSAYISI, true, Unit.Percentage(5),HorizontalAlign.Center);
            bGridKopyaAnalizi.ColumnList.Add(bGridColumnType.BoundColumn, "%", "", SinavOgrencileriBLL.DAL.SP_FIELD_YUZDEORANI, SinavOgrencileriBLL.DAL.SP_FIELD_YUZDEORANI, true, Unit.Percentage(5),HorizontalAlign.Center);
		  
            bGridKopyaAnalizi.ApplyColumns();
            // The first student's name, wrong count and seat are shown in blue, and the same three
            // columns for the second student in red; the styling indexes Columns, so it stays
            // after ApplyColumns.
            bGridKopyaAnalizi.Columns[2].ItemStyle.ForeColor = bGridKopyaAnalizi.Columns[3].ItemStyle.ForeColor = bGridKopyaAnalizi.Columns[4].ItemStyle.ForeColor = System.Drawing.Color.Blue;
            bGridKopyaAnalizi.Columns[5].ItemStyle.ForeColor = bGridKopyaAnalizi.Columns[6].ItemStyle.ForeColor = bGridKopyaAnalizi.Columns[7].ItemStyle.ForeColor = System.Drawing.Color.Red;
            
            bGridKopyaAnalizi.HeaderColumnList.Clear();
            bGridKopyaAnalizi.HeaderColumnList.Add("", 2);
            bGridKopyaAnalizi.HeaderColumnList.Add("SinavKopyaAnalizi_Ogrenci1", 3);
            bGridKopyaAnalizi.HeaderColumnList.Add("SinavKopyaAnalizi_Ogrenci2", 3);
            bGridKopyaAnalizi.HeaderColumnList.Add("", 2);
            // Rows are identified by the first student's exam-student ID.
            bGridKopyaAnalizi.SelectedIDUniqueName = SinavOgrencileriBLL.DAL.SP_FIELD_S1SINAVOGRENCIID;
            
            bGridKopyaAnalizi.NeedDataSource += new GridNeedDataSourceEventHandler(bGridKopyaAnalizi_NeedDataSource);
            // The cell is cleared first so it holds only the grid built for this request.
            tdbgridCtrl.Controls.Clear();
            tdbgridCtrl.Controls.Add(bGridKopyaAnalizi);
        }

        private void bGridKopyaAnalizi_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            string xml = sinifselector.SelectedXML;
            // With no class chosen, no data source is set and nothing is listed. Otherwise the
            // selector's XML, the dropdown value as an int and the checkbox as a bool go straight
            // to the query.
            if (xml == "")
                return;
            bGridKopyaAnalizi.DataSource = new SinavOgrencileriBLL().FindForSinavKopyaAnlizi(currentUser.AktifSinavID, xml, bDropDownList_YanlisOrani.SelectedValueInt32, bcheckBox_MekanSiraKontrolu.Checked);
        }
        
        protected void bButton_liste_Click(object sender, EventArgs e)
        {
            string xml = sinifselector.SelectedXML;
            if (xml == "")
            {
                new bMessageBox(this).showMessage("SinavKopyaAnalizi_SinifSecimi");
                return;
            }
            // Rebind raises NeedDataSource, which re-reads the current filters; the empty check
            // above is repeated here only so the user gets a message.
            bGridKopyaAnalizi.Rebind();
        }

        protected void bButton_Print_Click(object sender, EventArgs e)
        {
            string xml = sinifselector.SelectedXML;
            if (xml == "")
            {
                new bMessageBox(this).showMessage("SinavKopyaAnalizi_SinifSecimi");
                return;
            }
            
            ReportParameters reportParameters = new ReportParameters();
            reportParameters.ReportPath = "/BelteRio.OD.Reports/SinavKopyaAnalizi";
            // Five slots: the checkbox is sent as "1" or "0", and the last slot is left null until
            // the header is built below from the loaded exam record.
            reportParameters.RptParameters = new ReportParameter[] { 
                new ReportParameter("SinavSinifID", xml),
                new ReportParameter("SinavID", currentUser.AktifSinavID),
                new ReportParameter("YanlisOrani", bDropDownList_YanlisOrani.SelectedValue),
                new ReportParameter("isMekanSiraKontrol", bcheckBox_MekanSiraKontrolu.Checked?"1":"0"),
                null
                };

            SinavlarBLL sinav = new SinavlarBLL(); sinav.Get(currentUser.AktifSinavID);
            // The header has three lines: the school name, then the exam's local date and time
            // running straight into its code, "/" and description, then a fixed title.
            string ReportHeader = currentUser.OkulAdi+"\n"
                +sinav.SinavTarihi.ToLocalTime()+sinav.SinavKodu+"/"+sinav.SinavAciklamasi+"\nSINAV KOPYA ANALİZİ";
            // Length - 1 is index 4, the null placeholder left in the array above.
            reportParameters.RptParameters.SetValue(new ReportParameter("ReportHeader", ReportHeader), reportParameters.RptParameters.Length - 1);

            ReportManager reportManager = new ReportManager(this.Page, reportParameters);
            reportManager.Execute();
        }
    }
}
