/*
 * Lets a user manage who is linked to the exam in currentUser.AktifSinavID, using two
 * Telerik-style grids that are built in code on every request. The left grid lists rows from
 * SinavaYetkisiOlmayanOgretmenler, the right grid rows from FindBySinavID. btnEkle inserts a link
 * for the row selected on the left and btnCikar deletes the row selected on the right; both then
 * rebind the two grids. The right grid's checkbox column can be ticked row by row or through the
 * Select All and Deselect All links in its command bar. The Save action bar button sends the
 * ticked rows to SaveXml as one XML string.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.WebControls;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using System.Xml;
using System.Text;
using BelteRio.SB.Enumeration;
using BelteRio.SB.Business.Entities;

public partial class SinaviGorebilecekOgretmenler : PortalModuleControl
{
    /// <summary>
    /// Created in OnInit and placed into aspPanelOgretmenler and aspPanelSinavOgretmenler, so they
    /// exist before any event handler reads them.
    /// </summary>
    private bGrid BGridOgretmenler;
    private bGrid BGridSinavOgretmenler;

    /// <summary>
    /// The grids are dynamic controls, so they must be recreated with the same IDs on every
    /// request, postbacks included, or their state and row commands would not be restored.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        CreateOgretmenlerGrid();
        CreateSinavOgretmenlerGrid();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The action bar buttons are added only on the first request.
        if (IsPostBack)
            return;
        abSinaviGorebilecekOgretmenler.ButtonList.Add(ActionBarButtonType.Save);
        // The Close button carries the client script radCloseNoReloadWindow().
        abSinaviGorebilecekOgretmenler.ButtonList.Add(ActionBarButtonType.Close, null, true, "radCloseNoReloadWindow();");
        lbSinaviGorebilecekOgretmenler_Bind();

    }
    private void lbOgretmenler_Bind()
    {

    }
    private void lbSinaviGorebilecekOgretmenler_Bind()
    {

    }

    /// <summary>
    /// Links the single selected left-grid row to the active exam under a fresh GUID key.
    /// </summary>
    protected void btnEkle_Click(object sender, EventArgs e)
    {
        try
        {
            // Multi-row selection is off, so SelectedIDs[0] is the one chosen row; with nothing
            // selected no insert happens.
            if (BGridOgretmenler.SelectedItems.Count > 0)
            {
                new SinaviGorebilecekOgretmenlerBLL(Guid.NewGuid().ToString(), currentUser.AktifSinavID, BGridOgretmenler.SelectedIDs[0].ToString()).Save();
            }
        }
        catch (Exception ex)
        {
            // Any failure from the business layer is shown to the user through a message box
            // rather than propagating.
            bMessageBox mb = new bMessageBox(this);
            mb.showMessage(new ExceptionManager(ex).Message);
        }
        finally
        {
            // Runs on success and on failure, so both lists are reloaded from stored data via
            // NeedDataSource; checkbox ticks not yet saved are replaced by the bound values.
            BGridOgretmenler.Rebind();
            BGridSinavOgretmenler.Rebind();
        }
    }

    /// <summary>
    /// Deletes the link row selected in the right grid, keyed by FIELD_SINAVIGOREBILECEKOGRETMENID.
    /// </summary>
    protected void btnCikar_Click(object sender, EventArgs e)
    {
        try
        {
            if (BGridSinavOgretmenler.SelectedItems.Count > 0)
            {
                SinaviGorebilecekOgretmenlerBLL.Delete(BGridSinavOgretmenler.SelectedIDs[0].ToString());
            }
        }
        catch (Exception ex)
        {
            bMessageBox mb = new bMessageBox(this);
            mb.showMessage(new ExceptionManager(ex).Message);
        }
        finally
        {
            BGridOgretmenler.Rebind();
            BGridSinavOgretmenler.Rebind();
        }
    }

    private void CreateOgretmenlerGrid()
    {
        BGridOgretmenler = new bGrid();
        // Fixed IDs keep the grid's client IDs and view state stable across postbacks.
        BGridOgretmenler.ID = "GRD_SR";
        BGridOgretmenler.MasterTableView.ID = "MV_GRD_SR";
        BGridOgretmenler.MasterTableView.Font.Size = FontUnit.Smaller;
        BGridOgretmenler.AutoGenerateColumns = false;
        BGridOgretmenler.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;
        BGridOgretmenler.NeedDataSource += new GridNeedDataSourceEventHandler(BGridOgretmenler_NeedDataSource);
        BGridOgretmenler.Width = Unit.Percentage(100);
        BGridOgretmenler.MasterTableView.Width = Unit.Percentage(100);

        BGridOgretmenler.ClientSettings.Selecting.AllowRowSelect = true;
        BGridOgretmenler.AllowMultiRowSelection = false;
        BGridOgretmenler.AllowPaging = false;

        // The first column carries FIELD_OKULOGRETMENID with an empty header; the other two split
        // the width 70/30.
        BGridOgretmenler.ColumnList.Add(bGridColumnType.Data, "", "", SinaviGorebilecekOgretmenlerBLL.DAL.FIELD_OKULOGRETMENID, SinaviGorebilecekOgretmenlerBLL.DAL.FIELD_OKULOGRETMENID, false, true);
        BGridOgretmenler.ColumnList.Add(bGridColumnType.Data, ResourceManager.GetString("SinaviGorebilecekOgretmenlerOkulAdi"), "", SinaviGorebilecekOgretmenlerBLL.DAL.SP_FIELD_OKULADI, SinaviGorebilecekOgretmenlerBLL.DAL.SP_FIELD_OKULADI, true, Unit.Percentage(70), HorizontalAlign.Left);
        BGridOgretmenler.ColumnList.Add(bGridColumnType.Data, ResourceManager.GetString("SinaviGorebilecekOgretmenlerAdSoyad"), "", SinaviGorebilecekOgretmenlerBLL.DAL.SP_FIELD_OGRETMENADSOYAD, SinaviGorebilecekOgretmenlerBLL.DAL.SP_FIELD_OGRETMENADSOYAD, true, Unit.Percentage(30), HorizontalAlign.Center);

        BGridOgretmenler.ApplyColumns();

        // Points the selection key at the same field that btnEkle reads through SelectedIDs[0].
        BGridOgretmenler.SelectedIDUniqueName = SinaviGorebilecekOgretmenlerBLL.DAL.FIELD_OKULOGRETMENID;
        aspPanelOgretmenler.Controls.Clear();
        aspPanelOgretmenler.Controls.Add(BGridOgretmenler);
    }

    private void BGridOgretmenler_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // Shows only rows not yet linked to the active exam, so an added row moves from this grid
        // to the right one after rebinding.
        BGridOgretmenler.DataSource = new SinaviGorebilecekOgretmenlerBLL().SinavaYetkisiOlmayanOgretmenler(currentUser.AktifSinavID);
    }

    private void CreateSinavOgretmenlerGrid()
    {
        BGridSinavOgretmenler = new bGrid();
        BGridSinavOgretmenler.ID = "GRD_SINAV";
        BGridSinavOgretmenler.MasterTableView.ID = "MV_GRD_SINAV";
        BGridSinavOgretmenler.MasterTableView.Font.Size = FontUnit.Smaller;
        BGridSinavOgretmenler.AutoGenerateColumns = false;
        // A top command bar built from MyCommandItemTemplate supplies the Select All and Deselect
        // All links whose clicks reach BGridSinavOgretmenler_ItemCommand.
        BGridSinavOgretmenler.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.Top;
        BGridSinavOgretmenler.MasterTableView.CommandItemTemplate = new MyCommandItemTemplate();
        BGridSinavOgretmenler.NeedDataSource += new GridNeedDataSourceEventHandler(BGridSinavOgretmenler_NeedDataSource);
        BGridSinavOgretmenler.ItemCommand += new GridCommandEventHandler(BGridSinavOgretmenler_ItemCommand);
        BGridSinavOgretmenler.Width = Unit.Percentage(100);
        BGridSinavOgretmenler.MasterTableView.Width = Unit.Percentage(100);

        BGridSinavOgretmenler.ClientSettings.Selecting.AllowRowSelect = true;
        BGridSinavOgretmenler.AllowMultiRowSelection = false;
        BGridSinavOgretmenler.AllowPaging = false;

        BGridSinavOgretmenler.ColumnList.Add(bGridColumnType.Data, "", "", SinaviGorebilecekOgretmenlerBLL.DAL.FIELD_SINAVIGOREBILECEKOGRETMENID, SinaviGorebilecekOgretmenlerBLL.DAL.FIELD_SINAVIGOREBILECEKOGRETMENID, false, true);
        BGridSinavOgretmenler.ColumnList.Add(bGridColumnType.Data, ResourceManager.GetString("SinaviGorebilecekOgretmenlerOkulAdi"), "", SinaviGorebilecekOgretmenlerBLL.DAL.SP_FIELD_OKULADI, SinaviGorebilecekOgretmenlerBLL.DAL.SP_FIELD_OKULADI, true, Unit.Percentage(65), HorizontalAlign.Left);
        BGridSinavOgretmenler.ColumnList.Add(bGridColumnType.Data, ResourceManager.GetString("SinaviGorebilecekOgretmenlerAdSoyad"), "", SinaviGorebilecekOgretmenlerBLL.DAL.SP_FIELD_OGRETMENADSOYAD, SinaviGorebilecekOgretmenlerBLL.DAL.SP_FIELD_OGRETMENADSOYAD, true, Unit.Percentage(30), HorizontalAlign.Center);

        // Checkbox column (widths 65/30/5) built per row by CheckBoxItemTemplate from
        // SP_FIELD_ISDEGISTIREBILIR; SaveSinaviDegistirecekOgretmenler reads it back.
        BGridSinavOgretmenler.ColumnList.Add(bGridColumnType.Control, "Değiştirebilir", "", SinaviGorebilecekOgretmenlerBLL.DAL.SP_FIELD_ISDEGISTIREBILIR, true, Unit.Percentage(5), new CheckBoxItemTemplate(SinaviGorebilecekOgretmenlerBLL.DAL.SP_FIELD_ISDEGISTIREBILIR), HorizontalAlign.Center);
        BGridSinavOgretmenler.ApplyColumns();

        BGridSinavOgretmenler.SelectedIDUniqueName = SinaviGorebilecekOgretmenlerBLL.DAL.FIELD_SINAVIGOREBILECEKOGRETMENID;
        aspPanelSinavOgretmenler.Controls.Clear();
        aspPanelSinavOgretmenler.Controls.Add(BGridSinavOgretmenler);
    }

    /// <summary>
    /// Sets every enabled checkbox in the grid to one value chosen by the command name.
    /// </summary>
    private void BGridSinavOgretmenler_ItemCommand(object source, GridCommandEventArgs e)
    {
        bool IsChecked = false;

        // Only SelectAll yields true; DeselectAll and any other command name leave it false, so
        // they clear the boxes.
        switch (e.CommandName)
        {
            case "SelectAll":
                IsChecked = true;
                break;
            case "DeselectAll":
                break;
            default:
                break;
        }

        foreach (GridDataItem item in ((bGrid)source).Items)
        {
            // "chkSec" is the ID given in CheckBoxItemTemplate.InstantiateIn.
            CheckBox chkSec = (CheckBox)item[SinaviGorebilecekOgretmenlerBLL.DAL.SP_FIELD_ISDEGISTIREBILIR].FindControl("chkSec");
            // Disabled checkboxes keep their current state.
            if (chkSec.Enabled)
            {
                chkSec.Checked = IsChecked;
            }
        }
    }

    private void BGridSinavOgretmenler_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // Rows linked to the active exam, each with its link ID and the SP_FIELD_ISDEGISTIREBILIR
        // value.
        BGridSinavOgretmenler.DataSource = new SinaviGorebilecekOgretmenlerBLL().FindBySinavID(currentUser.AktifSinavID);
    }

    /// <summary>
    /// Item template that puts one checkbox, ID "chkSec", in each cell of the column and ticks it
    /// from the row's data field.
    /// </summary>
    [Serializable]
    private sealed class CheckBoxItemTemplate : ITemplate
    {

        private CheckBox CheckBox;
        /// <summary>
        /// Name of the data field whose value decides the tick.
        /// </summary>
        readonly string DataFieldIsSelected;

        public CheckBoxItemTemplate(string isSelected)
        {
            DataFieldIsSelected = isSelected;
        }

        public void InstantiateIn(Control container)
        {
            CheckBox = new CheckBox();
            CheckBox.DataBinding += CheckBoxDataBinding;

            CheckBox.ID = "chkSec";
            container.Controls.Add(CheckBox);
        }

        private void CheckBoxDataBinding(object sender, EventArgs e)
        {
            // Skips binding when the checkbox is not inside a data row, since only such rows have
            // a DataItem.
            if (CheckBox == null || CheckBox.NamingContainer == null || !(CheckBox.NamingContainer is GridDataItem)) return;
            object value = DataBinder.Eval(((GridDataItem)CheckBox.NamingContainer).DataItem, DataFieldIsSelected);
            // Ticked only when the value converts to 1: 1, "1" or true tick it; 0, "0" or null
            // leave it unticked.
            CheckBox.Checked = Convert.ToInt16(value) == 1;
        }
    }
    /// <summary>
    /// Command bar content: two link buttons separated by a space literal; their CommandName values
    /// are the ones tested in BGridSinavOgretmenler_ItemCommand.
    /// </summary>
    private class MyCommandItemTemplate : ITemplate
    {
        protected LinkButton lnkBtnSelectAll;
        protected LinkButton lnkBtnDeselectAll;

        void ITemplate.InstantiateIn(Control container)
        {
            lnkBtnSelectAll = new LinkButton();
            lnkBtnSelectAll.ID = "lnkBtnSelectAll";
            lnkBtnSelectAll.Text = ResourceManager.GetString("SinavKurumlari_SelectAll");
            lnkBtnSelectAll.CommandName = "SelectAll";
            lnkBtnSelectAll.Style.Add(HtmlTextWriterStyle.Color, "#bf2b2e;");

            lnkBtnDeselectAll = new LinkButton();
            lnkBtnDeselectAll.ID = "lnkBtnDeselectAll";
            lnkBtnDeselectAll.Text = ResourceManager.GetString("SinavKurumlari_DeselectAll");
            lnkBtnDeselectAll.CommandName = "DeselectAll";
            lnkBtnDeselectAll.Style.Add(HtmlTextWriterStyle.Color, "#bf2b2e;");

            container.Controls.Add(lnkBtnSelectAll);
            container.Controls.Add(new LiteralControl(" "));
            container.Controls.Add(lnkBtnDeselectAll);
        }
    }
    /// <summary>
    /// Handles only the Save button; a click with no Button and other button types do nothing here.
    /// </summary>
    protected void bActionBar_ActionBarClick(ActionBarEventArgs e)
    {
        ActionBarButtonType actionBarButtonType;
        if (e.Button != null)
        {
            actionBarButtonType = e.Button.Type;
            switch (actionBarButtonType)
            {
                case ActionBarButtonType.Save:
                    SaveSinaviDegistirecekOgretmenler();
                    break;
            }
        }
    }


    /// <summary>
    /// Serializes the ticked rows of the right grid to XML and stores them for the active exam in
    /// one SaveXml call.
    /// </summary>
    private void SaveSinaviDegistirecekOgretmenler()
    {
        StringBuilder sb = new StringBuilder();
        // Writes into sb; with default settings the output starts with an XML declaration.
        XmlWriter writer = XmlWriter.Create(sb);

        if (writer != null)
        {

            writer.WriteStartElement("SinaviDegistirenler");
            foreach (GridDataItem item in BGridSinavOgretmenler.Items)
            {
                // Controls[0] is the checkbox that CheckBoxItemTemplate added as the cell's only
                // control.
                if (((CheckBox)item[SinaviGorebilecekOgretmenlerBLL.DAL.SP_FIELD_ISDEGISTIREBILIR].Controls[0]).Checked == true)
                {
                    // Cell text is HTML-encoded when rendered, so an empty cell reads "&nbsp;";
                    // decoding gives a non-breaking space that Trim removes, leaving "".
                    String IlgiliTurID = Server.HtmlDecode(item[SinaviGorebilecekOgretmenlerBLL.DAL.FIELD_SINAVIGOREBILECEKOGRETMENID].Text).Trim();
                    writer.WriteStartElement("ID");
                    // Example with two ticked rows: a root SinaviDegistirenler holding two ID
                    // elements, each with this attribute set to one row's link ID. With none
                    // ticked the root is empty.
                    writer.WriteAttributeString(SinaviGorebilecekOgretmenlerBLL.DAL.FIELD_SINAVIDEGISTIRECEKOGRETMENID, IlgiliTurID);
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();
            // Closing flushes the writer into sb; reading sb before this could give incomplete
            // XML.
            writer.Close();
        }
        // Sent whether or not any row was ticked, so an empty root is also passed to SaveXml.
        new SinaviGorebilecekOgretmenlerBLL().SaveXml(currentUser.AktifSinavID, sb.ToString());
    }
}
