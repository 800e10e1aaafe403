using System;
using System.Web;
using System.Web.UI;

namespace BelteRio.GNL.Business
{
    /// <summary>
    /// Hands the report a page has filled in to the report viewer. Written from its callers: only
    /// the constructor and Execute.
    /// </summary>
    public class ReportManager
    {
        private Page _page;
        private ReportParameters _reportParameters;

        public ReportManager(Page page, ReportParameters reportParameters)
        {
            _page = page;
            _reportParameters = reportParameters;
        }

        /// <summary>
        /// Leaves the report in Session["ReportParam"], where the viewers (RaporGosterme,
        /// ShowReport, ReportExporter) read it, and opens the RaporGosterme module
        /// (Redirect.Raporlar.Menu_RaporGosterme) in a new window.
        /// </summary>
        public void Execute()
        {
            _page.Session["ReportParam"] = _reportParameters;

            string url = _page.ResolveClientUrl("~/" + new Redirect().URLbWindow(Redirect.Raporlar.Menu_RaporGosterme));
            _page.ClientScript.RegisterStartupScript(typeof(ReportManager), "REPORT", "window.open('" + HttpUtility.JavaScriptStringEncode(url) + "');", true);
        }
    }
}
