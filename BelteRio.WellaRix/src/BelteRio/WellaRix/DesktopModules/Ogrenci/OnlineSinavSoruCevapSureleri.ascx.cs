/*
 * Prints one report, the online exam answer-time report, at three grouping levels. Each button
 * handler calls printReport with its own group type and header resource key. printReport packs
 * four values into report parameters: the current user's active exam ID, the user ID, the group
 * type and the localized header. It then hands them to ReportManager.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelteRio.SNV.Business.Entities;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;

namespace BelteRio.WellaRix.DesktopModules.Ogrenci
{
public partial class OnlineSinavSoruCevapSureleri : PortalModuleControl
{
    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void btnSinifBazinda_Click(object sender, EventArgs e)
    {
        // Group type 1 is paired with this button's header key. The two other handlers pass 2 and
        // 3, so the report tells the levels apart only by this number.
        printReport(1, "OnlineSinavSoruCevapSureleri_SinifBazindaHdr");
    }

    protected void btnOkulBazinda_Click(object sender, EventArgs e)
    {
        printReport(2, "OnlineSinavSoruCevapSureleri_OkulBazindaHdr");
    }

    protected void btnGenelBazda_Click(object sender, EventArgs e)
    {
        printReport(3, "OnlineSinavSoruCevapSureleri_GenelBazdaHdr");
    }
    #endregion

    #region Methods
    /// <summary>
    /// Each parameter carries a name and a single text value, so the group type goes out as text,
    /// e.g. 2 becomes "2".
    /// </summary>
    private void printReport(int grupTipi, string reportHeader)
    {
        ReportParameters _param = new ReportParameters();
        _param.ReportPath = "/BelteRio.OD.Reports/OnlineSinavSoruCevaplamaSureleriRpt";
        _param.RptParameters = new Microsoft.Reporting.WebForms.ReportParameter[4];
        _param.RptParameters[0] = new Microsoft.Reporting.WebForms.ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
        _param.RptParameters[1] = new Microsoft.Reporting.WebForms.ReportParameter(PortalUsersBLL.DAL.FIELD_USERID, currentUser.Kullanici.UserID);
        _param.RptParameters[2] = new Microsoft.Reporting.WebForms.ReportParameter("GrupTipi", grupTipi.ToString());
        // The report receives the resource text looked up by this key, not the key itself.
        _param.RptParameters[3] = new Microsoft.Reporting.WebForms.ReportParameter("ReportHeader", ResourceManager.GetString(reportHeader));
        ReportManager _mgr = new ReportManager(this.Page, _param);
        _mgr.Execute();
    }
    #endregion
}
}
