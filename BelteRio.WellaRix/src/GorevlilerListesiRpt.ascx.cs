/*
 * Lists the staff assigned to the active exam for the user's institution in a grid and prints
 * either a staff list or ID cards for the rows whose checkbox is ticked. The grid is filled
 * through NeedDataSource, its headers are translated on each request and when header items bind,
 * and each data row gets a running number. Both print paths send the ticked SinavSorumluID values
 * as an XML ID list, together with the exam ID, and run the report through ReportManager.
 */
using System;
using System.Collections;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;

public class DesktopModules_Reports_Sinav_GorevlilerListesiRpt : BelteRio.GNL.Business.PortalModuleControl {

    #region --- Private Constants ---
    /// <summary>
    /// Unique name of the row-number column; setGridHeaders skips it when it translates column
    /// headers.
    /// </summary>
    private const string SIRA_VALUE = "Sira";
    #endregion

    protected DesktopModules_Sinav_SinavBilgisiViewer SinavBilgisiViewer;
    protected bGrid grdSinavSorumlulari;
    protected bActionBar actionBar;

    protected void Page_Load(object sender, EventArgs e){

        // The action buttons are added and the grid rebound only on the first request; the header
        // text is set again on every request.
        if (!Page.IsPostBack)
        {
            SinavBilgisiViewer.sinavID = currentUser.AktifSinavID;
            SinavBilgisiViewer.load();
            actionBar.ButtonList.Add(ActionBarButtonType.SPECIAL1, ResourceManager.GetString("GorevlilerListesiRpt_SinavGorevliKarti"));
            actionBar.ButtonList.Add(ActionBarButtonType.PRINT);
            actionBar.ButtonList.Add(ActionBarButtonType.RETURN);
            grdSinavSorumlulari.Rebind();        
        }

        this.setGridHeaders();
        
    }

    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch(e.Button.Type)
        {
            case ActionBarButtonType.RETURN:
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;     
            case ActionBarButtonType.PRINT:
                // Both print actions need at least one ticked row; otherwise a resource-keyed
                // message is shown and no report runs.
                if (GetSelectedRows().Count > 0)
                {
                    printReport();
                }
                else
                {
                    new bMessageBox(this).showMessage("GorevlilerListesiRpt_GorevliListesiSecimiMsg");
                }
            break;
            case ActionBarButtonType.SPECIAL1:
                if (GetSelectedRows().Count > 0)
                {
                    printKimlikKartlari();
                }
                else
                {
                    new bMessageBox(this).showMessage("GorevlilerListesiRpt_GorevliKimlikKartiSecimiMsg");
                }
                break;
        }
    }
    /// <summary>
    /// Only rows in the grid's current Items are examined, and for each ticked row the text of its
    /// SinavSorumluID cell is collected. An empty list means nothing is ticked.
    /// </summary>
    private ArrayList GetSelectedRows() {
        ArrayList rows = new ArrayList();
        foreach (GridDataItem item in grdSinavSorumlulari.Items)
            if (((bCheckBox)item["checkbox"].FindControl("chkSec")).Checked)
                rows.Add(item["SinavSorumluID"].Text);
        return rows;
    }

    protected void grdSinavSorumlulari_ItemDataBound(object sender, GridItemEventArgs e) {
        GridItem gridItem = e.Item;

        if (gridItem.ItemType == GridItemType.Header){
            ((GridHeaderItem)gridItem)[KisilerBLL.DAL.FIELD_TCKIMLIKNO].Text = ResourceManager.GetString("GorevlilerListesiRpt_TCKimlikNo");
            ((GridHeaderItem)gridItem)[KisilerBLL.DAL.FIELD_ADI].Text = ResourceManager.GetString("GorevlilerListesiRpt_Adi");
            ((GridHeaderItem)gridItem)[KisilerBLL.DAL.FIELD_SOYADI].Text = ResourceManager.GetString("GorevlilerListesiRpt_Soyadi");
            ((GridHeaderItem)gridItem)["CalistigiOlduguKurum"].Text = ResourceManager.GetString("GorevlilerListesiRpt_CalistigiOlduguKurum");
            ((GridHeaderItem)gridItem)["GorevliOlduguKurum"].Text = ResourceManager.GetString("GorevlilerListesiRpt_GorevliOlduguKurum");
            ((GridHeaderItem)gridItem)[BelteRio.SNV.Business.Entities.BinaSorumlulariBLL.DAL.SP_FIELD_MEKANACIKLAMA].Text = ResourceManager.GetString("GorevlilerListesiRpt_MekanAciklama");
        }

        // The row number continues across pages: with PageSize 20 on page index 2 and Items.Count
        // at 2, the cell shows 20*2+2+1 = 43.
        if (gridItem.ItemType == GridItemType.AlternatingItem || gridItem.ItemType == GridItemType.Item){
            ((GridDataItem)gridItem)[SIRA_VALUE].Text = (grdSinavSorumlulari.PageSize * grdSinavSorumlulari.CurrentPageIndex + grdSinavSorumlulari.Items.Count + 1).ToString();
        }
    }

    protected void grdSinavSorumlulari_ItemCommand(object source, GridCommandEventArgs e){
        bool value = false;
        // Only "SelectAll" ticks boxes. "DeselectAll" and every other command name clear them, so
        // any grid command reaching this handler unticks the rows.
        switch(e.CommandName){
        case "SelectAll":
            value = true;
            break;
        case "DeselectAll":
        default:
            value = false;
            break;
        }

        foreach(GridDataItem item in ((RadGrid)source).Items){
            bCheckBox chk = (bCheckBox)item["checkbox"].FindControl("chkSec");
            // Disabled checkboxes keep their state during select-all and deselect-all.
            if(((WebControl)chk).Enabled)
                ((CheckBox)chk).Checked = value;
        }
    }

    protected void grdSinavSorumlulari_NeedDataSource(object sender, GridNeedDataSourceEventArgs e){
        // The data is filtered by the user's KurumID, not OkulID, together with the active exam.
        grdSinavSorumlulari.DataSource = new BinaSorumlulariBLL().Find_BySinavIDKurumID_Rpt(currentUser.AktifSinavID, currentUser.KurumID);
    }

    /// <summary>
    /// The staff-list report: the ticked IDs as XML, a header from resources, and the exam ID under
    /// the SinavlarBLL column name.
    /// </summary>
    private void printReport(){
        ReportParameters p = new ReportParameters();
        p.ReportPath = "/BelteRio.SNV.Reports/SinavGorevlileriRpt";
        p.RptParameters = new Microsoft.Reporting.WebForms.ReportParameter[]{
                                new Microsoft.Reporting.WebForms.ReportParameter("SinavSorumlulariXML", XMLList.getIDListAsXML(this.GetSelectedRows()))
                              , new Microsoft.Reporting.WebForms.ReportParameter("ReportHeader", ResourceManager.GetString("SınavOkullariListesi_Rpt_SinavSorumlulariListesi"))
                              , new Microsoft.Reporting.WebForms.ReportParameter(BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID)};
        ReportManager rm = new ReportManager(Page, p);
        rm.Execute();
    }

    /// <summary>
    /// Same three values as printReport in a different order, but with the ID-card report and the
    /// card caption as the header.
    /// </summary>
    private void printKimlikKartlari() {
        ReportParameters p = new ReportParameters();
        p.ReportPath = "/BelteRio.SNV.Reports/SinavGorevliKartlariRpt";
        p.RptParameters = new Microsoft.Reporting.WebForms.ReportParameter[]{
                                new Microsoft.Reporting.WebForms.ReportParameter(BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID)
                              ,new Microsoft.Reporting.WebForms.ReportParameter("SinavSorumlulariXML", XMLList.getIDListAsXML(this.GetSelectedRows()))
                              ,new Microsoft.Reporting.WebForms.ReportParameter("ReportHeader", ResourceManager.GetString("GorevlilerListesiRpt_SinavGorevliKarti"))};
        ReportManager rm = new ReportManager(Page, p);
        rm.Execute();
    }

    private void setGridHeaders(){
        // Each visible column other than the row number gets its header from a resource key built
        // from its UniqueName; for example a column named "Adi" reads "GorevlilerListesiRpt_Adi".
        // Hidden columns keep their header text.
        for(int i=0; i<grdSinavSorumlulari.Columns.Count; i++)
            if(grdSinavSorumlulari.Columns[i].Visible && grdSinavSorumlulari.Columns[i].UniqueName != SIRA_VALUE)
                grdSinavSorumlulari.Columns[i].HeaderText = ResourceManager.GetString("GorevlilerListesiRpt_" + grdSinavSorumlulari.Columns[i].UniqueName);
    }
}
