/*
 * Shows a paged grid of exam students for the current user's OkulID and AktifSinavID, and prints
 * the selected rows through one of two server reports. On the first request Page_Load adds
 * General, Print and Back buttons and rebinds, which makes the grid call NeedDataSource. Header
 * text is refreshed from resources on every load. actionBar_Click sends Print to the student list
 * report and General to the entry card report, each only when at least one row is selected, and
 * sends Back to the home page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Telerik.WebControls;

using BelteRio.GNL.Business;
using BelteRio.KA.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.SNV.Business.Entities;

using BelteRio.SB.Enumeration;
using BelteRio.Web.ToolboxControls.Component;

public class DesktopModules_Reports_Sinav_OgrenciListeleriRpt : PortalModuleControl
{
    const string SIRA_VALUE = "Sira";
    /// <summary>
    /// Alias for KisilerBLL's field names, used as header column keys.
    /// </summary>
    private static readonly BelteRio.GNL.Data.KisilerDAL DAL = KisilerBLL.DAL;

    protected bGrid grdOgrenciler;
    protected bActionBar actionBar;

    #region  Events

    #region Page

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            actionBar.ButtonList.Add(ActionBarButtonType.General, ResourceManager.GetString("OgrenciListeleriRpt_SinavGirisKarti"));
            actionBar.ButtonList.Add(ActionBarButtonType.Print);
            actionBar.ButtonList.Add(ActionBarButtonType.Back);

            grdOgrenciler.Rebind();
        }

        // Runs on postbacks too; each visible column gets the resource key OgrenciListeleriRpt_
        // plus its UniqueName.
        setGridHeaders();
    }

    #endregion

    #region ActionBar

    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Back:
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
            case ActionBarButtonType.Print:
                // Both print paths need a selection; otherwise a message box shows the given
                // resource key and no report runs.
                if (grdOgrenciler.SelectedIDs.Count > 0)
                    printReport();
                else
                    new bMessageBox(this).showMessage("OgrenciListeleriRpt_OgrenciListesiSecimiMsg");
                break;
            case ActionBarButtonType.General:
                if (grdOgrenciler.SelectedIDs.Count > 0)
                    printKimlikKartlari();
                else
                    new bMessageBox(this).showMessage("OgrenciListeleriRpt_OgrenciSinavGirisKartlariMsg");
                break;
        }
    }

    #endregion

    #region Grid

    protected void grdOgrenciler_ItemDataBound(object sender, Telerik.WebControls.GridItemEventArgs e)
    {
        GridItem item = e.Item;

        // Header cells are looked up by field name, so each of these columns must exist in the
        // grid under that UniqueName.
        if (item.ItemType == GridItemType.Header)
        {
            ((GridHeaderItem)item)[SinavOgrencileriBLL.DAL.FIELD_SINIFKODU].Text = ResourceManager.GetString("OgrenciListeleriRpt_SinifKodu");
            ((GridHeaderItem)item)[SinavOgrencileriBLL.DAL.FIELD_OGRENCINUMARASI].Text = ResourceManager.GetString("OgrenciListeleriRpt_OgrenciNumarasi");
            ((GridHeaderItem)item)[DAL.FIELD_TCKIMLIKNO].Text = ResourceManager.GetString("OgrenciListeleriRpt_TCKimlikNo");
            ((GridHeaderItem)item)[DAL.FIELD_ADI].Text = ResourceManager.GetString("OgrenciListeleriRpt_Adi");
            ((GridHeaderItem)item)[DAL.FIELD_SOYADI].Text = ResourceManager.GetString("OgrenciListeleriRpt_Soyadi");
            ((GridHeaderItem)item)[OkulBLL.DAL.FIELD_OKULADI].Text = ResourceManager.GetString("OgrenciListeleriRpt_OkuguguOkul");
        }
        if (item.ItemType == GridItemType.Item || item.ItemType == GridItemType.AlternatingItem)
            ((GridDataItem)item)[SIRA_VALUE].Text = (grdOgrenciler.PageSize * grdOgrenciler.CurrentPageIndex + grdOgrenciler.Items.Count + 1).ToString();
    }
    
    protected void grdOgrenciler_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        // The grid calls this whenever it needs data, such as on Rebind or paging.
        DataSet ds = new SinavOgrencileriBLL().FindByOkulIDSinavIDForBinaKatMekan(currentUser.OkulID, currentUser.AktifSinavID);
        grdOgrenciler.DataSource = ds;
    }
    #endregion

    #endregion

    #region Methods

    private void printReport()
    {
        ReportParameters paramList = new ReportParameters();
        paramList.ReportPath = "/BelteRio.SNV.Reports/SinavOgrencileriRpt";
        // Selected row IDs are serialized to XML as SinavOgrencileriXML; these parameter names
        // must match those the report at ReportPath declares.
        paramList.RptParameters = new Microsoft.Reporting.WebForms.ReportParameter[]{
                new Microsoft.Reporting.WebForms.ReportParameter("SinavOgrencileriXML", XMLList.getIDListAsXML(grdOgrenciler.SelectedIDs)),
                new Microsoft.Reporting.WebForms.ReportParameter("ReportHeader", ResourceManager.GetString("SınavOkullariListesi_Rpt_SinavOgrencileriListesi"))};
        ReportManager report = new ReportManager(Page, paramList);
        report.Execute();
    }

    private void printKimlikKartlari()
    {
        ReportParameters paramList = new ReportParameters();
        paramList.ReportPath = "/BelteRio.SNV.Reports/OgrenciKimlikKartlariRpt";
        // Sends the same selected-ID XML as printReport, but to the card report and with
        // PageHeader in place of ReportHeader.
        paramList.RptParameters = new Microsoft.Reporting.WebForms.ReportParameter[]{
                new Microsoft.Reporting.WebForms.ReportParameter("SinavOgrencileriXML", XMLList.getIDListAsXML(grdOgrenciler.SelectedIDs)),
                new Microsoft.Reporting.WebForms.ReportParameter("PageHeader", ResourceManager.GetString("OgrenciListeleriRpt_SinavGirisKarti"))};
        
        ReportManager report = new ReportManager(Page, paramList);
        report.Execute();
    }

    private void setGridHeaders()
    {
        for (int i = 0; i < grdOgrenciler.Columns.Count; i++)
        {
            // Sira and hidden columns keep their headers; only visible named columns are localized
            // here.
            if (grdOgrenciler.Columns[i].Visible && grdOgrenciler.Columns[i].UniqueName != SIRA_VALUE)
                grdOgrenciler.Columns[i].HeaderText = ResourceManager.GetString("OgrenciListeleriRpt_" + grdOgrenciler.Columns[i].UniqueName);
        }
    }

    #endregion

}
