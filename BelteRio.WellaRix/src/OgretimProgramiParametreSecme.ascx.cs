/*
 * Collects the parameters of a teaching program through cascading choices (school type, level,
 * course, total lesson hours, model and duration level), then stores them in Session and redirects
 * to the next page. Each choice loads and enables the next control, and the Clear methods disable
 * and empty everything below a changed choice. Choosing a course looks up an existing program for
 * it; if one exists, its model, hours and duration level are prefilled, and its id is kept in view
 * state as OgretimProgramiId. The submit button updates that program's duration level before
 * writing an OgretimProgramiPRM to Session. Two further buttons update outcome codes, one for the
 * current program and one without an id.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.Caching;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.KA.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.KA.Business;
using BelteRio.SNV.Business;
using BelteRio.Web.ToolboxControls.Component;

public class DesktopModules_KA_OgretimProgramiParametreSecme : PortalModuleControl
{
    #region Controls

    protected bLabel bLblKurumTurSec;
    protected bDropDownList ddlKurumTuruSec;
    protected bLabel lblSeviyeSec;
    protected bDropDownList ddlSeviyeSec;
    protected bRequiredFieldValidator bRfvSablonSeviye;
    protected bLabel lblDersSec;
    protected bDropDownList ddlDersSec;
    protected bRequiredFieldValidator bRfvSablonDers;
    protected bLabel lblToplamDersSaati;
    protected bTextBox txtToplamDersSaati;
    protected bRequiredFieldValidator bRfvToplamSure;
    protected bLabel lblModelSec;
    protected bDropDownList ddlModelSec;
    protected bRequiredFieldValidator bRfvModel;
    protected bLabel lblDuzeySureGir;
    protected bDropDownList ddlDuzey;
    protected bRequiredFieldValidator bRfvDuzey;
    protected bButton btnSeviyeDersModelSec;
    protected bButton btnVazgec2;
    protected bLabel lblKazanimKodGuncelleOp;
    protected bButton btnKazanimKodEkleOp;
    protected bLabel lblKazanimKodGuncelle;
    protected bButton btnKazanimKodEkle;
    protected bWindow bWndModelEkle;
    protected Telerik.WebControls.RadWindow MasterWindow;
    protected bCustomValidator cValParametreSec;
    protected HiddenField hdnSureModelDuzey;
    protected HiddenField hdnModelDuzeySayisi;
    protected Panel Panel1;
    protected Literal Literal1;

    #endregion

    #region Open Values

    /// <summary>
    /// Get-Set Session Kullanici Turu
    /// </summary>
    public KullaniciTuru KullaniciTuru
    {
        // The unboxing cast throws if the key was never set; Page_Load assigns it on each request
        // before other handlers run.
        get { return (KullaniciTuru)Session["KullaniciTuru"]; }
        set { Session["KullaniciTuru"] = value; }
    }

    /// <summary>
    /// Get-Set OgretimProgramiId
    /// </summary>
    public string OgretimProgramiId
    {
        set { ViewState["OgretimProgramiId"] = value; }
        // Returns an empty string until MevcutModelGetir finds an existing program for the chosen
        // course.
        get { return ViewState["OgretimProgramiId"] == null ? String.Empty : ViewState["OgretimProgramiId"].ToString(); }
    }

    #endregion

    #region Events

    #region [P1] Page_Load
    /// <summary>
    /// Page Load Event 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // This is assigned on every request, postbacks included, so the Session value is always
        // Ogretmen while this control is loaded.
        KullaniciTuru = KullaniciTuru.Ogretmen;
        if (!IsPostBack)
        {
            txtToplamDersSaati.Attributes.Add("onkeypress", "numericKontrol()");
            txtToplamDersSaati.Attributes.Add("onkeyup", "this.value=isNumericChar(this.value)");
            btnKazanimKodEkleOp.OnClientClick = new bMessageBox(this).getConfirmMessage("KazanimKod_GuncelleMsg", "", 0);
            btnKazanimKodEkle.OnClientClick = new bMessageBox(this).getConfirmMessage("KazanimKod_GuncelleMsg", "", 0);

            ddlKurumTuruSec.DataSourceEnum = typeof(OkulTurleri);
            ddlKurumTuruSec.DataValueField = ((int)currentUser.OkulTuru).ToString();
            // The school type is fixed to the current user's school type and locked, so the user
            // starts from the level list.
            ddlKurumTuruSec.SelectedValue = ((int)currentUser.OkulTuru).ToString();
            ddlKurumTuruSec.Enabled = false;
            // Fills the level list and disables every control below it until choices are made in
            // order.
            DisableSeviyeDersModelSec();
        }
    }
    #endregion

    #region [E] Events

    #region [D] On Change Events
    /// <summary>
    /// Seviye Select Index Changed Event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddlSeviyeSec_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Index 0 is the placeholder entry, so choosing it leaves the dependent controls as they
        // were.
        if (ddlSeviyeSec.SelectedIndex == 0) return;
        ClearDers();
        ClearModel();        
        int i = int.Parse(ddlSeviyeSec.SelectedValue);
        ddlDersSec.DataTextField = DersBLL.DAL.FIELD_DERSADI;
        ddlDersSec.DataValueField = DersHavuzlariBLL.DAL.FIELD_DERSHAVUZUID;
        // Only the courses this teacher may teach are offered, for the user's school, education
        // year and the chosen level.
        ddlDersSec.DataSource = (DersHavuzlariBLL.FindUsingOgretmenDersYetkileri(currentUser.Kullanici.KisiID, currentUser.OkulID, currentUser.EgitimYili, (Seviyeler)ddlSeviyeSec.SelectedValueInt32));
        ddlDersSec.DataBind();
        // The placeholder is inserted after binding so that index 0 means "no course", which
        // ddlDersSec_SelectedIndexChanged relies on.
        ddlDersSec.Items.Insert(0, ResourceManager.GetString("OgretimProgramiSecme_DersSeciniz"));
        ddlDersSec.SelectedIndex = 0;
        lblDersSec.Enabled = true; ddlDersSec.Enabled = true;
    }

    /// <summary>
    /// Ders Select Index Changed Event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddlDersSec_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlDersSec.SelectedIndex == 0) return;
        txtToplamDersSaati.Enabled = true;
        lblToplamDersSaati.Enabled = true;
        lblModelSec.Enabled = true;
        ddlModelSec.Enabled = true;
        // Loads the model list and, when the course already has a program, prefills its values.
        MevcutModelGetir();
    }

    /// <summary>
    /// Model Select Index Changed Event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddlModelSec_SelectedIndexChanged(object sender, EventArgs e)
    {
        // SelectedIndex is -1 only when the model list is empty, and then the duration levels are
        // cleared and locked.
        if (ddlModelSec.SelectedIndex >= 0)
        {
            DdlDuzeyLoad();
            lblDuzeySureGir.Enabled = true; ddlDuzey.Enabled = true;
        }
        else
        {
            ddlDuzey.Items.Clear();
            lblDuzeySureGir.Enabled = false; ddlDuzey.Enabled = false;
        }
    }
    #endregion

    #region [B] Buttons (annible)

    /// <summary>
    /// Called only after page validation, so the level value parses as an int and a course item is
    /// selected. Blank or non-numeric hours become 0 through TryParse. SureModelDuzey holds the
    /// index of the duration-level choice, while SureGirilenDuzey holds its value.
    /// </summary>
    private void SaveValuesToSession()
    {
        OgretimProgramiPRM ogretimProgramiPRM = new OgretimProgramiPRM();

        ogretimProgramiPRM.SeviyeID = (Seviyeler)int.Parse(ddlSeviyeSec.SelectedValue);
        ogretimProgramiPRM.DersHavuzuID = ddlDersSec.SelectedValue;
        ogretimProgramiPRM.DersAdi = ddlDersSec.SelectedItem.Text;
        ogretimProgramiPRM.ModelID = ddlModelSec.SelectedValue;
        ogretimProgramiPRM.SureModelDuzey = ddlDuzey.SelectedIndex;
        decimal decimalOut;
        decimal.TryParse(txtToplamDersSaati.Text, out decimalOut);
        ogretimProgramiPRM.ToplamDersSaati = decimalOut;
        ogretimProgramiPRM.IsEskiDerstenGir = false;
        ogretimProgramiPRM.OgretimProgramiID = OgretimProgramiId;
        ogretimProgramiPRM.SureGirilenDuzey = ddlDuzey.SelectedValue;

        Session[OgretimProgramiPRM.SESSION_KEY] = ogretimProgramiPRM;
    }

    protected void RbtnSablonsuzCheckedChanged(object sender, EventArgs e)
    {
        // Clearing the level list also clears the course, hours, model and duration level below
        // it.
        ClearSeviye();
        DdlYeniSeviyeSecDoldur();
        ddlSeviyeSec.Enabled = true;
        lblSeviyeSec.Enabled = true;
    }

    /// <summary>
    /// Seviye Ders Model Sec buton click
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSeviyeDersModelSec_Click(object sender, EventArgs e)
    {
        // The required-field and custom validators must pass before any program is read or saved.
        Page.Validate();
        if (!Page.IsValid)
        {
            return;
        }

        #region OpGetir
        // Only an existing program for the course is updated here, and only its duration level; a
        // new course saves nothing at this step, and only the Session values are passed on.
        var dsOpKontrol = OgretimProgramiBLL.FindByDersHavuzuID(ddlDersSec.SelectedValue);
        OgretimProgramiBLL opp = new OgretimProgramiBLL();
        if (dsOpKontrol.Tables[0].Rows.Count > 0)
        {
            opp.ConvertToEntity(dsOpKontrol.Tables[0].Rows[0]);
            opp.SureGirilenDuzeyID = ddlDuzey.SelectedValue;
            opp.Save();
        }
        #endregion

        SaveValuesToSession();

        // The Session parameters are written before the redirect, because the redirect ends this
        // request.
        Response.Redirect(redirect.URL(Redirect.OgretimProgrami.Menu_SablonsuzPlanGirisi));
    }

    protected void btnKazanimKodEkleOp_Click(object sender, EventArgs e)
    {
        Page.Validate();
        if (!Page.IsValid) return;

        // OgretimProgramiId is empty unless the selected course had an existing program.
        new KazanimlarBLL().KazanimKodGuncelle(OgretimProgramiId);

        var strMsg = ResourceManager.GetString("KazanimKodu_Guncellendi");
        new bMessageBox(this).showMessage(strMsg);
    }

    protected void btnKazanimKodEkle_Click(object sender, EventArgs e)
    {
        // This overload takes no program id and runs without page validation.
        new KazanimlarBLL().KazanimKodGuncelle();

        var strMsg = ResourceManager.GetString("KazanimKodu_Guncellendi");
        new bMessageBox(this).showMessage(strMsg);
    }

    /// <summary>
    /// VazgecButton Click Event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnVazgec_Click(object sender, EventArgs e)
    {
        this.Response.Redirect(this.redirect.URL(Redirect.AnaSayfa.Default));
    }
    #endregion

    #region [A] Ajax Request

    protected void rAjaxMng_AjaxRequest(object sender, Telerik.WebControls.AjaxRequestEventArgs e)
    {
        // The argument carries the model id to select. ModelleriGetir rebuilds the list and loads
        // levels for its first model, so DdlDuzeyLoad runs again for the chosen model.
        string modelId = e.Argument;
        ModelleriGetir();
        ddlModelSec.SelectedValue = modelId;
        DdlDuzeyLoad();
        ddlDuzey.Enabled = true;
    }
    #endregion

    #region //Benden        

    protected void txtToplamDersSaati_TextChanged(object sender, EventArgs e)
    {
    }


    #region Methods

    /// <summary>
    /// Seviye, Ders, Toplam Ders Saati, Model ve Duzey secimlerini pasif yapar
    /// </summary>
    private void DisableSeviyeDersModelSec()
    {
        DdlYeniSeviyeSecDoldur();
        lblDersSec.Enabled = false; ddlDersSec.Enabled = false;
        lblToplamDersSaati.Enabled = false; txtToplamDersSaati.Enabled = false;
        lblModelSec.Enabled = false; ddlModelSec.Enabled = false;
        lblDuzeySureGir.Enabled = false; ddlDuzey.Enabled = false;
    }

    /// <summary>
    /// Seviye Ddl Ilk Index = Seciniz
    /// Diger Seviyeler dolar
    /// </summary>
    private void DdlYeniSeviyeSecDoldur()
    {
        if (currentUser.LisansTipi == LisansTipleri.GelSek)
        {
            ddlSeviyeSec.DataSourceEnum = typeof(Seviyeler);
            ddlSeviyeSec.Items.Remove(ddlSeviyeSec.Items[1]);
            ddlSeviyeSec.SelectedIndex = 0;
            return;
        }

        // The blank entry added here is the index-0 placeholder that
        // ddlSeviyeSec_SelectedIndexChanged ignores.
        ddlSeviyeSec.addDataSourceWithBlankCategory = true;
        ddlSeviyeSec.EnumCategory = currentUser.OkulGrubu == OkulGrup.Ilkokul
            ? ResourceManager.GetEnumCategory(typeof(Seviyeler), Seviyeler.I)
            : ResourceManager.GetEnumCategory(typeof(Seviyeler), Seviyeler.IX);
        ddlSeviyeSec.DataSourceEnumCategory = typeof(Seviyeler);
        ddlSeviyeSec.SelectedIndex = 0;
    }

    /// <summary>
    /// Model Getir
    /// </summary>
    private void MevcutModelGetir()
    {

        // The model list is rebuilt on each call, even when no course is selected.
        ModelleriGetir();
        if (ddlDersSec.SelectedIndex <= 0) return;
        OgretimProgramiBLL oppDel = new OgretimProgramiBLL();
        var dsOpKontrol = OgretimProgramiBLL.FindByDersHavuzuID(ddlDersSec.SelectedValue);
        if (dsOpKontrol.Tables.Count <= 0) return;
        if (dsOpKontrol.Tables[0].Rows.Count > 0)
        {
            oppDel.ConvertToEntity(dsOpKontrol.Tables[0].Rows[0]);
            ddlModelSec.SelectedValue = oppDel.ModelID;
            OgretimProgramiId = oppDel.OgretimProgramiID;
            // The hours are shown with two decimals, e.g. 36 becomes "36.00".
            txtToplamDersSaati.Text = oppDel.ToplamDersSaati.ToString("#.00");
            ddlDuzey.Enabled = true; lblDuzeySureGir.Enabled = true;
            // The duration levels must be loaded for the prefilled model before the stored level
            // can be selected.
            DdlDuzeyLoad();
            ddlDuzey.SelectedValue = oppDel.SureGirilenDuzeyID;
            DataSet dsDugumCount = DugumBLL.FindByOgretimProgramiID(oppDel.OgretimProgramiID, true);
            // With more than one node row found for the program, the model list is locked so the
            // model can no longer change.
            if (dsDugumCount.Tables.Count > 0 && dsDugumCount.Tables[0].Rows.Count > 1)
                ddlModelSec.Enabled = false;
        }
        else
        {
            txtToplamDersSaati.Text = "";
            // No program exists for this course, so the hours and the kept id are reset.
            OgretimProgramiId = String.Empty;
        }
    }

    /// <summary>
    /// Modelleri Getir
    /// </summary>
    private void ModelleriGetir()
    {
        // Rows are expected grouped by model id, with consecutive rows of one model joined into
        // one label. For example, rows (M1, A), (M1, B), (M2, C) give the items "A -> B" for M1
        // and "C" for M2. Rows of one model that are not adjacent would produce separate items
        // with the same value. When there are no rows, the existing items are left untouched.
        DataSet modelDs = ModelDetaylariBLL.FindAllModels();
        string modelAdi = "";
        if (modelDs.Tables[0].Rows.Count != 0)
        {
            string modelId = modelDs.Tables[0].Rows[0][ModelDetaylariBLL.DAL.FIELD_MODEL_ID].ToString();

            ddlModelSec.Items.Clear();
            for (int i = 0; i < modelDs.Tables[0].Rows.Count; i++)
            {
                if (modelDs.Tables[0].Rows[i][ModelDetaylariBLL.DAL.FIELD_MODEL_ID].ToString() == modelId)
                {
                    modelAdi += modelDs.Tables[0].Rows[i][ModelDuzeyBLL.DAL.FIELD_DUZEYACIKLAMA] + " -> ";
                }
                else
                {
                    // Removes the trailing " -> " (4 characters) before closing the previous
                    // model's item.
                    modelAdi = modelAdi.Substring(0, modelAdi.Length - 4);
                    ListItem li = new ListItem(modelAdi, modelId);
                    ddlModelSec.Items.Add(li);
                    modelId = modelDs.Tables[0].Rows[i][ModelDetaylariBLL.DAL.FIELD_MODEL_ID].ToString();
                    modelAdi = modelDs.Tables[0].Rows[i][ModelDuzeyBLL.DAL.FIELD_DUZEYACIKLAMA] + " -> ";
                }
            }
            // The last model is never closed inside the loop, so its item is added here.
            modelAdi = modelAdi.Substring(0, modelAdi.Length - 4);
            ListItem Li = new ListItem(modelAdi, modelId);
            ddlModelSec.Items.Add(Li);
        }

        // The duration levels follow the model that is now selected, which is the first item after
        // a rebuild.
        DdlDuzeyLoad();
    }

    /// <summary>
    /// Dropdown Duzey Load
    /// </summary>
    private void DdlDuzeyLoad()
    {
        ddlDuzey.Enabled = true;
        // The old selection is cleared before binding levels of another model.
        ddlDuzey.SelectedIndex = -1;
        ddlDuzey.DataSource = ModelDuzeyBLL.Find_ByModelID(ddlModelSec.SelectedValue);
        ddlDuzey.DataTextField = "DuzeyAciklama";
        ddlDuzey.DataValueField = "DuzeyID";
        ddlDuzey.DataBind();
        // Exactly two entries selects the second one, otherwise the first one is selected.
        ddlDuzey.SelectedIndex = ddlDuzey.Items.Count == 2 ? 1 : 0;
    }

    /// <summary>
    /// Clear Seviye
    /// </summary>
    private void ClearSeviye()
    {
        // Each Clear method empties its own control and then calls the ones below it, so clearing
        // the level resets the whole chain.
        ddlSeviyeSec.Items.Clear();
        ClearDers();
        ClearModel();
    }

    /// <summary>
    /// Clear Ders
    /// </summary>
    private void ClearDers()
    {
        ddlDersSec.Enabled = false; lblDersSec.Enabled = false;
        ddlDersSec.Items.Clear();
        // Also empties and disables the model list, since the hours and model depend on the
        // course.
        CleartxtToplamDersSaati();
    }

    /// <summary>
    /// Cleartext  Toplam Ders Saati
    /// </summary>
    private void CleartxtToplamDersSaati()
    {
        txtToplamDersSaati.Text = ""; txtToplamDersSaati.Enabled = false; lblToplamDersSaati.Enabled = false;
        lblModelSec.Enabled = false;
        ddlModelSec.Items.Clear(); ddlModelSec.Enabled = false;
    }

    /// <summary>
    /// Clear Model
    /// </summary>
    private void ClearModel()
    {
        ddlModelSec.Enabled = false; lblModelSec.Enabled = false;
        ddlModelSec.Items.Clear(); ClearDuzey();
    }

    /// <summary>
    /// Clear Duzey
    /// </summary>
    private void ClearDuzey()
    {
        ddlDuzey.Enabled = false; lblDuzeySureGir.Enabled = false;
        ddlDuzey.Items.Clear();
    }

    #endregion

    #endregion
    #endregion
    #endregion

}
