/*
 * A user control that lets a teacher pick a school, a level and a class, lists that class's
 * students in a checkbox grid, and saves the checked students to an exam as an XML list. The grid
 * is rebuilt in OnInit on every request. Page_Load reloads the exam and the teacher's permission
 * record into ViewState, fills the drop-downs once and enables the save button only when
 * SinaviDegistirmeYetkisi allows it. The drop-downs cascade: school reloads levels and classes,
 * level reloads classes, and class rebinds the grid. Saving sends every grid row with a 0/1 isSave
 * flag, then reloads the sibling SinavOgrencileri control.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business;
using BelteRio.SB.Enumeration;
using BelteRio.SNV.Business.Entities;
using System.Xml;
using System.IO;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business.Entities;
using Telerik.WebControls;
using Ionic.Zip;
using System.Text;
using BelteRio.SNV.Enumeration;

public partial class DesktopModules_Sinav_SistemdekiOgrencilerdenAktarma : PortalModuleControl
{
    #region Properties

    /// <summary>
    /// Column unique names. Sel is the checkbox column. Sec carries a 0/1 value from the data
    /// source that decides whether a row starts checked.
    /// </summary>
    private const string SIRA_VALUE = "Sira";
    private const string SEL_VALUE = "Sel";
    private const string SEC_VALUE = "Sec";


    /// <summary>
    /// Header texts passed to ColumnList.Add. Every header except the row-number "#" is a key
    /// string.
    /// </summary>
    private const string HEADER_SIRA = "#";
    private const string HEADER_TCKIMLIKNO = "SistemdekiOgrencilerdenAktarma_TCKimlikNo";
    private const string HEADER_KULLANICIADI = "SistemdekiOgrencilerdenAktarma_KullaniciAdi";
    private const string HEADER_ADI = "SistemdekiOgrencilerdenAktarma_Adi";
    private const string HEADER_SOYADI = "SistemdekiOgrencilerdenAktarma_Soyadi";
    private const string HEADER_EPOSTA = "SistemdekiOgrencilerdenAktarma_EPosta";
    private const string HEADER_NUMARASI = "SistemdekiOgrencilerdenAktarma_Numarasi";
    private const string HEADER_SINIFI = "SistemdekiOgrencilerdenAktarma_Sinifi";

    private bGrid grdOgrenciler;

    /// <summary>
    /// Kept in ViewState so it survives postbacks. Reads as an empty string until set, and
    /// Page_Load fills it from currentUser.AktifSinavID in that case.
    /// </summary>
    public string SinavID
    {
        get
        {
            if (ViewState["SinavID_SOA"] == null)
                return string.Empty;
            return ViewState["SinavID_SOA"].ToString();
        }
        set
        {
            ViewState["SinavID_SOA"] = value;
        }
    }

    /// <summary>
    /// Reassigned on every Page_Load, so ViewState holds the current exam record for the permission
    /// checks. ViewState storage requires the object to be serializable.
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

    #region Events

    /// <summary>
    /// The grid is created here, before view state and postback data are processed, so the dynamic
    /// control, its selections and its event handlers exist again on each postback.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {

        base.OnInit(e);

        createOgrencilerGrid();
    }

    protected void Page_Load(object sender, EventArgs e)
    {

        // Only the first empty read takes the user's active exam. Later requests keep the
        // ViewState value.
        if (SinavID == string.Empty)
            SinavID = currentUser.AktifSinavID;

        AktifSinav = new SinavlarBLL().Get(currentUser.AktifSinavID);

        SinavOgretmen = new SinaviGorebilecekOgretmenlerBLL().Get(currentUser.AktifSinavID, currentUser.Kullanici.OkulOgretmenID);

        // The lists are bound only while empty, so postbacks keep the user's current selections
        // instead of rebinding.
        if (ddlSeviye.Items.Count == 0)
            loadDropDownLists();

        // Makes sure a single SaveAs button sits at index 0, which the next lines address
        // directly.
        if (actionBar.ButtonList.Count == 0)
            actionBar.ButtonList.Add(ActionBarButtonType.SaveAs);

        
         
        // Disabled first, then re-enabled only when permission is granted, so the state is
        // recomputed on every load.
        actionBar.ButtonList[0].Enabled = false;
        if (SinaviDegistirmeYetkisi())
            actionBar.ButtonList[0].Enabled = true;
       
    }

    protected void ddlSeviye_SelectedIndexChanged(object sender, EventArgs e)
    {
        loadSiniflar();
    }

    protected void ddlokul_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        loadSeviyeler();
        loadSiniflar();
    }

    protected void ddlSinif_SelectedIndexChanged(object sender, EventArgs e)
    {
        grdOgrenciler.Rebind();
    }

    protected void actionBar_OnClick(ActionBarEventArgs e)
    {

        ActionBarButtonType Button = e.Button.Type;

        switch (Button)
        {

            case ActionBarButtonType.SaveAs:
                saveSinavOgrencileri();
                break;
        }
    }

    /// <summary>
    /// Called by the grid whenever it needs data, including after each Rebind. It loads students
    /// for the selected class against SinavID, or against the user's active exam when SinavID is
    /// empty.
    /// </summary>
    protected void grdOgrenciler_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        if (SinavID == string.Empty)
            grdOgrenciler.DataSource = new OgrencilerBLL().FindForSinavaSistemdekiOgrencileriAktarmak(ddlSinif.SelectedValue, currentUser.AktifSinavID);
        else
            grdOgrenciler.DataSource = new OgrencilerBLL().FindForSinavaSistemdekiOgrencileriAktarmak(ddlSinif.SelectedValue, SinavID);
    }

    protected void grdOgrenciler_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            GridDataItem item = (GridDataItem)e.Item;
            // Items.Count is the number of rows already added, so the first data row shows 1, the
            // second 2, and so on.
            item[SIRA_VALUE].Text = (grdOgrenciler.Items.Count + 1).ToString();
            CheckBox ch = (CheckBox)item[SEL_VALUE].Controls[0];
            // Sec text "1" becomes 1 and then true, checking and selecting the row. "0" leaves it
            // unchecked. Text that is not an integer throws FormatException.
            ch.Checked = Convert.ToBoolean(Convert.ToInt32(item[SEC_VALUE].Text));
            item.Selected = ch.Checked;
        }
    }
    #endregion

    protected void loadDropDownLists()
    {
        loadOkullar();
        loadSeviyeler();
        loadSiniflar();
    }

    private void loadOkullar()
    {
        BelteRio.WellaRix.AppCode.Common.BindSinavKurumlari(ref BDropDownList_Okul, currentUser);
    }

    /// <summary>
    /// Binds levels for the selected school and the user's education year. The exam's level is
    /// preselected only when at least one level exists.
    /// </summary>
    private void loadSeviyeler()
    {
        DataSet ds = OkulSeviyeleriBLL.Find_ByOkulIDEgitimYiliID(BDropDownList_Okul.SelectedValue, currentUser.EgitimYili);

        ddlSeviye.DataTextField = SeviyeBLL.DAL.FIELD_SEVIYE_ACIKLAMA;
        ddlSeviye.DataValueField = OkulSeviyeleriBLL.DAL.FIELD_OKULSEVIYEID;
        ddlSeviye.DataSource = ds;
        ddlSeviye.DataBind();

        if (ddlSeviye.Items.Count > 0)
            setSinavSeviye(ds);
    }

    /// <summary>
    /// Rebinds the class list for the selected level, then clears the grid source and rebinds. That
    /// raises NeedDataSource, which reads the new class selection.
    /// </summary>
    private void loadSiniflar()
    {
        DataSet ds = new SiniflarBLL().FindByOkulSeviyeID(ddlSeviye.SelectedValue);
        ddlSinif.DataValueField = SiniflarBLL.DAL.FIELD_SINIFID;
        ddlSinif.DataTextField = SiniflarBLL.DAL.FIELD_SINIFKODU;
        ddlSinif.DataSource = ds;
        ddlSinif.DataBind();
        grdOgrenciler.DataSource = null;
        grdOgrenciler.Rebind();
    }

    private void createOgrencilerGrid()
    {
        

        grdOgrenciler = new bGrid();
        grdOgrenciler.ID = "GRD_OGR";
        grdOgrenciler.MasterTableView.ID = "GRD_OGR_MTV";
        grdOgrenciler.Width = Unit.Percentage(99);
        grdOgrenciler.MasterTableView.Width = Unit.Percentage(100);
        grdOgrenciler.AllowSorting = false;
        grdOgrenciler.AllowMultiRowSelection = true;
        grdOgrenciler.AllowPaging = false;
        // After the row number and the checkbox, the columns with no header hold Sec, the student
        // ID, the user ID and the school ID. ItemDataBound and getXMLList read them by unique
        // name.
        grdOgrenciler.ColumnList.Add(bGridColumnType.Text, HEADER_SIRA, SIRA_VALUE, string.Empty, SIRA_VALUE, true, Unit.Percentage(6));
        grdOgrenciler.ColumnList.Add(bGridColumnType.CheckBox, string.Empty, SEL_VALUE, string.Empty, SEL_VALUE, true, Unit.Percentage(6));
        grdOgrenciler.ColumnList.Add(bGridColumnType.Text, string.Empty, string.Empty, SEC_VALUE, SEC_VALUE, true, false);
        grdOgrenciler.ColumnList.Add(bGridColumnType.Text, string.Empty, string.Empty, OgrencilerBLL.DAL.FIELD_OGRENCIID, OgrencilerBLL.DAL.FIELD_OGRENCIID, true, false);
        grdOgrenciler.ColumnList.Add(bGridColumnType.Text, string.Empty, string.Empty, PortalUsersBLL.DAL.FIELD_USERID, PortalUsersBLL.DAL.FIELD_USERID, true, false);
        grdOgrenciler.ColumnList.Add(bGridColumnType.Text, HEADER_SINIFI, string.Empty, SiniflarBLL.DAL.FIELD_SINIFKODU, SiniflarBLL.DAL.FIELD_SINIFKODU, true, Unit.Percentage(8));
        grdOgrenciler.ColumnList.Add(bGridColumnType.Text, HEADER_NUMARASI, string.Empty, OgrencilerBLL.DAL.FIELD_OGRENCINUMARASI, OgrencilerBLL.DAL.FIELD_OGRENCINUMARASI, true, Unit.Percentage(12));
        grdOgrenciler.ColumnList.Add(bGridColumnType.Text, HEADER_KULLANICIADI, string.Empty, PortalUsersBLL.DAL.FIELD_USERNAME, PortalUsersBLL.DAL.FIELD_USERNAME, true, Unit.Percentage(14));
        grdOgrenciler.ColumnList.Add(bGridColumnType.Text, HEADER_TCKIMLIKNO, string.Empty, KisilerBLL.DAL.FIELD_TCKIMLIKNO, KisilerBLL.DAL.FIELD_TCKIMLIKNO, true, Unit.Percentage(8));
        grdOgrenciler.ColumnList.Add(bGridColumnType.Text, HEADER_ADI, string.Empty, KisilerBLL.DAL.FIELD_ADI, KisilerBLL.DAL.FIELD_ADI, true, Unit.Percentage(20));
        grdOgrenciler.ColumnList.Add(bGridColumnType.Text, HEADER_SOYADI, string.Empty, KisilerBLL.DAL.FIELD_SOYADI, KisilerBLL.DAL.FIELD_SOYADI, true, Unit.Percentage(18));
        grdOgrenciler.ColumnList.Add(bGridColumnType.Text, HEADER_EPOSTA, string.Empty, KisilerBLL.DAL.FIELD_EPOSTA, KisilerBLL.DAL.FIELD_EPOSTA, true, Unit.Percentage(10));
        grdOgrenciler.ColumnList.Add(bGridColumnType.Text, string.Empty, string.Empty, OkulBLL.DAL.FIELD_OKUL_ID, OkulBLL.DAL.FIELD_OKUL_ID, true, false);
        // SelectedIDs therefore holds user IDs, which getXMLList compares against the same column.
        grdOgrenciler.SelectedIDUniqueName = PortalUsersBLL.DAL.FIELD_USERID;
        grdOgrenciler.ApplyColumns();
        grdOgrenciler.NeedDataSource += new GridNeedDataSourceEventHandler(grdOgrenciler_NeedDataSource);
        grdOgrenciler.ItemDataBound += new GridItemEventHandler(grdOgrenciler_ItemDataBound);

        // Clearing first keeps a single grid in the panel even if the panel already holds
        // controls.
        pnlOgrenciler.Controls.Clear();
        pnlOgrenciler.Controls.Add(grdOgrenciler);

    }

    /// <summary>
    /// Needs a course-year row for the selected school and education year, and takes the ID from
    /// the first row. An empty result table throws. After saving it rebinds the grid and reloads
    /// the sibling control that lists exam students.
    /// </summary>
    private void saveSinavOgrencileri()
    {
        if (SinavID != string.Empty)
        {
            DersYillariBLL dyBLL = new DersYillariBLL();
            DataSet dsDersYilID = dyBLL.Find(BDropDownList_Okul.SelectedValue, currentUser.EgitimYili);

            SinavOgrencileriBLL soBLL = new SinavOgrencileriBLL();
            soBLL.SaveXML(SinavID, getXMLList(), dsDersYilID.Tables[0].Rows[0][DersYillariBLL.DAL.FIELD_DERSYILIID].ToString());

            new bMessageBox(this).showMessage("SistemdekiOgrencilerdenAktarma_KayitTamam");

            grdOgrenciler.Rebind();

            // Expects a control with ID SinavOgrencileri in the same parent, of that exact type.
            DesktopModules_Sinav_SinavOgrencileri SinavOgrencileri = (DesktopModules_Sinav_SinavOgrencileri)this.Parent.FindControl("SinavOgrencileri");
            SinavOgrencileri.Load();
        }
        else
        {
            new bMessageBox(this).showMessage("SistemdekiOgrencilerdenAktarma_AktifSinavYok");
        }
    }

    /// <summary>
    /// Walks the level rows and selects the first one whose level code equals the ambient enum text
    /// of the exam's SeviyeID. If none matches, the current selection stays. Classes are then
    /// reloaded for whichever level is selected, and practice exams leave the level drop-down
    /// editable.
    /// </summary>
    private void setSinavSeviye(DataSet ds)
    {
        SinavlarBLL sBLL = new SinavlarBLL();
        sBLL.Get(SinavID);
        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
        {
            string sSeviye = ResourceManager.GetEnumAmbient(typeof(Seviyeler), sBLL.SeviyeID);
            if (sSeviye == ds.Tables[0].Rows[i][SeviyeBLL.DAL.FIELD_SEVIYE_KODU].ToString())
            {
                ddlSeviye.SelectedIndex = i;
                break;
            }
        }
        loadSiniflar();

        if (sBLL.SinavTurID == SinavTurleri.DenemeSinavi)
        {
            ddlSeviye.ReadOnly = false;
        }
    }

    /// <summary>
    /// Builds one IDLIST element with one ID child per grid row, selected or not. For example, rows
    /// for users 5 and 7 with only 7 checked give VALUE="5" isSave="0" and VALUE="7" isSave="1",
    /// each row also carrying its school ID attribute.
    /// </summary>
    private string getXMLList()
    {
        StringBuilder sb = new StringBuilder();
        // Writing to a StringBuilder makes the XML declaration report utf-16. Close must run
        // before reading the builder so that buffered output is flushed.
        XmlWriter writer = XmlWriter.Create(sb);
        writer.WriteStartElement("IDLIST");
        int SelectedCount = grdOgrenciler.SelectedIDs.Count;
        for (int i = 0; i < grdOgrenciler.Items.Count; i++)
        {
            GridDataItem gridItem = grdOgrenciler.Items[i];
            string OgrenciID = gridItem[PortalUsersBLL.DAL.FIELD_USERID].Text;
            string OkulID = gridItem[OkulBLL.DAL.FIELD_OKUL_ID].Text;
            writer.WriteStartElement("ID");
            writer.WriteAttributeString("VALUE", OgrenciID);
            writer.WriteAttributeString(SinavOgrencileriBLL.DAL.FIELD_SINAVAGIRILECEKOKULID, OkulID);
            bool isSave = false;
            // Linear search of the selected IDs for each row, so the cost grows with rows times
            // selections.
            for (int j = 0; j < SelectedCount; j++)
            {
                if (OgrenciID == grdOgrenciler.SelectedIDs[j].ToString())
                {
                    isSave = true;
                    break;
                }
            }
            writer.WriteAttributeString("isSave", isSave ? "1" : "0");
            writer.WriteEndElement();
        }
        writer.WriteEndElement();
        writer.Close();
        return sb.ToString();
    }

    /// <summary>
    /// True only when the exam is not yet evaluated and either the teacher's record for this exam
    /// allows changes or the current user owns the exam.
    /// </summary>
    private bool SinaviDegistirmeYetkisi()
    {
        return ((AktifSinav.IsDegerlendirildi == false && SinavOgretmen.IsDegistirebilir == true) || (AktifSinav.IsDegerlendirildi == false && AktifSinav.UserID == currentUser.Kullanici.UserID));
    }

    /// <summary>
    /// True when the current user's UserID equals the exam's UserID.
    /// </summary>
    private bool SinaviAcan()
    {
        return (AktifSinav.UserID == currentUser.Kullanici.UserID);
    }

}
