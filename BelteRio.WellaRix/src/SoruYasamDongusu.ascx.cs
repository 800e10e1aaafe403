/*
 * Shows the lifecycle history of one question in a paged grid, inside a window with a Close
 * button. The grid is built in code during `OnInit`, so it exists on every request before
 * ViewState and postback events are processed. On first load the question id is read from the
 * query string and kept in ViewState. `Rebind` makes the grid raise `NeedDataSource`, which looks
 * the history up by that id; paging raises it again with the same stored id. Each row's date cell
 * is reformatted as a short date when bound.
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
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SB.Business.Entities;
using Telerik.WebControls;


public partial class DesktopModules_SB_SoruYasamDongusu : PortalModuleControl
{
    #region Kullanıcı Denetimleri

    /// <summary>
    /// Soru Yaşam Döngüsü
    /// </summary>
    protected Panel pnlSoruYasamDongusu;
    protected bActionBar actionBarSoruYasamDongusu;
    #endregion

    #region Public ve Private Değişkenler

    /// <summary>
    /// Created in code rather than markup, so `grdSoruYasamDongusu_Create` must run on every
    /// request.
    /// </summary>
    bGrid grdSoruYasamDongusu;
    #endregion

    #region Session
    /// <summary>
    /// Stored in ViewState so later grid requests such as paging still know which question is
    /// shown. It reads as empty when unset.
    /// </summary>
    private string CurrentSoruID
    {
        get { return (String)(ViewState["SoruYasamDongusu_SoruID"] == null ? "" : ViewState["SoruYasamDongusu_SoruID"].ToString()); }
        set { ViewState["SoruYasamDongusu_SoruID"] = value; }
    }
    #endregion

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        grdSoruYasamDongusu_Create();

    }

    protected void Page_Load(object sender, EventArgs e)
    {
        

        if (!Page.IsPostBack)
        {
            // The Close button runs the client function `radCloseNoReloadWindow` instead of
            // posting back.
            actionBarSoruYasamDongusu.ButtonList.Add(ActionBarButtonType.Close, null, true, "radCloseNoReloadWindow();");
            CurrentSoruID = Request.QueryString[SorularBLL.DAL.FIELD_SORUID].ToString();
            // Triggers `NeedDataSource` and so the first data load.
            grdSoruYasamDongusu.Rebind();
        }

    }

    #region DataGrid

    private void grdSoruYasamDongusu_Create()
    {
        grdSoruYasamDongusu = new bGrid();
        grdSoruYasamDongusu.Width = Unit.Percentage(100);
        grdSoruYasamDongusu.MasterTableView.Width = Unit.Percentage(100);
        grdSoruYasamDongusu.MasterTableView.ID = "SYD_MT";
        grdSoruYasamDongusu.ID = "SYD";
        grdSoruYasamDongusu.AllowMultiRowSelection = false;
        grdSoruYasamDongusu.ClientSettings.Selecting.AllowRowSelect = true;
        grdSoruYasamDongusu.EnableAJAX = false;
        grdSoruYasamDongusu.AllowPaging = true;
        grdSoruYasamDongusu.PageSize = 15;

        // Column widths 10, 20, 30, 20 and 20 percent add up to the grid's 100 percent width.
        grdSoruYasamDongusu.ColumnList.Add(bGridColumnType.Bound, ResourceManager.GetString("SoruYasamDongusu_Tarih"), "", SoruYasamDongusuBLL.DAL.FIELD_TARIH, SoruYasamDongusuBLL.DAL.FIELD_TARIH, true, Unit.Percentage(10), HorizontalAlign.Center);
        grdSoruYasamDongusu.ColumnList.Add(bGridColumnType.Bound, ResourceManager.GetString("SoruYasamDongusu_Durum"), "", SoruYasamDongusuBLL.DAL.SP_FIELD_DURUM, SoruYasamDongusuBLL.DAL.SP_FIELD_DURUM, true, Unit.Percentage(20), HorizontalAlign.Center);
        grdSoruYasamDongusu.ColumnList.Add(bGridColumnType.Bound, ResourceManager.GetString("SoruYasamDongusu_Aciklama"), "", SoruYasamDongusuBLL.DAL.FIELD_ACIKLAMA, SoruYasamDongusuBLL.DAL.FIELD_ACIKLAMA, true, Unit.Percentage(30), HorizontalAlign.Center);
        grdSoruYasamDongusu.ColumnList.Add(bGridColumnType.Bound, ResourceManager.GetString("SoruYasamDongusu_SoruKullanimYeri"), "", SoruYasamDongusuBLL.DAL.SP_FIELD_SORUKULLANIMYERI, SoruYasamDongusuBLL.DAL.SP_FIELD_SORUKULLANIMYERI, true, Unit.Percentage(20), HorizontalAlign.Left);
        grdSoruYasamDongusu.ColumnList.Add(bGridColumnType.Bound, ResourceManager.GetString("SoruYasamDongusu_AdiSoyadi"), "", SoruYasamDongusuBLL.DAL.SP_FIELD_ADISOYADI, SoruYasamDongusuBLL.DAL.SP_FIELD_ADISOYADI, true, Unit.Percentage(20), HorizontalAlign.Left);
        grdSoruYasamDongusu.ApplyColumns();

        grdSoruYasamDongusu.MasterTableView.AllowCustomSorting = false;
        grdSoruYasamDongusu.NeedDataSource += new GridNeedDataSourceEventHandler(grdSoruYasamDongusu_NeedDataSource);
        grdSoruYasamDongusu.ItemDataBound += new GridItemEventHandler(grdSoruYasamDongusu_ItemDataBound);

        // Clearing first keeps a single grid in the panel each time it is built.
        pnlSoruYasamDongusu.Controls.Clear();
        pnlSoruYasamDongusu.Controls.Add(grdSoruYasamDongusu);
    }


    /// <summary>
    /// Runs for every grid item, but only data rows are changed. The bound date text is parsed back
    /// with `Convert.ToDateTime` and rewritten as a short date in the current culture.
    /// </summary>
    void grdSoruYasamDongusu_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridItem fdi = e.Item;
        if (fdi is GridDataItem)
        {
            ((GridDataItem)(fdi))[SoruYasamDongusuBLL.DAL.FIELD_TARIH].Text = Convert.ToDateTime(((GridDataItem)(fdi))[SoruYasamDongusuBLL.DAL.FIELD_TARIH].Text).ToShortDateString();
        }
    }

    /// <summary>
    /// `Find` is given the stored question id, so every page of the grid shows that one question's
    /// records.
    /// </summary>
    protected void grdSoruYasamDongusu_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        grdSoruYasamDongusu.DataSource = SoruYasamDongusuBLL.Find(CurrentSoruID);
    }

    #endregion
}
