/*
 * Lets a user pick classes and past exams, then opens one of two Reporting Services reports built
 * from those picks. On the first request Page_Load fills the class selector SS and the exam
 * selector with the current user's school. Each button handler then reads the selectors' selected
 * XML and the exam list type; the list type decides the report path and the localized title. The
 * handler fills a ReportParameter array, attaches it to a ReportParameters object and passes it,
 * with the page, to ReportManager.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;
using System.Xml.Xsl;
using BelteRio.WellaRix.DesktopModules.Reports.OD.Selectors;
using BelteRio.SNV.Enumeration;
using BelteRio.WellaRix.DesktopModules.Selectors;
using FENRARIO.WEBDershane.Business;
using BelteRio.SNV.Business.Entities;
namespace BelteRio.WellaRix.DesktopModules.Izleme
{
    public partial class GecmisSinavAnalizleri : PortalModuleControl
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Assigned after base.OnInit, so anything the base initialization does to this flag is
            // overwritten here.
            this.EnableServerSideViewState = true;
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Selectors are filled only on the first request, so a postback from a button click
            // does not reload their lists before the handlers read the selections.
            if (!Page.IsPostBack)
            {
                SS.load(currentUser.OkulID);
                SinavSelector.load(currentUser.OkulID);
            }
        }

        protected void blinkButton_Ogrenci_Click(object sender, EventArgs e)
        {
            ReportParameters rp = new ReportParameters();
            // Four slots: the switch fills the title at index 3 first, then slots 0 to 2 get the
            // school ID and the two selections.
            Microsoft.Reporting.WebForms.ReportParameter[] rpL = new Microsoft.Reporting.WebForms.ReportParameter[4];
            switch (SinavSelector.sinavListeTuru)
            {
                case SinavListeTurleri.SB_Sinavlar:
                    rp.ReportPath = "/K12GARTEDOR.ZL.Reports/GecmisSinavlar_OgrenciPuanlari_SBS";
                     rpL[3] = new Microsoft.Reporting.WebForms.ReportParameter("ListeBasligi", ResourceManager.GetString("GecmisSinavAnalizleri_OgrenciPuanlari_SBS"));
                    break;
                case SinavListeTurleri.YGS_Sinavlari:
                    rp.ReportPath = "/K12GARTEDOR.ZL.Reports/GecmisSinavlar_OgrenciPuanlari_YGS";
                    rpL[3] = new Microsoft.Reporting.WebForms.ReportParameter("ListeBasligi", ResourceManager.GetString("GecmisSinavAnalizleri_OgrenciPuanlari_YGS"));
                    break;
                case SinavListeTurleri.LYS_Sinavlari:
                    rp.ReportPath = "/K12GARTEDOR.ZL.Reports/GecmisSinavlar_OgrenciPuanlari_LYS";
                    rpL[3] = new Microsoft.Reporting.WebForms.ReportParameter("ListeBasligi", ResourceManager.GetString("GecmisSinavAnalizleri_OgrenciPuanlari_LYS"));
                    break;
                // Any list type other than SBS, YGS or LYS leaves the handler without building or
                // executing a report.
                default:
                    return;
            }
            rpL[0] = new Microsoft.Reporting.WebForms.ReportParameter("OkulID", currentUser.OkulID);
            rpL[1] = new Microsoft.Reporting.WebForms.ReportParameter("sinifxml", SS.SelectedXML);
            rpL[2] = new Microsoft.Reporting.WebForms.ReportParameter("sinavxml", SinavSelector.SelectedXML);

            rp.RptParameters = rpL;
            // ReportManager gets the page and the filled parameters; Execute uses the report path
            // chosen by the switch.
            ReportManager m = new ReportManager(Page, rp);
            m.Execute();
        }

        /// <summary>
        /// Same flow as the student-score report, but with the UserSinif report paths and three
        /// parameters: no school ID is sent, so the title moves to index 2.
        /// </summary>
        protected void blinkButton_OgrenciDersPuan_Click(object sender, EventArgs e)
        {
            ReportParameters rp = new ReportParameters();
            Microsoft.Reporting.WebForms.ReportParameter[] rpL = new Microsoft.Reporting.WebForms.ReportParameter[3];
            switch (SinavSelector.sinavListeTuru)
            {
                case SinavListeTurleri.SB_Sinavlar:
                    rp.ReportPath = "/K12GARTEDOR.ZL.Reports/GecmisSinavlar_UserSinif_SBS";
                    rpL[2] = new Microsoft.Reporting.WebForms.ReportParameter("ListeBasligi", ResourceManager.GetString("GecmisSinavAnalizleri_OgrenciPuanlari_SBS"));
                    break;
                case SinavListeTurleri.YGS_Sinavlari:
                    rp.ReportPath = "/K12GARTEDOR.ZL.Reports/GecmisSinavlar_UserSinif_YGS";
                    rpL[2] = new Microsoft.Reporting.WebForms.ReportParameter("ListeBasligi", ResourceManager.GetString("GecmisSinavAnalizleri_OgrenciPuanlari_YGS"));
                    break;
                case SinavListeTurleri.LYS_Sinavlari:
                    rp.ReportPath = "/K12GARTEDOR.ZL.Reports/GecmisSinavlar_UserSinif_LYS";
                    rpL[2] = new Microsoft.Reporting.WebForms.ReportParameter("ListeBasligi", ResourceManager.GetString("GecmisSinavAnalizleri_OgrenciPuanlari_LYS"));
                    break;
                default:
                    return;
            }
            rpL[0] = new Microsoft.Reporting.WebForms.ReportParameter("sinifxml", SS.SelectedXML);
            rpL[1] = new Microsoft.Reporting.WebForms.ReportParameter("sinavxml", SinavSelector.SelectedXML);

            rp.RptParameters = rpL;
            ReportManager m = new ReportManager(Page, rp);
            m.Execute();
        }
    }
}
