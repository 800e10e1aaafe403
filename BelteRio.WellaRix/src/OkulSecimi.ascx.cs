/*
 * Lists the schools of the current user's institution in a grid and offers toolbar buttons that
 * open school pages in pop-up windows, navigate away, or run a student-count report. Page_Load
 * rebuilds the grid columns and re-attaches the NeedDataSource handler on every request, before
 * the postback check, because a handler attached in code lasts only for the current request. On
 * the first request only, it stores the institution id in ViewState, rebinds the grid (which
 * raises NeedDataSource) and adds the action bar buttons. GrdOkullarNeedDataSource reads that
 * ViewState id on every bind, so KurumId must be set before the first bind.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.GNL.Business.Entities;
using Microsoft.Reporting.WebForms;
using Telerik.WebControls;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.Web.ToolboxControls;
using BelteRio.Enumeration;
using BelteRio.GNL.Enumeration;

public class DesktopModules_Sabitler_OkulSecimi : PortalModuleControl
{
    /// <summary>
    /// Header keys passed to the first two grid columns, the code column and the name column.
    /// </summary>
    protected const string HeaderMebkodu = "Header_AlriniaKodu";
    protected const string HeaderOkuladi = "Header_OkulAdi";

    protected bWindow BWindow1;
    protected bGrid grdOkullar;
    protected bActionBar actionBar;

    /// <summary>
    /// Kurum Id degeri uzerinde cekilecek okullarin grid de listelenebilmesi icin kullanilan 
    /// ViewState degiskeni.
    /// </summary>
    /// <returns>The Kurum Id degeri.</returns>
    protected string KurumId
    {
        set
        { ViewState["KurumId"] = value; }
        // Reads from ViewState, so it depends on the first-request Page_Load having stored
        // RealKurumID; postbacks reuse the stored id.
        get
        { return ViewState["KurumId"].ToString(); }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included, so the column list is rebuilt and
        // NeedDataSource is subscribed again each time.
        CreateGridColumns();
        
        if (Page.IsPostBack)
        {            
            return;
        }

        //set a values to -Kurum Id- ViewState
        KurumId = currentUser.RealKurumID;


        // Call NeedDataSource() event handler for get -Okul Datatable- and bind on gridview
        grdOkullar.Rebind();

        // Window URLs for the three pop-up buttons; each one is placed in its button's client
        // script as RadShowWindow(url, 800, 600).
        String okulKullanicilari = redirect.URLbWindow(Redirect.Sinavlar.Menu_SinavYonetimi_BagliOkulTanimlari);
        String okulOzeti = redirect.URLbWindow(Redirect.Sinavlar.Menu_SinavYonetimi_OkulMekanBilgileri);
        String okulBilgileri = redirect.URLbWindow(Redirect.Sabitler.Menu_OkulBilgisi);

        #region Button
        // Get is added first so that it sits at index 0, which is the button the last line hides.
        actionBar.ButtonList.Add(ActionBarButtonType.Get);        
        actionBar.ButtonList.Add(ActionBarButtonType.Edit, null, true, "return RadShowWindow('" + okulBilgileri + "', 800, 600);");                 
        actionBar.ButtonList.Add(ActionBarButtonType.Question, "OkulSecimi_BagliKurumlar", true, "return RadShowWindow('" + okulKullanicilari + "', 800, 600);");
        actionBar.ButtonList.Add(ActionBarButtonType.Info, "OkulSecimi_OkulMekanlari", true, "return RadShowWindow('" + okulOzeti + "', 800, 600);");
        // Statistic has no client script, so its click reaches actionBar_Click on the server,
        // where the report is run.
        actionBar.ButtonList.Add(ActionBarButtonType.Statistic, "OkulSecimi_OgrenciSayilari");
        actionBar.ButtonList.Add(ActionBarButtonType.Back);
        actionBar.ButtonList[0].Visible = false;
        #endregion 
    }


    /// <summary>
    /// Actions the bar_ click.
    /// </summary>
    /// <param name="e">The e.</param>
    protected void actionBar_Click(ActionBarEventArgs e)
    {
        // Only Back, Get and Statistic have server-side handling here; a click on any other button
        // type does nothing in this method.
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Back:
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
            case ActionBarButtonType.Get:
                Response.Redirect(redirect.URL(Redirect.Sabitler.Menu_OkulBilgisi));
                break;
            case ActionBarButtonType.Statistic:
                ReportParameters reportParameters = new ReportParameters();
                reportParameters.ReportPath = "/BelteRio.SNV.Reports/OkulOgrenciSayilari";

                ReportParameter[] rptParameters = new ReportParameter[2];
                // The education year is cast to int and sent as text, so a value of 5 is passed as
                // "5".
                rptParameters[0] = new ReportParameter("EgitimYiliID", Convert.ToString((int)currentUser.EgitimYili));
                // This second parameter is fixed at "0" for every run.
                rptParameters[1] = new ReportParameter("OgrenciSayisiSifir", "0");
                reportParameters.RptParameters = rptParameters;

                ReportManager reportManager = new ReportManager(Page, reportParameters);
                reportManager.Execute();
            break;
        }
    }

    /// <summary>
    /// Grids the columns.
    /// </summary>
    protected void CreateGridColumns()
    {
        grdOkullar.Width = Unit.Percentage(100);
        grdOkullar.ColumnList.Clear();
        // The code and name columns take 20% and 80% of the width.
        grdOkullar.ColumnList.Add(bGridColumnType.BoundColumn, HeaderMebkodu, String.Empty, OkulBLL.DAL.FIELD_MEBKODU, OkulBLL.DAL.FIELD_MEBKODU, true, Unit.Percentage(20));
        grdOkullar.ColumnList.Add(bGridColumnType.BoundColumn, HeaderOkuladi, String.Empty, OkulBLL.DAL.FIELD_OKULADI, OkulBLL.DAL.FIELD_OKULADI, true, Unit.Percentage(80));
        // The third column binds the school id with no header, and SelectedIDUniqueName below
        // points at the same field.
        grdOkullar.ColumnList.Add(bGridColumnType.BoundColumn, String.Empty, String.Empty, OkulBLL.DAL.FIELD_OKUL_ID, OkulBLL.DAL.FIELD_OKUL_ID, true, false);
        grdOkullar.ApplyColumns();
        // Unique ID field
        grdOkullar.SelectedIDUniqueName = OkulBLL.DAL.FIELD_OKUL_ID;

        // CreateGridColumns runs once per request, so each request attaches this handler once.
        grdOkullar.NeedDataSource += GrdOkullarNeedDataSource;
    }

    /// <summary>
    /// GrdOkullar the need data source.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="Telerik.WebControls.GridNeedDataSourceEventArgs"/> instance containing the event data.</param>
    protected void GrdOkullarNeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        // Each time the grid asks for data, such as on the first-load Rebind, it queries the
        // schools for the KurumId stored in ViewState.
        grdOkullar.DataSource = OkulBLL.Find_ByKurumID(KurumId);
    }
        
}
