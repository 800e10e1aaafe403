/*
 * Edits a DersHavuzlari record in a pop-up window. The first request fills the level and
 * school-course lists, copies the DersHavuzlariPRM object from Session into ViewState, and loads
 * the form from it, showing the model list only for a new record. Save writes the record, plus a
 * blank OgretimProgrami with the chosen model when the record is new, in one database transaction.
 * Client script closes the window only after that transaction has committed.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using BelteRio.Web.ToolboxControls.Component;

using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.GNL.Data;
using BelteRio.IZL.Enumeration;
using BelteRio.KA.Business;
using BelteRio.KA.Data;
using BelteRio.SB.Business.Entities;

public partial class DesktopModules_Sabitler_DersHavuzuEdit : PortalModuleControl
{
    protected bTextBox BTextBoxDersAdi;
    protected bActionBar actionBar;
    protected bCheckBox chkWebServiceVisible;
    protected bDropDownList ddlModelSec;
    protected bDropDownList ddlOkulDersleri;
    protected bDropDownList ddlSeviye;
    protected HtmlTableRow trModel;
    protected HtmlTableRow trWebServiceVisible;
    protected bTextBox txtHDS;
    #region Properties
    /// <summary>
    /// Parameter object for the record being edited, held in ViewState so that postbacks read it
    /// from there rather than from Session.
    /// </summary>
    private DersHavuzlariPRM DersHavuzlariPrm
    {
        get { return (DersHavuzlariPRM)ViewState[DersHavuzlariPRM.SESSION_KEY + "_VS"]; }
        set { ViewState[DersHavuzlariPRM.SESSION_KEY + "_VS"] = value; }
    }

    /// <summary>
    /// Set by SaveDersHavuzu when its transaction is committed.
    /// </summary>
    private bool dersHavuzuKaydedildi;
    #endregion

    #region Page_Load
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Page.IsPostBack)
            return;

        // Close is added second, so ButtonList[1] is the Close button and gets a client-side
        // handler that closes the window.
        actionBar.ButtonList.Add(ActionBarButtonType.Save);
        actionBar.ButtonList.Add(ActionBarButtonType.Close);
        actionBar.ButtonList[1].ClientOnClick = "radCloseWindow();";

        // Both lists are filled before LoadDersHavuzu because it sets their selected values.
        FillSeviye();
        FillOkulDersleri();

        DersHavuzlariPrm = (DersHavuzlariPRM)Session[DersHavuzlariPRM.SESSION_KEY];
        LoadDersHavuzu();
    }
    #endregion
    #region actionBar_Click
    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Save:
                try
                {
                    SaveDersHavuzu();

                    // The window is closed only after SaveDersHavuzu returns. SaveDersHavuzu
                    // catches its own exceptions, so the window closes only after a committed save.
                    if (dersHavuzuKaydedildi)
                        Page.ClientScript.RegisterStartupScript(this.GetType(), "CLOSE_WINDOW", "<script type=\"text/javascript\">radCloseWindow();</script>");
                }
                catch (Exception ex)
                {
                    bMessageBox bmsgBox = new bMessageBox(this);
                    bmsgBox.showMessage(new ExceptionManager(ex).Message);
                }
                break;
            // Close is handled by its client script, so nothing runs here on the server.
            case ActionBarButtonType.Close:
                break;
        }
    }
    #endregion
    #region FillSeviye
    private void FillSeviye()
    {
        ddlSeviye.DataSourceEnum = typeof(Seviyeler);
    } 
    #endregion
    #region FillOkulDersleri
    private void FillOkulDersleri()
    {
        ddlOkulDersleri.DataValueField = OkulDersleriBLL.DAL.FIELD_OKULDERSID;
        ddlOkulDersleri.DataTextField = DersBLL.DAL.FIELD_DERSADI;
        ddlOkulDersleri.DataSource = OkulDersleriBLL.FindByOkulIdKisiId(currentUser.RealOkulID, currentUser.Kullanici.KisiID);
        ddlOkulDersleri.DataBind();
    }
    #endregion
    #region ModelleriGetir
    /// <summary>
    /// Builds one drop-down item per model from rows grouped by model id, joining each model's
    /// level descriptions with " -&gt; " and cutting off the trailing 4-character separator. For
    /// example, rows (A,x), (A,y), (B,z) give "x -&gt; y" with value A and "z" with value B. Rows
    /// of one model must be adjacent, because an id that reappears later becomes another item.
    /// Nothing is added when the result has no rows.
    /// </summary>
    private void ModelleriGetir()
    {
        DataSet dsModel = ModelDetaylariBLL.FindAllModels();
        string deger = "";

        if (dsModel.Tables[0].Rows.Count != 0)
        {
            string id = dsModel.Tables[0].Rows[0][ModelDetaylariBLL.DAL.FIELD_MODEL_ID].ToString();
            ddlModelSec.Items.Clear();

            for (int i = 0; i < dsModel.Tables[0].Rows.Count; i++)
            {
                if (dsModel.Tables[0].Rows[i][ModelDetaylariBLL.DAL.FIELD_MODEL_ID].ToString() == id)
                {
                    deger += dsModel.Tables[0].Rows[i][ModelDuzeyBLL.DAL.FIELD_DUZEYACIKLAMA] + " -> ";
                }
                else
                {
                    deger = deger.Substring(0, deger.Length - 4);
                    ListItem li = new ListItem(deger, id);
                    ddlModelSec.Items.Add(li);
                    id = dsModel.Tables[0].Rows[i][ModelDetaylariBLL.DAL.FIELD_MODEL_ID].ToString();
                    deger = dsModel.Tables[0].Rows[i][ModelDuzeyBLL.DAL.FIELD_DUZEYACIKLAMA] + " -> ";
                }
            }
            // Flushes the last group, since the loop only adds a group when the id changes.
            deger = deger.Substring(0, deger.Length - 4);
            ListItem lii = new ListItem(deger, id);
            ddlModelSec.Items.Add(lii);
        }
    }
    #endregion
    #region LoadDersHavuzu
    private void LoadDersHavuzu()
    {
        OkulSeviyeleriBLL tempOkulSeviye = new OkulSeviyeleriBLL();
        tempOkulSeviye.Get(DersHavuzlariPrm.okulSeviyeID);

        // The level drop-down shows the level stored for the record's okulSeviyeID.
        ddlSeviye.SelectedValue = ((int)tempOkulSeviye.Seviye).ToString();
        trWebServiceVisible.Visible = currentUser.isWorkingFenrario;

        // A new record starts with the first course, an empty hours field and the model list; an
        // existing record loads its stored values and hides the model row.
        if (DersHavuzlariPrm.YeniDersHavuzu)
        {
            ddlOkulDersleri.SelectedIndex = 0;
            txtHDS.Text = string.Empty;
            trModel.Visible = true;
            // For a new record the checkbox starts checked exactly when its row is shown.
            chkWebServiceVisible.Checked = trWebServiceVisible.Visible;

            ModelleriGetir();
        }
        else
        {
            ddlOkulDersleri.SelectedValue = DersHavuzlariPrm.okulDersID;
            BTextBoxDersAdi.Text = DersHavuzlariPrm.DersAdi;
            txtHDS.Text = DersHavuzlariPrm.haftalikDersSaati.ToString();
            trModel.Visible = false;
            chkWebServiceVisible.Checked = DersHavuzlariPrm.IsWebServiceVisible;
        }
    }
    #endregion
    #region SaveDersHavuzu
    /// <summary>
    /// Both saves share tempTransaction, so a new record and its blank program are committed or
    /// rolled back together. Any failure, including decimal.Parse rejecting txtHDS, shows a message
    /// and rolls back, leaving dersHavuzuKaydedildi false so the window stays open.
    /// </summary>
    private void SaveDersHavuzu()
    {
        DAL tempDAL = new DAL();
        System.Data.Common.DbTransaction tempTransaction = tempDAL.GetTransaction();
        dersHavuzuKaydedildi = false;

        try
        {
            // Save returns the record id, which SaveWithBlankOgretimProgrami needs for a new
            // record.
            string dersHavuzuId = new DersHavuzlariBLL(DersHavuzlariPrm.dersHavuzuID, ddlOkulDersleri.SelectedValue, DersHavuzlariPrm.okulSeviyeID,
                                                        decimal.Parse(txtHDS.Text), BTextBoxDersAdi.Text.Trim(), chkWebServiceVisible.Checked).Save(tempTransaction);

            //yeni ders havuzu icin bos bir ogretim programi kaydediyorum
            if (DersHavuzlariPrm.YeniDersHavuzu)
                new OgretimProgramiBLL().SaveWithBlankOgretimProgrami(dersHavuzuId, ddlModelSec.SelectedValue, tempTransaction);

            tempTransaction.Commit();
            dersHavuzuKaydedildi = true;
        }
        catch (Exception ex)
        {
            bMessageBox bmsgBox = new bMessageBox(this);
            bmsgBox.showMessage(new ExceptionManager(ex).Message);

            tempTransaction.Rollback();
        }
    }
    #endregion
}
