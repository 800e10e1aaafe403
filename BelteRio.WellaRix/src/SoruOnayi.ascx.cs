/*
 * A web module for approving or returning a question. On first load it stores the question and
 * commission member IDs from the query string in view state. It then loads the question display
 * control, shows the node path, sets up the correct-answer dropdown for the question type and
 * fills ten similarity-band links. Both action bar handlers call SoruOnayla, which saves an
 * approval record and transfers the question inside one database transaction. It then sends a
 * message and a window-close script through the Ajax manager.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.KA.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using BelteRio.Web.ToolboxControls.Component;

public partial class DesktopModules_SB_SoruOnayi : PortalModuleControl
{
    protected HiddenField hdnCokluOrtamURL;
    protected DesktopModules_SB_SoruGoster SoruGoster;
    protected bLabel lblFullDugumName;
    protected bDropDownList ddlSoruDogruCevaplari;
    protected bTextBox txtIslemAciklamasi;
    protected bCheckBox bcheckbox_moveSoru;
    protected Telerik.WebControls.RadAjaxManager RAM;
    protected string SoruID
    {
        // There is no null check here, unlike KomisyonUyeID, so reading this before Page_Load has
        // stored it on the first load throws.
        get { return ViewState["SoruID"].ToString(); }
        set { ViewState["SoruID"] = value; }
    }

    private string KomisyonUyeID
    {
        get { return ViewState["KomisyonUyeID"] != null ? ViewState["KomisyonUyeID"].ToString() : string.Empty; }
        set { ViewState["KomisyonUyeID"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            hdnCokluOrtamURL.Value = redirect.URLbWindow(Redirect.SoruBankasi.Menu_CokluOrtamGostericisi);
            // The "sid" and "kuid" query parameters must be present; ToString on a missing value
            // throws.
            SoruID = Request.QueryString["sid"].ToString();
            KomisyonUyeID = Request.QueryString["kuid"].ToString();
            // The ID is set before load, and the switch and dropdown selection below read soruTuru
            // and DogruCevap after that call.
            SoruGoster.SoruID = SoruID;
            SoruGoster.load();

            SorularBLL sorular = new SorularBLL();
            sorular.GetByID(SoruID);
            lblFullDugumName.Text = new DugumBLL().GetFullDugumName(sorular.DugumID);

            switch (SoruGoster.soruTuru)
            {
                case SoruTurleri.CoktanSecmeli:
                    // For multiple-choice questions, the answer categories depend on the current
                    // user's school group.
                    ddlSoruDogruCevaplari.EnumCategory = base.currentUser.OkulGrubu == OkulGrup.KurumsalOkulKurumu ? ResourceManager.GetEnumCategory(typeof(Seviyeler), Seviyeler.JetPROG) : ResourceManager.GetEnumCategory(typeof(Seviyeler), Seviyeler.LYS);                    
                    ddlSoruDogruCevaplari.DataSourceEnumCategory = typeof(SoruDogruCevaplari);
                    break;
                case SoruTurleri.DogruYanlis:
                    ddlSoruDogruCevaplari.EnumCategory = ResourceManager.GetEnumCategory(typeof(SoruDogruCevaplari), SoruDogruCevaplari.DogruYanlis);
                    ddlSoruDogruCevaplari.DataSourceEnumCategory = typeof(SoruDogruCevaplari);
                    break;
                case SoruTurleri.CokluSecmeli:
                    ddlSoruDogruCevaplari.EnumCategory = ResourceManager.GetEnumCategory(typeof(SoruDogruCevaplari), SoruDogruCevaplari.CokluSecmeli);
                    ddlSoruDogruCevaplari.DataSourceEnumCategory = typeof(SoruDogruCevaplari);
                    break;
            }

            // Only single-answer types get a preselected answer; CokluSecmeli is given its
            // categories but nothing is selected.
            if (SoruGoster.soruTuru == SoruTurleri.CoktanSecmeli || SoruGoster.soruTuru == SoruTurleri.DogruYanlis)
            {
                ddlSoruDogruCevaplari.SelectedValueInt32 = (int)SoruGoster.DogruCevap;
            }

            bMessageBox mb = new bMessageBox(this);

            loadSoruBenzerlikleri();
        }

        //--------- TXT BOX MULTILINE KARAKTER SAYISI DURUMU ----------//
        string scriptLength = "function isMaxLength(txtBox) {";
        scriptLength += " if(txtBox) { ";
        scriptLength += "     return ( txtBox.value.length <=" + 100 + ");";
        scriptLength += " }";
        scriptLength += "}";

        // A false result from isMaxLength cancels the keypress, which limits the note on the
        // client side; the server truncates it again on save.
        txtIslemAciklamasi.Attributes.Add("onkeypress", "return isMaxLength(this);");

        // This runs on every request, postbacks included, because it sits outside the IsPostBack
        // block; the type and key pair registers the block only once per page.
        Page.ClientScript.RegisterClientScriptBlock(GetType(), "txtLength", scriptLength, true);
    }

    protected void abIade_Click(ActionBarEventArgs e)
    {
        ActionBarButtonType type = e.Button.Type;
        // Only the Cancel button acts here, and it returns the question rather than approving it.
        if (type == ActionBarButtonType.Cancel)
        {
            SoruOnayla(false);
        }
    }

    protected void actionBar_Click(ActionBarEventArgs e)
    {
        ActionBarButtonType type = e.Button.Type;
        // Only the Save button approves; other button types are ignored.
        if (type == ActionBarButtonType.Save)
        {
            SoruOnayla(true);
        }
    }

    private void loadSoruBenzerlikleri()
    {
        int derece1 = 0, derece2 = 0;

        SoruBaglantiAgirliklariBLL sb = new SoruBaglantiAgirliklariBLL();
        // Similarity weights are saved for the question before the counts per band are queried, so
        // the counts reflect that save.
        sb.Save(SoruID);

        System.Data.DataSet ds = new SoruBaglantiAgirliklariBLL().FindSoruBenzerlikOranlarinaGoreSoruSayilari(SoruID);

        int derece = 0;

        for (int i = 1; i <= 10; i++)
        {
            // These lines build the band bounds; for example, i=1 gives 90-100 and i=10 gives
            // 0-10.
            derece2 = 100 - ((i - 1) * 10);
            derece1 = derece2 - 10;

            // When the result has no table or no row, the link shows a count of 0.
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                    derece = Convert.ToInt32(ds.Tables[0].Rows[0][SoruBaglantiAgirliklariBLL.DAL.SP_FIELD_DERECE + i.ToString()].ToString());
                else
                    derece = 0;
            }
            else
                derece = 0;

            // A link control with the ID bLinkButtonYuzde_1 through bLinkButtonYuzde_10 must exist
            // for each band, or the cast result is null.
            bLinkButton bLinkButtonYuzde = (bLinkButton)this.FindControl("bLinkButtonYuzde_" + i.ToString());
            bLinkButtonYuzde.Text = "%" + derece1 + "-" + derece2 + " " + ResourceManager.GetString("SoruOnayi_Benzerlik") + " (" + derece.ToString() + " " + ResourceManager.GetString("SoruOnayi_AdetSoru") + ")";
            // The weight parameter runs opposite to i, so i=1 passes 9 and i=10 passes 0.
            string url = redirect.URLbWindow(Redirect.SoruBankasi.Menu_OnaylananSorular) + "&sid=" + SoruID + "&agirlik=" + (10 - i);
            // The URL is escaped because it is placed inside a single-quoted JavaScript string.
            bLinkButtonYuzde.OnClientClick = "return RadShowWindow('" + System.Web.HttpUtility.JavaScriptStringEncode(url) + "', 800, 500);";
        }
    }

    private void SoruOnayla(bool onayla)
    {
        using (System.Data.Common.DbTransaction tr = new BelteRio.GNL.Data.DAL().GetTransaction())
        {
            try
            {
                // True maps to Onaylandi and false maps to IadeEdildi.
                SoruDurumlari soruDurum = onayla ? SoruDurumlari.Onaylandi : SoruDurumlari.IadeEdildi;

                //Entry
                SoruOnaylariBLL soruOnayi = new SoruOnaylariBLL(string.Empty, SoruID, KomisyonUyeID, DateTime.Now, onayla);
                if (txtIslemAciklamasi.Text.Length > 100)
                {
                    // Remove(100) keeps the first 100 characters, matching the client-side limit.
                    soruOnayi.IslemAciklamasi = txtIslemAciklamasi.Text.Remove(100);
                }
                else
                {
                    soruOnayi.IslemAciklamasi = txtIslemAciklamasi.Text;
                }
                // The approval record and the transfer below share tr, so they are committed or
                // rolled back together.
                soruOnayi.Save(tr);

                new SorularBLL().OkulSoruBankasinaAktar(currentUser.OkulSoruBankaID, SoruID, soruDurum, bcheckbox_moveSoru.Checked, tr);
                
                //Commit
                tr.Commit();
                
                // The success message and closeWindow are sent only after the commit succeeds.
                if (onayla)
                {
                    RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(ResourceManager.GetString("SoruOnayi_OnayBasarili")) + ";closeWindow();");
                }
                else
                {
                    RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(ResourceManager.GetString("SoruOnayi_IadeBasarili")) + ";closeWindow();");
                }
            }
            catch (Exception ex)
            {
                // Any failure rolls back both writes and shows the exception message without
                // closeWindow, so the window stays open.
                tr.Rollback();
                RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(ex).Message));
            }
        }
    }

    /// <summary>
    /// Renk kodlarina gore belirlenen degerleri dondurur.
    /// </summary>
    private string getColor(int i)
    {
        string color = string.Empty;
        // Only values 1 through 10 map to a fixed hex colour; any other value returns an empty
        // string.
        switch (i)
        {
            case 1:
                color = "#ff3300";
                break;
            case 2:
                color = "#ff6600";
                break;
            case 3:
                color = "#ffcc33";
                break;
            case 4:
                color = "#ffff00";
                break;
            case 5:
                color = "#ffff99";
                break;
            case 6:
                color = "#ccff99";
                break;
            case 7:
                color = "#33ff00";
                break;
            case 8:
                color = "#33cc99";
                break;
            case 9:
                color = "#00cccc";
                break;
            case 10:
                color = "#0000ff";
                break;
        }
        return color;
    }
}
