/*
 * Builds a grid of the rows returned for the user's active exam, lets the user tick rows with a
 * checkbox per row, and saves the ticked rows as one XML document through
 * SinavKurumlariBLL.SaveXML. The grid and its templates are created in OnInit on every request.
 * Page_Load keeps the exam and the teacher's permission record in ViewState and enables the action
 * bar buttons only when SinaviDegistirmeYetkisi allows it. An action bar click either saves the
 * selection or calls SaveAllKurum, then rebinds the grid so NeedDataSource reloads it. The Select
 * All and Deselect All links raise ItemCommand, which toggles only the enabled checkboxes.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.SNV.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;

public class DesktopModules_Sinav_SinavKurumlari : PortalModuleControl
{
    protected SinavTabs sinavTab;
    protected Panel aspPanelKurumlar;
    protected bActionBar bActionBar;
    private bGrid BGridKurumlar;

    /// <summary>
    /// Header template for the grid's command item. Its two CommandName values are the strings
    /// matched in BGridKurumlarItemCommand, so renaming either one breaks that switch.
    /// </summary>
    private class MyCommandItemTemplate : ITemplate
    {
        protected LinkButton lnkBtnSelectAll;
        protected LinkButton lnkBtnDeselectAll;

        public MyCommandItemTemplate()
        {
        }

        #region Template Members

        public void InstantiateIn(System.Web.UI.Control container)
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
            // A literal space keeps the two links apart when rendered.
            container.Controls.Add(new LiteralControl(" "));
            container.Controls.Add(lnkBtnDeselectAll);

        }

        #endregion
    };

    /// <summary>
    /// Checkbox column template that holds only the names of the two data fields it reads, so one
    /// instance serves every row.
    /// </summary>
    [Serializable]
    private class CheckBoxItemTemplate : ITemplate
    {
        private CheckBox CheckBox;

        private readonly string DataFieldIsSelected;
        private readonly string DataFieldIsDeletable;

        public CheckBoxItemTemplate(string isSelected, string isDeletable)
        {
            DataFieldIsSelected = isSelected;
            DataFieldIsDeletable = isDeletable;
        }

        #region Template Members
        public void InstantiateIn(System.Web.UI.Control container)
        {
            CheckBox = new CheckBox();
            CheckBox.DataBinding += new EventHandler(CheckBoxDataBinding);
            // ItemCommand looks this checkbox up by the ID "chkSec", while SaveSinavKurumlar reads
            // it as Controls[0] of the cell, so it must stay the first control added to the
            // container.
            CheckBox.ID = "chkSec";
            container.Controls.Add(CheckBox);
        }

        private void CheckBoxDataBinding(object sender, EventArgs e)
        {
            if (CheckBox == null)
                return;

            // Binding outside a grid data row leaves the checkbox at its defaults.
            if (CheckBox.NamingContainer == null)
                return;

            GridDataItem item = CheckBox.NamingContainer as GridDataItem;
            if (item == null)
                return;

            object isSelected = DataBinder.Eval(item.DataItem, DataFieldIsSelected);
            object isDeletable = DataBinder.Eval(item.DataItem, DataFieldIsDeletable);

            // A value counts as true only when it converts to -1. For example, -1 checks the box,
            // while 0 or 1 leave it unchecked, and a null field converts to 0.
            CheckBox.Checked = Convert.ToInt16(isSelected) == -1;
            CheckBox.Enabled = Convert.ToInt16(isDeletable) == -1;

            // A row whose deletable flag is not -1 shows as checked and disabled, and ItemCommand
            // skips disabled boxes, so Select All and Deselect All leave such rows unchanged.
            if (!CheckBox.Enabled)
                CheckBox.Checked = true;
        }

        #endregion
    };

    #region Properties
    /// <summary>
    /// Kept in ViewState because Page_Load loads it only on the first request, and postbacks read
    /// it back from there.
    /// </summary>
    private SinavlarBLL AktifSinav
    {
        get
        {
            if (ViewState["AktifSinav"] == null)
                return null;

            return (SinavlarBLL)ViewState["AktifSinav"];
        }
        set
        {
            ViewState["AktifSinav"] = value;
        }
    }

    /// <summary>
    /// Loaded once per first request, like AktifSinav, and read by SinaviDegistirmeYetkisi on every
    /// load.
    /// </summary>
    private SinaviGorebilecekOgretmenlerBLL SinavOgretmen
    {
        get
        {
            if (ViewState["SinavOgretmen"] == null)
                return null;

            return (SinaviGorebilecekOgretmenlerBLL)ViewState["SinavOgretmen"];
        }
        set
        {
            ViewState["SinavOgretmen"] = value;
        }
    }
    #endregion


    #region Page Method
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // Building the grid here, before view state is restored and postback events run, lets it
        // restore its rows and raise ItemCommand and NeedDataSource on postbacks.
        CreateKurumlarGrid();
    }

#pragma warning disable 1591
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            AktifSinav = new SinavlarBLL().Get(currentUser.AktifSinavID);
            SinavOgretmen = new SinaviGorebilecekOgretmenlerBLL().Get(currentUser.AktifSinavID, currentUser.Kullanici.OkulOgretmenID);
        }

        // Buttons are added only while the list is empty, so repeated loads do not duplicate them.
        // Index 0 is the custom student-save button and index 1 is Save.
        if (bActionBar != null)
            if (bActionBar.ButtonList.Count == 0)
            {
                bActionBar.ButtonList.Add(ActionBarButtonType.Custom, "SinavKurumlari_OgrenciSave", true, "", true, "SinavKurumlari_OgrenciSaveMSG");
                bActionBar.ButtonList.Add(ActionBarButtonType.Save);
            }

        // Both buttons start disabled on every load and are enabled only when the permission check
        // passes.
        bActionBar.ButtonList[0].Enabled = false;
        bActionBar.ButtonList[1].Enabled = false;

        if (SinaviDegistirmeYetkisi())
        {
            bActionBar.ButtonList[0].Enabled = true;
            bActionBar.ButtonList[1].Enabled = true;
        }
    }
#pragma warning restore 1591

    /// <summary>
    /// Kurumlar grid
    /// </summary>
    private void CreateKurumlarGrid()
    {
        BGridKurumlar = new bGrid();
        // Fixed IDs let the grid recreated on each request match its posted-back state.
        BGridKurumlar.ID = "GRD_SR";
        BGridKurumlar.MasterTableView.ID = "MV_GRD_SR";
        BGridKurumlar.AutoGenerateColumns = false;
        BGridKurumlar.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.Top;
        BGridKurumlar.NeedDataSource += new GridNeedDataSourceEventHandler(BGridKurumlarNeedDataSource);
        BGridKurumlar.ItemCommand += new GridCommandEventHandler(BGridKurumlarItemCommand);
        BGridKurumlar.MasterTableView.CommandItemTemplate = new MyCommandItemTemplate();

        BGridKurumlar.Width = Unit.Percentage(100);
        BGridKurumlar.MasterTableView.Width = Unit.Percentage(100);
        BGridKurumlar.ClientSettings.Selecting.AllowRowSelect = true;
        BGridKurumlar.AllowMultiRowSelection = false;

        BGridKurumlar.AllowPaging = false;

        // These columns carry the record IDs. SaveSinavKurumlar reads them back from each row's
        // cell text by these same unique names.
        BGridKurumlar.ColumnList.Add(bGridColumnType.bBoundColumn, "", "", SinavOkullariBLL.DAL.FIELD_SINAVOKULID, SinavOkullariBLL.DAL.FIELD_SINAVOKULID, false, true);
        BGridKurumlar.ColumnList.Add(bGridColumnType.bBoundColumn, "", "", SinavOkullariBLL.DAL.FIELD_OKULID, SinavOkullariBLL.DAL.FIELD_OKULID, false, true);
        BGridKurumlar.ColumnList.Add(bGridColumnType.bBoundColumn, "", "", SinavKurumlariBLL.DAL.FIELD_SINAVKURUMID, SinavKurumlariBLL.DAL.FIELD_SINAVKURUMID, false, true);
        BGridKurumlar.ColumnList.Add(bGridColumnType.bBoundColumn, "", "", SinavKurumlariBLL.DAL.FIELD_BAGLIKURUMID, SinavKurumlariBLL.DAL.FIELD_BAGLIKURUMID, false, true);

        // The unique name SP_FIELD_ISSELECTED is how ItemCommand and SaveSinavKurumlar find the
        // checkbox cell in each row.
        BGridKurumlar.ColumnList.Add(bGridColumnType.bTemplateColumn, "", "", SinavKurumlariBLL.DAL.SP_FIELD_ISSELECTED, true, Unit.Percentage(5), new CheckBoxItemTemplate(SinavKurumlariBLL.DAL.SP_FIELD_ISSELECTED, SinavKurumlariBLL.DAL.SP_FIELD_ISDELETABLE), HorizontalAlign.Center);

        BGridKurumlar.ColumnList.Add(bGridColumnType.bBoundColumn, ResourceManager.GetString("SinavOptikDosyalari_IlAdi"), "", IlBLL.DAL.FIELD_ILADI, SinavOptikDosyalariBLL.DAL.SP_FIELD_ILADI, true, Unit.Percentage(15), HorizontalAlign.Center);
        BGridKurumlar.ColumnList.Add(bGridColumnType.bBoundColumn, ResourceManager.GetString("SinavOptikDosyalari_IlceAdi"), "", IlceBLL.DAL.FIELD_ILCEADI, SinavOptikDosyalariBLL.DAL.SP_FIELD_ILCEADI, true, Unit.Percentage(15), HorizontalAlign.Center);
        BGridKurumlar.ColumnList.Add(bGridColumnType.bBoundColumn, ResourceManager.GetString("SinavOptikDosyalari_ALRINIAKodu"), "", OkulBLL.DAL.FIELD_MEBKODU, OkulBLL.DAL.FIELD_MEBKODU, true, Unit.Percentage(10), HorizontalAlign.Center);
        BGridKurumlar.ColumnList.Add(bGridColumnType.bBoundColumn, ResourceManager.GetString("SinavOptikDosyalari_OkulAdi"), "", OkulBLL.DAL.FIELD_OKULADI, OkulBLL.DAL.FIELD_OKULADI, true, Unit.Percentage(55), HorizontalAlign.Left);

        BGridKurumlar.ApplyColumns();
        BGridKurumlar.SelectedIDUniqueName = SinavOkullariBLL.DAL.FIELD_OKULID;

        // Clearing the panel first leaves exactly one grid in it.
        aspPanelKurumlar.Controls.Clear();
        aspPanelKurumlar.Controls.Add(BGridKurumlar);
    }

    /// <summary>
    /// Grid item command
    /// </summary>
    /// <param name="source">kaynak</param>
    /// <param name="e">komut</param>
    private void BGridKurumlarItemCommand(object source, GridCommandEventArgs e)
    {
        // Any command name other than the two handled ones keeps false, so it also unchecks every
        // enabled box.
        bool checkedAll = false;
        switch (e.CommandName)
        {
            case "SelectAll":
                checkedAll = true;
                break;

            case "DeselectAll":
                checkedAll = false;
                break;
        }

        foreach (GridDataItem dataItem in ((bGrid)source).Items)
        {
            CheckBox chkSec = (CheckBox)dataItem[SinavKurumlariBLL.DAL.SP_FIELD_ISSELECTED].FindControl("chkSec");

            // Disabled boxes keep their forced checked state.
            if (chkSec.Enabled)
            {
                chkSec.Checked = checkedAll;
            }
        }
    }

    /// <summary>
    /// Grid needdatasource
    /// </summary>
    /// <param name="source">kaynak item</param>
    /// <param name="e">needdatasource</param>
    private void BGridKurumlarNeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // Called by the grid whenever it needs data, including the Rebind after an action bar
        // click.
        BGridKurumlar.DataSource = SinavKurumlariBLL.FindBySinavIDBagliKurumID(currentUser.AktifSinavID);
    }

    #endregion

    #region Action Bar
#pragma warning disable 1591
    protected void bActionBar_ActionBarClick(ActionBarEventArgs e)
    {
        if (e.Button != null)
            switch (e.Button.Type)
            {
                case ActionBarButtonType.Save:
                    SaveSinavKurumlar();
                    break;

                case ActionBarButtonType.Custom:
                    SaveKurumOgrencileri();
                    break;
            }

        // Clearing the data source before Rebind makes the grid raise NeedDataSource and reload
        // from the database, so saved changes show.
        BGridKurumlar.DataSource = null;
        BGridKurumlar.Rebind();
    }
#pragma warning restore 1591

    private void SaveKurumOgrencileri()
    {
        SinavOgrencileriBLL sinavOgrenciler = new SinavOgrencileriBLL();
        // Works on the whole active exam and does not read the grid's checkboxes.
        sinavOgrenciler.SaveAllKurum(currentUser.AktifSinavID);

        new bMessageBox(this).showMessage("SinavKurumlari_SinavOgrenciSaveMSG");
    }

    private void SaveSinavKurumlar()
    {
        // The XML is built in memory. It has a root SinavKurumlari element and one ID element per
        // checked row, carrying five attributes. With no row checked, SaveXML gets an empty root
        // element.
        StringBuilder strSinavKurumlariXML = new StringBuilder();
        XmlWriter xMain = XmlWriter.Create(strSinavKurumlariXML);

        if (xMain != null)
        {
            xMain.WriteStartElement("SinavKurumlari");

            foreach (GridDataItem gridDataItem in BGridKurumlar.Items)
            {
                if (((CheckBox)gridDataItem[SinavKurumlariBLL.DAL.SP_FIELD_ISSELECTED].Controls[0]).Checked)
                {
                    // Cell text comes back HTML-encoded. An empty cell holds "&nbsp;", which
                    // HtmlDecode turns into a non-breaking space that Trim removes, so an empty ID
                    // becomes "".
                    string sinavOkulID = Server.HtmlDecode(gridDataItem[SinavOkullariBLL.DAL.FIELD_SINAVOKULID].Text).Trim();
                    string okulID = Server.HtmlDecode(gridDataItem[SinavOkullariBLL.DAL.FIELD_OKULID].Text).Trim();
                    string sinavKurumID = Server.HtmlDecode(gridDataItem[SinavKurumlariBLL.DAL.FIELD_SINAVKURUMID].Text).Trim();
                    string bagliKurumID = Server.HtmlDecode(gridDataItem[SinavKurumlariBLL.DAL.FIELD_BAGLIKURUMID].Text).Trim();

                    // A row with no existing SinavKurumID gets a new GUID. For example, two
                    // checked rows, one with an empty ID, produce two ID elements, the second
                    // carrying a freshly generated GUID.
                    if (sinavKurumID == "")
                    {
                        sinavKurumID = Guid.NewGuid().ToString();
                    }

                    xMain.WriteStartElement("ID");
                    xMain.WriteAttributeString(SinavKurumlariBLL.DAL.FIELD_SINAVKURUMID, sinavKurumID);
                    xMain.WriteAttributeString(SinavKurumlariBLL.DAL.FIELD_SINAVID, currentUser.AktifSinavID);
                    xMain.WriteAttributeString(SinavKurumlariBLL.DAL.FIELD_BAGLIKURUMID, bagliKurumID);
                    xMain.WriteAttributeString(SinavOkullariBLL.DAL.FIELD_OKULID, okulID);
                    xMain.WriteAttributeString(SinavOkullariBLL.DAL.FIELD_SINAVOKULID, sinavOkulID);
                    xMain.WriteEndElement();
                }
            }

            xMain.WriteEndElement();
            // Close flushes the writer into the StringBuilder, so ToString below sees the complete
            // document.
            xMain.Close();
        }
        new SinavKurumlariBLL().SaveXML(strSinavKurumlariXML.ToString());
    }

    /// <summary>
    /// Değerlendirilmeyen sınavın değiştirilme kontrolü
    /// </summary>
    /// <returns></returns>
    private bool SinaviDegistirmeYetkisi()
    {
        // Returns false whenever the exam is evaluated. Otherwise it returns true if the teacher
        // record allows changes or the current user is the exam's UserID. For example, an
        // unevaluated exam opened by this user passes even when IsDegistirebilir is false.
        return (!AktifSinav.IsDegerlendirildi && SinavOgretmen.IsDegistirebilir) || ((!AktifSinav.IsDegerlendirildi) && (AktifSinav.UserID == currentUser.Kullanici.UserID));
    }

    /// <summary>
    /// Sınavı açan kullanıcı
    /// </summary>
    /// <returns></returns>
    private bool SinaviAcan()
    {
        // True only when the exam's UserID equals the current user's UserID.
        return (AktifSinav.UserID == currentUser.Kullanici.UserID);
    }
    #endregion

    public DesktopModules_Sinav_SinavKurumlari()
    {
    }
}
