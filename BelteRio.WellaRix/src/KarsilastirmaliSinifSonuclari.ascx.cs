/*
 * Offers class-level comparison reports for the user's active exam. Page_Load loads that exam into
 * the shared sinav field on every request, so the button handlers can use its date, code and
 * description. On the first request it also fills the class selector and sets up the A4 checkbox.
 * Each button builds a report path and parameters from the selector's SelectedXML and hands them
 * to ReportManager, which runs the report.
 */
using System;

using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;

using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Data;
using BelteRio.SNV.Enumeration;

using BelteRio.KA.Business.Entities;
using BelteRio.KA.Data;

using BelteRio.YNL.Business.Entities;
using BelteRio.YNL.Data;
using BelteRio.YNL.Enumaration;

using BelteRio.SB.Business.Entities;
using BelteRio.SB.Data;
using FENRARIO.WEBDershane.Business;

using BelteRio.OD.Business;
using BelteRio.OD.Business.Entities;


using System.Data;
using System.Drawing.Printing;

using Microsoft.Reporting.WebForms;


using Telerik.WebControls;

using iTextSharp.text;
using iTextSharp.text.pdf;
using BelteRio.OD.Enumeration;
using BelteRio.SB.Enumeration;
using BelteRio.YNL.Business;

public partial class DesktopModules_Reports_OD_KarsilastirmaliSinifSonuclari : PortalModuleControl
{
    #region Properties
    /// <summary>
    /// A new instance is created for each request and loaded in Page_Load, before any click handler
    /// reads it.
    /// </summary>
    SinavlarBLL sinav = new SinavlarBLL();
    #endregion

    #region Methods (4)  
    protected void Page_Load(object sender, EventArgs e)
    {
        
        sinav.Get(currentUser.AktifSinavID);
        if (!Page.IsPostBack)
        {
            
            SinifSelector.load(currentUser.AktifSinavID, currentUser.OkulID, currentUser.Kullanici.UserID);
            chkTestBazindaBasariA4.Checked = false;

            SinavPuanTipleriBLL sinavPuanTipleri = new SinavPuanTipleriBLL();
            DataSet dssinavPuanTipleri = sinavPuanTipleri.Find(currentUser.AktifSinavID);
            // Only the first table is checked. When the exam has exactly one score type row, the
            // checkbox is disabled; it stays unchecked, so the "_A4_1" report variant is used.
            if (dssinavPuanTipleri.Tables[0].Rows.Count == 1)
            {
                chkTestBazindaBasariA4.Enabled = false;
            }
        }
    }


    /// <summary>
    /// TEST BAZINDA ÖĞRENCİLERE GÖRE BAŞARI LİSTESİ
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void bButton_TestBazindaBasariListesi_Click(object sender, EventArgs e)
    {
        string SelectedXML = SinifSelector.SelectedXML;
        ReportParameters rprm = new ReportParameters();
        rprm.ReportPath = "/BelteRio.OD.Reports/SinifAnalizleri_Genel_OkulKategoriRpt";
        // The path depends on the checkbox. Checked gives the base report; unchecked and enabled
        // appends "_A4"; unchecked and disabled appends "_A4_1".
        if (chkTestBazindaBasariA4.Checked == false)
        {
            rprm.ReportPath += "_A4";
            if (chkTestBazindaBasariA4.Enabled == false)
                rprm.ReportPath += "_1";
        }
        #region RptParameters
        ReportParameter[] rptParams = new ReportParameter[2];
        string arrSinavBilgisi = sinav.SinavTarihi.ToLocalTime() + "\n" + sinav.SinavKodu + "/" + sinav.SinavAciklamasi;

        // This report receives only the exam id and the selected classes as XML; the exam text
        // built above is not passed.
        rptParams[0] = new ReportParameter("SinavID", currentUser.AktifSinavID);
        rptParams[1] = new ReportParameter("xml", SelectedXML);

        rprm.RptParameters = rptParams;
        #endregion
        ReportManager rm = new ReportManager(Page, rprm);
        rm.Execute();
    }

    /// <summary>
    /// SINIF BAZINDA DERS NET LİSTESİ
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void bButton_DersNetleriListesi_Click(object sender, EventArgs e)
    {
        string SelectedXML = SinifSelector.SelectedXML;
        ReportParameters rprm = new ReportParameters();
        rprm.ReportPath = "/BelteRio.OD.Reports/SinifAnalizleri_Genel_DersNetleri_OkulDersRpt";
        #region RptParameters
        ReportParameter[] rptParams = new ReportParameter[2];
        // The header joins a fixed title, the exam date in local time, a line break, and the exam
        // code and description.
        string reportTitle = "SINIF BAZINDA DERS NET LİSTESİ " + sinav.SinavTarihi.ToLocalTime() + "\n" + sinav.SinavKodu + "/" + sinav.SinavAciklamasi;
        rptParams[0] = new ReportParameter("ReportHeader", reportTitle);
        rptParams[1] = new ReportParameter("xml", SelectedXML);

        rprm.RptParameters = rptParams;
        #endregion
        ReportManager rm = new ReportManager(Page, rprm);
        rm.Execute();
    }
    /// <summary>
    /// T.B.B.B.G - baraj ile öğrenciye göre liste
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void bButton_TestBazindaBasariListesiBarajiGecenler_Click(object sender, EventArgs e)
    {
        string SelectedXML = SinifSelector.SelectedXML;
        ReportParameters rprm = new ReportParameters();
        rprm.ReportPath = "/BelteRio.OD.Reports/SinifAnalizleri_Genel_BarajiGecenler_OkulKategoriRpt";
        #region RptParameters
        ReportParameter[] rptParams = new ReportParameter[3];
        // The threshold text is placed into a resource format string for the header, and it is
        // also sent unchanged as the "baraj" parameter.
        string reportHeader = sinav.SinavTarihi.ToLocalTime() + " " + sinav.SinavKodu + "/" + sinav.SinavAciklamasi + "\n"
       + String.Format(ResourceManager.GetString("SinifListeleri_KategoriBazindaListeBarajiGecenler_Header"), bTextBox_Baraj.Text);
        rptParams[0] = new ReportParameter("ReportHeader", reportHeader);
        rptParams[1] = new ReportParameter("xml", SelectedXML);
        rptParams[2] = new ReportParameter("baraj", bTextBox_Baraj.Text);

        rprm.RptParameters = rptParams;
        #endregion
        // ReportManager gets the page together with the path and parameters, and Execute runs the
        // chosen report.
        ReportManager rm = new ReportManager(Page, rprm);
        rm.Execute();
    }
    #endregion


}
