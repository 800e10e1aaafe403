/*
 * Lists the rows that SinavOgrencileriBLL returns for the current user's institution and the
 * module's exam. The user ticks rows and picks a school for each one, and Save writes the choices
 * back. The grid is built in code during OnInit. NeedDataSource supplies its rows, and
 * ItemDataBound numbers each row, sets its tick from the hidden Sec column and fills its school
 * drop-down. On Save, getXMLList turns the selected rows into an IDLIST XML string for SaveXML,
 * and the grid is then rebound. SinavID lives in ViewState and is taken from the user's active
 * exam on the first request that finds it empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using BelteRio.SNV.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Data;
using BelteRio.SNV.Enumeration;
using System.Text;
using System.Xml;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business.Entities;
using Telerik.WebControls;
using BelteRio.GNL.Business;

public partial class DesktopModules_Sinav_SinavDahaOnceSinavaGirmisOgrenciler : PortalModuleControl
{
    #region PRIVATE CONSTANTS

    /// <summary>
    /// Column unique names: Sira holds the row number, Sel the checkbox, and Sec the data field
    /// whose integer value decides the initial tick.
    /// </summary>
    private const string SIRA_VALUE = "Sira";
    private const string SEL_VALUE = "Sel";
    private const string SEC_VALUE = "Sec";

    /// <summary>
    /// Header strings for the columns; "#" is the only header used as literal text.
    /// </summary>
    private const string HEADER_SIRA = "#";
    private const string HEADER_TCKIMLIKNO = "SistemdekiOgrencilerdenAktarma_TCKimlikNo";
    private const string HEADER_KULLANICIADI = "SistemdekiOgrencilerdenAktarma_KullaniciAdi";
    private const string HEADER_ADI = "SistemdekiOgrencilerdenAktarma_Adi";
    private const string HEADER_SOYADI = "SistemdekiOgrencilerdenAktarma_Soyadi";
    private const string HEADER_EPOSTA = "SistemdekiOgrencilerdenAktarma_EPosta";
    private const string HEADER_SINAVAGIRECEGIOKUL = "SinavDahaOnceSinavaGirmisOgrenciler_SinavaGirecegiOkul";



    #endregion

    #region PRIVATE MEMBERS

    /// <summary>
    /// Created in code rather than markup, so it exists only after createOgrencilerGrid runs in
    /// OnInit.
    /// </summary>
    private bGrid grdOgrenciler;
    protected bActionBar actionBar;
    protected Panel pnlOgrenciler;
    protected RadAjaxManager RAMX;

    #endregion

    #region PROPERTIES
    public string SinavID
    {
        // Returns an empty string when unset, so callers test against string.Empty rather than
        // null; ViewState keeps the value across postbacks.
        get { return (ViewState["SinavID_SDOSGO"] == null ? string.Empty : ViewState["SinavID_SDOSGO"].ToString()); }
        set { ViewState["SinavID_SDOSGO"] = value; }
    }

    #endregion

    #region PAGE EVENTS

    /// <summary>
    /// OnInit
    /// </summary>
    /// <param name="e"></param>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // The grid must be rebuilt on every request, postbacks included, before view state and
        // posted values are restored; otherwise ticks and drop-down choices would be lost.
        this.createOgrencilerGrid();
    }

    /// <summary>
    /// PageLoad
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only an empty ID is replaced, so a later change of the user's active exam does not
        // affect an exam already held in ViewState.
        if (SinavID == string.Empty)
        {
            SinavID = currentUser.AktifSinavID;
        }

        // The Save button is added only when the list is empty, so repeated loads do not add it
        // twice.
        if (this.actionBar.ButtonList.Count == 0)
        {
            this.actionBar.ButtonList.Add(ActionBarButtonType.Save);
        }
    }

    #endregion

    #region BUTTON EVENTS

    /// <summary>
    /// Kaydet Butonu Event'i
    /// </summary>
    /// <param name="e"></param>
    protected void actionBar_OnClick(ActionBarEventArgs e)
    {
        ActionBarButtonType buttonType = e.Button.Type;
        // Only Save is handled; any other button type is ignored.
        if (buttonType == ActionBarButtonType.Save) this.saveSinavOgrencileri();
    }

    #endregion

    #region GRID EVENTS

    /// <summary>
    /// grdOgrenciler_NeedDataSource
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void grdOgrenciler_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        if (SinavID != string.Empty)
        {
            grdOgrenciler.DataSource = new SinavOgrencileriBLL().FindHasOgrenciRoleButNotOgrenciByKurumIDSinavID(currentUser.RealKurumID, SinavID); 
        }
        else
        {
            // An empty list lets the grid bind and show no rows when no exam is known.
            grdOgrenciler.DataSource = new System.Collections.ArrayList(); 
        }
    }
    /// <summary>
    /// grdOgrenciler_ItemDataBound
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void grdOgrenciler_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            GridDataItem dataItem = (GridDataItem)e.Item;

            // The row number is the grid's current item count plus one at the moment the row is
            // bound.
            dataItem[SIRA_VALUE].Text = (grdOgrenciler.Items.Count + 1).ToString();

            ((CheckBox)dataItem[SEL_VALUE].Controls[0]).Checked = Convert.ToBoolean(Convert.ToInt32(((GridDataItem)dataItem)[SEC_VALUE].Text));

            // The tick above comes from the Sec text via int then bool, so "0" is unchecked, any
            // other integer is checked, and non-numeric or empty text throws; the row's selection
            // is set to match the tick.
            dataItem.Selected = ((CheckBox)dataItem[SEL_VALUE].Controls[0]).Checked;

            bDropDownList comboBoxBkuruLisesi = (dataItem[OkulBLL.DAL.FIELD_OKUL_ID].Controls[0] as bDropDownList);
            // If the school cell holds no bDropDownList, the handler stops here and the row has no
            // school list.
            if (comboBoxBkuruLisesi == null) return;

            // Schools are looked up per row from that row's hidden institution ID cell, so rows
            // from different institutions get different lists.
            comboBoxBkuruLisesi.DataSource = OkulBLL.Find_ByKurumID(dataItem[KurumBLL.DAL.FIELD_KURUM_ID].Text);
            comboBoxBkuruLisesi.DataBind();
        }
    }

    #endregion

    #region PRIVATE METHODS
    /// <summary>
    /// createOgrencilerGrid
    /// </summary>
    private void createOgrencilerGrid()
    {
        // Fixed IDs keep the control tree identical on each request so that postback state maps
        // back onto the same controls.
        this.grdOgrenciler = new bGrid();
        this.grdOgrenciler.ID = "GRD_OGR";
        this.grdOgrenciler.MasterTableView.ID = "GRD_OGR_MTV";

        this.grdOgrenciler.Width = Unit.Percentage(99);
        this.grdOgrenciler.MasterTableView.Width = Unit.Percentage(100);

        this.grdOgrenciler.AllowSorting = false;
        this.grdOgrenciler.AllowMultiRowSelection = true;

        this.grdOgrenciler.ColumnList.Add(bGridColumnType.TextBox, HEADER_SIRA, SIRA_VALUE, string.Empty, SIRA_VALUE, true, Unit.Percentage(5));
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.Check, string.Empty, SEL_VALUE, string.Empty, SEL_VALUE, true, Unit.Percentage(5));
        // Sec, user ID and institution ID are added with false instead of a width; code reads them
        // back by unique name.
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.TextBox, string.Empty, string.Empty, SEC_VALUE, SEC_VALUE, true, false);

        this.grdOgrenciler.ColumnList.Add(bGridColumnType.TextBox, string.Empty, string.Empty, PortalUsersBLL.DAL.FIELD_USERID, PortalUsersBLL.DAL.FIELD_USERID, true, false);
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.TextBox, HEADER_KULLANICIADI , string.Empty, PortalUsersBLL.DAL.FIELD_USERNAME, PortalUsersBLL.DAL.FIELD_USERNAME, true, Unit.Percentage(18));
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.TextBox, HEADER_TCKIMLIKNO, string.Empty, KisilerBLL.DAL.FIELD_TCKIMLIKNO, KisilerBLL.DAL.FIELD_TCKIMLIKNO, true, Unit.Percentage(9));
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.TextBox, HEADER_ADI, string.Empty, KisilerBLL.DAL.FIELD_ADI, KisilerBLL.DAL.FIELD_ADI, true, Unit.Percentage(22));
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.TextBox, HEADER_SOYADI, string.Empty, KisilerBLL.DAL.FIELD_SOYADI, KisilerBLL.DAL.FIELD_SOYADI, true, Unit.Percentage(18));
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.TextBox, HEADER_EPOSTA, string.Empty, KisilerBLL.DAL.FIELD_EPOSTA, KisilerBLL.DAL.FIELD_EPOSTA, true, Unit.Percentage(10));
        // The school column uses DropDownListItemTemplate; ItemDataBound fills each drop-down, and
        // getXMLList reads its SelectedValue.
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.Template, HEADER_SINAVAGIRECEGIOKUL, string.Empty, OkulBLL.DAL.FIELD_OKUL_ID, true, Unit.Percentage(15), new DropDownListItemTemplate(OkulBLL.DAL.FIELD_OKUL_ID));
        this.grdOgrenciler.ColumnList.Add(bGridColumnType.TextBox, string.Empty, string.Empty, KurumBLL.DAL.FIELD_KURUM_ID, KurumBLL.DAL.FIELD_KURUM_ID, true, false);

        // Selected rows are identified by the user ID column.
        this.grdOgrenciler.SelectedIDUniqueName = PortalUsersBLL.DAL.FIELD_USERID;

        // Called only after every column has been added, so that all of them take effect.
        this.grdOgrenciler.ApplyColumns();

        this.grdOgrenciler.NeedDataSource += new GridNeedDataSourceEventHandler(grdOgrenciler_NeedDataSource);
        this.grdOgrenciler.ItemDataBound += new GridItemEventHandler(grdOgrenciler_ItemDataBound);

        // The panel is cleared first so that it holds only this grid.
        this.pnlOgrenciler.Controls.Clear();
        this.pnlOgrenciler.Controls.Add(this.grdOgrenciler);
    }

    /// <summary>
    /// saveSinavOgrencileri
    /// </summary>
    private void saveSinavOgrencileri()
    {
        // Without an exam nothing is saved; an information message is sent back as a response
        // script through RAMX.
        if (SinavID != string.Empty)
        {
            SinavOgrencileriBLL bllSinavOgrencileri = new SinavOgrencileriBLL();
            bllSinavOgrencileri.SaveXML(SinavID, getXMLList(), currentUser.DersYiliID); 
            // Rebinding reloads the rows so the list shows the state after the save.
            this.grdOgrenciler.Rebind();
        }
        else
        {
            this.RAMX.ResponseScripts.Add(new bMessageBox(this).getInformationMessage("SistemdekiOgrencilerdenAktarma_AktifSinavYok"));
        }
    }
    
    /// <summary>
    /// getXMLList
    /// </summary>
    /// <returns></returns>
    private string getXMLList()
    {
        // With two selected rows, the result is an IDLIST element with two ID children; each child
        // carries the user ID in VALUE and the chosen school ID in the exam-school attribute.
        StringBuilder stringBuilder = new StringBuilder();
        XmlWriter w = XmlWriter.Create(stringBuilder);
        if (w != null) w.WriteStartElement("IDLIST");

        // The loop runs once for each entry in SelectedIDs, and each row is found through the
        // grid's SelectedIndexes.
        for (int i = 0, count = this.grdOgrenciler.SelectedIDs.Count; i < count; i++)
        {
            GridDataItem dataItem = this.grdOgrenciler.Items[grdOgrenciler.SelectedIndexes[i]];

            if (w != null)
            {
                w.WriteStartElement("ID");
                w.WriteAttributeString("VALUE", (dataItem[PortalUsersBLL.DAL.FIELD_USERID].Text));
                // The value is the drop-down's SelectedValue, which is empty when the list has no
                // items.
                w.WriteAttributeString(SinavOgrencileriBLL.DAL.FIELD_SINAVAGIRILECEKOKULID, ((DropDownList)dataItem[OkulBLL.DAL.FIELD_OKUL_ID].Controls[0]).SelectedValue); 
                w.WriteEndElement();
            }            
        }
        if (w != null)
        {
            w.WriteEndElement();
            // Close flushes the writer into the StringBuilder; without it, ToString could return
            // incomplete XML.
            w.Close();
        }

        return stringBuilder.ToString();
    }
    #endregion

    #region INNER CLASSES
    /// <summary>
    /// DropDownListItemTemplate
    /// </summary>
    public class DropDownListItemTemplate : ITemplate
    {
        #region PRIVATE MEMBERS
        protected bDropDownList comboBox;
        private string kurumID = string.Empty;
        private string _dataField = string.Empty;
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="dataField"></param>
        public DropDownListItemTemplate(string dataField)
        {
            _dataField = dataField;
        }
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// InstantiateIn
        /// </summary>
        /// <param name="container"></param>
        public void InstantiateIn(Control container)
        {
            // Called once per row cell, so each row gets its own drop-down. AutoPostBack is off
            // because the choice is read only when Save is pressed.
            comboBox = new bDropDownList();
            comboBox.AutoPostBack = false;
            // The ID is derived from the container's client ID so that each row's drop-down is
            // distinct.
            comboBox.ID = ChangeControlID(container.ClientID, container.Parent.ClientID);
            comboBox.DataValueField = OkulBLL.DAL.FIELD_OKUL_ID;
            comboBox.DataTextField = OkulBLL.DAL.FIELD_OKULADI;
            container.Controls.Add(comboBox);
        }
        #endregion

        #region PRIVATE METHODS
        /// <summary>
        /// ChangeControlID
        /// </summary>
        /// <param name="containerClientID"></param>
        /// <param name="containerParentClientID"></param>
        /// <returns></returns>
        private static string ChangeControlID(string containerClientID, string containerParentClientID)
        {
            // Example: container "A_B_ctl05" and parent "A_B" give "ctl05_t", then removing every
            // "ctl" gives "05_t".
            string id = containerClientID.Replace(containerParentClientID + "_", "") + "_t";
            return id.Replace("ctl", "");
        }
        #endregion
    }
    #endregion
}
