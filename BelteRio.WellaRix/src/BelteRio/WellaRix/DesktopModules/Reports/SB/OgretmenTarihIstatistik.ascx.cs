/*
 * Shows a date-range report page: on the first load both date pickers default to the current date
 * and a Worksheet button is added to the action bar. Clicking that button sends the two selected
 * dates and a header text to the server report at ReportPath, which ReportManager then runs.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.Reporting.WebForms;

using BelteRio.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;

namespace BelteRio.WellaRix.DesktopModules.Reports.SB
{
    public partial class OgretmenTarihIstatistik : PortalModuleControl
    {
        protected bDateTimePicker bDateTimePicker_ilkTarih;
        protected bDateAndTimePicker BDateAndTimePicker_SonTarih;
        protected bActionBar actionBar;
        #region PageLoad
        /// <summary>
        /// Defaults are set only on the first request, so a postback keeps the dates the user
        /// picked and does not add the button a second time.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                this.bDateTimePicker_ilkTarih.SelectedDate = DateTime.Now;
                this.BDateAndTimePicker_SonTarih.SelectedDate = DateTime.Now;
                actionBar.Add(ActionBarButtonType.Worksheet);
            }
        } 
        #endregion

        #region actionBar_Click
        protected void actionBar_Click(ActionBarEventArgs e)
        {
            if (e.Button.Type == ActionBarButtonType.Worksheet)
            {
                ReportParameters parameters = new ReportParameters();

                parameters.ReportPath = @"/BelteRio.SB.Reports/OgretmenTarihIstatistikleri";

                // The three report parameters are passed by name, with both dates passed as
                // strings taken from DbSelectedDate.
                parameters.RptParameters = new ReportParameter[3];
                parameters.RptParameters[0] = new ReportParameter("IlkTarih", bDateTimePicker_ilkTarih.DbSelectedDate.ToString());
                parameters.RptParameters[1] = new ReportParameter("SonTarih", BDateAndTimePicker_SonTarih.DbSelectedDate.ToString());
                // The header joins the current user's OkulAdi and a localized title, separated by
                // a newline.
                parameters.RptParameters[2] = new ReportParameter("ReportHeader", this.currentUser.OkulAdi + "\n" + ResourceManager.GetString("OgretmenTarihIstatistik_Rpt_Baslik"));

                ReportManager reportManager = new ReportManager(this.Page, parameters);
                reportManager.Execute();
            }
        } 
        #endregion
    }
}
