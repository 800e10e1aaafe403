/*
 * Code-behind for a user control that lists, searches, adds, edits and deletes Kazanim rows for
 * one course at one level. On the first request Page_Load builds the level tabs, then binds the
 * course list from the selected tab, which is why CreateSeviyeTabs must run before DerslerBind.
 * The grid pulls its data in grdKazanimNeedDataSource from the selected tab, the selected course
 * and, when IsArama is set, the search text. KazanimId and IsArama live in ViewState and carry the
 * current edit target and search mode across postbacks. The action bars route clicks to the edit,
 * save and delete helpers, and each of those rebinds the grid when it finishes.
 */
using System;
using System.Web;
using System.Data;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.KA.Business;
using BelteRio.IZL.Business;
using BelteRio.Web.ToolboxControls.Component;
using Telerik.WebControls;

/// <summary>
///This is User Control class represent ui for manage Kazanimlar .
///</summary>

public partial class UserControls_KazanimIliskilendirme : PortalModuleControl
{

    # region Properties

    /// <summary>
    /// Id that KazanimKaydet saves under, kept in ViewState; empty until ClearTextsKazanimID or
    /// KazanimDuzenle sets it.
    /// </summary>
    protected string KazanimId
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
        set { ViewState["KazanimId"] = value; }
    }

    /// <summary>
    /// True only after the search button is pressed; tab and course changes set it back to false so
    /// the grid shows the full list again.
    /// </summary>
    private bool IsArama
    {
        get
        {
            if (ViewState["IsArama"] == null)
            {
                return false;
            }

            return Convert.ToBoolean(ViewState["IsArama"]);
        }
        set { ViewState["IsArama"] = value; }
    }

    # endregion

    # region Private Events
    /// <summary>
    /// Runs on every request, including postbacks, while Page_Load returns early on postbacks, so
    /// the grid columns are applied either way.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        grdKazanim.ApplyColumns();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack)
        { return; }

        // List indexes follow the order of Add: actionBarIslem 0 is Insert; actionBarKazanim 0
        // New, 1 Edit, 2 Delete, 3 Back.
        actionBarIslem.ButtonList.Add(ActionBarButtonType.Insert);
        actionBarIslem.ButtonList.Add(ActionBarButtonType.Cancel);

        actionBarKazanim.ButtonList.Add(ActionBarButtonType.New);
        actionBarKazanim.ButtonList.Add(ActionBarButtonType.Edit);
        actionBarKazanim.ButtonList.Add(ActionBarButtonType.Delete);
        actionBarKazanim.ButtonList.Add(ActionBarButtonType.Back);

        actionBarKazanim.ButtonList[0].CausesValidation = false;
        actionBarKazanim.ButtonList[1].CausesValidation = false;
        actionBarKazanim.ButtonList[2].CausesValidation = false;
        actionBarKazanim.ButtonList[3].CausesValidation = false;

        // For users outside PortalAdministrators, Insert, New, Edit and Delete are disabled and
        // only Cancel and Back stay usable.
        if (!currentUser.Kullanici.isInRole(Roller.PortalAdministrators))
        {
            actionBarIslem.ButtonList[0].Enabled = false;
            actionBarKazanim.ButtonList[0].Enabled = false;
            actionBarKazanim.ButtonList[1].Enabled = false;
            actionBarKazanim.ButtonList[2].Enabled = false;
        }

        CreateSeviyeTabs();
        dhTabs.CausesValidation = false;

        bMessageBox messageBox = new bMessageBox(this);

        // 2. ButtonList duzenleme
        actionBarKazanim.ButtonList[1].ClientOnClick =
                "if(BGrid.MasterTableView.SelectedRows.length == 0 )\n{" +
                messageBox.getInformationMessage("KazanimSecimi_LutfenKazanimSeciniz") +
                " return false;}else {\n" + actionBarKazanim.ButtonList[1].ClientOnClick + "\n}";

        // 3. ButtonList duzenleme
        actionBarKazanim.ButtonList[2].ClientOnClick =
                "if(BGrid.MasterTableView.SelectedRows.length == 0 )\n{" +
                messageBox.getInformationMessage("KazanimSecimi_LutfenKazanimSeciniz") +
                " return false;}else {\n" + actionBarKazanim.ButtonList[2].ClientOnClick +
                messageBox.getConfirmMessage("Silme_Msg", "Silme_Hdr") + "\n}";

        // Starts each fresh page load in list mode rather than search mode.
        IsArama = false;

        DerslerBind();

        // Enter in the search box calls a client-side search function and returns false, so the
        // keypress does not submit the form.
        txtAranacakKelime.Attributes.Add("onkeypress", "if(event.keyCode==13){btnAraOnKeyPress(); return false; }");
    }

    /// <summary>
    /// Fills the course list for the school, the education year and the level of the selected tab,
    /// and puts a prompt item at index 0.
    /// </summary>
    private void DerslerBind()
    {
        ddlDersler.DataSource = DersHavuzlariBLL.FindForKazanimIliskilendirme(currentUser.OkulID, currentUser.EgitimYili, (Seviyeler)int.Parse(dhTabs.SelectedTab.Value));
        ddlDersler.DataBind();
        ddlDersler.Items.Insert(0, ResourceManager.GetString("OgretimProgramiSecme_DersSeciniz"));
        ddlDersler.SelectedIndex = 0;

        // With no courses, only the prompt remains and stays selected; otherwise the first real
        // course is chosen. For example, 3 courses give 4 items and index 1 is selected.
        if (ddlDersler.Items.Count <= 1)
        { return; }

        ddlDersler.SelectedIndex = 1;
    }

    protected void btnAra_Click(object sender, EventArgs e)
    {
        IsArama = true;
        grdKazanim.Rebind();
    }

    protected void grdKazanimNeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // The tab value holds the Seviyeler number as text, so it is cast back to the enum here.
        Seviyeler seviye = (Seviyeler)Convert.ToInt32(dhTabs.SelectedTab.Value);

        grdKazanim.DataSource = IsArama
                                ? KazanimlarBLL.FindByDersIDSeviyeIDKeyword(ddlDersler.SelectedValue, seviye, txtAranacakKelime.Text)
                                : KazanimlarBLL.Find(ddlDersler.SelectedValue, seviye);
    }

    private void CreateSeviyeTabs()
    {
        // Primary schools end at Ortaogretim_9; other school groups end at the school's
        // OgretimSuresi plus 10 in Seviyeler numbering.
        Seviyeler endTab = Seviyeler.Ortaogretim_9;

        if (currentUser.OkulGrubu != OkulGrup.Ilkogretim)
        {
            OkulBLL ent = new OkulBLL();
            ent.ConvertToEntity(OkulBLL.Get(currentUser.OkulID));
            endTab = (Seviyeler)(ent.OgretimSuresi + 10);
        }

        Seviyeler startTab = currentUser.OkulGrubu == OkulGrup.Ilkogretim ? Seviyeler.Ilkogretim_1 : Seviyeler.Ortaogretim_10;

        // The HazirlikKit license overrides both bounds, whatever the school group.
        if (currentUser.LisansTipi == LisansTipleri.HazirlikKit)
        {
            startTab = Seviyeler.Ilkogretim_2;
            endTab = Seviyeler.Lise_Hazirlik_Anasinifi_14;
        }
        // Adds one tab per enum value from start to end inclusive, labelled with the enum
        // description and valued with its number.
        for (Seviyeler i = startTab; i <= endTab; i++)
        {
            Tab t = new Tab(ResourceManager.GetEnumDescription(typeof(Seviyeler), i), Convert.ToInt32(i).ToString());
            dhTabs.Tabs.Add(t);
        }

        // The last tab is selected by default, so the course list and grid start at the highest
        // level.
        dhTabs.SelectedIndex = dhTabs.FindTabByValue(Convert.ToInt32(endTab).ToString()).Index;
    }

    protected void actionBarKazanim_Click(ActionBarEventArgs e)
    {
        // Hides the edit form first; only New and a permitted Edit show it again.
        divIslem.Style[HtmlTextWriterStyle.Display] = "none;";

        switch (e.Button.Type)
        {
            case ActionBarButtonType.New:
                {
                    KazanimYeni();
                    divIslem.Style[HtmlTextWriterStyle.Display] = "block;";
                    break;
                }
            case ActionBarButtonType.Edit:
                {
                    // SelectedItems[0] relies on the client script set in Page_Load, which stops
                    // the postback when no row is selected.
                    GridDataItem dataItem = (GridDataItem)grdKazanim.SelectedItems[0];

                    // Built-in outcomes can only be edited or deleted by a user with
                    // isWorkingFenrario.
                    if (Convert.ToBoolean(dataItem[KazanimlarBLL.DAL.FIELD_ISBILSA].Text) && !currentUser.isWorkingFenrario)
                    {
                        new bMessageBox(this).showMessage("KazanimIliskilendirme_FenrarioKazanimDegistirilemez");
                        break;
                    }

                    KazanimDuzenle();
                    break;
                }
            case ActionBarButtonType.Delete:
                {

                    // Same built-in check as Edit, but with its own message for deletion.
                    GridDataItem dataItem = (GridDataItem)grdKazanim.SelectedItems[0];

                    if (Convert.ToBoolean(dataItem[KazanimlarBLL.DAL.FIELD_ISBILSA].Text) && !currentUser.isWorkingFenrario)
                    {
                        new bMessageBox(this).showMessage("KazanimIliskilendirme_FenrarioKazanimSilinemez");
                        break;
                    }

                    KazanimSil();
                    break;
                }
            case ActionBarButtonType.Back:
                {
                    // The false argument lets the current request finish instead of ending it at
                    // the redirect.
                    Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default), false);
                    break;
                }
            default:
                {
                    grdKazanim.Rebind();
                    break;
                }
        }
    }

    protected void actionBarIslem_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Insert:
                {
                    KazanimKaydet();
                    break;
                }
            case ActionBarButtonType.Cancel:
                {
                    divIslem.Style[HtmlTextWriterStyle.Display] = "none;";
                    break;
                }

            default:
                break;
        }
    }

    /// <summary>
    /// Shows the form and loads it from the selected row. It sets a new GUID first, then replaces
    /// it with the row's id, so saving writes under the existing id.
    /// </summary>
    private void KazanimDuzenle()
    {
        divIslem.Style[HtmlTextWriterStyle.Display] = "block;";

        GridDataItem seciliRow = (GridDataItem)grdKazanim.SelectedItems[0];

        ClearTextsKazanimID();
        KazanimId = seciliRow[KazanimlarBLL.DAL.FIELD_KAZANIMID].Text;

        // Each cell is decoded and trimmed only for the emptiness test, so a cell holding just an
        // encoded blank leaves the box empty; a non-blank value is copied as the raw cell text.
        if (Server.HtmlDecode(seciliRow[KazanimlarBLL.DAL.FIELD_KAZANIMKODU].Text).Trim() != string.Empty)
        {
            txtKazanimKodu.Text = seciliRow[KazanimlarBLL.DAL.FIELD_KAZANIMKODU].Text;
        }

        if (Server.HtmlDecode(seciliRow[KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA].Text).Trim() != string.Empty)
        {
            txtKazanim.Text = seciliRow[KazanimlarBLL.DAL.FIELD_KAZANIMACIKLAMA].Text;
        }

        if (Server.HtmlDecode(seciliRow[KazanimlarBLL.DAL.FIELD_KAZANILANBECERI].Text).Trim() != string.Empty)
        {
            txtBeceri.Text = seciliRow[KazanimlarBLL.DAL.FIELD_KAZANILANBECERI].Text;
        }
    }

    /// <summary>
    /// Builds an entity from the current tab, the current course and the three text boxes, and
    /// saves it under KazanimId. Any failure is shown in a message box and the form stays hidden.
    /// </summary>
    private void KazanimKaydet()
    {
        divIslem.Style[HtmlTextWriterStyle.Display] = "none;";

        try
        {
            Seviyeler seviye = (Seviyeler)Convert.ToInt32(dhTabs.SelectedTab.Value);

            KazanimlarBLL ent = new KazanimlarBLL();
            ent.KazanimID = KazanimId;
            ent.DersID = ddlDersler.SelectedValue;
            ent.SeviyeID = Convert.ToInt32(seviye).ToString();
            ent.KazanimKodu = txtKazanimKodu.Text;
            ent.KazanimAciklama = txtKazanim.Text;
            ent.KazanilanBeceri = txtBeceri.Text;
            // The flag comes from the FenrarioAdministrators role, not from the row being edited.
            ent.IsFenrario = currentUser.Kullanici.isInRole(Roller.FenrarioAdministrators);

            ent.Save();

            grdKazanim.Rebind();
        }
        catch (Exception ex)
        {
            bMessageBox mesaj = new bMessageBox(this);
            mesaj.showMessage(new ExceptionManager(ex).Message);
        }
    }

    /// <summary>
    /// A new entry gets a fresh GUID in KazanimId and empty text boxes.
    /// </summary>
    private void KazanimYeni()
    {
        ClearTextsKazanimID();
    }

    private void KazanimSil()
    {
        // Decoded and trimmed so that a blank id cell counts as empty and nothing is deleted.
        KazanimId = Server.HtmlDecode(((GridDataItem)grdKazanim.SelectedItems[0])[KazanimlarBLL.DAL.FIELD_KAZANIMID].Text).Trim();

        if (KazanimId == string.Empty) { return; }

        try
        {
            KazanimlarBLL.Delete(KazanimId);
            ClearAndRebind();
        }
        catch
        {

            // When Delete throws, the rows returned by FindForDelete are listed in the message,
            // one line per row.
            DataSet ds = KazanimlarBLL.FindForDelete(KazanimId);
            // The double backslash puts a literal \n into the text handed to the client-side
            // message box.
            string message = ResourceManager.GetString("KazanimIliskilendirme_DeleteMSG") + "\\n";
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                message += "\\n-> ";
                // A column value of "1" labels the row as OgretimProgrami; any other value labels
                // it as Soru. Each line reads "-> label-year id-course name-node description".
                if (dr[KazanimlarBLL.DAL.SP_FIELD_OGRETIMPROGRAMI].ToString() == "1")
                {
                    message += ResourceManager.GetString("KazanimIliskilendirme_OgretimProgrami");
                }
                else
                {
                    message += ResourceManager.GetString("KazanimIliskilendirme_Soru");
                }
                message += "-" + dr[EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID].ToString();
                message += "-" + dr[DersHavuzlariBLL.DAL.FIELD_DERSADI].ToString();
                message += "-" + dr[DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString();
            }

            bMessageBox mesaj = new bMessageBox(this);
            mesaj.showMessage(message);

        }
    }

    protected void ddlDerslerSelectedIndexChanged(object sender, EventArgs e)
    {
        IsArama = false;
        ClearAndRebind();
    }

    /// <summary>
    /// The course list depends on the tab, so it is rebound before the grid.
    /// </summary>
    protected void dhTabs_TabClick(object sender, TabStripEventArgs e)
    {
        IsArama = false;
        DerslerBind();
        ClearAndRebind();
    }
    private void ClearAndRebind()
    {
        ClearTextsKazanimID();
        grdKazanim.Rebind();
    }

    /// <summary>
    /// Gives KazanimId a new GUID rather than clearing it, so a save after this call never reuses
    /// the previous id.
    /// </summary>
    private void ClearTextsKazanimID()
    {
        KazanimId = Guid.NewGuid().ToString();

        txtKazanimKodu.Text = string.Empty;
        txtKazanim.Text = string.Empty;
        txtBeceri.Text = string.Empty;
    }

    # endregion
}
