/*
 * Lists questions fetched by SorularBLL.FindForIadeEdilenlerByOkulSoruBankaIDKisiID for the
 * current user's UserSoruBankaID and KisiID, in a bGrid built entirely in code. The grid is
 * recreated in OnInit on every request, so its columns and handlers exist before load and postback
 * processing. Each row gets a detail link whose client click calls redirectSoru with the row's
 * SORUID. On the first request Page_Load stores the viewer URL from redirect.URLbWindow in
 * hdnSoruGostermeURL.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelteRio.GNL.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.GNL.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;

public class DesktopModules_SB_IadeEdilenSorular : PortalModuleControl
{
    //Headers
    const string HEADER_SIRA = "#";
    const string HEADER_ADI = "OnaylananSorular_Adi";
    const string HEADER_SOYADI = "OnaylananSorular_Soyadi";
    const string HEADER_DERSADI = "OnaylananSorular_DersAdi"; 
    const string HEADER_GONDERILMETARIHI = "OnaylananSorular_GonderilmeTarihi";
    const string HEADER_DETAY = "OnaylananSorular_Detay";
    const string HEADER_ISLEMACIKLAMASI = "OnaylananSorular_IslemAciklamasi";
    const string HEADER_BILGISAYARNO = "SoruGiris_BilgisayarNo";
    const string SIRA_VALUE = "Sira";
    const string DETAY_VALUE = "Detay";
     
    #region VARIABLES

    #region Controls

    /// <summary>
    /// Not declared in markup; it stays null until OnInit runs createSorularGrid.
    /// </summary>
    private bGrid grdSorular;
    protected HiddenField hdnSoruGostermeURL;
    protected bWindow BWindow;
    protected Panel pnlSorular;

    #endregion

    #endregion

    #region EVENTS

    #region Page
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // ASP.NET restores state and routes events only for dynamic controls that are added again
        // on every request, postbacks included. Moving this later or behind IsPostBack would lose
        // the grid.
        createSorularGrid();
    }
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        { 
            hdnSoruGostermeURL.Value = redirect.URLbWindow(Redirect.SoruBankasi.Menu_SoruViewer);
        }
    }
    #endregion

    #region Grid

    private void createSorularGrid()
    {
        grdSorular = new bGrid();        
        grdSorular.ID = "GRD_SR";
        grdSorular.MasterTableView.ID = "MV_GRD_SR";

        grdSorular.Width = Unit.Percentage(100);
        grdSorular.MasterTableView.Width = Unit.Percentage(100);

        grdSorular.ClientSettings.Selecting.AllowRowSelect = true;
        grdSorular.AllowMultiRowSelection = false;
        grdSorular.GroupingEnabled = true;
        grdSorular.PageSize = 20;

        // The field names and Detay given as unique names here are the keys ItemDataBound uses to
        // find cells.
        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, HEADER_SIRA, "", SIRA_VALUE, SIRA_VALUE, true, Unit.Percentage(5));
        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, HEADER_ADI, "", KisilerBLL.DAL.FIELD_ADI, KisilerBLL.DAL.FIELD_ADI, true, Unit.Percentage(10));
        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, HEADER_SOYADI, "", KisilerBLL.DAL.FIELD_SOYADI, KisilerBLL.DAL.FIELD_SOYADI, true, Unit.Percentage(10));

        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, HEADER_BILGISAYARNO, "", SorularBLL.DAL.FIELD_BILGISAYARNO, SorularBLL.DAL.FIELD_BILGISAYARNO, true, Unit.Percentage(5));
        
        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, HEADER_DERSADI, "", "FullDugumName", "FullDugumName", true, Unit.Percentage(30));

        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, HEADER_GONDERILMETARIHI, "", SorularBLL.DAL.FIELD_SORUTARIHI, SorularBLL.DAL.FIELD_SORUTARIHI, true, Unit.Percentage(10));
        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, HEADER_ISLEMACIKLAMASI, "", SoruOnaylariBLL.DAL.FIELD_ISLEMACIKLAMASI, SoruOnaylariBLL.DAL.FIELD_ISLEMACIKLAMASI, true, Unit.Percentage(20));
        grdSorular.ColumnList.Add(bGridColumnType.GridTemplateColumn, HEADER_DETAY, "", DETAY_VALUE, true, Unit.Percentage(10), new ColumnTemplate());
        // This column binds SORUID, which gives ItemDataBound each row's ID and serves as the key
        // for SelectedIDUniqueName.
        grdSorular.ColumnList.Add(bGridColumnType.GridBoundColumn, "", "", SorularBLL.DAL.FIELD_SORUID, SorularBLL.DAL.FIELD_SORUID, true, false);

        grdSorular.ApplyColumns();
        grdSorular.SelectedIDUniqueName = SorularBLL.DAL.FIELD_SORUID;

        grdSorular.NeedDataSource += new Telerik.WebControls.GridNeedDataSourceEventHandler(grdSorular_NeedDataSource);
        grdSorular.ItemDataBound += new Telerik.WebControls.GridItemEventHandler(grdSorular_ItemDataBound);

        // Anything already in the panel is removed, leaving the grid as its only child.
        pnlSorular.Controls.Clear();
        pnlSorular.Controls.Add(grdSorular);
    }
    
    protected void grdSorular_NeedDataSource(object sender, Telerik.WebControls.GridNeedDataSourceEventArgs e)
    {
        grdSorular.DataSource = new SorularBLL().FindForIadeEdilenlerByOkulSoruBankaIDKisiID(currentUser.UserSoruBankaID, currentUser.Kullanici.KisiID);
    }

    protected void grdSorular_ItemDataBound(object sender, Telerik.WebControls.GridItemEventArgs e)
    {
        Telerik.WebControls.GridItem item = e.Item;

        // The GridDataItem check skips header and footer items. The date cell is parsed in the
        // current culture and rewritten as a short date, so text that is not a date throws
        // FormatException. SORUID is copied onto the link as an attribute named after that field,
        // the same name the link's click passes to redirectSoru.
        if (item is Telerik.WebControls.GridDataItem)
        {
            ((Telerik.WebControls.GridDataItem)item)[SorularBLL.DAL.FIELD_SORUTARIHI].Text = Convert.ToDateTime(((Telerik.WebControls.GridDataItem)item)[SorularBLL.DAL.FIELD_SORUTARIHI].Text).ToShortDateString();
            ((item as Telerik.WebControls.GridDataItem)[DETAY_VALUE].FindControl("lnkButton") as bLinkButton).Attributes.Add(SorularBLL.DAL.FIELD_SORUID, ((Telerik.WebControls.GridDataItem)item)[SorularBLL.DAL.FIELD_SORUID].Text);
        }
    }


    /// <summary>
    /// Builds each Detay cell as one link with ID lnkButton, the ID ItemDataBound searches for, so
    /// the two must match. The click returns false, so it never posts back.
    /// </summary>
    [Serializable]
    public class ColumnTemplate : ITemplate
    {
        public ColumnTemplate() { }

        void ITemplate.InstantiateIn(Control container)
        {
            bLinkButton btext = new bLinkButton();
            btext.ID = "lnkButton";
            // The key string is shown as is; this template does not pass it to ResourceManager.
            btext.Text = "OnaylananSorular_SoruDetayi";
            btext.Font.Italic = true;
            btext.Font.Underline = true;
            btext.ForeColor = System.Drawing.Color.Blue;
            btext.OnClientClick = "redirectSoru(this ,'" + SorularBLL.DAL.FIELD_SORUID + "');return false;";

            container.Controls.Add(btext);
        }

        private void btext_DataBinding(object sender, EventArgs e)
        {
            return;
        }

    }

    #endregion

    #endregion

}
