/*
 * Prints a report for what is picked in altKurumSelector. On the first request the selector is
 * loaded with the current user's school ID and user ID. The button handler sends four values to
 * ReportManager: the selector's chosen items as XML, a localized list header and the two checkbox
 * states.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;

namespace BelteRio.WellaRix.DesktopModules.Reports.Sabit {
public partial class AltKurumKullanimRaporu : PortalModuleControl {
    protected void Page_Load(object sender, EventArgs e) {
        // Loading runs only on the first request, not on postbacks such as the print button click.
        if (!IsPostBack) {
            this.altKurumSelector.load(this.currentUser.OkulID, this.currentUser.Kullanici.UserID);
        }
    }

    protected void bButtonSonKullanimRaporu_Click(object sender, EventArgs e) {
        ReportParameters rptParams = new ReportParameters();
        rptParams.ReportPath = "/BelteRio.SNV.Reports/KullanimRaporu_KullanicilarAltKurumlarRpt";

        rptParams.RptParameters = new Microsoft.Reporting.WebForms.ReportParameter[4];
        // The selection goes to the report as one XML string rather than as separate values.
        rptParams.RptParameters[0] = new Microsoft.Reporting.WebForms.ReportParameter("xml", altKurumSelector.SelectedXML);
        rptParams.RptParameters[1] = new Microsoft.Reporting.WebForms.ReportParameter("ListeBasligi", ResourceManager.GetString("AltKurumKullaniciRaporu_MainPanel_Header"));
        // Both checkbox states are sent as the text "1" or "0", not as booleans.
        rptParams.RptParameters[2] = new Microsoft.Reporting.WebForms.ReportParameter("isOnlyAdmin", bcheckBoxSadeceAdmin.Checked ? "1" : "0");
        rptParams.RptParameters[3] = new Microsoft.Reporting.WebForms.ReportParameter("NewPageEachIlce", bcheckBoxKurumSayfaBasi.Checked ? "1" : "0");
        ReportManager rptMgr = new ReportManager(this.Page, rptParams);
        rptMgr.Execute();
    }
}
}
