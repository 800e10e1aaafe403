/*
 * Runs a fixed report when the button is clicked. The click handler fills a ReportParameters
 * object with the report path and two named parameters. It then passes that object, together with
 * the hosting page, to ReportManager and calls Execute.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Reporting.WebForms;
using BelteRio.GNL.Business;

namespace BelteRio.WellaRix.DesktopModules.Reports.Sabit
{
    public partial class KullanimRaporu : PortalModuleControl
    {

        #region EVENTS

        protected void Page_Load(object sender, EventArgs e)
        {



        }

        protected void bButtonSonKullanimRaporu_Click(object sender, EventArgs e)
        {
            ReportParameters rpars = new ReportParameters();
            rpars.ReportPath = "/BelteRio.SNV.Reports/KullanimRaporu_KullanicilarOkulBazindaRpt";

            // The parameter names must match the ones the report at ReportPath declares. OkulID is
            // taken from the signed-in user, not from any input on this control.
            ReportParameter[] rptpars = new ReportParameter[2]
            { 
                new ReportParameter("OkulID", base.currentUser.OkulID),
                new ReportParameter("ListeBasligi", ResourceManager.GetString("KullanimRaporu_KullanicilarOkulBazindaRpt_ListeHeader"))
            };

            rpars.RptParameters = rptpars;

            ReportManager rm = new ReportManager(this.Page, rpars);
            rm.Execute();
        }

        #endregion




    }
}
