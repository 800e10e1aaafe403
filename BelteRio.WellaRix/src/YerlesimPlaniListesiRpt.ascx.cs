/*
 * Shows the active exam's details and the school's exam students, and offers three print actions
 * that run seating-plan reports for the user's school and active exam through ReportManager.
 */
using System;
using System.Data;
using BelteRio.SNV.Business.Entities;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;


public class DesktopModules_Reports_Sinav_YerlesimPlaniListesiRpt : BelteRio.GNL.Business.PortalModuleControl
{
    protected DesktopModules_Sinav_SinavBilgisiViewer SinavBilgisiViewer;
    protected DesktopModules_SinavYerleri_OkulSinavOgrencileri OkulSinavOgrencileri;
    protected bLabel blabelPrint;
    protected bActionBar bActionBar;
    protected bLabel blabel1;
    protected bActionBar bActionBar1;
    protected bLabel blabel2;
    protected bActionBar bActionBar2;

    protected void Page_Load(object sender, EventArgs e)
    {           
        // All setup runs only on the first request; a postback only dispatches the button
        // handlers.
        if (Page.IsPostBack) return;

        bActionBar.ButtonList.Add(ActionBarButtonType.PRINT);
        bActionBar1.ButtonList.Add(ActionBarButtonType.PRINT);
        bActionBar2.ButtonList.Add(ActionBarButtonType.PRINT);
        
        // Exceptions from loading the exam details or the student list are caught and ignored, so
        // the page still renders with the print buttons already added above.
        try
        {
            SinavBilgisiViewer.sinavID = currentUser.AktifSinavID;
            SinavBilgisiViewer.load();

            // Hides the student list's own action bar so that only this page's print bars are
            // shown.
            OkulSinavOgrencileri.BActionBarVisible = false;
            OkulSinavOgrencileri.Load();
        }
        catch { 
        }
    }

    protected void bActionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.RETURN: Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default)); break;            
            case ActionBarButtonType.PRINT:
                PrintReport();
                break;          
        }        
    }

    protected void bActionBarA4_Click(ActionBarEventArgs e)
    {
        PrintCarsafListesi(false);
    }

    protected void bActionBarA4Yatay_Click(ActionBarEventArgs e)
    {
        PrintCarsafListesi(true);
    }


    /// <summary>
    /// When isA4Yatay is true the report path without the "_A4" suffix is used; when false the
    /// "_A4" variant is used. Both get the school ID and the exam ID.
    /// </summary>
    private void PrintCarsafListesi(bool isA4Yatay)
    {
        ReportParameters p = new ReportParameters();

        if (isA4Yatay)
        {
            p.ReportPath = "/BelteRio.SNV.Reports/YerlesimPlaniListesi_OgrenciCarsaf";            
        }
        else
        {
            p.ReportPath = "/BelteRio.SNV.Reports/YerlesimPlaniListesi_OgrenciCarsaf_A4";            
        }

        p.RptParameters = new Microsoft.Reporting.WebForms.ReportParameter[]{
                            new Microsoft.Reporting.WebForms.ReportParameter(OkulBLL.DAL.FIELD_OKUL_ID, currentUser.OkulID)                               
                            ,new Microsoft.Reporting.WebForms.ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID)
                          };

        ReportManager rm = new ReportManager(Page, p);
        rm.Execute();
    }

    private void PrintReport()
    {
        ReportParameters p = new ReportParameters();
        p.ReportPath = "/BelteRio.SNV.Reports/YerlesimPlaniListesiRpt";
        p.RptParameters = new Microsoft.Reporting.WebForms.ReportParameter[]{
                            new Microsoft.Reporting.WebForms.ReportParameter("ReportHeader", ResourceManager.GetString("YerlesimPlaniListesi_Rpt_ReportHeader") + "\n" + currentUser.OkulAdi)
                               ,new Microsoft.Reporting.WebForms.ReportParameter(OkulBLL.DAL.FIELD_OKUL_ID, currentUser.OkulID)                               
                               ,new Microsoft.Reporting.WebForms.ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID)
                          };

        ReportManager rm = new ReportManager(Page, p);
        rm.Execute();
    }

}
