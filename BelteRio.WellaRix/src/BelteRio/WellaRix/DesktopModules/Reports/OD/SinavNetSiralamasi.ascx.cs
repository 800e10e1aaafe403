/*
 * Lets a user pick classes and a lesson for the active exam, then opens one of three net-score
 * reports through ReportManager: by student, by lesson, or by total net. Page_Load fills the class
 * selector and the lesson list only on the first request, and each button handler later reads
 * those selections. Every handler first reloads the shared sinav object with the active exam ID.
 * It then reads that exam's type, date, code or description to choose a report path or build the
 * header.
 */
using System;
using System.Web.UI.HtmlControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.Web.ToolboxControls.Component;


namespace BelteRio.WellaRix.DesktopModules.Reports.OD
{
    public class SinavNetSiralamasi : PortalModuleControl
    {
        protected HtmlGenericControl Div1;
        protected DesktopModules_Reports_OD_Selectors_KategoriSelector KategoriSelector;
        protected bRadioButton bRadioButton_siniflar;
        protected HtmlGenericControl divSinifSelector;
        protected DesktopModules_Reports_OD_SinifSelector SinifSelector;
        protected bLegendLabel blegendLabel1;
        protected bButton bButton_ToplamNetBazinda;
        protected bLegendLabel blegendLabel2;
        protected bLegendLabel blegendLabel3;
        protected bDropDownList bDropDownList_Ders;
        protected bButton bButton1;
        protected bLegendLabel blegendLabel4;
        protected bLegendLabel blegendLabel5;
        protected bButton bButton2;
        protected bLegendLabel blegendLabel6;
        protected bLabel BLabel5;
        protected bCheckBox chknetListesiOgrenciA4;

        /// <summary>
        /// Shared by all three click handlers. It holds whichever exam the last Get call loaded, so
        /// each handler calls Get before it reads any exam property.
        /// </summary>
        SinavlarBLL sinav = new SinavlarBLL();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                SinifSelector.load(currentUser.AktifSinavID, currentUser.OkulID,  currentUser.Kullanici.UserID);
                
                bDropDownList_Ders.DataTextField = DersBLL.DAL.FIELD_DERSADI;
                bDropDownList_Ders.DataValueField = SinavDersleriBLL.DAL.FIELD_SINAVDERSID;

                System.Data.DataSet dt = new SinavDersleriBLL().Find_BySinavID(currentUser.AktifSinavID);
                // The DefaultView is bound rather than the table, so this RowFilter applies to the
                // list. Only rows whose isSinavDersi column equals 1 reach the dropdown, and the
                // other lessons of the exam are left out.
                dt.Tables[0].DefaultView.RowFilter = "isSinavDersi = 1";
                bDropDownList_Ders.DataSource = dt.Tables[0].DefaultView;

                bDropDownList_Ders.DataBind();
                // Starts unchecked on first load, so the student report takes its _A4 variant
                // unless the user ticks the box.
                chknetListesiOgrenciA4.Checked = false;
            }
        }

        protected void bButton_OgrenciBazinda_Click(object sender, EventArgs e)
        {
            sinav.Get(currentUser.AktifSinavID);
            // The class selector's SelectedXML goes to the report as sinifxml. The other two
            // reports pass the same value.
            string sinifID = SinifSelector.SelectedXML;
	
            ReportParameters parameters = new ReportParameters();
            Microsoft.Reporting.WebForms.ReportParameter[] reportParameters = new Microsoft.Reporting.WebForms.ReportParameter[2];
            reportParameters[0] = new Microsoft.Reporting.WebForms.ReportParameter("SinavID", currentUser.AktifSinavID);
            reportParameters[1] = new Microsoft.Reporting.WebForms.ReportParameter("sinifxml", sinifID);
            // Suffixes are added in a fixed order, first _SBS and then _A4. For example, an
            // LGS_ENSON exam with the box unchecked gives
            // /BelteRio.OD.Reports/NetListeleri_OgrenciBazinda_SBS_A4, while a Yazili exam with
            // the box checked keeps the bare path.
            parameters.ReportPath = "/BelteRio.OD.Reports/NetListeleri_OgrenciBazinda";

            if ((sinav.SinavTurID == SinavTurleri.LGS_ENSON) || (sinav.SinavTurID == SinavTurleri.OKS_ENSON) || (sinav.SinavTurID == SinavTurleri.ORTAOGRETIMBASARI_ENSON))
            {
                parameters.ReportPath += "_SBS";
            }

            if (chknetListesiOgrenciA4.Checked == false)
            {
                parameters.ReportPath += "_A4";
            }

            parameters.RptParameters = reportParameters;

            ReportManager reportManager = new ReportManager(Page, parameters);
            reportManager.Execute();
        }

        protected void bButton_DersBazinda_Click(object sender, EventArgs e)
        {
            sinav.Get(currentUser.AktifSinavID);

            ReportParameters parameters = new ReportParameters();
            Microsoft.Reporting.WebForms.ReportParameter[] reportParameters = new Microsoft.Reporting.WebForms.ReportParameter[3];

            // The header is the exam date in local time, a newline, then the code and description
            // joined by a slash. With code "D1" and description "Deneme", the second line reads
            // "D1/Deneme".
            string reportHeader = sinav.SinavTarihi.ToLocalTime() + "\n" + sinav.SinavKodu + "/" + sinav.SinavAciklamasi;
            reportParameters[0] = new Microsoft.Reporting.WebForms.ReportParameter("ReportHeader", reportHeader);
            // The parameter is named by the sinav-ders ID field constant and takes the dropdown's
            // selected value, so the lesson picked from the list bound in Page_Load decides the
            // report's rows.
            reportParameters[1] = new Microsoft.Reporting.WebForms.ReportParameter(SinavDersleriBLL.DAL.FIELD_SINAVDERSID, bDropDownList_Ders.SelectedValue);
            reportParameters[2] = reportParameters[2] = new Microsoft.Reporting.WebForms.ReportParameter("sinifxml", SinifSelector.SelectedXML);

            // Yazili and Performans exams get their own report. Every other exam type uses the
            // standard lesson-sorted A4 report, including the types that get _SBS in the student
            // report.
            if ((int)sinav.SinavTurID == (int)SinavTurleri.Yazili || (int)sinav.SinavTurID == (int)SinavTurleri.Performans)//yazýlý tipli sýnavlar için yeni rapor
            {
                parameters.ReportPath = "/BelteRio.OD.Reports/NetListeleri_DersSirali_A4_Yazili";
            }
            else
            {
                parameters.ReportPath = "/BelteRio.OD.Reports/NetListeleri_DersSirali_A4";
            }
            
            parameters.RptParameters = reportParameters;

            ReportManager getReport = new ReportManager(Page, parameters);
            getReport.Execute();
        }

        /// <summary>
        /// OD/Reports/NetListeleri_ToplamNetSirali_A4
        /// ----------------------------------------
        /// Sýnýflara göre Toplam Net siralamasý yapýlarak raporlama yapýlacak.
        /// Raporun çalýþtýrýlmasýný baþlatan buttonClick activitesi.
        /// </summary>
        protected void bButton_ToplamNetBazinda_Click(object sender, EventArgs e)
        {
            sinav.Get(currentUser.AktifSinavID);

            ReportParameters parameters = new ReportParameters();
            Microsoft.Reporting.WebForms.ReportParameter[] reportParameters = new Microsoft.Reporting.WebForms.ReportParameter[3];

            string reportHeader = sinav.SinavTarihi.ToLocalTime() + "\n" + sinav.SinavKodu + "/" + sinav.SinavAciklamasi;
            reportParameters[0] = new Microsoft.Reporting.WebForms.ReportParameter("ReportHeader", reportHeader);
            // Unlike the student report, this one names its exam parameter by the SinavID field
            // constant. It also has a single fixed path with no exam-type or A4 variant.
            reportParameters[1] = new Microsoft.Reporting.WebForms.ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
            reportParameters[2] = new Microsoft.Reporting.WebForms.ReportParameter("sinifxml", SinifSelector.SelectedXML);


            parameters.ReportPath = "/BelteRio.OD.Reports/NetListeleri_ToplamNetSirali_A4";
            parameters.RptParameters = reportParameters;

            ReportManager getReport = new ReportManager(Page, parameters);
            getReport.Execute();
        }
    }
}
