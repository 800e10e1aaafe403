/*
 * Keeps a list of lessons in a paged grid and a form to add, edit and delete them. The grid is
 * built in OnInit on every request and gets its rows from DersBLL.Find through NeedDataSource.
 * Edit copies the selected row into the text boxes and keeps its ID in ViewState (DersID). Save
 * passes that ID and the form values to DersBLL, then clears the form. Delete removes the selected
 * row. Both save and delete rebind the grid in a finally block, so the list is refreshed even
 * after an error, which is shown through the Ajax manager.
 */
using System;
using System.Data;
using System.Text;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;

public class DesktopModules_Sabitler_DersBilgisi : PortalModuleControl
{
    private static readonly BelteRio.GNL.Data.DersDAL DAL = DersBLL.DAL;
    protected Telerik.WebControls.RadAjaxManager RAM;
    protected bLoadingPanel loadingPanelDersler;
    protected Panel pnlDersler;
    protected bLinkButton lnkBtnEkle;
    protected bLinkButton lnkBtnDuzenle;
    protected bLinkButton lnkBtnSil;
    protected bLegendLabel blegendLabel_DersUyari;
    protected bLoadingPanel loadingPanelYeniDers;
    protected Panel pnlYeniDers;
    protected bLabel lblDersAdi;
    protected bTextBox txtDersAdi;
    protected bRequiredFieldValidator rfvDersAdi;
    protected bLabel lblDersAciklamasi;
    protected bTextBox txtDersAciklamasi;
    protected bLabel lblDersKodu;
    protected bTextBox txtDersKodu;
    protected bActionBar actionBarDers;
    protected bActionBar bactionBar;

    /// <summary>
    /// Stored in ViewState so the ID of the row loaded by Edit survives the postback that saves it;
    /// an empty string means no row is loaded, and DersKaydet passes it to DersBLL as it stands.
    /// </summary>
    private string DersID
    {
        get
        {
            if (this.ViewState["DersID"] == null)
                return String.Empty;
            return this.ViewState["DersID"].ToString();
        }
        set { this.ViewState["DersID"] = value; }
    }
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // The grid is created in code rather than markup, so it must be rebuilt on every request,
        // postbacks included, before events and paging run; otherwise SelectedItems and the grid's
        // events would not be there.
        createDerslerGrid();
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Page.IsPostBack)
            return;

        bactionBar.ButtonList.Add(ActionBarButtonType.Back);

        this.actionBarDers.ButtonList.Add(ActionBarButtonType.Save);
        this.actionBarDers.ButtonList.Add(ActionBarButtonType.New);
        this.actionBarDers.ButtonList.Add(ActionBarButtonType.Back);
        // ButtonList indexes follow the order of the Add calls above: [1] is New, which skips
        // validation, and [2] is Back, whose client click runs setDersHidden first.
        this.actionBarDers.ButtonList[1].CausesValidation = false;
        this.actionBarDers.ButtonList[2].ClientOnClick = "return setDersHidden();";

        lnkBtnDuzenle.Click += new EventHandler(lnkBtnDuzenle_Click);
        lnkBtnEkle.Click += new EventHandler(lnkBtnEkle_Click);
        lnkBtnSil.Click += new EventHandler(lnkBtnSil_Click);

        bMessageBox mb = new bMessageBox(this);
        // A client-side guard: with no row selected in the grid it shows the information message
        // and cancels the postback; otherwise the existing client click script runs.
        lnkBtnDuzenle.OnClientClick = "if(BGrid.MasterTableView.SelectedRows.length == 0 )\n{" + mb.getInformationMessage("OkulBilgisi_DersSecimiMsg") + " return false;}else {\n" + lnkBtnDuzenle.OnClientClick + "\n}";
        lnkBtnSil.OnClientClick = "if(BGrid.MasterTableView.SelectedRows.length == 0 )\n{" + mb.getInformationMessage("OkulBilgisi_DersSecimiMsg") + " return false;}else {\n" + lnkBtnSil.OnClientClick + "\n}";
        // The onclick attribute adds the confirmation from bMessageBox before a delete.
        lnkBtnSil.Attributes.Add("onclick", mb.getConfirmMessage("Silme_Msg", "Silme_Hdr"));
    }
    #region [ Grid ]
    private bGrid grdDersler;
    private void createDerslerGrid()
    {
        grdDersler = new bGrid();
        grdDersler.Width = Unit.Percentage(95);
        grdDersler.MasterTableView.Width = Unit.Percentage(100);
        grdDersler.MasterTableView.ID = "GRD_MTV_DERSLER";
        grdDersler.ID = "GRD_DERSLER";

        // Single-row selection means SelectedItems[0] in the edit and delete handlers is the only
        // selected row.
        grdDersler.AllowMultiRowSelection = false;
        grdDersler.ClientSettings.Selecting.AllowRowSelect = true;
        grdDersler.EnableAJAX = true;

        grdDersler.AllowPaging = true;
        grdDersler.PageSize = 15;

        grdDersler.ColumnList.Add(bGridColumnType.Bound, "", "", DAL.FIELD_DERS_ID, DAL.FIELD_DERS_ID, false, false);
        grdDersler.ColumnList.Add(bGridColumnType.Bound, ResourceManager.GetString("DersBilgisi_DersAdi"), "", DAL.FIELD_DERSADI, DAL.FIELD_DERSADI, true, Unit.Percentage(30));
        grdDersler.ColumnList.Add(bGridColumnType.Bound, ResourceManager.GetString("DersBilgisi_DersAciklamasi"), "", DAL.FIELD_DERSACIKLAMA, DAL.FIELD_DERSACIKLAMA, true, Unit.Percentage(50));
        grdDersler.ColumnList.Add(bGridColumnType.Bound, ResourceManager.GetString("DersBilgisi_DersKodu"), "", DAL.FIELD_DERSKODU, DAL.FIELD_DERSKODU, true, Unit.Percentage(20));
        grdDersler.ApplyColumns();

        grdDersler.SelectedIDUniqueName = DAL.FIELD_DERS_ID;
        grdDersler.ClientSettings.ClientEvents.OnGridCreated = "GridCreated";

        grdDersler.NeedDataSource += new Telerik.WebControls.GridNeedDataSourceEventHandler(grdDersler_NeedDataSource);

        // The panel is cleared first so the rebuilt grid is the only control in it.
        pnlDersler.Controls.Clear();
        pnlDersler.Controls.Add(grdDersler);
    }
    protected void lnkBtnDuzenle_Click(object sender, EventArgs e)
    {
        Telerik.WebControls.GridDataItem item = (Telerik.WebControls.GridDataItem)grdDersler.SelectedItems[0];
        DersID = item[DAL.FIELD_DERS_ID].Text;
        // Cell text is HTML-encoded, so it is decoded and trimmed again; for example "&nbsp;"
        // decodes to a non-breaking space, which String.Trim removes, leaving an empty box.
        this.txtDersAdi.Text = Server.HtmlDecode(item[DAL.FIELD_DERSADI].Text.Trim()).Trim();
        this.txtDersAciklamasi.Text = Server.HtmlDecode(item[DAL.FIELD_DERSACIKLAMA].Text.Trim()).Trim();
        this.txtDersKodu.Text = Server.HtmlDecode(item[DAL.FIELD_DERSKODU].Text.Trim()).Trim();
    }
    protected void lnkBtnEkle_Click(object sender, EventArgs e)
    {
        DersYeni();
    }
    protected void lnkBtnSil_Click(object sender, EventArgs e)
    {
        try
        {
            Telerik.WebControls.GridDataItem item = (Telerik.WebControls.GridDataItem)grdDersler.SelectedItems[0];
            // The deleted row's ID is kept apart from DersID, so a lesson open in the form stays
            // loaded.
            string silinecekID = item[DAL.FIELD_DERS_ID].Text;
            DersBLL d = new DersBLL();
            d.Delete(silinecekID);
        }
        catch (Exception ex)
        {
            // Any exception from the delete is turned into a message through ExceptionManager and
            // sent to the client as an Ajax response script instead of failing the request.
            this.RAM.ResponseScripts.Add(
               (new bMessageBox(this)).getInformationMessage(new ExceptionManager(ex).Message));
        }
        finally
        {
            this.grdDersler.Rebind();
        }
    }
    private void grdDersler_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
    {
        // Runs whenever the grid needs rows, such as on Rebind or a page change, so each call
        // reads the whole list again from DersBLL.Find.
        this.grdDersler.DataSource = DersBLL.Find();
    }
    #endregion
    #region [ Methods ]
    private void DersYeni()
    {
        // Clearing DersID makes the next save pass an empty ID instead of the previously edited
        // one.
        DersID = string.Empty;
        this.txtDersAdi.Text = String.Empty;
        this.txtDersAciklamasi.Text = String.Empty;
        this.txtDersKodu.Text = String.Empty;
    }
    private void DersKaydet()
    {
        // A name of only spaces, such as "   ", counts as empty and the save is silently skipped.
        if (this.txtDersAdi.Text.Trim() == String.Empty)
            return;
        try
        {
            DersBLL d = new DersBLL(DersID, this.txtDersAdi.Text, this.txtDersAciklamasi.Text, this.txtDersKodu.Text);
            d.Save();
            // The form and DersID are cleared only after Save returns; if it throws, the inputs
            // stay so the user can retry.
            DersID = string.Empty;
            this.txtDersAdi.Text = string.Empty;
            this.txtDersAciklamasi.Text = string.Empty;
            this.txtDersKodu.Text = String.Empty;
        }
        catch (Exception ex)
        {
            this.RAM.ResponseScripts.Add(
                (new bMessageBox(this)).getInformationMessage(new ExceptionManager(ex).Message));
        }
        finally
        {
            this.grdDersler.Rebind();
        }
    }
    #endregion

    #region [ ActionBar Methods ]
    protected void actionBarDers_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.New:
                DersYeni();
                break;
            case ActionBarButtonType.Save:
                DersKaydet();
                break;
            case ActionBarButtonType.Back:
                // Passing false lets the request finish normally rather than ending it with a
                // thread abort.
                this.Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default), false);
                break;
            default:
                // Any other button type just refreshes the grid.
                this.grdDersler.Rebind();
                break;
        }
    }

    protected void bactionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Back:
                this.Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default), false);
                break;
        }
    }
    #endregion

}
