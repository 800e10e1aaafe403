/*
 * Shows a page of topic ("Konu") and item ("Madde") analysis reports for the current user's active
 * exam. The page switches between general lists and class lists with two radio buttons. Each click
 * handler builds report parameters and passes them to ReportManager to run a report from the
 * server folder "/BelteRio.OD.Reports". The exam is reloaded into the shared `sinav` field on
 * every request, so every handler can use its date, code, description and wrong-answer setting.
 * The class selector supplies the selected classes as XML and a display name for class-based
 * reports.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.Reporting.WebForms;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business;
using BelteRio.SNV.Business.Entities;

public class DesktopModules_Reports_OD_Konu_MaddeAnalizi : PortalModuleControl
{
    protected bRadioButton bRadioButton_GenelListeler;
    protected bRadioButton bRadioButton_SinifListeleri;
    protected HtmlGenericControl divGenelListeler;
    protected bLegendLabel blegendLabel1;
    protected bButton bButton_GenelKonuAnalizi;
    protected bLegendLabel blegendLabel2;
    protected bLegendLabel blegendLabel9;
    protected bButton bButton3;
    protected bLegendLabel blegendLabel10;
    protected bLegendLabel blegendLabel13;
    protected bButton bButton5;
    protected bLegendLabel blegendLabel14;
    protected HtmlGenericControl divSinifListeleri;
    protected DesktopModules_Reports_OD_SinifSelector SinifSelector;
    protected bLegendLabel blegendLabel3;
    protected bButton bButton_SinifBazindaKonuAnalizi;
    protected bLegendLabel blegendLabel4;
    protected bLegendLabel blegendLabel5;
    protected bButton bButton1;
    protected bLegendLabel blegendLabel6;
    protected bLegendLabel blegendLabel7;
    protected bButton bButton2;
    protected bLegendLabel blegendLabel8;
    protected bLegendLabel blegendLabel11;
    protected bButton bButton4;
    protected bLegendLabel blegendLabel12;
    protected bLegendLabel blegendLabel15;
    protected bButton bButton6;
    protected bLegendLabel blegendLabel16;

    /// <summary>
    /// Filled in Page_Load on every request, including postbacks. Click handlers run after
    /// Page_Load, so they can read the exam's details from it.
    /// </summary>
    private SinavlarBLL sinav = new SinavlarBLL();
    #region Page Events
    protected void Page_Load(object sender, EventArgs e)
    {
      
        sinav.Get(this.currentUser.AktifSinavID);

        if (!this.Page.IsPostBack)
        {
            // On the first request the class selector is filled for the user's active exam, school
            // and user ID. On later postbacks its selection is left as it is.
            SinifSelector.load(this.currentUser.AktifSinavID, this.currentUser.OkulID, this.currentUser.Kullanici.UserID);
        }
    }
    #endregion
    #region Events

    protected void ListeSecimi_CheckedChanged(object sender, EventArgs e)
    {
        // Both panels are hidden first, and then only the panel for the checked list type is
        // shown. Switching to class lists reloads the selector.
        divGenelListeler.Visible = divSinifListeleri.Visible = false;
        if (bRadioButton_GenelListeler.Checked)
        {
            divGenelListeler.Visible = true;
        }
        else
        {
            divSinifListeleri.Visible = true;
            SinifSelector.load(this.currentUser.AktifSinavID, this.currentUser.OkulID, this.currentUser.Kullanici.UserID);
        }
    }

    protected void bButton_GenelKonuAnalizi_Click(object sender, EventArgs e)
    {
        ReportParameters parameters = new ReportParameters();
        parameters.ReportPath = "/BelteRio.OD.Reports/KonuAnalizleriRpt";
     
        // Unlike the other handlers, this one sends no class XML and uses three parameters. Only
        // the first two arguments of the header format are filled: a newline plus the exam date in
        // local time, and "code/description". The school name is appended on a new line.
        ReportParameter[] reportParams = new ReportParameter[3];
        string reportHeader = string.Format(ResourceManager.GetString("KonuAnalizleriGenel_Rpt_ReportHeader"),  "\n" + sinav.SinavTarihi.ToLocalTime() , sinav.SinavKodu + "/" + sinav.SinavAciklamasi);
        reportParams[0] = new ReportParameter("ReportHeader", reportHeader + "\n" + this.currentUser.OkulAdi);
        reportParams[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, this.currentUser.AktifSinavID);
        // The wrong-answer setting of the exam is passed to the report as text.
        reportParams[2] = new ReportParameter(SinavlarBLL.DAL.FIELD_DOGRUSILENYANLISSAYISI, sinav.DogruSilenYanlisSayisi.ToString());

        parameters.RptParameters = reportParams;
        ReportManager pRM = new ReportManager(this.Page, parameters);
        pRM.Execute();
    }
    protected void bButton_SinifBazindaMaddeAnalizi_Click(object sender, EventArgs e)
    {
        string selectedXML = SinifSelector.SelectedXML;

        ReportParameters parameters = new ReportParameters();
        parameters.ReportPath = "/BelteRio.OD.Reports/MaddeAnalizleriRpt";

        ReportParameter[] reportParams = new ReportParameter[4];
        // The selected class name is appended to the second header argument on its own line, and
        // "genel" is "0", so the item report is limited to the chosen classes.
        string reportHeader = string.Format(ResourceManager.GetString("MaddeAnalizleriGenel_Rpt_ReportHeader"),  "\n" + sinav.SinavTarihi.ToLocalTime(), sinav.SinavKodu + "/" + sinav.SinavAciklamasi + "\n" + SinifSelector.SelectedSinif);
        reportParams[0] = new ReportParameter("ReportHeader", reportHeader);
        reportParams[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, this.currentUser.AktifSinavID);
        reportParams[2] = new ReportParameter("xml", selectedXML);
        reportParams[3] = new ReportParameter("genel", "0");

        parameters.RptParameters = reportParams;
        ReportManager pRM = new ReportManager(this.Page, parameters);
        pRM.Execute();
    }
    protected void bButton_AyrintiliMaddeAnalizi_Click(object sender, EventArgs e)
    {
        string selectedXML = SinifSelector.SelectedXML;

        ReportParameters parameters = new ReportParameters();
        parameters.ReportPath = "/BelteRio.OD.Reports/MaddeAnalizleriRpt_Detayli";

        ReportParameter[] reportParams = new ReportParameter[4];
        // Unlike the others, the header here is the raw resource string, with no exam date, code
        // or class filled in.
        string reportHeader = ResourceManager.GetString("MaddeAnalizleriGenel_Rpt_ReportHeader");
        reportParams[0] = new ReportParameter("ReportHeader", reportHeader);
        reportParams[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, this.currentUser.AktifSinavID);
        reportParams[2] = new ReportParameter("xml", selectedXML);
        // The same detailed report serves both panels. "genel" is "1" when general lists are
        // selected and "0" for class lists.
        if (bRadioButton_GenelListeler.Checked)
        {
            reportParams[3] = new ReportParameter("genel", "1");
        }
        else
        {
            reportParams[3] = new ReportParameter("genel", "0");
        }
        parameters.RptParameters = reportParams;
        ReportManager pRM = new ReportManager(this.Page, parameters);
        pRM.Execute();
    }
    protected void bButton_GenelMaddeAnalizi_Click(object sender, EventArgs e)
    {
        string selectedXML = SinifSelector.SelectedXML;

        ReportParameters parameters = new ReportParameters();
        parameters.ReportPath = "/BelteRio.OD.Reports/MaddeAnalizleriRpt";

        ReportParameter[] reportParams = new ReportParameter[4];
        // This uses the same item report as the class-based handler, but with "genel" set to "1"
        // and the school name in place of the class name in the header. The selector's XML is
        // still sent.
        string reportHeader = string.Format(ResourceManager.GetString("MaddeAnalizleriGenel_Rpt_ReportHeader"),  "\n" + sinav.SinavTarihi.ToLocalTime() , sinav.SinavKodu + "/" + sinav.SinavAciklamasi);
        reportParams[0] = new ReportParameter("ReportHeader", reportHeader + "\n" + this.currentUser.OkulAdi);
        reportParams[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, this.currentUser.AktifSinavID);
        reportParams[2] = new ReportParameter("xml", selectedXML);
        reportParams[3] = new ReportParameter("genel", "1");

        parameters.RptParameters = reportParams;
        ReportManager pRM = new ReportManager(this.Page, parameters);
        pRM.Execute();
    }
    
    protected void bButton_SinifBazindaKonuAnalizi_Click(object sender, EventArgs e)
    {
        string selectedXML = SinifSelector.SelectedXML;

        ReportParameters parameters = new ReportParameters();
        // The three class-based topic reports differ only in report path. Each sends the header,
        // exam ID, class XML and the wrong-answer setting, in that order.
        parameters.ReportPath = "/BelteRio.OD.Reports/KonuAnalizleri_OkulSinifRpt";

        ReportParameter[] reportParams = new ReportParameter[4];
        string reportHeader = string.Format(ResourceManager.GetString("KonuAnalizleriGenel_Rpt_ReportHeader"),  "\n" + sinav.SinavTarihi.ToLocalTime() , sinav.SinavKodu + "/" + sinav.SinavAciklamasi);
        reportParams[0] = new ReportParameter("ReportHeader", reportHeader);
        reportParams[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, this.currentUser.AktifSinavID);
        reportParams[2] = new ReportParameter("xml", selectedXML);
        reportParams[3] = new ReportParameter(SinavlarBLL.DAL.FIELD_DOGRUSILENYANLISSAYISI, sinav.DogruSilenYanlisSayisi.ToString());

        parameters.RptParameters = reportParams;
        ReportManager pRM = new ReportManager(this.Page, parameters);
        pRM.Execute();
    }
    protected void bButton_KonuBazindaSinifAnalizi_Click(object sender, EventArgs e)
    {
        string selectedXML = SinifSelector.SelectedXML;

        ReportParameters parameters = new ReportParameters();
        // Same parameters as the class-based topic report, with only the report path changed.
        parameters.ReportPath = "/BelteRio.OD.Reports/KonuAnalizleri_OkulKonuSinifRpt";

        ReportParameter[] reportParams = new ReportParameter[4];
        string reportHeader = string.Format(ResourceManager.GetString("KonuAnalizleriGenel_Rpt_ReportHeader"), "\n" + sinav.SinavTarihi.ToLocalTime(), sinav.SinavKodu + "/" + sinav.SinavAciklamasi);
        reportParams[0] = new ReportParameter("ReportHeader", reportHeader);
        reportParams[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, this.currentUser.AktifSinavID);
        reportParams[2] = new ReportParameter("xml", selectedXML);
        reportParams[3] = new ReportParameter(SinavlarBLL.DAL.FIELD_DOGRUSILENYANLISSAYISI, sinav.DogruSilenYanlisSayisi.ToString());

        parameters.RptParameters = reportParams;
        ReportManager pRM = new ReportManager(this.Page, parameters);
        pRM.Execute();
    }
    protected void bButton_OgrenciBazindaKonuAnalizi_Click(object sender, EventArgs e)
    {
        string selectedXML = SinifSelector.SelectedXML;

        ReportParameters parameters = new ReportParameters();
        // Same four parameters again, sent to the report path for student-level topic analysis.
        parameters.ReportPath = "/BelteRio.OD.Reports/KonuAnalizleri_OkulOgrenciKonuRpt";

        ReportParameter[] reportParams = new ReportParameter[4];
        string reportHeader = string.Format(ResourceManager.GetString("KonuAnalizleriGenel_Rpt_ReportHeader"),  "\n" + sinav.SinavTarihi.ToLocalTime(), sinav.SinavKodu + "/" + sinav.SinavAciklamasi);
        reportParams[0] = new ReportParameter("ReportHeader", reportHeader);
        reportParams[1] = new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, this.currentUser.AktifSinavID);
        reportParams[2] = new ReportParameter("xml", selectedXML);
        reportParams[3] = new ReportParameter(SinavlarBLL.DAL.FIELD_DOGRUSILENYANLISSAYISI, sinav.DogruSilenYanlisSayisi.ToString());

        parameters.RptParameters = reportParams;
        ReportManager pRM = new ReportManager(this.Page, parameters);
        pRM.Execute();
    }
    #endregion
}
