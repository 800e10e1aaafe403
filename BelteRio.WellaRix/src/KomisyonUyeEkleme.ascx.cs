/*
 * Lets a user pick one teacher from a grid and add them as a member of a commission. The grid is
 * built in OnInit on every request and placed in a panel. On first load the action bar gets Save
 * and Close buttons, and the commission parameters are copied from Session into ViewState, where
 * later postbacks read them. The grid lists teachers for the current user's school and that
 * commission, and Save creates a membership from the selected row's id.
 */
using System;
using System.Web.UI.WebControls;

using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;

using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;

using BelteRio.SB.Business.Entities;

public class DesktopModules_Components_KomisyonUyeEkleme : PortalModuleControl
{
    #region Private fields
    private const string HEADER_SIRA   = "#";
    private const string HEADER_ADI = "KomisyonUyeEkleme_Adi";
    private const string HEADER_SOYADI = "KomisyonUyeEkleme_Soyadi";
    private const string HEADER_BRANSI = "KomisyonUyeEkleme_Bransi";
    private const string HEADER_KULLANICIADI = "KomisyonUyeEkleme_KullaniciAdi";
    private const string SIRA_VALUE     = "Sira";

    protected Panel pnlOgretmenler;
    protected bActionBar actionBar;
    private bGrid grdOgretmenler;
    #endregion

    #region Private properties

    /// <summary>
    /// Shares its key with Session; the stored parameters object must be serializable to sit in
    /// ViewState.
    /// </summary>
    private KomisyonlarPRM KomisyonPRM
    {
        get { return (KomisyonlarPRM)ViewState[KomisyonlarPRM.SESSION_KEY]; }
        set { ViewState[KomisyonlarPRM.SESSION_KEY] = (KomisyonlarPRM)value; }
    }
    #endregion

    // EventHandler ---------------------------------------------------------------------------------------------

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        // Building the dynamic grid in OnInit, before ViewState is loaded, lets it restore its
        // state and raise events on postback.
        CreateOgretmenlerGrid();
    }

    protected void Page_Load(object sender, EventArgs e)
    {

        if (!Page.IsPostBack)
        {
            actionBar.ButtonList.Add(ActionBarButtonType.Save);
            actionBar.ButtonList.Add(ActionBarButtonType.Close);

            // On the client, Save shows an information message and returns false to cancel the
            // postback when no row is selected.
            actionBar.ButtonList[0].ClientOnClick = "if(GridOgretmenler.MasterTableView.SelectedRows.length == 0) \n{ " 
                + new bMessageBox(this).getInformationMessage("KomisyonUyeEkleme_OgretmenSecimiMsg") + " return false;}";
            actionBar.ButtonList[1].ClientOnClick = "radCloseWindow();";  

            // Session is read only on the first load and must already hold the commission
            // parameters under this key, since NeedDataSource and Save dereference KomisyonPRM.
            KomisyonPRM = (KomisyonlarPRM)Session[KomisyonlarPRM.SESSION_KEY];
            
        }
        
    }

    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            
            case ActionBarButtonType.Save:
                saveKomisyonUye();
                break;

            // Close does no server work; the window is closed by its client-side script.
            case ActionBarButtonType.Close:

                break;

        }
    }

    #region Ögretmenler Methods
    private void CreateOgretmenlerGrid()
    {
        #region create grid

        grdOgretmenler = new bGrid();
        ((WebControl)this.grdOgretmenler).Width = Unit.Percentage(90);
        this.grdOgretmenler.MasterTableView.Width = Unit.Percentage(100);

        // The teacher-assignment id column is the selection key that saveKomisyonUye reads.
        grdOgretmenler.ColumnList.Add(bGridColumnType.Normal, "", "", OkulOgretmenBLL.DAL.FIELD_OKULOGRETMENID, OkulOgretmenBLL.DAL.FIELD_OKULOGRETMENID, true, false);
        grdOgretmenler.ColumnList.Add(bGridColumnType.Normal, HEADER_SIRA, "", SIRA_VALUE, SIRA_VALUE, true, Unit.Percentage(10));
        grdOgretmenler.ColumnList.Add(bGridColumnType.Normal, HEADER_ADI, "", KisilerBLL.DAL.FIELD_ADI, KisilerBLL.DAL.FIELD_ADI, true, Unit.Percentage(30));
        grdOgretmenler.ColumnList.Add(bGridColumnType.Normal, HEADER_SOYADI, "", KisilerBLL.DAL.FIELD_SOYADI, KisilerBLL.DAL.FIELD_SOYADI, true, Unit.Percentage(20));
        grdOgretmenler.ColumnList.Add(bGridColumnType.Normal, HEADER_BRANSI, "", BransBLL.DAL.FIELD_BRANSADI, BransBLL.DAL.FIELD_BRANSADI, true, Unit.Percentage(25));
        grdOgretmenler.ColumnList.Add(bGridColumnType.Normal, HEADER_KULLANICIADI, "", PortalUsersBLL.DAL.FIELD_USERNAME, PortalUsersBLL.DAL.FIELD_USERNAME, true, Unit.Percentage(15));
        grdOgretmenler.SelectedIDUniqueName = OkulOgretmenBLL.DAL.FIELD_OKULOGRETMENID; 

        grdOgretmenler.ApplyColumns();

        this.grdOgretmenler.ClientSettings.Selecting.AllowRowSelect = true;
        // Single selection means SelectedIDs holds at most one id.
        this.grdOgretmenler.AllowMultiRowSelection = false;
        this.grdOgretmenler.ClientSettings.ClientEvents.OnGridCreated = "GridCreated";

        this.grdOgretmenler.NeedDataSource += new GridNeedDataSourceEventHandler(this.grdOgretmenler_NeedDataSource);
        #endregion

        // Clearing first leaves this grid as the panel's only control.
        pnlOgretmenler.Controls.Clear();
        pnlOgretmenler.Controls.Add(this.grdOgretmenler);




    }

    protected void grdOgretmenler_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        OkulOgretmenBLL entity = new OkulOgretmenBLL();
        ((BaseDataBoundControl)this.grdOgretmenler).DataSource = entity.FindForKomisyonUyeleri(currentUser.RealOkulID, KomisyonPRM.KomisyonID);
       
    }

    protected void grdOgretmenler_ItemDataBound(object sender, GridItemEventArgs e)
    {

    }
    #endregion

    private void saveKomisyonUye()
    {
        // Takes the first selected id, relying on the client-side check to ensure a row was
        // chosen. The commission id comes from the ViewState copy of the parameters.
        KomisyonUyeBLL komisyonUyesi = new KomisyonUyeBLL(string.Empty, KomisyonPRM.KomisyonID, grdOgretmenler.SelectedIDs[0].ToString(), true);
        komisyonUyesi.Save();
    }
}
