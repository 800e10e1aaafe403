/*
 * Lists the exams of the current user's school and education year in a grid that is built in code,
 * and acts on the row picked with the Copy button. Without a sinavTurID in the query string, the
 * picked exam becomes the user's active exam and the window is closed. With one, the picked exam
 * serves as the source for copying data into the active exam. The copy includes students, booklets
 * with their answer keys, and optic form settings, as chosen with the checkboxes. Query-string
 * values are read on the first request and kept in ViewState, so later postbacks use the same
 * mode.
 */
using System;
using System.Web.UI.WebControls;
using Telerik.WebControls;

using BelteRio.GNL.Business;
using BelteRio.SNV.Business;
using BelteRio.Web.ToolboxControls.Component;

using SnvEnumeration = BelteRio.SNV.Enumeration;
using SnvBusiness = BelteRio.SNV.Business.Entities;
using GnlEnumeration = BelteRio.GNL.Enumeration;
using System.Data;

/// <summary>
/// Sınavı seçmek için kullanılır.
/// </summary>
public class DesktopModules_Sinav_SinavSecimi : PortalModuleControl
{
    // Grid kolon tanımları
    private const string FIELD_SINAV_TURADI = "SinavTurAdi";
    /// <summary>
    /// These column names must match the fields returned by the SinavlarBLL queries.
    /// </summary>
    private const string FIELD_SINAV_USERNAME = "UserName";
    private const string FIELD_SINAV_SEVIYEKODU = "SeviyeKodu";

    protected System.Web.UI.WebControls.PlaceHolder placeHolder;
    protected System.Web.UI.WebControls.Panel pnlSinavKopyalama;
    protected BelteRio.Web.ToolboxControls.Component.bCheckBox chkKurumlarOgrenciler;
    protected BelteRio.Web.ToolboxControls.Component.bCheckBox chkKitapcikCevapAnahtari;
    protected BelteRio.Web.ToolboxControls.Component.bCheckBox chkOptikFormParametreleri;
    protected BelteRio.Web.ToolboxControls.Component.bActionBar bActionBar;

    #region Properties
    /// <summary>
    /// An empty value selects "choose active exam" mode. Any other value selects copy mode and must
    /// parse as an integer of SinavTurleri.
    /// </summary>
    private string sinavTurID
    {
        get
        {
            if (ViewState["sinavTurID"] != null)
                return ViewState["sinavTurID"].ToString();

            return string.Empty;
        }
        set
        {
            ViewState["sinavTurID"] = value;
        }
    }

    /// <summary>
    /// When this is empty, the query uses default(Seviyeler) instead of a parsed level.
    /// </summary>
    private string seviyeID
    {
        get
        {
            if (ViewState["seviyeID"] != null)
                return ViewState["seviyeID"].ToString();

            return string.Empty;
        }
        set
        {
            ViewState["seviyeID"] = value;
        }
    }
    #endregion

    #region Events
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // The grid is recreated in OnInit on every request, postbacks included. It has to exist
        // before view state and posted data are loaded, or its selection and state would be lost.
        createGrid();
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // The setup below runs only once; on postbacks the values come from ViewState.
        if (Page.IsPostBack)
            return;

        if (Request.QueryString[SnvBusiness.SinavlarBLL.DAL.FIELD_SINAVTURID] != null)
        {
            sinavTurID = Request.QueryString[SnvBusiness.SinavlarBLL.DAL.FIELD_SINAVTURID];
        }

        if (Request.QueryString[SnvBusiness.SinavlarBLL.DAL.FIELD_SEVIYEID] != null)
        {
            seviyeID = Request.QueryString[SnvBusiness.SinavlarBLL.DAL.FIELD_SEVIYEID];
        }
        else
        {
            // When there is no level in the query string, all three copy options are hidden.
            chkKitapcikCevapAnahtari.Visible = chkKurumlarOgrenciler.Visible = chkOptikFormParametreleri.Visible = false;
        }

        // An option is disabled when the active exam already holds that kind of data. This one
        // checks for students; the next two checks look for booklets and optic forms.
        DataSet _ds = SnvBusiness.SinavOgrencileriBLL.Find(currentUser.AktifSinavID);

        if (_ds.Tables.Count > 0 && _ds.Tables[0].Rows.Count > 0)
            chkKurumlarOgrenciler.Enabled = false;

        _ds = new SnvBusiness.SinavKitapciklariBLL().Find(currentUser.AktifSinavID);
        if (_ds.Tables.Count > 0 && _ds.Tables[0].Rows.Count > 0)
            chkKitapcikCevapAnahtari.Enabled = false;

        // Optic form settings can be copied only for an exam given in Optik form. For any other
        // form the option is always disabled.
        if (currentUser.AktifSinavUygulamaSekli == SnvEnumeration.SinavUygulamaSekilleri.Optik)
        {
            _ds = SnvBusiness.SinavOptikFormlariBLL.FindBySinavID(currentUser.AktifSinavID);
            if (_ds.Tables.Count > 0 && _ds.Tables[0].Rows.Count > 0)
                chkOptikFormParametreleri.Enabled = false;
        }
        else
            chkOptikFormParametreleri.Enabled = false;

        bActionBar.ButtonList.Add(ActionBarButtonType.Copy);
        bActionBar.ButtonList.Add(ActionBarButtonType.Close, null, true, "radCloseNoReloadWindow();");
    }

    /// <summary>
    /// Tabloyu oluşturur.
    /// </summary>
    private void createGrid()
    {
        bGridSinavlar = new bGrid();
        // Fixed IDs give the recreated grid the same naming on every request, so posted selection
        // and view state map back to it.
        this.bGridSinavlar.ID = "G";
        this.bGridSinavlar.MasterTableView.ID = "GM";
        this.bGridSinavlar.Width = Unit.Percentage(98);
        this.bGridSinavlar.MasterTableView.Width = Unit.Percentage(100);
        bGridSinavlar.AllowSorting = false;

        bGridSinavlar.ColumnList.Add(bGridColumnType.Text, FIELD_SINAV_USERNAME, string.Empty, FIELD_SINAV_USERNAME, FIELD_SINAV_USERNAME, true, Unit.Percentage(10));
        bGridSinavlar.ColumnList.Add(bGridColumnType.Text, SnvBusiness.SinavlarBLL.DAL.FIELD_SINAVTARIHI, string.Empty, SnvBusiness.SinavlarBLL.DAL.FIELD_SINAVTARIHI, SnvBusiness.SinavlarBLL.DAL.FIELD_SINAVTARIHI, true, Unit.Percentage(20));
        bGridSinavlar.ColumnList.Add(bGridColumnType.Text, FIELD_SINAV_TURADI, string.Empty, FIELD_SINAV_TURADI, FIELD_SINAV_TURADI, true, Unit.Percentage(10));
        bGridSinavlar.ColumnList.Add(bGridColumnType.Text, FIELD_SINAV_SEVIYEKODU, string.Empty, FIELD_SINAV_SEVIYEKODU, FIELD_SINAV_SEVIYEKODU, true, Unit.Percentage(10));
        bGridSinavlar.ColumnList.Add(bGridColumnType.Text, SnvBusiness.SinavlarBLL.DAL.FIELD_SINAVKODU, string.Empty, SnvBusiness.SinavlarBLL.DAL.FIELD_SINAVKODU, SnvBusiness.SinavlarBLL.DAL.FIELD_SINAVKODU, true, Unit.Percentage(15));
        bGridSinavlar.ColumnList.Add(bGridColumnType.Text, SnvBusiness.SinavlarBLL.DAL.FIELD_SINAVACIKLAMASI, string.Empty, SnvBusiness.SinavlarBLL.DAL.FIELD_SINAVACIKLAMASI, SnvBusiness.SinavlarBLL.DAL.FIELD_SINAVACIKLAMASI, true, Unit.Percentage(25));
        bGridSinavlar.ColumnList.Add(bGridColumnType.Text, SnvBusiness.SinavlarBLL.DAL.FIELD_SINAVSURESI, string.Empty, SnvBusiness.SinavlarBLL.DAL.FIELD_SINAVSURESI, SnvBusiness.SinavlarBLL.DAL.FIELD_SINAVSURESI, true, Unit.Percentage(10));
        // The SinavID column is hidden but named as the selection key, so SelectedIDs holds exam
        // ids that are read in the Copy handler.
        bGridSinavlar.ColumnList.Add(bGridColumnType.Text, SnvBusiness.SinavlarBLL.DAL.FIELD_SINAVID, string.Empty, SnvBusiness.SinavlarBLL.DAL.FIELD_SINAVID, SnvBusiness.SinavlarBLL.DAL.FIELD_SINAVID, false, Unit.Percentage(0));
        bGridSinavlar.SelectedIDUniqueName = SnvBusiness.SinavlarBLL.DAL.FIELD_SINAVID;

        // ApplyColumns runs after all columns are added so that the full list is applied.
        bGridSinavlar.ApplyColumns();

        this.bGridSinavlar.NeedDataSource += new Telerik.WebControls.GridNeedDataSourceEventHandler(this.bGridSinavlar_NeedDataSource);
        placeHolder.Controls.Clear();
        placeHolder.Controls.Add(bGridSinavlar);
    }
    #endregion

    #region Grid_Events

    private void bGridSinavlar_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
    {
        // In select mode, all exams of the school, user and year are listed. In copy mode the list
        // is narrowed by exam type, the active exam and the level. For example, seviyeID "" with
        // sinavTurID "2" queries type 2 with the default level.
        if (sinavTurID == string.Empty)
        {
            bGridSinavlar.DataSource = new SnvBusiness.SinavlarBLL().Find(currentUser.OkulID, currentUser.Kullanici.UserID, currentUser.EgitimYili);
        }
        else
        {
            bGridSinavlar.DataSource = new SnvBusiness.SinavlarBLL().FindByOkulIdUserIdEgitimYiliSinavTuruSinavIdSeviyeId(currentUser.OkulID, currentUser.Kullanici.UserID,
                currentUser.EgitimYili, (SnvEnumeration.SinavTurleri)Convert.ToInt32(sinavTurID), currentUser.AktifSinavID, seviyeID == string.Empty ? default(GnlEnumeration.Seviyeler) : (GnlEnumeration.Seviyeler)Convert.ToInt32(seviyeID));
        }
    }

    #endregion

    protected void bActionBar_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Copy:
                // With no row selected, Copy does nothing.
                if (bGridSinavlar.SelectedIDs.Count > 0)
                {
                    if (sinavTurID == string.Empty)
                    {
                        // The startup script closes the window on the client once the page
                        // renders.
                        currentUser.AktifSinavID = bGridSinavlar.SelectedIDs[0].ToString();
                        string scriptRegister = "<script type=\"text/javascript\" language=\"javascript\">radCloseWindow();</script>";
                        Page.ClientScript.RegisterStartupScript(this.GetType(), "CLOSE_WINDOW", scriptRegister);
                    }
                    else if (chkKitapcikCevapAnahtari.Enabled || chkKurumlarOgrenciler.Enabled || chkOptikFormParametreleri.Enabled)
                    {
                        try
                        {
                            // Kaynak sınavdan hedef sınava seçimler doğrultusunda verilerin kopyalanması işlemi
                            new SnvBusiness.SinavlarBLL().Copy(bGridSinavlar.SelectedIDs[0].ToString(), currentUser.AktifSinavID,
                                chkKurumlarOgrenciler.Checked, chkKitapcikCevapAnahtari.Checked, chkOptikFormParametreleri.Checked);

                            // On success the user sees an alert with the resource text, and then
                            // the window closes.
                            string scriptRegister = "<script type=\"text/javascript\" language=\"javascript\">alert('" + ResourceManager.GetString("SinavSecimi_CopyOpSuccess") + "');radCloseWindow();</script>";
                            Page.ClientScript.RegisterStartupScript(this.GetType(), "CLOSE_WINDOW", scriptRegister);
                        }
                        catch (Exception exc)
                        {
                            // On failure the message is shown and the window stays open.
                            new bMessageBox(this).showMessage(new ExceptionManager(exc).Message);
                        }
                    }
                }
                break;

        }
    }
    #region Objects

    /// <summary>
    /// Set by createGrid during OnInit and null before it.
    /// </summary>
    private bGrid bGridSinavlar = null;

    #endregion
}
