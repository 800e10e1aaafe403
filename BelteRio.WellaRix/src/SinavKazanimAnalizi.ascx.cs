/*
 * Lets the user pick an exam category, an exam lesson and classes, then opens an outcome-analysis
 * report through ReportManager. The first request fills the class selector and the category list
 * for the active exam and binds lessons for the first category; changing the category rebinds the
 * lessons. Four buttons differ only in the GrupTuru number, header text and report name they hand
 * to printReport, which turns them into named report parameters. A fifth handler builds its own
 * report from the active exam, the selected classes and the selected categories.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;

using Telerik.WebControls;

using Microsoft.Reporting.WebForms;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;

using BelteRio.SNV.Business;
using BelteRio.SNV.Business.Entities;

using BelteRio.KA.Business;

using BelteRio.Web.ToolboxControls.Component;



public class SinavKazanimAnalizi : PortalModuleControl
{
    #region Controls

    protected HtmlGenericControl divSinifSelector;
    protected DesktopModules_Reports_OD_SinifSelector SinifSelector;
    protected DesktopModules_Reports_OD_Selectors_KategoriSelector KategoriSelector;
    protected bLegendLabel lLblSinavDersi;
    protected bLabel lblKategoriler;
    protected bDropDownList ddlKategoriler;
    protected bLabel lblDersAdi;
    protected bDropDownList ddlDersler;
    protected bLegendLabel lLblSinifBazinda;
    protected bButton btnSinifBazinda;
    protected bLegendLabel lLblSinifBazindaNot;
    protected bLegendLabel lLblOkulBazinda;
    protected bButton btnOkulBazinda;
    protected bLegendLabel lLblOkulBazindaNot;
    protected bLegendLabel lLblSinav;
    protected bButton btnSinavBazinda;
    protected bLegendLabel lLblSinavBazindaNot;
    protected bLegendLabel lLblOgrenciBazinda;
    protected bButton btnOgrenciBazinda;
    protected bLegendLabel lLblOgrenciBazindaNot;
    protected bLegendLabel BLegendLabel1;
    protected bButton btnGecmisSinavlarKazanimGelisim;
    protected bLegendLabel BLegendLabel2;

    #endregion

    #region Methods

    protected void Page_Load(object sender, EventArgs e)
    {
        // Filled only on the first request, so on postbacks the handlers read the selections the
        // controls carry over instead of reloading.
        if(!Page.IsPostBack)
        {
           loadFirstValues();
        }
    }

    #region Events

    protected void ddlKategoriler_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Same binding as the end of loadFirstValues, applied to the newly chosen category.
        ddlDersler.DataValueField = SinavDersleriBLL.DAL.FIELD_SINAVDERSID;
        ddlDersler.DataTextField = DersBLL.DAL.FIELD_DERSADI;
        ddlDersler.DataSource = new SinavDersleriBLL().FindBySinavKategoriID(ddlKategoriler.SelectedValue);
        ddlDersler.DataBind();
    }

    protected void btnSinifBazinda_Click(object sender, EventArgs e)
    {       
        // The four class-based buttons share this shape: at least one class must be selected, then
        // the chosen exam lesson, the selected classes as XML, and the button's own GrupTuru value
        // and report name go to printReport; here GrupTuru is 1.
        if (SinifSelector.SeletedItemCount > 0)
        {
            printReport(ddlDersler.SelectedValue,
                        SinifSelector.SelectedXML,
                        1,
                        ResourceManager.GetString(Texts.SinavKazanimAnalizi_SinavSinifKazanimAnalizi),
                        ReportNames.SinavSinifKazanimAnalizi);
        }
        else
        {
            new bMessageBox(this).showMessage(Messages.SinifSelector_SecimMsg);
        }
    }

    protected void btnOkulBazinda_Click(object sender, EventArgs e)
    {
        if (SinifSelector.SeletedItemCount > 0)
        {
            printReport(ddlDersler.SelectedValue,
                        SinifSelector.SelectedXML,
                        2,
                   ResourceManager.GetString(Texts.SinavKazanimAnalizi_SinavOkulKazanimAnalizi),
                   ReportNames.SinavOkulKazanimAnalizi);
        }
        else
        {
            new bMessageBox(this).showMessage(Messages.SinifSelector_SecimMsg);
        }
    }

    protected void btnSinavBazinda_Click(object sender, EventArgs e)
    {
        if (SinifSelector.SeletedItemCount > 0)
        {
            printReport(ddlDersler.SelectedValue,
                        SinifSelector.SelectedXML,
                        3,
                   ResourceManager.GetString(Texts.SinavKazanimAnalizi_SinavKazanimAnalizi),
                   ReportNames.SinavKazanimAnalizi);
        }
        else
        {
            new bMessageBox(this).showMessage(Messages.SinifSelector_SecimMsg);
        }
    }

    protected void btnOgrenciBazinda_Click(object sender, EventArgs e)
    {
        if (SinifSelector.SeletedItemCount > 0)
        {
            printReport(ddlDersler.SelectedValue,
                        SinifSelector.SelectedXML,
                        0,
                   ResourceManager.GetString(Texts.SinavKazanimAnalizi_SinavOgrenciKazanimAnalizi),
                   ReportNames.SinavOgrenciKazanimAnalizi);
        }
        else
        {
            new bMessageBox(this).showMessage(Messages.SinifSelector_SecimMsg);
        }
    }

    protected void btnOgrenciBazinda_KazanimGelisim(object sender, EventArgs e)
    {
        // Both checks show the class-selection message and return before any report runs.
        if (SinifSelector.SeletedItemCount == 0)
        {
            new bMessageBox(this).showMessage(Messages.SinifSelector_SecimMsg);
            return;
        }
        if (KategoriSelector.SelectedItemCount == 0)
        {
            new bMessageBox(this).showMessage(Messages.SinifSelector_SecimMsg);
            return;
        }
        ReportParameters reportPar = new ReportParameters();
        reportPar.ReportPath = "/BelteRio.OD.Reports/BasariAnalizleri_SinifBazinda_DersKazanimOgrenciRpt_A4";
        // Uses the active exam rather than the lesson dropdown, with classes and categories passed
        // as XML.
        reportPar.RptParameters = new ReportParameter[]
                    { new ReportParameter(SinavlarBLL.DAL.FIELD_SINAVID,currentUser.AktifSinavID),
                        new ReportParameter("SinifXml",SinifSelector.SelectedXML),
                        new ReportParameter("KategoriXml",KategoriSelector.SelectedXML)
                    };
        ReportManager reportManager = new ReportManager(Page, reportPar);
        reportManager.Execute();
    }
    #endregion

    #endregion

    #region Private Methods

    private void loadFirstValues()
    {
        // Class choices are limited to the active exam, the user's school and the user.
        SinifSelector.load(currentUser.AktifSinavID, currentUser.OkulID,
                            currentUser.Kullanici.UserID);
        ddlKategoriler.DataValueField = SinavKategorileriBLL.DAL.FIELD_SINAVKATEGORIID;
        ddlKategoriler.DataTextField = BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI;
        ddlKategoriler.DataSource =
            new SinavKategorileriBLL().Find_BySinavID(currentUser.AktifSinavID);
        ddlKategoriler.DataBind();

        ddlDersler.DataValueField = SinavDersleriBLL.DAL.FIELD_SINAVDERSID;
        ddlDersler.DataTextField = DersBLL.DAL.FIELD_DERSADI;
        // A bound DropDownList with items reports its first item as selected, so lessons load for
        // the first category; with no categories SelectedValue is empty.
        ddlDersler.DataSource = new SinavDersleriBLL().FindBySinavKategoriID(ddlKategoriler.SelectedValue);
        ddlDersler.DataBind();
    }

    private void printReport(string sinavDersID, string sinavSiniflariXML,
                                                int grupTuru, string reportHeader,
                                                string reportName)
    {
        ReportParameters reportPar = new ReportParameters();
        // Path is the report folder plus the name, e.g. the school button opens
        // /BelteRio.OD.Reports/ followed by ReportNames.SinavOkulKazanimAnalizi, with GrupTuru
        // passed as the string "2".
        reportPar.ReportPath = "/BelteRio.OD.Reports/" + reportName;
        reportPar.RptParameters = new ReportParameter[]
                    { new ReportParameter(SinavDersleriBLL.DAL.FIELD_SINAVDERSID,sinavDersID),
                        new ReportParameter("SinavSiniflariXML",sinavSiniflariXML),
                        new ReportParameter("GrupTuru",grupTuru.ToString()),
                        new ReportParameter("ReportHeader",reportHeader)
                    };
        ReportManager reportManager = new ReportManager(Page, reportPar);
        reportManager.Execute();
    }
    #endregion
}
