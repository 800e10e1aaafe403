/*
 * A portal module lists the users in the current institution who hold the exam-duty role, in a
 * grid built in code, and edits one of them in a form panel that client-side setDivVisible scripts
 * show and hide. The grid is created in OnInit and fetches rows through NeedDataSource whenever
 * Rebind runs. Edit loads the selected user and the linked person into the form, New clears it,
 * and Save combines person, user and role objects into one GorevlilerBLL save. UserId and KisiId
 * in view state carry the edited record across postbacks, and AJAX requests "TCK" and "UN" reject
 * identity numbers or user names already in use.
 */
using System;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;

public class DesktopModules_Sinav_GorevliTanimlari : PortalModuleControl
{
    /// <summary>
    /// Unique name of the row-number column; its cells are filled in GrdGorevlilerItemDataBound,
    /// not from data.
    /// </summary>
    private const string SiraValue = "Sira";
    private const string HeaderSira = "#";
    private const string HeaderTckimlikno = "GorevliTanimlari_TCKimlikNo";
    private const string HeaderKullaniciadi = "GorevliTanimlari_KullaniciAdi";
    private const string HeaderAdi = "GorevliTanimlari_Adi";
    private const string HeaderSoyadi = "GorevliTanimlari_Soyadi"; 
    private const string HeaderEposta = "GorevliTanimlari_EPosta";
   
    /// <summary>
    /// Private, not markup-declared: the grid exists only because CreateSinavGorevlileriGrid builds
    /// it and adds it to pnlGorevliler.
    /// </summary>
    private bGrid GrdGorevliler;

    protected System.Web.UI.WebControls.Panel pnlGorevliler;
    protected bActionBar actionBar;
    protected System.Web.UI.HtmlControls.HtmlGenericControl divKullanici;
    protected bLegendLabel lLblKisiselBilgiler;
    protected bLabel lblCinsiyeti;
    protected bDropDownList ddlCinsiyeti;
    protected bLabel lblAdi;
    protected bTextBox txtAdi;
    protected bRequiredFieldValidator rfvAdi;
    protected bLabel lblSoyadi;
    protected bTextBox txtSoyadi;
    protected bRequiredFieldValidator rfvSoyadi;
    protected bLabel lblTCKimlikNo;
    protected bTextBox txtTCKimlikNo;
    protected bRequiredFieldValidator rfvTCKimlikNo;
    protected bLabel lblEPostaNo;
    protected bTextBox txtEPosta;
    protected bRequiredFieldValidator rfvEPosta;
    protected bLabel lblYasamiyor;
    protected bCheckBox chkYasamiyor;
    protected bLegendLabel lLblKullaniciBilgileri;
    protected bLabel lblKullaniciAdi;
    protected bTextBox txtKullaniciAdi;
    protected bRequiredFieldValidator rfvKullaniciAdi;
    protected bLabel lblSifre;
    protected bTextBox txtSifre;
    protected bRequiredFieldValidator rfvSifre;
    protected bLabel lblHatirlatmaSorusu;
    protected bTextBox txtHatirlatmaSorusu;
    protected bLabel lblHatirlatmaSorusuCevabi;
    protected bTextBox txtHatirlatmaSorusuCevabi;
    protected bLabel lblAktifMi;
    protected bCheckBox chkAktifMi;
    protected bLabel lblKayitTarihi;
    protected bDateTimePicker dtpKayitTarihi;
    protected bRequiredFieldValidator rfvKayitTarihi;
    protected bActionBar actionBarKullanici;
    protected Telerik.WebControls.RadAjaxManager RAM;
    protected bWindow BWindow;

    /// <summary>
    /// Kept in ViewState so it survives postbacks; returns an empty string, not null, when unset,
    /// and the comparisons in RAM_AjaxRequest rely on that for new records.
    /// </summary>
    private string UserId
    {
        get
        {
            if (ViewState["UserId"] == null)
                return string.Empty;
            return ViewState["UserId"].ToString();
        }
        set { ViewState["UserId"] = value; }
    }

    /// <summary>
    /// Person record id of the edited user, set by LoadGorevli and by the result of SaveGorevli,
    /// emptied by ClearAllInputs.
    /// </summary>
    private string KisiId
    {
        get
        {
            if (ViewState["KisiId"] == null)
                return string.Empty;
            return ViewState["KisiId"].ToString();
        }
        set { ViewState["KisiId"] = value; }
    }

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // The grid is created during Init so that, being a dynamic control, it takes part in view
        // state restoration and postback event dispatch; created later, its selection would not be
        // available to the action bar handlers.
        CreateSinavGorevlileriGrid();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Button setup and the first bind run only on the initial request; postbacks go straight
        // to the event handlers.
        if (Page.IsPostBack)
            return;


        actionBar.ButtonList.Add(ActionBarButtonType.Edit);
        actionBar.ButtonList.Add(ActionBarButtonType.New);
        actionBar.ButtonList.Add(ActionBarButtonType.Custom, "GorevliTanimlari_Öğretmenler");
        actionBar.ButtonList.Add(ActionBarButtonType.Delete);
        actionBar.ButtonList.Add(ActionBarButtonType.Close);
        // Indexes follow the add order: 0 Edit, 1 New, 2 the custom teachers button, 3 Delete, 4
        // Close. None of them validates, so the form's required-field validators cannot block grid
        // actions.
        actionBar.ButtonList[0].CausesValidation = false;
        actionBar.ButtonList[1].CausesValidation = false;
        actionBar.ButtonList[2].CausesValidation = false;
        actionBar.ButtonList[3].CausesValidation = false;
        actionBar.ButtonList[4].CausesValidation = false;

        bMessageBox message = new bMessageBox(this);
        // Edit and Delete are stopped in the browser when no row is selected, so the server
        // handlers can read SelectedIDs[0].
        actionBar.ButtonList[0].ClientOnClick = "if(SelectedRowsCount() == 0)\n{" + message.getInformationMessage("GorevliTanimlari_GorevliSecimiMsg") + " return false;}";
        // The custom button only opens a selection window in the browser; actionBar_Click has no
        // case for it.
        actionBar.ButtonList[2].ClientOnClick = "showWindow('" + redirect.URLbWindow(Redirect.Sinavlar.Menu_SinavYonetimi_OgretmenSinavGorevlisiSecimi) + "');";
        actionBar.ButtonList[3].ClientOnClick = "if(SelectedRowsCount() == 0)\n{" + message.getInformationMessage("GorevliTanimlari_GorevliSecimiMsg") + " return false;}";

        actionBarKullanici.ButtonList.Add(ActionBarButtonType.Save);
        actionBarKullanici.ButtonList.Add(ActionBarButtonType.Cancel);


        // Default date for a new record; ClearAllInputs does not reset it, so New after Edit keeps
        // the edited user's date.
        dtpKayitTarihi.SelectedDate = DateTime.Today;
        LoadDropDownLists();

        // Triggers GrdGorevlilerNeedDataSource for the first load.
        GrdGorevliler.Rebind();
    }

    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Edit:
                {
                    // Only the first selected ID is used. UserId must be set before LoadGorevli,
                    // which reads it.
                    UserId = GrdGorevliler.SelectedIDs[0].ToString();
                    RAM.ResponseScripts.Add("setDivVisible(true);");
                    LoadGorevli();
                }
                break;

            case ActionBarButtonType.New:
                {
                    RAM.ResponseScripts.Add("setDivVisible(true);");
                    // Emptying UserId and KisiId makes the next Save start from no existing
                    // record.
                    ClearAllInputs();
                }
                break;

            case ActionBarButtonType.Delete:
                {
                    // Removes only the exam-duty role link for the selected user; the grid is
                    // rebound only when that succeeds.
                    if (!DeletePortalUserRole())
                    {
                        bMessageBox message = new bMessageBox(this);
                        RAM.ResponseScripts.Add(message.getInformationMessage("GorevliTanimlari_GorevliSilinemediMsg"));
                    }
                    else
                        GrdGorevliler.Rebind();
                }
                break;

            case ActionBarButtonType.Close:
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
        }
    }

    protected void actionBarKullanici_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Save:
                {
                    // SaveGorevli returns the saved person id, and an empty id is treated as
                    // failure. The form stays open after a successful save.
                    if (SaveGorevli() != string.Empty)
                        GrdGorevliler.Rebind();
                    else
                    {
                        
                    bMessageBox message = new bMessageBox(this);
                    RAM.ResponseScripts.Add(message.getInformationMessage("GorevliTanimlari_SaveFailed"));                   

                    }
                        
                }
                break;

            case ActionBarButtonType.Cancel:
                // Only hides the panel; inputs, UserId and KisiId remain until the next Edit or
                // New.
                RAM.ResponseScripts.Add("setDivVisible(false);");
                break;
        }
    }

    protected void GrdGorevlilerItemDataBound(object sender, Telerik.WebControls.GridItemEventArgs e)
    {
        if (!(e.Item is Telerik.WebControls.GridDataItem)) return;

        Telerik.WebControls.GridDataItem item = (Telerik.WebControls.GridDataItem)e.Item;
        // Numbers rows by the count of items already in the grid when this row binds, so with two
        // rows bound earlier the third row shows 3.
        item[SiraValue].Text = (GrdGorevliler.Items.Count + 1).ToString();
    }

    protected void GrdGorevlilerNeedDataSource(object sender, Telerik.WebControls.GridNeedDataSourceEventArgs e)
    {
        // Queried again on each Rebind, filtered by the current user's KurumID and the exam-duty
        // role.
        GrdGorevliler.DataSource =
            PortalUsersBLL.Find_ByKurumIDRoleID(currentUser.KurumID, Roller.SinavGorevlisi);
    }

    protected void RAM_AjaxRequest(object sender, Telerik.WebControls.AjaxRequestEventArgs e)
    {
        // Arguments other than "TCK" and "UN" are ignored.
        switch (e.Argument)
        {
            case "TCK":
                {
                    // An empty field skips the lookup.
                    if (txtTCKimlikNo.Text.Trim() == string.Empty)
                        return;

                    // Convert.ToInt64 throws on text that is not a number; nothing here catches
                    // it.
                    KisilerBLL objKisilerBLL = KisilerBLL.FindByTcKimlikNo(Convert.ToInt64(txtTCKimlikNo.Text.Trim()));

                    // The number comparison confirms that the lookup actually matched the input,
                    // and the KisiId check lets the person being edited keep their own number:
                    // re-entering their number finds their own KisiID and raises no message.
                    if (objKisilerBLL.TCKimlikNo == Convert.ToInt64(txtTCKimlikNo.Text.Trim())
                        && KisiId != objKisilerBLL.KisiID)
                    {
                        new bMessageBox(this).showMessage(ResourceManager.GetString("Ogretmen_KimlikNoExist"));
                        // The duplicate is cleared and the field refocused so it cannot be saved.
                        txtTCKimlikNo.Text = string.Empty;
                        txtTCKimlikNo.Focus();
                    }

                    break;
                }

            case "UN":
                {
                    if (txtKullaniciAdi.Text.Trim() == string.Empty)
                        return;

                    // This lookup uses RealKurumID, while the grid lists users by KurumID.
                    DataRow objDataRow = PortalUsersBLL.Get_ByKurumIDUserName(currentUser.RealKurumID,
                            txtKullaniciAdi.Text.Trim());

                    // A null row means no such user name. A new record has an empty UserId, so any
                    // match is reported as a duplicate, while an edited user may keep their own
                    // name.
                    if (objDataRow != null && objDataRow[PortalUsersBLL.DAL.FIELD_USERNAME].ToString() == txtKullaniciAdi.Text.Trim()
                        && UserId != objDataRow[PortalUsersBLL.DAL.FIELD_USERID].ToString())
                    {
                        new bMessageBox(this).showMessage(ResourceManager.GetString("Ogretmen_KullaniciAdiExist"));
                        txtKullaniciAdi.Text = string.Empty;
                        txtKullaniciAdi.Focus();
                    }

                    break;
                }
        }
    }

    private void CreateSinavGorevlileriGrid()
    {
        GrdGorevliler = new bGrid();
        GrdGorevliler.ID = "GRD_GRV";
        GrdGorevliler.MasterTableView.ID = "GRD_GRV_MTV";

        GrdGorevliler.Width = System.Web.UI.WebControls.Unit.Percentage(98);
        GrdGorevliler.MasterTableView.Width = System.Web.UI.WebControls.Unit.Percentage(100);
        GrdGorevliler.AllowPaging = false;
        GrdGorevliler.MasterTableView.AllowPaging = false;
        GrdGorevliler.AllowSorting = false;

        // Widths of the six visible columns add up to 100 percent: 8+16+14+24+20+18.
        GrdGorevliler.ColumnList.Add(bGridColumnType.Standart, HeaderSira, SiraValue, "", SiraValue, true, System.Web.UI.WebControls.Unit.Percentage(8));
        GrdGorevliler.ColumnList.Add(bGridColumnType.Standart, HeaderKullaniciadi, "", PortalUsersBLL.DAL.FIELD_USERNAME, PortalUsersBLL.DAL.FIELD_USERNAME, true, System.Web.UI.WebControls.Unit.Percentage(16));
        GrdGorevliler.ColumnList.Add(bGridColumnType.Standart, HeaderTckimlikno, "", KisilerBLL.DAL.FIELD_TCKIMLIKNO, KisilerBLL.DAL.FIELD_TCKIMLIKNO, true, System.Web.UI.WebControls.Unit.Percentage(14));
        GrdGorevliler.ColumnList.Add(bGridColumnType.Standart, HeaderAdi, "", KisilerBLL.DAL.FIELD_ADI, KisilerBLL.DAL.FIELD_ADI, true, System.Web.UI.WebControls.Unit.Percentage(24));
        GrdGorevliler.ColumnList.Add(bGridColumnType.Standart, HeaderSoyadi, "", KisilerBLL.DAL.FIELD_SOYADI, KisilerBLL.DAL.FIELD_SOYADI, true, System.Web.UI.WebControls.Unit.Percentage(20));
        GrdGorevliler.ColumnList.Add(bGridColumnType.Standart, HeaderEposta, "", KisilerBLL.DAL.FIELD_EPOSTA, KisilerBLL.DAL.FIELD_EPOSTA, true, System.Web.UI.WebControls.Unit.Percentage(18));
        // Carries the user ID. SelectedIDUniqueName points to it, so SelectedIDs yields the user
        // IDs that Edit and Delete use.
        GrdGorevliler.ColumnList.Add(bGridColumnType.Standart, "", "", PortalUsersBLL.DAL.FIELD_USERID, PortalUsersBLL.DAL.FIELD_USERID, true, false);
        
        GrdGorevliler.SelectedIDUniqueName = PortalUsersBLL.DAL.FIELD_USERID;
        // Applied after all columns and the selection key are set.
        GrdGorevliler.ApplyColumns();

        GrdGorevliler.ClientSettings.ClientEvents.OnGridCreated = "GridCreated";

        GrdGorevliler.ItemDataBound += new Telerik.WebControls.GridItemEventHandler(GrdGorevlilerItemDataBound);
        GrdGorevliler.NeedDataSource += new Telerik.WebControls.GridNeedDataSourceEventHandler(GrdGorevlilerNeedDataSource);

        // Clearing first keeps the panel from holding more than one grid instance.
        pnlGorevliler.Controls.Clear();
        pnlGorevliler.Controls.Add(GrdGorevliler);
    }

    private void LoadDropDownLists()
    {
        // Gender choices come from the Cinsiyet enum; LoadGorevli selects by the stored
        // CinsiyetID.
        ddlCinsiyeti.DataSourceEnum = typeof(Cinsiyet);
        
    }

    #region Sınav Görevlileri CRUD
    /// <summary>
    /// Any exception is swallowed and reported as false, which makes the caller show the failure
    /// message; the exception detail is lost.
    /// </summary>
    private bool DeletePortalUserRole()
    {
        try
        {
            PortalRolesBLL objPortalRolesBLL = new PortalRolesBLL();
            objPortalRolesBLL.UserID = GrdGorevliler.SelectedIDs[0].ToString();
            objPortalRolesBLL.RoleID = Convert.ToInt32(Roller.SinavGorevlisi);

            objPortalRolesBLL.Delete();

            return true;
        }
        catch
        {
            return false;
        }
    }

    private void LoadGorevli()
    {
        PortalUsersBLL objBLLPortalUsers = new PortalUsersBLL();
        // The user is loaded by UserId first because the person record is reached only through the
        // user's KisiID.
        objBLLPortalUsers.ConvertToEntity(PortalUsersBLL.Get(UserId));

        KisilerBLL objBLLKisiler = new KisilerBLL();
        objBLLKisiler.ConvertToEntity(objBLLKisiler.Get(objBLLPortalUsers.KisiID));

        
        ddlCinsiyeti.SelectedValue = objBLLKisiler.CinsiyetID.ToString();
        txtAdi.Text = objBLLKisiler.Adi;
        txtSoyadi.Text = objBLLKisiler.Soyadi;
        txtTCKimlikNo.Text = objBLLKisiler.TCKimlikNo.ToString();
        txtEPosta.Text = objBLLKisiler.EPosta;
        chkYasamiyor.Checked = objBLLKisiler.Yasamiyor;
        // Stored so the TCK duplicate check and SaveGorevli refer to this person.
        KisiId = objBLLKisiler.KisiID;

        txtKullaniciAdi.Text = objBLLPortalUsers.UserName;
        
        // A stored password is never shown. Removing the value attribute and disabling its
        // validator lets the form be saved with an empty password, which SaveGorevli then treats
        // as keep the stored one.
        if (objBLLPortalUsers.Password != string.Empty)
        {
            txtSifre.Attributes.Remove("value");
            rfvSifre.Enabled = false;
        }

        txtHatirlatmaSorusu.Text = objBLLPortalUsers.Soru;

        // Same handling for the stored reminder answer, which has no validator.
        if (objBLLPortalUsers.Cevap != string.Empty)
        {
            txtHatirlatmaSorusuCevabi.Attributes.Remove("value");
        }

        chkAktifMi.Checked = objBLLPortalUsers.IsActive;
        dtpKayitTarihi.SelectedDate = objBLLPortalUsers.KayitTarihi;
    }

    private string SaveGorevli()
    {
        // Person fields come from the form, and KisiId decides which person record is meant.
        KisilerBLL objKisilerBLL = new KisilerBLL();
        objKisilerBLL.Adi = txtAdi.Text;
        // The Int32 and Int64 conversions here throw on empty or non-numeric input and are not
        // caught in this method.
        objKisilerBLL.CinsiyetID = Convert.ToInt32(ddlCinsiyeti.SelectedValue);
        objKisilerBLL.EPosta = txtEPosta.Text;
        objKisilerBLL.KisiID = KisiId;
        objKisilerBLL.Soyadi = txtSoyadi.Text;
        objKisilerBLL.TCKimlikNo = Convert.ToInt64(txtTCKimlikNo.Text);
        objKisilerBLL.Yasamiyor = chkYasamiyor.Checked;

        PortalUsersBLL objPortalUsersBLL = new PortalUsersBLL();
        // The existing user is loaded first so that the stored Password and Cevap survive when
        // their fields are left empty.
        objPortalUsersBLL.ConvertToEntity(PortalUsersBLL.Get(UserId));
        objPortalUsersBLL.Adi = txtAdi.Text;
        objPortalUsersBLL.IsActive = chkAktifMi.Checked;
        objPortalUsersBLL.KayitTarihi = dtpKayitTarihi.SelectedDate.Value;
        objPortalUsersBLL.KisiID = objKisilerBLL.KisiID;
        objPortalUsersBLL.KullaniciTurID = KullaniciTuru.SinavGorevlisi;
        objPortalUsersBLL.KullaniciTuruAciklama = string.Empty;
        objPortalUsersBLL.KurumID = currentUser.KurumID;
        objPortalUsersBLL.UserID = UserId;
        objPortalUsersBLL.Soru = txtHatirlatmaSorusu.Text;

        // A new answer is encrypted when one was typed or when none is stored, so a new record
        // with an empty field stores an encrypted empty string. If encryption throws, the plain
        // text is stored instead. When editing with the field empty and an answer already stored,
        // the condition is false and the stored value stays.
        if (txtHatirlatmaSorusuCevabi.Text != string.Empty || string.IsNullOrEmpty(objPortalUsersBLL.Cevap))
        {
            try
            {
                objPortalUsersBLL.Cevap = PortalSecurity.Encrypt(txtHatirlatmaSorusuCevabi.Text);
            }
            catch
            {
                objPortalUsersBLL.Cevap = txtHatirlatmaSorusuCevabi.Text;
            }
        }

        objPortalUsersBLL.UserName = txtKullaniciAdi.Text;

        // Same rule as the answer. For new records rfvSifre is enabled by ClearAllInputs, so an
        // empty password is normally stopped by the validator before reaching here.
        if (txtSifre.Text != string.Empty || string.IsNullOrEmpty(objPortalUsersBLL.Password))
        {
            try
            {
                objPortalUsersBLL.Password = PortalSecurity.Encrypt(txtSifre.Text);
            }
            catch
            {
                objPortalUsersBLL.Password = txtSifre.Text;
            }
        }

        // Role link marking the user as exam duty; UserRoleID is left empty for the save to
        // handle.
        PortalRolesBLL objPortalRolesBLL = new PortalRolesBLL();
        objPortalRolesBLL.RoleID = Convert.ToInt32(Roller.SinavGorevlisi);
        objPortalRolesBLL.Selected = true;
        objPortalRolesBLL.UserID = UserId;
        objPortalRolesBLL.UserRoleID = string.Empty;

        GorevlilerBLL objGorevlilerBLL = new GorevlilerBLL();
        objGorevlilerBLL.KisilerBLL = objKisilerBLL;
        objGorevlilerBLL.PortalRolesBLL.UserPortalRoles.Add(objPortalRolesBLL);
        objGorevlilerBLL.PortalUsersBLL = objPortalUsersBLL;

        // save returns the person id. UserId is read back from the user object afterwards, so
        // later saves from the same form use whatever id the save left there.
        KisiId = objGorevlilerBLL.save();
        UserId = objPortalUsersBLL.UserID;
        return KisiId;
    }

    /// <summary>
    /// Resets the form for a new record. Gender and the registration date keep their previous
    /// values.
    /// </summary>
    private void ClearAllInputs()
    {
        UserId = string.Empty;
        KisiId = string.Empty;

        txtAdi.Text = string.Empty;
        txtSoyadi.Text = string.Empty;
        txtTCKimlikNo.Text = string.Empty;
        txtEPosta.Text = string.Empty;
        
        chkYasamiyor.Checked = false;

        txtKullaniciAdi.Text = string.Empty;
        txtSifre.Text = string.Empty;
        // The value attributes are emptied as well as Text, to drop any value still carried in the
        // markup, and the password becomes required again for a new user.
        txtSifre.Attributes["value"] = string.Empty;
        rfvSifre.Enabled = true;
        txtHatirlatmaSorusu.Text = string.Empty;
        txtHatirlatmaSorusuCevabi.Text = string.Empty;
        txtHatirlatmaSorusuCevabi.Attributes["value"] = string.Empty;
        chkAktifMi.Checked = false;
    }
    #endregion
}
