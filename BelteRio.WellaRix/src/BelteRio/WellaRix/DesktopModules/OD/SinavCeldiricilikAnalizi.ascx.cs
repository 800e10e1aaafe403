/*
 * Shows a paged grid of rows for the current user's active exam, lays out its columns according to
 * the exam's SeviyeID, and offers Print and Exit actions. OnInit builds the grid and attaches its
 * NeedDataSource and ItemDataBound handlers on every request. NeedDataSource loads the rows for
 * the active exam. ItemDataBound then colours consecutive rows by their DERSADI group and marks
 * the option cell named by the ISDOGRU field, keeping its grouping state in ViewState between
 * requests. Print sends the exam ID and a fixed header to a server report, and Exit redirects to
 * the home page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using BelteRio.GNL.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.OD.Business;
using BelteRio.OD.Business.App_Entities;
using BelteRio.Web.ToolboxControls.Component;

namespace BelteRio.WellaRix.DesktopModules.OD
{
    public class SinavCeldiricilikAnalizi : PortalModuleControl
    {
        /// <summary>
        /// Built in code on every request instead of being declared in markup, so it only exists
        /// once GrdCeldiricilikAnaliziCreate has run.
        /// </summary>
        private bGrid GrdCeldiricilikAnalizi;
        /// <summary>
        /// Only the SP_FIELD_* name constants are used from this reference; each one is both a
        /// column's unique name and its data field, which lets ItemDataBound index cells by the
        /// same names.
        /// </summary>
        private static readonly BelteRio.OD.Data.SinavCeldiricilikAnaliziDAL DAL = BelteRio.OD.Business.App_Entities.SinavCeldiricilikAnaliziBLL.DAL;
        protected Panel pnlCeldiricilikAnalizi;
        protected bActionBar abCeldiricilikAnalizi;

        #region Private Variables
        /// <summary>
        /// DERSADI text of the most recently bound data row, kept in ViewState so it survives
        /// postbacks; an empty string means no row has been seen yet.
        /// </summary>
        private string DersAdi
        {
            get
            {
                if (ViewState["DersAdi"] == null)
                {
                    return string.Empty;
                }
                return ViewState["DersAdi"].ToString();
            }
            set
            {
                ViewState["DersAdi"] = value;
            }
        }
        /// <summary>
        /// Group counter for consecutive DERSADI values, also kept in ViewState; it reads as 0
        /// until a value has been stored.
        /// </summary>
        private int Sayi
        {
            get
            {
                if (ViewState["Sayi"] == null)
                {
                    return 0;
                }
                return Convert.ToInt32(ViewState["Sayi"].ToString());
            }
            set
            {
                ViewState["Sayi"] = value;
            }
        }
        #endregion

        #region Page Methods

        /// <summary>
        /// The grid is created here rather than in Page_Load so that it is already in the control
        /// tree, with its handlers attached, before postback state and events are processed.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            GrdCeldiricilikAnaliziCreate();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Buttons are added only on the first request; indexes 0 and 1 below match the
            // Print-then-Exit order when the list starts empty.
            if (Page.IsPostBack == false)
            {
                this.abCeldiricilikAnalizi.ButtonList.Add(ActionBarButtonType.Print);
                this.abCeldiricilikAnalizi.ButtonList.Add(ActionBarButtonType.Exit);
                this.abCeldiricilikAnalizi.ButtonList[0].CausesValidation = false;
                this.abCeldiricilikAnalizi.ButtonList[1].CausesValidation = false;
            }
        }
        #endregion

        #region Grid Methods
        private void GrdCeldiricilikAnaliziCreate()
        {
            GrdCeldiricilikAnalizi = new bGrid();
            GrdCeldiricilikAnalizi.Width = Unit.Percentage(100);
            GrdCeldiricilikAnalizi.MasterTableView.Width = Unit.Percentage(100);
            GrdCeldiricilikAnalizi.MasterTableView.ID = "SCA_MT";
            // Fixed IDs keep the grid's client and postback identity the same across requests.
            GrdCeldiricilikAnalizi.ID = "SCA";
            GrdCeldiricilikAnalizi.AllowMultiRowSelection = false;
            GrdCeldiricilikAnalizi.ClientSettings.Selecting.AllowRowSelect = false;
            GrdCeldiricilikAnalizi.EnableAJAX = false;
            GrdCeldiricilikAnalizi.AllowPaging = true;
            GrdCeldiricilikAnalizi.PageSize = 15;
            GrdCeldiricilikAnalizi.ClientSettings.EnablePostBackOnRowClick = false;
            // ISDOGRU has no header text; ItemDataBound reads its cell text to decide which option
            // cell to mark.
            GrdCeldiricilikAnalizi.ColumnList.Add(bGridColumnType.UnVisible, "", "", DAL.SP_FIELD_ISDOGRU, DAL.SP_FIELD_ISDOGRU, false, false);
            GrdCeldiricilikAnalizi.ColumnList.Add(bGridColumnType.UnVisible, ResourceManager.GetString("CeldiricilikAnalizi_KategoriAdi"), "", DAL.SP_FIELD_BOLUMKATEGORIADI, DAL.SP_FIELD_BOLUMKATEGORIADI, true, Unit.Percentage(10), HorizontalAlign.Left);
            GrdCeldiricilikAnalizi.ColumnList.Add(bGridColumnType.UnVisible, ResourceManager.GetString("CeldiricilikAnalizi_DersAdi"), "", DAL.SP_FIELD_DERSADI, DAL.SP_FIELD_DERSADI, true, Unit.Percentage(10), HorizontalAlign.Left);
            GrdCeldiricilikAnalizi.ColumnList.Add(bGridColumnType.UnVisible, ResourceManager.GetString("CeldiricilikAnalizi_Konu"), "", DAL.SP_FIELD_DUGUMKOKENI, DAL.SP_FIELD_DUGUMKOKENI, true, Unit.Percentage(50), HorizontalAlign.Left);
            // Loads the active exam only to choose between the two column layouts below.
            SinavlarBLL sinavlar = new SinavlarBLL();
            sinavlar.Get(currentUser.AktifSinavID);
            // When SeviyeID is above 9, five option columns A–E of 5% each are added; otherwise
            // four columns A–D of 6% each are added. Both layouts total 100%: 10+10+50+6×5 and
            // 10+10+50+5×6.
            if ((int)sinavlar.SeviyeID > 9)
            {
                GrdCeldiricilikAnalizi.ColumnList.Add(bGridColumnType.UnVisible, ResourceManager.GetString("CeldiricilikAnalizi_Sira"), "", DAL.SP_FIELD_SIRA, DAL.SP_FIELD_SIRA, true, Unit.Percentage(5), HorizontalAlign.Center);
                GrdCeldiricilikAnalizi.ColumnList.Add(bGridColumnType.UnVisible, ResourceManager.GetString("CeldiricilikAnalizi_A"), "", DAL.SP_FIELD_A, DAL.SP_FIELD_A, true, Unit.Percentage(5), HorizontalAlign.Center);
                GrdCeldiricilikAnalizi.ColumnList.Add(bGridColumnType.UnVisible, ResourceManager.GetString("CeldiricilikAnalizi_B"), "", DAL.SP_FIELD_B, DAL.SP_FIELD_B, true, Unit.Percentage(5), HorizontalAlign.Center);
                GrdCeldiricilikAnalizi.ColumnList.Add(bGridColumnType.UnVisible, ResourceManager.GetString("CeldiricilikAnalizi_C"), "", DAL.SP_FIELD_C, DAL.SP_FIELD_C, true, Unit.Percentage(5), HorizontalAlign.Center);
                GrdCeldiricilikAnalizi.ColumnList.Add(bGridColumnType.UnVisible, ResourceManager.GetString("CeldiricilikAnalizi_D"), "", DAL.SP_FIELD_D, DAL.SP_FIELD_D, true, Unit.Percentage(5), HorizontalAlign.Center);
                GrdCeldiricilikAnalizi.ColumnList.Add(bGridColumnType.UnVisible, ResourceManager.GetString("CeldiricilikAnalizi_E"), "", DAL.SP_FIELD_E, DAL.SP_FIELD_E, true, Unit.Percentage(5), HorizontalAlign.Center);
            }
            else
            {
                GrdCeldiricilikAnalizi.ColumnList.Add(bGridColumnType.UnVisible, ResourceManager.GetString("CeldiricilikAnalizi_Sira"), "", DAL.SP_FIELD_SIRA, DAL.SP_FIELD_SIRA, true, Unit.Percentage(6), HorizontalAlign.Center);
                GrdCeldiricilikAnalizi.ColumnList.Add(bGridColumnType.UnVisible, ResourceManager.GetString("CeldiricilikAnalizi_A"), "", DAL.SP_FIELD_A, DAL.SP_FIELD_A, true, Unit.Percentage(6), HorizontalAlign.Center);
                GrdCeldiricilikAnalizi.ColumnList.Add(bGridColumnType.UnVisible, ResourceManager.GetString("CeldiricilikAnalizi_B"), "", DAL.SP_FIELD_B, DAL.SP_FIELD_B, true, Unit.Percentage(6), HorizontalAlign.Center);
                GrdCeldiricilikAnalizi.ColumnList.Add(bGridColumnType.UnVisible, ResourceManager.GetString("CeldiricilikAnalizi_C"), "", DAL.SP_FIELD_C, DAL.SP_FIELD_C, true, Unit.Percentage(6), HorizontalAlign.Center);
                GrdCeldiricilikAnalizi.ColumnList.Add(bGridColumnType.UnVisible, ResourceManager.GetString("CeldiricilikAnalizi_D"), "", DAL.SP_FIELD_D, DAL.SP_FIELD_D, true, Unit.Percentage(6), HorizontalAlign.Center);
            }
            // Called after every column has been added, so that the whole ColumnList is applied
            // together.
            GrdCeldiricilikAnalizi.ApplyColumns();
            GrdCeldiricilikAnalizi.MasterTableView.AllowCustomSorting = false;
            GrdCeldiricilikAnalizi.NeedDataSource += new Telerik.WebControls.GridNeedDataSourceEventHandler(GrdCeldiricilikAnaliziNeedDataSource);
            GrdCeldiricilikAnalizi.ItemDataBound += new Telerik.WebControls.GridItemEventHandler(GrdCeldiricilikAnaliziItemDataBound);
            // Clearing first means the panel never holds more than this one grid if the method
            // runs again.
            pnlCeldiricilikAnalizi.Controls.Clear();
            pnlCeldiricilikAnalizi.Controls.Add(GrdCeldiricilikAnalizi);
        }
        /// <summary>
        /// DersAdi and Sayi group consecutive rows by DERSADI. For example, the values X, X, Y, Z
        /// give Sayi 1, 1, 2, 3, and the rows are coloured Red, Red, Blue, Red, because an odd Sayi
        /// gives Red. Both values live in ViewState, so a later binding continues from the previous
        /// binding's last row instead of restarting at 1. If a row's DERSADI text is empty, the
        /// first branch runs again on the next row and Sayi resets to 1.
        /// </summary>
        private void GrdCeldiricilikAnaliziItemDataBound(object sender, Telerik.WebControls.GridItemEventArgs e)
        {
            // Header, footer and pager items have no data cells, so they are skipped.
            if (!(e.Item is Telerik.WebControls.GridDataItem))
                return;
            Telerik.WebControls.GridDataItem item = (Telerik.WebControls.GridDataItem)e.Item;
            if (DersAdi == string.Empty)
            {
                DersAdi = item[DAL.SP_FIELD_DERSADI].Text;
                Sayi = 1;
            }
            else
            {
                if (DersAdi != item[DAL.SP_FIELD_DERSADI].Text)
                {
                    DersAdi = item[DAL.SP_FIELD_DERSADI].Text;
                    Sayi = Sayi + 1;
                }
            }
            // Sayi % 2 is an int that is either 0 or 1, so comparing it with 0.5 only tests
            // whether Sayi is odd.
            item[DAL.SP_FIELD_BOLUMKATEGORIADI].ForeColor = (Sayi % 2 > 0.5) ? System.Drawing.Color.Red : System.Drawing.Color.Blue;
            item[DAL.SP_FIELD_DERSADI].ForeColor = (Sayi % 2 > 0.5) ? System.Drawing.Color.Red : System.Drawing.Color.Blue;
            item[DAL.SP_FIELD_DUGUMKOKENI].ForeColor = (Sayi % 2 > 0.5) ? System.Drawing.Color.Red : System.Drawing.Color.Blue;
            // The values "1" to "5" select the cell in columns A to E and give it a black
            // background; any other value leaves every cell unmarked.
            switch (item[DAL.SP_FIELD_ISDOGRU].Text)
            {
                case "1":
                    item[DAL.SP_FIELD_A].BackColor = System.Drawing.Color.Black;
                    break;
                case "2":
                    item[DAL.SP_FIELD_B].BackColor = System.Drawing.Color.Black;
                    break;
                case "3":
                    item[DAL.SP_FIELD_C].BackColor = System.Drawing.Color.Black;
                    break;
                case "4":
                    item[DAL.SP_FIELD_D].BackColor = System.Drawing.Color.Black;
                    break;
                case "5":
                    item[DAL.SP_FIELD_E].BackColor = System.Drawing.Color.Black;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The grid raises this event whenever it needs data, for example on the first bind or when
        /// the page changes. The full result for the active exam is assigned here, and the grid
        /// shows it 15 rows at a time.
        /// </summary>
        private void GrdCeldiricilikAnaliziNeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            GrdCeldiricilikAnalizi.DataSource = SinavCeldiricilikAnaliziBLL.SinavCeldiricilikAnaliziFindBySinavId(currentUser.AktifSinavID);
        }

        #endregion

        #region Action Bar Events
        /// <summary>
        /// Dispatches on the type of the button that was pressed; any other button type does
        /// nothing.
        /// </summary>
        protected void abCeldiricilikAnalizi_ActionBarClick(ActionBarEventArgs e)
        {
            switch (e.Button.Type)
            {
                case ActionBarButtonType.Print:
                    printPage();
                    break;
                case ActionBarButtonType.Exit:
                    // Passing false to Response.Redirect lets the current request finish normally
                    // instead of ending the response with an exception.
                    Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default), false);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Runs the server report at a fixed path, passing the active exam ID as SinavID and a
        /// fixed ReportHeader string. ReportManager receives the Page so that it can produce the
        /// report output for this request.
        /// </summary>
        private void printPage()
        {
            BelteRio.GNL.Business.ReportParameters rparams = new BelteRio.GNL.Business.ReportParameters();
            rparams.ReportPath = "/BelteRio.OD.Reports/SinavCeldiricilikAnalizi";
            rparams.RptParameters = new Microsoft.Reporting.WebForms.ReportParameter[] 
            {
                new Microsoft.Reporting.WebForms.ReportParameter("SinavID", currentUser.AktifSinavID),
                new Microsoft.Reporting.WebForms.ReportParameter("ReportHeader", "SINAV ÇELDİRİCİLİK ANALİZİ")
            };
            BelteRio.GNL.Business.ReportManager rm = new BelteRio.GNL.Business.ReportManager(Page, rparams);
            rm.Execute();
        }
        #endregion

    }
}
