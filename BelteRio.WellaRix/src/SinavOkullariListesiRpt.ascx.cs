/*
 * Shows the schools assigned to the current user's active exam within the user's institution as a
 * numbered HTML table, with the exam details in text boxes above it, and can print the same list
 * as a server report. Page_Load calls setSinavBilgisi on every request, postbacks included. That
 * method first resets the table to a single header row through setTableHeaders and then refills it
 * from the query, so rows do not pile up across requests. The exam details come only from the
 * first returned row, while every returned row adds one school line. The Printer button runs
 * printReport with the same exam and institution ids, and Exit returns to the home page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Microsoft.Reporting.WebForms;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.Web.ToolboxControls;

public class DesktopModules_Reports_Sinav_SinavOkullariListesiRpt : PortalModuleControl
{
    protected bLabel lblDuzenleyenKurum;
    protected bTextBox txtDuzenleyenKurum;
    protected bLabel lblUygulamaSekli;
    protected bTextBox txtUygulamaSekli;
    protected bLabel lblSinavTarihi;
    protected bTextBox txtSinavTarihi;
    protected bLabel lblSinavTuru;
    protected bTextBox txtSinavTuru;
    protected bLabel lblSinavSuresi;
    protected bTextBox txtSinavSuresi;
    protected bLabel lblSinavSeviyesi;
    protected bTextBox txtSinavSeviyesi;
    protected bLabel lblSinavAciklamasi;
    protected bTextBox txtSinavAciklamasi;
    protected Table tblOkullar;
    protected bActionBar actionBar;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Placed before the postback check because rows added in code to a Table are not kept in
        // view state, so the table has to be rebuilt on every request.
        setSinavBilgisi();
        // The buttons are added only on the first request; on postbacks they are not added again.
        if (!Page.IsPostBack)
        {
            actionBar.ButtonList.Add(ActionBarButtonType.Printer);
            actionBar.ButtonList.Add(ActionBarButtonType.Exit);
        }
    }

    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Exit:
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
            case ActionBarButtonType.Printer:
                printReport();
                break;
        }
    }

    #region Private Methods
    private void setSinavBilgisi()
    {
        setTableHeaders();
        // The query uses the active exam id and the user's KurumID; each returned row stands for
        // one school.
        DataSet dsSinavOkullari = new BelteRio.SNV.Business.Entities.SinavOkullariBLL().Find_BySinavIDKurumID(currentUser.AktifSinavID, currentUser.KurumID);

        // With no table or no rows, the text boxes are left untouched and only the header row is
        // shown.
        if (dsSinavOkullari.Tables.Count > 0 && dsSinavOkullari.Tables[0].Rows.Count > 0)
        {
            txtDuzenleyenKurum.Text = dsSinavOkullari.Tables[0].Rows[0]
                                                      [BelteRio.SNV.Business.Entities.SinavOkullariBLL.DAL.SP_FIELD_DUZENLEYENKURUM].ToString();
            txtSinavTuru.Text = dsSinavOkullari.Tables[0].Rows[0]
                                                   [BelteRio.SNV.Business.Entities.SinavOkullariBLL.DAL.SP_FIELD_SINAVTURADI].ToString();
            txtSinavSeviyesi.Text = dsSinavOkullari.Tables[0].Rows[0]
                                                       [BelteRio.GNL.Business.Entities.SeviyeBLL.DAL.FIELD_SEVIYE_ACIKLAMA].ToString();
            txtUygulamaSekli.Text = dsSinavOkullari.Tables[0].Rows[0]
                                                       [BelteRio.SNV.Business.Entities.SinavOkullariBLL.DAL.SP_FIELD_SINAVUYGULAMASEKLIADI].ToString();
            // The value goes through a string and is parsed with the current culture, then shown
            // as a short date; text that does not parse throws.
            txtSinavTarihi.Text = Convert.ToDateTime(dsSinavOkullari.Tables[0].Rows[0]
                                                       [BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVTARIHI].ToString()).ToShortDateString();
            // The duration gets a " dk." suffix, so 90 is shown as "90 dk.".
            txtSinavSuresi.Text = dsSinavOkullari.Tables[0].Rows[0]
                                                       [BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVSURESI].ToString() + " dk.";
            txtSinavAciklamasi.Text = dsSinavOkullari.Tables[0].Rows[0]
                                                       [BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVACIKLAMASI].ToString();

            // Each row gets a 1-based sequence number in its first cell (i = 0 shows 1) and the
            // school name in its second.
            for (int i = 0; i < dsSinavOkullari.Tables[0].Rows.Count; i++)
            {                
                TableCell EmptyCell = new TableCell();
                EmptyCell.ColumnSpan = 0;
                EmptyCell.Style.Add(HtmlTextWriterStyle.TextAlign, "left");
                EmptyCell.Text = (i + 1).ToString();

                TableRow EmptyRow = new TableRow();
                EmptyRow.Cells.Add(EmptyCell);                

                EmptyCell = new TableCell();
                EmptyCell.ColumnSpan = 0;
                EmptyCell.Style.Add(HtmlTextWriterStyle.TextAlign, "left");
                EmptyCell.Text = dsSinavOkullari.Tables[0].Rows[i][BelteRio.GNL.Business.OkulBLL.DAL.FIELD_OKULADI].ToString();
                EmptyRow.Cells.Add(EmptyCell);
                
                // Odd indexes, meaning the 2nd, 4th and later data rows, get the alt class for
                // striping.
                if ((i % 2) == 1)
                {
                    EmptyRow.CssClass = "alt";
                }

                tblOkullar.Rows.Add(EmptyRow);
            }            
        }
    }

    private void setTableHeaders()
    {
        // Clearing before adding the header makes the header the first row and removes rows left
        // by an earlier call.
        tblOkullar.Rows.Clear();
        TableHeaderRow EmptyRow = new TableHeaderRow();
        TableHeaderCell EmptyCell = new TableHeaderCell();

        // Header texts come from resource keys, and widths of 10% and 90% split the table between
        // the number column and the name column.
        EmptyCell.Text = ResourceManager.GetString("SinavOkullariListesiRpt_SiraNo");
        EmptyCell.Width = Unit.Percentage(10);
        EmptyCell.CssClass = "th";
        EmptyCell.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
        EmptyCell.ColumnSpan = 0;
        EmptyRow.Cells.Add(EmptyCell);

        EmptyCell = new TableHeaderCell();
        EmptyCell.Text = ResourceManager.GetString("SinavOkullariListesiRpt_OkulAdi");
        EmptyCell.Width = Unit.Percentage(90);
        EmptyCell.CssClass = "th";
        EmptyCell.Style.Add(HtmlTextWriterStyle.TextAlign, "center");
        EmptyCell.ColumnSpan = 0;
        EmptyRow.Cells.Add(EmptyCell);

        tblOkullar.Rows.Add(EmptyRow);
    }

    private void printReport()
    {
        ReportParameters reportParameters = new ReportParameters();
        reportParameters.ReportPath = "/BelteRio.SNV.Reports/SinavOkullariRpt";

        // The report gets the exam id and institution id under their field names plus a localized
        // header text. These are the same ids the on-screen list uses.
        ReportParameter[] rptParameters = new ReportParameter[3];
        rptParameters[0] = new ReportParameter(BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
        rptParameters[1] = new ReportParameter(BelteRio.GNL.Business.Entities.KurumBLL.DAL.FIELD_KURUM_ID, currentUser.KurumID);
        rptParameters[2] = new ReportParameter("ReportHeader", ResourceManager.GetString("SınavOkullariListesi_Rpt_SinavOkullariListesi"));
        reportParameters.RptParameters = rptParameters;

        ReportManager reportManager = new ReportManager(Page, reportParameters);
        reportManager.Execute();

    }
    #endregion
        
}
