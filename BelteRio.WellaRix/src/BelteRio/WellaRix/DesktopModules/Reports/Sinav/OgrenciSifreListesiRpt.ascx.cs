/*
 * Lets the user pick classes of their school and produce a report through ReportManager. On first
 * load the Run button is added and the selector is filled for the current user's school and
 * education year. On Run, a report is produced only if at least one class is selected. It passes
 * four parameters: the school name as header, the selection as XML, and the two address text
 * boxes.
 */
using System;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;

namespace BelteRio.WellaRix.DesktopModules.Reports.Sinav
{
    public class OgrenciSifreListesiRpt : PortalModuleControl
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl divSinifListeleri;
        protected DesktopModules_Reports_OD_SinifSelector SinifSelector;
        protected bLegendLabel lLblSiralamaTuru;
        protected bDropDownList ddlSiralamaTuru;
        protected bLegendLabel blegendLabel3;
        protected bActionBar actionBar;
        protected bLegendLabel blegendLabel4;
        protected bTextBox bTextBox_wwwAdres;
        protected bTextBox bTextBox_okulAdres;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                actionBar.ButtonList.Add(ActionBarButtonType.Run);

                 // The selector is loaded only on first load and keeps its items across postbacks,
                 // so Run sees the same list the user chose from.
                 SinifSelector.loadOkulSiniflari(base.currentUser.RealOkulID,base.currentUser.EgitimYili);

            }
        }
        protected void actionBar_Click(ActionBarEventArgs e)
        {
            switch (e.Button.Type)
            {
                case ActionBarButtonType.Run:
                    // With no class selected the click does nothing: no report call and no
                    // message.
                    if (SinifSelector.SeletedItemCount > 0)
                    {
                        printReport();
                    }
                    break;
            }
        }
        private void printReport()
        {
             string xmlData = SinifSelector.SelectedXML;
            
             ReportParameters rptParams = new ReportParameters();
            rptParams.ReportPath = "/BelteRio.SNV.Reports/OgrenciSifreListesiRpt";
            // The array size of 4 matches the four parameters filled below; the names must match
            // those the server report declares.
            Microsoft.Reporting.WebForms.ReportParameter[] parameters = new Microsoft.Reporting.WebForms.ReportParameter[4];
            parameters[0] = new Microsoft.Reporting.WebForms.ReportParameter("ReportHeader", base.currentUser.OkulAdi);
            parameters[1] = new Microsoft.Reporting.WebForms.ReportParameter("xml", xmlData);
            parameters[2] = new Microsoft.Reporting.WebForms.ReportParameter("wwwadresi", bTextBox_wwwAdres.Text);
            parameters[3] = new Microsoft.Reporting.WebForms.ReportParameter("okuladresi",bTextBox_okulAdres.Text);
            rptParams.RptParameters = parameters;

            // ReportManager receives the page and the filled parameters, and Execute carries out
            // the report run for them.
            ReportManager rptMgr = new ReportManager(this.Page, rptParams);
            rptMgr.Execute();
        }
    }
}
