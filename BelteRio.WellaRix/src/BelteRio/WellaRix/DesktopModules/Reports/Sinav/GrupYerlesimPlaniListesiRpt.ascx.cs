/*
 * Report module that lets the user pick groups and print a server report for them. On the first
 * request it adds a print button to the action bar and calls loadSinavDagitimGruplar on the
 * selector. Clicking print with at least one selected item sends the current user's active exam ID
 * and the selector's XML to the report through ReportManager.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.Reporting.WebForms;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;

namespace BelteRio.WellaRix.DesktopModules.Reports.Sinav
{
    public partial class GrupYerlesimPlaniListesiRpt : PortalModuleControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request, so the button is not added twice and the
            // selection is not reloaded and lost on postback.
            if (!Page.IsPostBack)
            {
                actionBar.ButtonList.Add(ActionBarButtonType.PRINT);
                SinifSelector.loadSinavDagitimGruplar();
            }
        }
        protected void actionBar_Click(ActionBarEventArgs e)
        {
            ActionBarButtonType type = e.Button.Type;
            switch (type)
            {
                case ActionBarButtonType.PRINT:
                    // With nothing selected, print does nothing and shows no message.
                    if (SinifSelector.SeletedItemCount > 0)
                    {
                        OgrenciGruplariPrint();
                    }
                    break;
                default:
                    break;
            }
        }
        private void OgrenciGruplariPrint()
        {
            ReportParameters prprms = new ReportParameters();

            prprms.ReportPath = "/BelteRio.SNV.Reports/SinavPlanlamaGruplarRpt";

            // The report receives two parameters: SinavID, taken from the current user, and xml,
            // holding the selector's current selection.
            prprms.RptParameters = new ReportParameter[] {
                new ReportParameter("SinavID",currentUser.AktifSinavID),new ReportParameter("xml",SinifSelector.SelectedXML) };

            ReportManager prmar = new ReportManager(this.Page, prprms);

            prmar.Execute();
        }
    }
}
