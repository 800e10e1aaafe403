/*
 * Sets up the ReportViewer on first load to show a report from a remote report server. The report
 * path and parameters come from a ReportParameters object kept in session under "ReportParam". The
 * server URL and login come from app settings. If that session entry is missing, or on postback,
 * only the stylesheet link (or nothing) is added.
 */
using System;
using System.Web.UI;
using System.Configuration;
using BelteRio.GNL.Business;
using Microsoft.Reporting.WebForms;

namespace BelteRio.WellaRix.DesktopModules.Reports
{
    public class RaporGosterme : PortalModuleControl
    {
        protected ReportViewer rptViewer;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                string htmlTag = "<link href=\"css/report.css\" rel=\"stylesheet\" type=\"text/css\" />";
                // Registering under the fixed key "REPORTCSS" for this page type means the link
                // tag is emitted once per page, even if the block is registered again.
                Page.ClientScript.RegisterClientScriptBlock(this.Page.GetType(), "REPORTCSS", htmlTag);

                if (Session["ReportParam"] != null)
                {
                    ReportParameters rptParams = Session["ReportParam"] as ReportParameters;

                    string serverUrl = ConfigurationManager.AppSettings["ReportServerUrl"];
                    string userName = ConfigurationManager.AppSettings["ReportServerUserName"];
                    string password = ConfigurationManager.AppSettings["ReportServerPassword"];
                    string domain = ConfigurationManager.AppSettings["ReportServerDomain"];
                    // The credentials are attached to the viewer's server report so it logs in
                    // with these configured values rather than the browser user's.
                    ReportCredentials report = new ReportCredentials(userName, password, domain);
                    //Authenticate reports 
                    rptViewer.ServerReport.ReportServerCredentials = report;

                    //rapor serverdan cekiliyor process mode remote
                    rptViewer.ProcessingMode = ProcessingMode.Remote;
                    rptViewer.ServerReport.ReportServerUrl = new Uri(serverUrl);
                    rptViewer.ServerReport.ReportPath = rptParams.ReportPath;
                    // Credential prompts are hidden because the configured credentials are
                    // supplied above.
                    rptViewer.ShowCredentialPrompts = false;
                    rptViewer.PromptAreaCollapsed = false;
                    // An empty parameter array skips SetParameters, so the report keeps its own
                    // defaults.
                    if (rptParams.RptParameters.Length > 0)
                    {
                        rptViewer.ServerReport.SetParameters(rptParams.RptParameters);
                    }
                }
            }
        }
    }
}
