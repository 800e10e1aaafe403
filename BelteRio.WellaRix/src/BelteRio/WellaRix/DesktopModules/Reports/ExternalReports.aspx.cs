/*
 * Produces a student exam result document driven only by query-string values, then closes its own
 * browser window. Page_Load reads the report type and dispatches to the matching method. That
 * method reads the exam, user and exam-type values and hands them to OgrenciListeleriExecute.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.KA.Business.Entities;
using BelteRio.KA.Data;
using BelteRio.WellaRix.DesktopModules.Ogrenci;
using BelteRio.SNV.Business.Entities;

namespace BelteRio.WellaRix.DesktopModules.Reports
{
    public partial class ExternalReports : System.Web.UI.Page
    {
        public static String PARAM_REPORT_TYPE = "ReportType";
        public static String PARAM_SINAVID = "SID";
        public static String PARAM_USERID = "UID";
        public static String PARAM_SINAVTURID = "STID";

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without a report type nothing is produced and no close script is registered.
            if (Request.QueryString[PARAM_REPORT_TYPE] == null)
                return;

            // A non-numeric value makes int.Parse throw; a number outside the enum casts without
            // error and falls to the default case.
            ReportTypes reportType = (ReportTypes)int.Parse(Request.QueryString[PARAM_REPORT_TYPE].ToString());

            switch (reportType)
            {
                case ReportTypes.OgrenciSinavSonucBelgesi:
                    {
                        ShowOgrenciSinavSonucBelgesi();
                        break;
                    }
                default:
                    break;
            }

            // Registered for every present report type, including unmatched ones, so the window
            // closes after any output.
            this.Page.ClientScript.RegisterStartupScript(GetType(), "CLOSE", "window.close();", true);
        }

        private void ShowOgrenciSinavSonucBelgesi()
        {
            String SinavID = Request.QueryString[PARAM_SINAVID].ToString();
            String UserID = Request.QueryString[PARAM_USERID].ToString();
            // SID, UID and STID must all be present, since ToString is called on each; apostrophes
            // are stripped from STID before parsing.
            BelteRio.SNV.Enumeration.SinavTurleri sinavTurID = (BelteRio.SNV.Enumeration.SinavTurleri)int.Parse(Request.QueryString[PARAM_SINAVTURID].ToString().Replace("'", ""));

            // Only the three SB exam types get a parent report-card type; every other exam type
            // passes null.
            BelteRio.OD.Enumeration.VeliKarneTurleri? VeliKarneTuru = null;
            if (sinavTurID == BelteRio.SNV.Enumeration.SinavTurleri.SB_OnSinav
                || sinavTurID == BelteRio.SNV.Enumeration.SinavTurleri.SB_NormalSinav
                || sinavTurID == BelteRio.SNV.Enumeration.SinavTurleri.SB_EkSinav)
            {
                VeliKarneTuru = BelteRio.OD.Enumeration.VeliKarneTurleri.KazanimGenel;
            }

            OgrenciListeleriExecute d = new OgrenciListeleriExecute(Page);
            d.SinavSonucBelgesi(SinavID, UserID, sinavTurID, false, VeliKarneTuru);
        }

        private enum ReportTypes
        {
            OgrenciSinavSonucBelgesi = 1
        }
    }
}
