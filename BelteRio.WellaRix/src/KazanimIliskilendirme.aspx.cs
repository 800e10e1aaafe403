/*
 * Lists the KazanimlarBLL records for the course and level reached from a course-pool id in the
 * query string, and lets the user add, edit, delete and keyword-search them in a grid. Page_Load
 * reads the query values into view-state properties and sets up the action bar. Each grid rebind
 * then runs grdKazanimlar_NeedDataSource, which turns DersHavuzuId into DersId and SeviyeId and
 * binds either the full list or the search result. The action bar handlers and LoadKazanim fill or
 * clear the edit boxes and KazanimId, and btnKaydet_Click saves using the DersId and SeviyeId
 * stored by the latest bind.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Telerik.WebControls;

using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business.Entities;
using BelteRio.KA.Business;


public partial class DesktopModules_KA_KazanimSecimi : PortalModuleControl
{
    #region Properties
    /// <summary>
    /// Kept in view state so it survives postbacks, with an empty string when never set. It is
    /// filled from the dhid query value and read only by the grid's data binding.
    /// </summary>
    private string DersHavuzuId
    {
        get
        {
            if (ViewState["DersHavuzuId"] == null)
            {
                return string.Empty;
            }
            else
            {
                return ViewState["DersHavuzuId"].ToString();
            }
        }
        set
        {
            ViewState["DersHavuzuId"] = value;
        }
    }
    /// <summary>
    /// Comes from kid on first load, is replaced by the selected row in LoadKazanim, and is cleared
    /// by New. When empty, btnKaydet_Click saves under a new Guid; otherwise the matching grid row
    /// is preselected on each bind.
    /// </summary>
    private string KazanimId
    {
        get
        {
            if (ViewState["KazanimId"] == null)
            {
                return string.Empty;
            }
            else
            {
                return ViewState["KazanimId"].ToString();
            }
        }
        set
        {
            ViewState["KazanimId"] = value;
        }
    }
    /// <summary>
    /// Written only in grdKazanimlar_NeedDataSource, so a save uses whatever the last grid bind
    /// stored.
    /// </summary>
    private string DersId
    {
        get
        {
            if (ViewState["DersId"] == null)
            {
                return string.Empty;
            }
            else
            {
                return ViewState["DersId"].ToString();
            }
        }
        set
        {
            ViewState["DersId"] = value;
        }
    }
    /// <summary>
    /// Also written only during grid binding, as the integer form of the level.
    /// </summary>
    private string SeviyeId
    {
        get
        {
            if (ViewState["SeviyeId"] == null)
            {
                return string.Empty;
            }
            else
            {
                return ViewState["SeviyeId"].ToString();
            }
        }
        set
        {
            ViewState["SeviyeId"] = value;
        }
    }
    /// <summary>
    /// Picks the keyword search over the full list in NeedDataSource. The search button sets it
    /// true, and it stays true for later rebinds until a fresh first load resets it.
    /// </summary>
    private bool IsArama
    {
        get
        {
            if (ViewState["IsArama"] == null)
            {
                return false;
            }
            else
            {
                return Convert.ToBoolean(ViewState["IsArama"]);
            }
        }
        set
        {
            ViewState["IsArama"] = value;
        }
    }
    /// <summary>
    /// Read from the isg query value. It decides whether a startup script calling divSureDisplay is
    /// registered.
    /// </summary>
    private bool IsSureGirilecek
    {
        get
        {
            if (ViewState["IsSureGirilecek"] == null)
            {
                return false;
            }
            else
            {
                return Convert.ToBoolean(ViewState["IsSureGirilecek"]);
            }
        }
        set
        {
            ViewState["IsSureGirilecek"] = value;
        }
    }
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        // Query values are read only on the first request; postbacks rely on view state and the
        // controls' own state.
        if (Page.IsPostBack) return;
        if (Request.QueryString["dhid"] != null)
        {
            this.DersHavuzuId = Request.QueryString["dhid"];
        }
        if (Request.QueryString["kid"] != null)
        {
            this.KazanimId = Request.QueryString["kid"];
        }
        if (Request.QueryString["isg"] != null)
        {
            // The value goes through Convert.ToInt32 first: isg=0 gives false, isg=1 or any other
            // integer gives true, and non-numeric text throws.
            this.IsSureGirilecek = Convert.ToBoolean(Convert.ToInt32(Request.QueryString["isg"]));
        }

        if (!this.IsSureGirilecek)
        {
            Page.ClientScript.RegisterStartupScript(GetType(), "SCRIPT", "<script type='text/javascript'>divSureDisplay();</script>");
        }

        if (Request.QueryString["sr"] != null && Request.QueryString["sr"] != "0")
        {
            // Dots become commas, so sr=1.5 shows as "1,5". An sr of "0" leaves the box unchanged.
            this.txtSure.Text = Request.QueryString["sr"].Replace(".", ",");
        }

        //..Buttons...
        this.actionBar.ButtonList.Add(ActionBarButtonType.Refresh);
        // The buttons are added in a fixed order, and the indexes below depend on it: 0 Refresh, 1
        // New, 2 Edit, 3 Delete, 4 Close.
        this.actionBar.ButtonList.Add(ActionBarButtonType.New);
        this.actionBar.ButtonList.Add(ActionBarButtonType.Edit);
        this.actionBar.ButtonList.Add(ActionBarButtonType.Delete);
        this.actionBar.ButtonList.Add(ActionBarButtonType.Close);
        // Refresh, Edit and Delete show a message and cancel the postback when no row is selected.
        // The server handlers rely on this when they read SelectedItems[0]. New has no such check.
        this.actionBar.ButtonList[0].ClientOnClick = "if(BGrid.MasterTableView.SelectedRows.length == 0)\n{ " + new bMessageBox(this).getInformationMessage("KazanimSecimi_LutfenKazanimSeciniz") + " return false;}else refresh();";
        this.actionBar.ButtonList[2].ClientOnClick = "if(BGrid.MasterTableView.SelectedRows.length == 0)\n{ " + new bMessageBox(this).getInformationMessage("KazanimSecimi_LutfenKazanimSeciniz") + " return false;}";
        this.actionBar.ButtonList[3].ClientOnClick = "if(BGrid.MasterTableView.SelectedRows.length == 0)\n{ " + new bMessageBox(this).getInformationMessage("KazanimSecimi_LutfenKazanimSeciniz") + " return false;}";
        // Returning false keeps Close purely client-side, with no postback.
        this.actionBar.ButtonList[4].ClientOnClick = "radCloseWindow();return false;";
        this.IsArama = false;
        // Rebind raises NeedDataSource, which loads the rows and preselects the one matching kid.
        this.grdKazanimlar.Rebind();
    }
    protected void actionBar_Click(ActionBarEventArgs e)
    {
        // The edit panel is hidden at the start of every action; only New, or an allowed Edit
        // through LoadKazanim, shows it again.
        this.divDuzenleme.Style.Add("display", "none");
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Delete:
                try
                {
                    GridDataItem dataItem = this.grdKazanimlar.SelectedItems[0] as GridDataItem;
                    // Rows flagged with FIELD_ISBILSA can be deleted only when
                    // currentUser.isWorkingFenrario is true.
                    if (Convert.ToBoolean(dataItem[KazanimlarBLL.DAL.FIELD_ISBILSA].Text) && !this.currentUser.isWorkingFenrario)
                    {
                        RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage("KazanimSecimi_FenrarioKazanimSilinemez"));
                        return;
                    }

                    // Any exception in this block, including one from the delete itself, falls
                    // through to the catch. The catch lists the records that still refer to this
                    // id.
                    BelteRio.KA.Business.KazanimlarBLL.Delete(grdKazanimlar.SelectedIDs[0].ToString());
                    this.grdKazanimlar.Rebind();
                }
                catch
                {
                    DataSet ds = BelteRio.KA.Business.KazanimlarBLL.FindForDelete(grdKazanimlar.SelectedIDs[0].ToString());
                    string message = ResourceManager.GetString("KazanimIliskilendirme_DeleteMSG") + "\\n";
                    // Each returned row adds a line "-> label-year-course-description". The
                    // escaped "\\n" becomes a newline inside the script string, and the field
                    // values are JavaScript-encoded because the message is emitted as script.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        DataRow row = ds.Tables[0].Rows[i];
                        message += "\\n-> ";
                        // A value of "1" selects the program label; any other value selects the
                        // question label.
                        if (row[BelteRio.KA.Business.KazanimlarBLL.DAL.SP_FIELD_OGRETIMPROGRAMI].ToString() == "1")
                        {
                            message += ResourceManager.GetString("KazanimIliskilendirme_OgretimProgrami");
                        }
                        else
                        {
                            message += ResourceManager.GetString("KazanimIliskilendirme_Soru");
                        }
                        message += "-" + HttpUtility.JavaScriptStringEncode(row[BelteRio.GNL.Business.EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID].ToString());
                        message += "-" + HttpUtility.JavaScriptStringEncode(row[BelteRio.GNL.Business.Entities.DersHavuzlariBLL.DAL.FIELD_DERSADI].ToString());
                        message += "-" + HttpUtility.JavaScriptStringEncode(row[BelteRio.KA.Business.DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString());
                    }
                    this.RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(message));
                }
                break;
            case ActionBarButtonType.Edit:
                GridDataItem dataItem2 = this.grdKazanimlar.SelectedItems[0] as GridDataItem;
                // Same rule as Delete: rows with FIELD_ISBILSA set are editable only while
                // currentUser.isWorkingFenrario is true.
                if (Convert.ToBoolean(dataItem2[KazanimlarBLL.DAL.FIELD_ISBILSA].Text) && !this.currentUser.isWorkingFenrario)
                {
                    RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage("KazanimSecimi_FenrarioKazanimDegistirilemez"));
                    return;
                }

                this.LoadKazanim();
                break;
            case ActionBarButtonType.New:
                this.divDuzenleme.Style.Add("display", "block");
                // Clearing the id makes the next save create a record under a new Guid instead of
                // reusing the last edited id.
                this.KazanimId = string.Empty;
                this.txtBeceri.Text = string.Empty;
                this.txtKazanim.Text = string.Empty;
                this.txtKazanimKodu.Text = string.Empty;
                break;
        }
    }
    protected void btnKaydet_Click(object sender, EventArgs e)
    {
        try
        {
            KazanimlarBLL kazanim = new KazanimlarBLL();
            // Example: after New, KazanimId is empty and a fresh Guid is used; after Edit, the
            // selected row's id is passed to Save.
            kazanim.KazanimID = this.KazanimId != string.Empty ? this.KazanimId : Guid.NewGuid().ToString();
            kazanim.KazanimAciklama = this.txtKazanim.Text;
            kazanim.KazanilanBeceri = this.txtBeceri.Text;
            kazanim.KazanimKodu = this.txtKazanimKodu.Text;
            kazanim.SeviyeID = this.SeviyeId;
            kazanim.DersID = this.DersId;
            // The flag comes from the user's FENRARIO role membership at save time.
            kazanim.IsFenrario = currentUser.Kullanici.isInRole(BelteRio.GNL.Enumeration.Roller.FENRARIO);
            kazanim.Save();
            this.grdKazanimlar.Rebind();
        }
        catch (Exception exp)
        {
            // Failures are shown through the ajax manager's response scripts instead of
            // propagating.
            RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(exp).Message));
        }
        // Runs after success and failure alike, so the edit panel always closes after a save
        // attempt.
        this.divDuzenleme.Style.Add("display", "none");
    }
    protected void btnAra_Click(object sender, EventArgs e)
    {
        this.IsArama = true;
        this.grdKazanimlar.Rebind();
    }
    protected void grdKazanimlar_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        try
        {
            DersHavuzlariBLL dersH = new DersHavuzlariBLL();
            // The course pool gives both a school course (and through it DersID) and a school
            // level (and through it Seviye). A failed lookup is caught below and shown as a
            // message.
            dersH.Get(this.DersHavuzuId);
            OkulDersleriBLL okulD = new OkulDersleriBLL();
            okulD.Get(dersH.OkulDersID);
            this.DersId = okulD.DersID;
            OkulSeviyeleriBLL okulS = new OkulSeviyeleriBLL();
            okulS.Get(dersH.OkulSeviyeID);
            // Stored as an integer string, so a Seviye of 5 becomes "5" for the next save.
            this.SeviyeId = Convert.ToInt32(okulS.Seviye).ToString();
            this.grdKazanimlar.DataSource = IsArama == false ? BelteRio.KA.Business.KazanimlarBLL.Find(okulD.DersID, okulS.Seviye)
                : BelteRio.KA.Business.KazanimlarBLL.FindByDersIDSeviyeIDKeyword(okulD.DersID, okulS.Seviye, txtAranacakKelime.Text);
            // The search box is emptied whenever the full list is shown. During a search it keeps
            // its text.
            if (IsArama == false || this.txtAranacakKelime.Text == string.Empty)
            {
                this.txtAranacakKelime.Text = "";
            }
        }
        catch (Exception exp)
        {
            RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(exp).Message));
        }
    }
    protected void grdKazanimlar_ItemDataBound(object sender, GridItemEventArgs e)
    {
        GridItem item = e.Item;
        // Header cells receive localized captions, and the method returns early because header
        // rows carry no id.
        if (item is GridHeaderItem)
        {
            (item as GridHeaderItem)[KazanimlarBLL.DAL.FIELD_KAZANIMKODU].Text = ResourceManager.GetString("KazanimSecimi_KazanimKodu");
            (item as GridHeaderItem)[KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA].Text = ResourceManager.GetString("KazanimSecimi_Kazanim");
            (item as GridHeaderItem)[KazanimlarBLL.DAL.FIELD_KAZANILANBECERI].Text = ResourceManager.GetString("KazanimSecimi_Beceri");
            return;
        }
        if (!(item is GridDataItem))
        {
            return;
        }
        // The cell text is compared with KazanimId fully lower-cased and fully upper-cased. A Guid
        // therefore matches in either case, but mixed-case text matches only when it equals one of
        // those forms.
        if ((item as GridDataItem)[KazanimlarBLL.DAL.FIELD_KAZANIMID].Text == KazanimId.ToLower() ||
            (item as GridDataItem)[KazanimlarBLL.DAL.FIELD_KAZANIMID].Text == KazanimId.ToUpper())
        {
            // Selection is set while binding, so the row from kid, or the one just edited, stays
            // selected after each rebind.
            item.Selected = true;
        }
    }
    #region Private Methods
    private void LoadKazanim()
    {
        this.divDuzenleme.Style.Add("display", "block");
        // Relies on the client-side check that a row is selected.
        GridDataItem dataItem = this.grdKazanimlar.SelectedItems[0] as GridDataItem;
        this.KazanimId = dataItem[KazanimlarBLL.DAL.FIELD_KAZANIMID].Text;
        // Empty cells render as "&nbsp;", which decodes to a non-breaking space and trims to
        // empty. The boxes are emptied first, and a text box is filled only when its cell has real
        // content, so an empty cell leaves its box empty.
        this.txtKazanimKodu.Text = string.Empty;
        this.txtKazanim.Text = string.Empty;
        this.txtBeceri.Text = string.Empty;
        if (this.Server.HtmlDecode(dataItem[KazanimlarBLL.DAL.FIELD_KAZANIMKODU].Text).Trim() != string.Empty)
        {
            this.txtKazanimKodu.Text = dataItem[KazanimlarBLL.DAL.FIELD_KAZANIMKODU].Text;
        }
        if (this.Server.HtmlDecode(dataItem[KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA].Text).Trim() != string.Empty)
        {
            this.txtKazanim.Text = dataItem[KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA].Text;
        }
        if (this.Server.HtmlDecode(dataItem[KazanimlarBLL.DAL.FIELD_KAZANILANBECERI].Text).Trim() != string.Empty)
        {
            this.txtBeceri.Text = dataItem[KazanimlarBLL.DAL.FIELD_KAZANILANBECERI].Text;
        }
    }
    /// <summary>
    /// Returns the position of a row whose id matches KazanimId in the bound DataSet. It returns -1
    /// when the data source is not a DataSet, has no tables, or holds no match.
    /// </summary>
    private int GetIndex()
    {
        int result = -1;
        if (this.grdKazanimlar.DataSource != null)
        {
            DataSet ds = this.grdKazanimlar.DataSource as DataSet;
            if (ds != null && ds.Tables.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Only the lower-cased KazanimId is compared with the raw stored value. A
                    // later match overwrites an earlier one, so the last matching index wins.
                    if (this.KazanimId.ToLower() == ds.Tables[0].Rows[i][KazanimlarBLL.DAL.FIELD_KAZANIMID].ToString())
                    {
                        result = i;
                    }
                }
            }
        }
        return result;
    }
    #endregion
}
