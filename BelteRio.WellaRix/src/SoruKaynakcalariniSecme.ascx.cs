/*
 * Shows a grid of bibliography sources for one question, whose ID comes from the query string, and
 * lets the user tick which ones belong to it. The grid is rebuilt in OnInit on every request and
 * filled through NeedDataSource. The first action bar saves the ticked rows as the question's
 * source links and then closes the window through a client script. A second action bar, shown
 * after Add, creates a new source and rebinds the grid so the new source appears. Each save runs
 * in a DbTransaction that is rolled back on any exception, and the error is shown in a message
 * box.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.SNV.Business;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using System.Data.Common;
using Telerik.WebControls;
using BelteRio.SNV.Business.Entities;
using BelteRio.KA.Business;


public partial class DesktopModules_SB_SoruKaynakcalariniSecme : PortalModuleControl
{
    #region Properties

    /// <summary>
    /// Kept in ViewState so the ID read from the query string on first load survives postbacks; it
    /// returns an empty string when nothing was stored.
    /// </summary>
    private string currentSoruID
    {
        get
        {
            if (ViewState["SoruKaynaklariniSecme_currentSoruID"] != null)
                return ViewState["SoruKaynaklariniSecme_currentSoruID"].ToString();
            else
                return string.Empty;

        }
        set
        {
            ViewState["SoruKaynaklariniSecme_currentSoruID"] = value;
        }
    }
   #endregion

    private bGrid bgridSoruKaynakcalari;

    #region Event Handling Methods
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // Created on every request, postbacks included, so the grid's rows and posted checkbox
        // states exist before Page_Load and the click handlers read them.
        CreateSoruKaynakcalariGrid();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Buttons and the question ID are set up only on first load; the action bars and ViewState
        // carry them across postbacks.
        if (Page.IsPostBack)
            return;
        this.bActionBarSoruKaynakcalari.ButtonList.Add(ActionBarButtonType.Add);
        this.bActionBarSoruKaynakcalari.ButtonList.Add(ActionBarButtonType.Save);
        this.bActionBarSoruKaynakcalari.ButtonList.Add(ActionBarButtonType.Cancel);
        
        currentSoruID = Request.QueryString["SoruID"];

        // Index 2 is Cancel because it is the third button added above; changing the Add order
        // shifts this index.
        this.bActionBarSoruKaynakcalari.ButtonList[2].ClientOnClick = "return radCloseNoReloadWindow();";

        this.bActionBarKaynakcaKaydet.ButtonList.Add(ActionBarButtonType.Save);
        this.bActionBarKaynakcaKaydet.ButtonList.Add(ActionBarButtonType.Cancel);
    }

    protected void bActionBarSoruKaynakcalari_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Add:
                // Only reveals the row with the name textbox and its own Save/Cancel bar; nothing
                // is saved here.
                KaynakcaPanelID.Visible = true;
               break;
            case ActionBarButtonType.Save:
                save();
                // The question ID is JavaScript-encoded so a quote in it cannot break the string
                // literal in the client call.
                Page.ClientScript.RegisterStartupScript(this.GetType(), "CLOSE_WINDOW", "radCloseWindowForSoruKaynakcaGuncelle('" + HttpUtility.JavaScriptStringEncode(this.currentSoruID) + "');", true);
                break;
        }
        
    }
    protected void bActionBarKaynakcaKaydet_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Save:
                // The new source is saved in its own transaction, separate from the question's
                // links.
                using (DbTransaction transaction = SoruKaynakcalariBLL.DAL.GetTransaction())
                {
                    try
                    {
                        KaynakcalarBLL kaynak = new KaynakcalarBLL();
                        kaynak.KaynakcaID = Guid.NewGuid().ToString();
                        kaynak.Aciklama = bTextBox_Kaynakca_Adi.Text.Trim();
                        kaynak.Save(transaction);
                        transaction.Commit();
                        // Clearing DataSource before Rebind makes the grid raise NeedDataSource
                        // and query again, so the new source shows as a row.
                        bgridSoruKaynakcalari.DataSource = null;
                        bgridSoruKaynakcalari.Rebind();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        ExceptionManager exManager = new ExceptionManager(ex);
                        new bMessageBox(this).showMessage(exManager.Message);
                    }
                }
                break;
            case ActionBarButtonType.Cancel:
                KaynakcaPanelID.Visible = false;
                bgridSoruKaynakcalari.DataSource = null;
                break;
        }

    }
    private void save()
    {
        // Replaces the links wholesale: the existing ones are deleted first, then one is inserted
        // per ticked row. The lifecycle entry goes in the same transaction, so a rollback keeps
        // the old links.
        DbTransaction transaction = SoruKaynakcalariBLL.DAL.GetTransaction();
        try
        {
            SoruKaynakcalariBLL sks = new SoruKaynakcalariBLL();
            sks.DeleteSoruKaynakcalari(currentSoruID, transaction);
          
            #region Soru Kaynakcalari

            foreach (GridDataItem gridItem in bgridSoruKaynakcalari.Items)
            {
                // The checkbox is the first control in the selection column's cell, and it is
                // created by CheckBoxItemTemplate.
                if (((CheckBox)gridItem[SorularBLL.DAL.FIELD_ISSELECTED].Controls[0]).Checked)
                {
                    // One entity object is reused for every row; a fresh GUID per row gives each
                    // link its own key.
                    sks.SoruKaynakcaID = Guid.NewGuid().ToString();
                    sks.SoruID = currentSoruID;
                    // Read from the hidden ID column's cell text.
                    sks.KaynakcaID = gridItem[KaynakcalarBLL.DAL.FIELD_KAYNAKCAID].Text;
                      sks.Save(transaction);
                }
            }
            #endregion
            #region SoruYasamDongusu
            SoruYasamDongusuBLL syd = new SoruYasamDongusuBLL();
            syd.SoruYasamDongusuID = System.Guid.NewGuid().ToString();
            syd.SoruID = currentSoruID;

            // Records in the question's lifecycle that sources were chosen, with the time, a
            // resource text and the current user.
            syd.SoruYasamDongusuDurumID = SoruYasamDongusuDurumlari.SoruKaynakcalarSecildi;

            syd.Tarih = System.DateTime.Now;
            syd.Aciklama = ResourceManager.GetString("SoruKaynakca_Aciklama");
            syd.UserID = base.currentUser.Kullanici.UserID;

            syd.save(transaction);
            #endregion
            transaction.Commit();
        }
        catch (Exception ex)
        {
            transaction.Rollback();
            ExceptionManager exManager = new ExceptionManager(ex);
            new bMessageBox(this).showMessage(exManager.Message);
        }
    }
    private void CreateSoruKaynakcalariGrid()
    {
        bgridSoruKaynakcalari = new bGrid();
        // Set grid props not exposed by bGrid
        bgridSoruKaynakcalari.Width = Unit.Percentage(100);
        bgridSoruKaynakcalari.MasterTableView.Width = Unit.Percentage(100);
        // A fixed ID keeps the control IDs identical across requests, so posted checkbox values
        // map back to the same rows.
        bgridSoruKaynakcalari.MasterTableView.ID = "S";
        bgridSoruKaynakcalari.ID = "S";
        bgridSoruKaynakcalari.AllowMultiRowSelection = false;
        bgridSoruKaynakcalari.ClientSettings.Selecting.AllowRowSelect = false;
        bgridSoruKaynakcalari.EnableAJAX = false; // Ajax YOK
        bgridSoruKaynakcalari.AllowPaging = true;
        bgridSoruKaynakcalari.PageSize = 10;
        bgridSoruKaynakcalari.AllowSorting = false; // sorting YOK
       
        bgridSoruKaynakcalari.ColumnList.Add(bGridColumnType.CheckBox, "", "", SorularBLL.DAL.FIELD_ISSELECTED, true, Unit.Percentage(10), new CheckBoxItemTemplate(SorularBLL.DAL.FIELD_ISSELECTED), HorizontalAlign.Center);
        bgridSoruKaynakcalari.ColumnList.Add(bGridColumnType.Text, "SoruKazanimlariniSecme_Kaynaklar", "", KaynakcalarBLL.DAL.FIELD_ACIKLAMA, KaynakcalarBLL.DAL.FIELD_ACIKLAMA, true, Unit.Percentage(90), HorizontalAlign.Left);
        // Hidden ID column (not visible, zero width) whose text save() reads for each ticked row.
        bgridSoruKaynakcalari.ColumnList.Add(bGridColumnType.Text, "", "", KaynakcalarBLL.DAL.FIELD_KAYNAKCAID, KaynakcalarBLL.DAL.FIELD_KAYNAKCAID, false, Unit.Percentage(0), HorizontalAlign.Center);
        bgridSoruKaynakcalari.ApplyColumns();

        bgridSoruKaynakcalari.Columns[0].ItemStyle.CssClass = "GridHeader";
        bgridSoruKaynakcalari.MasterTableView.AllowCustomSorting = false;
        bgridSoruKaynakcalari.NeedDataSource += new GridNeedDataSourceEventHandler(bgridSoruKaynakcalari_NeedDataSource);
        // Cleared first so the panel holds only this one grid.
        panelSoruKaynakcalari.Controls.Clear();
        panelSoruKaynakcalari.Controls.Add(bgridSoruKaynakcalari);
    }
    private void bgridSoruKaynakcalari_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // Each row holds a source together with a selection field for this question, which
        // CheckBoxItemTemplate turns into the tick state.
        bgridSoruKaynakcalari.DataSource = new SorularBLL().FindSoruKaynakcalari(currentSoruID);
    }
    
    #endregion
    #region Nested type: CheckBoxItemTemplate

    [Serializable]
    public class CheckBoxItemTemplate : ITemplate
    {
        protected CheckBox checkBox;
        private string _dataField;

        public CheckBoxItemTemplate(string dataField)
        {
            _dataField = dataField;
        }

        #region ITemplate Members

        /// <summary>
        /// Called once per cell, so each row gets its own checkbox, and each one sets its state
        /// when the row binds.
        /// </summary>
        public void InstantiateIn(Control container)
        {
            checkBox = new CheckBox();
            checkBox.DataBinding += new EventHandler(checkBox_DataBinding);
            container.Controls.Add(checkBox);
        }

        #endregion

        private void checkBox_DataBinding(object sender, EventArgs e)
        {
            GridDataItem container = checkBox.NamingContainer as GridDataItem;
            object obj = DataBinder.Eval(container.DataItem, _dataField);
            // A value of -1 ticks the box; any other number, for example 0 or 1, leaves it
            // unticked.
            checkBox.Checked = Convert.ToInt16(obj) == -1;
        }

      
    }
    #endregion
}
