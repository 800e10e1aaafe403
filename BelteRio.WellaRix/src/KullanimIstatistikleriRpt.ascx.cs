/*
 * Shows question-bank usage counts for the user's school and active question bank, and offers a
 * report button and an exit button. On the first request Page_Load adds the Rapor and Cikis
 * buttons to the action bar. It also fills ten text boxes from the first row returned by
 * Find_KullanimIstatistikleri, or blanks them when no row comes back. actionBar_Click then either
 * sends the user to the home page or runs a server report for the same school and bank. The report
 * gets only the school and bank IDs, not the figures shown on screen.
 */
#region Using Directives

using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;

using BelteRio.Web.ToolboxControls.Component;
using Microsoft.Reporting.WebForms;
using System.Web.UI.HtmlControls;
using System.Data;
using BelteRio.GNL.Enumeration;
#endregion 

public partial class DesktopModules_Reports_SB_KullanimIstatistikleriRpt : BelteRio.GNL.Business.PortalModuleControl
{
    #region Event Handlers

    protected void Page_Load(object sender, EventArgs e)
    {
        // The buttons and figures are set only on the first request; a postback from the action
        // bar does not query again.
        if (!this.Page.IsPostBack)
        {
            // The two button types added here are the only cases actionBar_Click handles; any
            // other type would do nothing.
            actionBar.ButtonList.Add(ActionBarButtonType.Rapor);
            actionBar.ButtonList.Add(ActionBarButtonType.Cikis);
            loadIstatistik();            
        }
    }

    #region ActionBarEventsHandler
        protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Cikis:
                this.Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;

            case ActionBarButtonType.Rapor:
                raporGoruntule();
                break;
        }
    }
    #endregion

    #endregion 


    #region Custom Methods    
    private void loadIstatistik() 
    {
        OkulSoruBankasiBLL oBLL = new OkulSoruBankasiBLL();
        // Both keys come from the current user: the school and its active question bank.
        DataSet dsKullanimIstatistigi = oBLL.Find_KullanimIstatistikleri(currentUser.OkulID, currentUser.AktifSoruBankaID);
        // No table, or a first table with no rows, leads to the same blank state through
        // loadEmptyIstatistik.
        if (dsKullanimIstatistigi.Tables.Count > 0)
        {
            if (dsKullanimIstatistigi.Tables[0].Rows.Count > 0)
            {
                // Only row 0 of table 0 is read, and any further rows are ignored. Each column is
                // shown via ToString, so a DBNull value shows as an empty box.
                txtBankadakiToplamSoruSayisi.Text = dsKullanimIstatistigi.Tables[0].Rows[0][OkulSoruBankasiBLL.DAL.SP_FIELD_BANKADAKITOPLAMSORUSAYISI].ToString();
                txtHazirlananKitapcikSayisi.Text = dsKullanimIstatistigi.Tables[0].Rows[0][OkulSoruBankasiBLL.DAL.SP_FIELD_OLUSTURULANKITAPCIKSAYISI].ToString();
                txtIadeEdilenSoruSayisi.Text = dsKullanimIstatistigi.Tables[0].Rows[0][OkulSoruBankasiBLL.DAL.SP_FIELD_IADEEDILENSORUSAYISI].ToString();
                txtKitapcikOlusturmaYetkisineSahipKullaniciSayisi.Text = dsKullanimIstatistigi.Tables[0].Rows[0][OkulSoruBankasiBLL.DAL.SP_FIELD_KITAPCIKOLUSTURMAYETKISINESAHIPKISISAYISI].ToString();
                txtKomisyonUyesiSayisi.Text = dsKullanimIstatistigi.Tables[0].Rows[0][OkulSoruBankasiBLL.DAL.SP_FIELD_KOMISYONUYESAYISI].ToString();
                txtOnayBekleyenSoruSayisi.Text = dsKullanimIstatistigi.Tables[0].Rows[0][OkulSoruBankasiBLL.DAL.SP_FIELD_ONAYBEKLEYENSORUSAYISI].ToString();
                txtOnaylananSoruSayisi.Text = dsKullanimIstatistigi.Tables[0].Rows[0][OkulSoruBankasiBLL.DAL.SP_FIELD_ONAYLANMISSORUSAYISI].ToString();
                txtSoruBankasiKullaniminiDurduranKullaniciSayisi.Text = dsKullanimIstatistigi.Tables[0].Rows[0][OkulSoruBankasiBLL.DAL.SP_FIELD_SORUBANKASININKULLANIMINIDURDURANKISISAYISI].ToString();
                txtSoruEklemeYetkisineSahipKullaniciSayisi.Text = dsKullanimIstatistigi.Tables[0].Rows[0][OkulSoruBankasiBLL.DAL.SP_FIELD_SORUEKLEMEYETKISINESAHIPKISISAYISI].ToString();
                txtToplamKullaniciSayisi.Text = dsKullanimIstatistigi.Tables[0].Rows[0][OkulSoruBankasiBLL.DAL.SP_FIELD_TOPLAMKULLANICISAYISI].ToString();
            }
            else
                loadEmptyIstatistik();
        }
        else
            loadEmptyIstatistik();
    }

    /// <summary>
    /// This clears the same ten boxes that loadIstatistik fills, so the two methods must list the
    /// same controls.
    /// </summary>
    private void loadEmptyIstatistik()
    {
        txtBankadakiToplamSoruSayisi.Text = string.Empty;
        txtHazirlananKitapcikSayisi.Text = string.Empty;
        txtIadeEdilenSoruSayisi.Text = string.Empty;
        txtKitapcikOlusturmaYetkisineSahipKullaniciSayisi.Text = string.Empty;
        txtKomisyonUyesiSayisi.Text = string.Empty;        
        txtOnayBekleyenSoruSayisi.Text = string.Empty;
        txtOnaylananSoruSayisi.Text = string.Empty;
        txtSoruBankasiKullaniminiDurduranKullaniciSayisi.Text = string.Empty;
        txtSoruEklemeYetkisineSahipKullaniciSayisi.Text = string.Empty;
        txtToplamKullaniciSayisi.Text = string.Empty;
    }

    private void raporGoruntule()
    {
        ReportParameters rptParameters = new ReportParameters();

        rptParameters.ReportPath = "/BelteRio.SB.Reports/SoruBankasiKullanimIstatistikleri";

        // Three parameters: the school ID under the school-ID field name, a header read from the
        // resource key KullanimIstatistikleriRpt_Header, and the active bank ID under the bank-ID
        // field name.
        ReportParameter[] parameters = new ReportParameter[3];

        parameters[0] = new ReportParameter(OkulBLL.DAL.FIELD_OKUL_ID, currentUser.OkulID);
        
        parameters[1] = new ReportParameter("ReportHeader", ResourceManager.GetString("KullanimIstatistikleriRpt_Header"));
        parameters[2] = new ReportParameter(OkulSoruBankasiBLL.DAL.FIELD_OKULSORUBANKAID, currentUser.AktifSoruBankaID);

        rptParameters.RptParameters = parameters;

        ReportManager mngReport = new ReportManager(this.Page, rptParameters);
        mngReport.Execute();
    }
    #endregion
}
