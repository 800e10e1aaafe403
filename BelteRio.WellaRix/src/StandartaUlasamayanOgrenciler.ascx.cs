/*
 * Runs two reports that share one class selector: a topic scan by success rate, and a list of
 * students who did not reach the standard. The first request adds a REPORT button to each action
 * bar and fills both ordering dropdowns from the same enum. It fills both course dropdowns from
 * one query on the active exam, sets a threshold of 50 and loads the class selector. Each bar's
 * click handler checks that at least one class is selected, or shows a message. It then builds a
 * fixed-position report parameter array from its own dropdowns and the selector's XML, and passes
 * it to ReportManager.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.GNL.Business;
using RadGrid = Telerik.WebControls.RadGrid;
using BelteRio.OD.Business.Entities;
using BelteRio.GNL.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.OD.Enumeration;
using BelteRio.SNV.Business.Entities;

public partial class DesktopModules_Reports_OD_StandartaUlasamayanOgrenciler : PortalModuleControl
{
    /// <summary>
    /// Both reports take their class list from this selector's SelectedXML.
    /// </summary>
    protected DesktopModules_Reports_OD_SinifSelector SinifSelector;
    protected bActionBar actionBar;
    protected bActionBar actionBarStandard;
    protected bDropDownList ddlDersAdi;
    protected bDropDownList ddlDersAdiStandart;
    protected bDropDownList ddlSiralamaTuru;
    protected bDropDownList ddlSiralamaTuruStandart;
    protected bTextBox txtBasariSiniri;
    #region "Events"
    protected void Page_Load(object sender, EventArgs e)
    {
        // Controls are filled only on the first request, so postbacks use the items and values the
        // controls kept from that request.
        if (!Page.IsPostBack)
        {
            
            actionBar.ButtonList.Add(ActionBarButtonType.REPORT);
            actionBarStandard.ButtonList.Add(ActionBarButtonType.REPORT);

            loadSiralamaTuru();

            loadSinavDersleri();

            // This matches the fallback that printKonuTaramasi uses when the box is empty.
            txtBasariSiniri.Text = "50";

            SinifSelector.load(currentUser.AktifSinavID, currentUser.OkulID, currentUser.Kullanici.UserID);
        }
    }

    protected void actionBar_Click(ActionBarEventArgs e)
    {
        // Only REPORT is handled; any other button type returns without doing anything.
        switch (e.Button.Type)
        {
            
            case ActionBarButtonType.REPORT:
                // The report runs only when at least one class is selected; with zero selected,
                // the user sees the selection message instead.
                if (SinifSelector.SeletedItemCount > 0)
                {
                    printKonuTaramasi();
                    return;
                }
                else
                {
                    new bMessageBox(this).showMessage("SinifSelector_SecimMsg");
                    return;
                }
            default:
                return;
        }
    }

    /// <summary>
    /// Same check as actionBar_Click, but it runs the below-standard list with the Standart
    /// dropdowns.
    /// </summary>
    protected void actionBarStandard_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {

            case ActionBarButtonType.REPORT:
                if (SinifSelector.SeletedItemCount > 0)
                {
                    printStandardaUlasamayanlar();
                    return;
                }
                else
                {
                    new bMessageBox(this).showMessage("SinifSelector_SecimMsg");
                    return;
                }
            default:
                return;
        }
    }
    #endregion

    #region "Load"

    private void loadSiralamaTuru() 
    {
        // konu taramasý
        ddlSiralamaTuru.DataSourceEnum = typeof(OgrenciKarnesi_OgrenciSirasi);
        ddlSiralamaTuru.DataBind();
        // Removes the first item that DataBind produced, so it cannot be picked as an ordering
        // type.
        ddlSiralamaTuru.Items.RemoveAt(0);

        // standart ola ulaþmayanlar
        ddlSiralamaTuruStandart.DataSourceEnum = typeof(OgrenciKarnesi_OgrenciSirasi);
        ddlSiralamaTuruStandart.DataBind();
        ddlSiralamaTuruStandart.Items.RemoveAt(0);
    }

    private void loadSinavDersleri()
    {
        SinavDersleriBLL sinavDersleriBLL = new SinavDersleriBLL();
        ddlDersAdi.DataValueField = DersBLL.DAL.FIELD_DERS_ID;
        ddlDersAdi.DataTextField = DersBLL.DAL.FIELD_DERSADI;
        // One DataSet is bound to both course dropdowns, so both list the same courses for the
        // active exam.
        DataSet ds = sinavDersleriBLL.Find_BySinavID(currentUser.AktifSinavID);
        ddlDersAdi.DataSource = ds;
        ddlDersAdi.DataBind();

        ddlDersAdiStandart.DataValueField = DersBLL.DAL.FIELD_DERS_ID;
        ddlDersAdiStandart.DataTextField = DersBLL.DAL.FIELD_DERSADI;        
        ddlDersAdiStandart.DataSource = ds;
        ddlDersAdiStandart.DataBind();

    }
    #endregion
    
    private void printKonuTaramasi()
    {
        String SinifXML = SinifSelector.SelectedXML;

        ReportParameters reportParameters = new ReportParameters();
        reportParameters.ReportPath = "/BelteRio.OD.Reports/BasariOraninaGoreKonuTaramasiRpt";

        // The positions and names in this five-entry array must line up with the parameters of
        // BasariOraninaGoreKonuTaramasiRpt.
        Microsoft.Reporting.WebForms.ReportParameter[] paramList = new Microsoft.Reporting.WebForms.ReportParameter[5];
        paramList[0] = new Microsoft.Reporting.WebForms.ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
        paramList[1] = new Microsoft.Reporting.WebForms.ReportParameter("SiniflarXML", SinifXML);
        paramList[2] = new Microsoft.Reporting.WebForms.ReportParameter(DersBLL.DAL.FIELD_DERS_ID, ddlDersAdi.SelectedValue);
        // The text is passed as entered; only an empty box is replaced, by "50".
        if (txtBasariSiniri.Text != String.Empty)
        {
            paramList[3] = new Microsoft.Reporting.WebForms.ReportParameter("BasariSiniri", txtBasariSiniri.Text);
        }
        else 
        {
            paramList[3] = new Microsoft.Reporting.WebForms.ReportParameter("BasariSiniri", "50");
        }
        paramList[4] = new Microsoft.Reporting.WebForms.ReportParameter("SiralamaTipi", ddlSiralamaTuru.SelectedValue);

        reportParameters.RptParameters = paramList;
        ReportManager reportManager = new ReportManager(this.Page, reportParameters);
        reportManager.Execute();
    }

    private void printStandardaUlasamayanlar() 
    {
        String SinifXML = SinifSelector.SelectedXML;

        ReportParameters reportParameters = new ReportParameters();
        reportParameters.ReportPath = "/BelteRio.OD.Reports/StandardaUlasamayanOgrencilerListesiRpt";

        // This report takes only three parameters, with no exam ID or threshold, and receives the
        // class XML under the name SinavSiniflariXML.
        Microsoft.Reporting.WebForms.ReportParameter[] paramList = new Microsoft.Reporting.WebForms.ReportParameter[3];
        paramList[0] = new Microsoft.Reporting.WebForms.ReportParameter("SinavSiniflariXML", SinifXML);
        paramList[1] = new Microsoft.Reporting.WebForms.ReportParameter("SiralamaTipi", ddlSiralamaTuruStandart.SelectedValue);
        paramList[2] = new Microsoft.Reporting.WebForms.ReportParameter(DersBLL.DAL.FIELD_DERS_ID, ddlDersAdiStandart.SelectedValue);

        reportParameters.RptParameters = paramList;
        // ReportManager is given the page and the finished parameter set, and Execute is called
        // only after all array slots are filled.
        ReportManager reportManager = new ReportManager(this.Page, reportParameters);
        reportManager.Execute();
    }
}
