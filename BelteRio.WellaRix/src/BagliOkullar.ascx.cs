/*
 * A web user control that lists the institutions linked to the current user's institution and lets
 * the user add one, delete empty classes, and edit a linked institution's name, type, public or
 * private kind, and admin password. The grid is built in code during init. Its NeedDataSource
 * handler supplies the rows and its ItemDataBound handler formats each one. Choosing a row with
 * the password button fills an edit panel and stores that institution's ID in both a hidden field
 * and Session. Save runs only when the two still match, and it updates the admin user, the
 * institution and its first school in one transaction.
 */
using System;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Business.Entities;
using Telerik.WebControls;
using BelteRio.Web.ToolboxControls.Component;
using System.Data.Common;
using Ionic.Zip;
using System.Text;

public class DesktopModules_Sinav_BagliOkullar : PortalModuleControl 
{
    /// <summary>
    /// Unique name of the row-number column. It has no data field and is filled in during
    /// ItemDataBound.
    /// </summary>
    private const string SIRA_VALUE = "Sira";
    #region Headers
    private const string HEADER_SIRA = "#";
    private const string HEADER_KURUMKODU = "BagliOkullar_ALRINIAKodu";
    private const string HEADER_KURUMADI = "BagliOkullar_KurumAdi";
    private const string HEADER_KURUMTURU = "BagliOkullar_KurumTuru";
    private const string HEADER_HIZMETEGIRISTARIHI = "BagliOkullar_HizmeteGirisTarihi";
    #endregion

    #region Grid Controls
    private bGrid grdBagliKurumlar;
    #endregion

    #region Page Controls
    protected bLegendLabel lLblBagliKurumlar;
    protected HtmlGenericControl divbagliKurumSifresi;
    protected bLabel blabel2;
    protected bTextBox BTextBox_IlceAdi;
    protected HiddenField hiddenFieldKurumID;
    protected bLabel blabel7;
    protected bTextBox BagliOkullar_OkulAdi;
    protected bLabel lblAlriniaKurumTuru;
    protected bDropDownList ddlAlriniaKurumTuru;
    protected bLabel BLabel3;
    protected bDropDownList BDropDownListDevletOzel;
    protected bLabel blabel1;
    protected bTextBox BTextBox_KurumSifresi;
    protected bRequiredFieldValidator bRequiredFieldValidator_KurumSifresi;
    protected bActionBar bactionbar_BagliOkullar_Sifre;
    protected Panel pnlBagliKurumlar;
    protected bActionBar actionBar;
    protected bLinkButton blinkButton_SiniflariSil;
    protected bPanel bPanel_AltKurum;
    protected DesktopModules_Sabitler_KurumTanimlama userControl_KurumTanimlama;
    protected RadAjaxManager RAM;
    #endregion

    #region Events

    /// <summary>
    /// The grid is created here, not in Page_Load, so it is in the control tree and its events are
    /// wired on every request, postbacks included, before view state and postback events are
    /// processed.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        CreateBagliKurumlarGrid();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Buttons and the institution-type list are set up only on the first request. On postbacks
        // the controls keep them.
        if (Page.IsPostBack)
            return;

        // The order of these Adds fixes the button indices used below and in actionBar_Click: 0 is
        // BagliKurumEkle, 1 is Excel_xlsx and 2 is Cancel. Inserting a button before them shifts
        // every index.
        actionBar.ButtonList.Add(ActionBarButtonType.BagliKurumEkle);

        actionBar.ButtonList.Add(ActionBarButtonType.Excel_xlsx, null, true, "",
          false);

        actionBar.ButtonList.Add(ActionBarButtonType.Cancel, null, true, "",
         false);

        actionBar.ButtonList.Add(ActionBarButtonType.Close, null, true, "radCloseWindow();");

        actionBar.ButtonList.Add(ActionBarButtonType.BagliKurumSifre, "BagliOkullar_Sifre", true);
        actionBar.ButtonList.Add(ActionBarButtonType.BagliKurumXls, "BagliOkullar_Xls", true, "alert('" + ResourceManager.GetString("BagliOkullar_Xls_Msg") + "');");

        actionBar.ButtonList[1].Enabled = false;

        actionBar.ButtonList[2].CausesValidation = false;

        bactionbar_BagliOkullar_Sifre.Add(ActionBarButtonType.Save);
        bactionbar_BagliOkullar_Sifre.Add(ActionBarButtonType.Close);
        bactionbar_BagliOkullar_Sifre.ButtonList[1].CausesValidation = false;

        ddlAlriniaKurumTuru.DataValueField = AlriniaKurumTurBLL.DAL.FIELD_MEBKURUMTUR_ID;
        ddlAlriniaKurumTuru.DataTextField = AlriniaKurumTurBLL.DAL.FIELD_MEBKURUMTUR;
        ddlAlriniaKurumTuru.DataSource = AlriniaKurumTurBLL.Find();
        ddlAlriniaKurumTuru.DataBind();
    }
  
    protected void blinkButton_SiniflariSil_Click(object sender, EventArgs e)
    {
        // Acts on the logged-in user's own institution ID and education year.
        new BagliKurumBLL().DeleteAltKurumBosSinif(currentUser.KurumID, currentUser.EgitimYili); 
        new bMessageBox(this).showMessage("BagliKurumlar_AltKurumSiniflariSilindi.");

    }
  
    protected void bactionbar_BagliOkullar_Sifre_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Save:
                // The if governs the whole using block. The hidden-field ID must be non-empty and
                // equal the ID stored in Session when the row was chosen, or nothing is saved and
                // control falls through to the reset below.
                if(hiddenFieldKurumID.Value!="" && hiddenFieldKurumID.Value == Convert.ToString(Session["BagliOkullar_KurumID"]))
                using (DbTransaction trn = KurumBLL.DAL.GetTransaction())
                {
                    try
                    {
                        #region Admin Þifre Deðiþimi
                        PortalUsersBLL user = new PortalUsersBLL();
                        user.ConvertToEntity(PortalUsersBLL.Get_ByKurumIDUserName(hiddenFieldKurumID.Value, "admin"));
                        // The password changes only when new text was typed or the stored one is
                        // empty. A blank box keeps an existing password, but if none exists the
                        // encrypted empty text is stored.
                        if (BTextBox_KurumSifresi.Text != string.Empty || string.IsNullOrEmpty(user.Password))
                            user.Password = PortalSecurity.Encrypt(BTextBox_KurumSifresi.Text);
                        user.Save(trn); 
                        #endregion

                        #region Kurum Adý Deðiþimi
                        KurumBLL kurum = new KurumBLL();
                        kurum.KurumID = hiddenFieldKurumID.Value;
                        kurum.Get();
                        kurum.KurumAdi = BagliOkullar_OkulAdi.Text.Trim();
                        kurum.AlriniaKurumTurID = ddlAlriniaKurumTuru.SelectedValueInt32;
                        // The selected value is cast straight to the KurumNitelikleri enum, so the
                        // list items must hold that enum's integer values, as set by
                        // DataSourceEnum in actionBar_Click.
                        kurum.KurumNitelikID = (KurumNitelikleri)BDropDownListDevletOzel.SelectedValueInt32;
                        kurum.Save(trn);

                        // Only the first school row found for the institution is synced with its
                        // new name and type. With no tables or no rows, the school step is
                        // skipped.
                        DataSet DS_Okul = OkulBLL.Find_ByKurumID(kurum.KurumID);
                        if (DS_Okul.Tables.Count > 0)
                        {
                            if (DS_Okul.Tables[0].Rows.Count > 0)
                            {
                                OkulBLL okul = new OkulBLL();
                                okul.ConvertToEntity(OkulBLL.Get(DS_Okul.Tables[0].Rows[0][OkulBLL.DAL.FIELD_OKUL_ID].ToString()));
                                okul.OkulAdi = kurum.KurumAdi;
                                okul.AlriniaKurumTurID = kurum.AlriniaKurumTurID;
                                okul.Save(trn);
                            }
                        }
                        #endregion

                        // User, institution and school saves share trn, so they commit together.
                        trn.Commit();

                        new bMessageBox(this).showMessage("BagliOkullar_PasswordChanged");
                    }
                    catch
                    {
                        // Rolls back all three saves and shows the failure message, then rethrows
                        // so the error still propagates.
                        trn.Rollback();

                        new bMessageBox(this).showMessage("BagliOkullar_PasswordNotChanged");

                        throw;
                    }
                }
                break;
        }
        // Runs after every button on this bar, including Close and a Save that failed the ID
        // check. It clears the pending ID and hides the panel.
        hiddenFieldKurumID.Value = "";
        divbagliKurumSifresi.Visible = false;
    }

    protected void actionBar_Click(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            #region Baglý KURUM TANIMLAMA

            case ActionBarButtonType.BagliKurumEkle:
                // actionBar[0] is the add button and actionBar[2] is Cancel. Add and Cancel switch
                // which one is enabled.
                actionBar[0].Enabled = false;
                actionBar[2].Enabled = true;
                bPanel_AltKurum.Visible = true;
                userControl_KurumTanimlama.load();
                break;
            case ActionBarButtonType.Cancel:
                actionBar[0].Enabled = true;
                actionBar[2].Enabled = false;
                bPanel_AltKurum.Visible = false;
                // Rebinding after leaving the add panel makes any newly added linked institution
                // appear in the list.
                grdBagliKurumlar.Rebind();
                break;
            #endregion

            #region Þifre Deðiþtirme
            case ActionBarButtonType.BagliKurumSifre:
                 // With no row selected the click does nothing. With several, only the first
                 // selected ID is used.
                 if (grdBagliKurumlar.SelectedIDs.Count > 0)
                 {
                     divbagliKurumSifresi.Visible = true;
                     // SelectedIDs hold BagliKurumID values because SelectedIDUniqueName is set to
                     // that field in CreateBagliKurumlarGrid.
                     string bagliKurumID = grdBagliKurumlar.SelectedIDs[0].ToString();
                     BagliKurumBLL bagliKurum = new BagliKurumBLL();
                     bagliKurum.Get(bagliKurumID);

                     KurumBLL kurum = new KurumBLL();
                     kurum.ConvertToEntity(KurumBLL.Get(bagliKurum.KurumID));

                     BagliOkullar_OkulAdi.Text = kurum.KurumAdi;
                     BDropDownListDevletOzel.DataSourceEnum = typeof(KurumNitelikleri);
                     BDropDownListDevletOzel.SelectedValueInt32 = (int)kurum.KurumNitelikID;
                     BTextBox_IlceAdi.Text = "";
                     // The district is found through contact info, then address, then district. If
                     // either link ID is null or empty, the district box stays blank.
                     if (kurum.IletisimBilgiID != null && kurum.IletisimBilgiID.Equals("") == false)
                     {
                         IletisimBilgiBLL iletisimBilgi = new IletisimBilgiBLL();
                         iletisimBilgi.ConvertToEntity(IletisimBilgiBLL.Get(kurum.IletisimBilgiID));

                         if (iletisimBilgi.AdresID != null && iletisimBilgi.AdresID != "")
                         {
                             AdresBLL adres = new AdresBLL();
                             adres.ConvertToEntity(AdresBLL.Get(iletisimBilgi.AdresID));

                             IlceBLL ilce = new IlceBLL();
                             ilce.ConvertToEntity(IlceBLL.Get(adres.IlceID.ToString()));

                             BTextBox_IlceAdi.Text = ilce.IlceAdi;
                         }
                     }
                     ddlAlriniaKurumTuru.SelectedValueInt32 = kurum.AlriniaKurumTurID;

                     PortalUsersBLL user = new PortalUsersBLL();
                     DataRow DR_User = PortalUsersBLL.Get_ByKurumIDUserName(bagliKurum.KurumID, "admin");
                     // If no admin user exists the handler returns before the hidden field and
                     // Session are set, so a later Save fails the ID check and writes nothing.
                     if (DR_User == null)
                     {
                         new bMessageBox(this).showMessage("BagliOkullar_AdminNotFound");
                         return;
                     }
                     else
                         user.ConvertToEntity(DR_User);

                     BTextBox_KurumSifresi.Text = string.Empty;
                     // A password is required only when the admin has none yet. This matches
                     // Save's rule that a blank box keeps an existing password.
                     bRequiredFieldValidator_KurumSifresi.Enabled = user.Password == string.Empty;
                     // The same ID goes to the hidden field and to Session. Save compares the two.
                     hiddenFieldKurumID.Value = user.KurumID;
                     Session["BagliOkullar_KurumID"] = user.KurumID;
                 }
                break;
            #endregion

            #region Excel

            case ActionBarButtonType.Excel:
            case ActionBarButtonType.Excel_xlsx:

                break;
            #endregion
        }
    }

    protected void grdBagliKurumlar_ItemDataBound(object sender, GridItemEventArgs e)
    {
        // Header, footer and pager items are skipped. Only data rows get numbering and formatting.
        if (!(e.Item is GridDataItem))
            return;

        GridDataItem item = (GridDataItem)e.Item;

        // Row number is the grid's current Items count plus one. This relies on each row being
        // added to Items after its ItemDataBound.
        item[SIRA_VALUE].Text = (grdBagliKurumlar.Items.Count + 1).ToString();
        // Reads the hidden type-ID column, converts it to OkulTurleri and shows that enum's
        // resource description in the visible type column. Non-numeric text makes Convert.ToInt32
        // throw.
        item[HEADER_KURUMTURU].Text = ResourceManager.GetEnumDescription(typeof(OkulTurleri), (OkulTurleri)Convert.ToInt32(item[KurumBLL.DAL.FIELD_KURUMTUR_ID].Text)); 
        // An empty database value shows up as "&nbsp;" or an empty string. Only other values are
        // parsed and reformatted as a short date in the current culture.
        if (item[KurumBLL.DAL.FIELD_HIZMETEGIRISTARIHI].Text != "&nbsp;" && item[KurumBLL.DAL.FIELD_HIZMETEGIRISTARIHI].Text != string.Empty)
            item[KurumBLL.DAL.FIELD_HIZMETEGIRISTARIHI].Text = Convert.ToDateTime(item[KurumBLL.DAL.FIELD_HIZMETEGIRISTARIHI].Text).ToShortDateString();
    }

    protected void grdBagliKurumlar_NeedDataSource(object sender, GridNeedDataSourceEventArgs e)
    {
        // Rows come from the institutions linked to the user's RealKurumID.
        grdBagliKurumlar.DataSource = new BagliKurumBLL().find(currentUser.RealKurumID);
    }
    #endregion

    #region Methods

    private void CreateBagliKurumlarGrid()
    {
        #region grdBagliKurumlar

        grdBagliKurumlar = new bGrid();
        grdBagliKurumlar.ID = "BKRM_GRD";
        grdBagliKurumlar.MasterTableView.ID = "BKRM_GRD_MTV";

        grdBagliKurumlar.Width = Unit.Percentage(99);
        grdBagliKurumlar.MasterTableView.Width = Unit.Percentage(100);
        // A page size of 10000 keeps the whole list on one page in practice, so row numbers never
        // restart.
        grdBagliKurumlar.MasterTableView.PageSize = 10000;
        grdBagliKurumlar.AllowSorting = false;


        grdBagliKurumlar.ColumnList.Add(bGridColumnType.BoundColumn, HEADER_SIRA, SIRA_VALUE, "", SIRA_VALUE, true, Unit.Percentage(10));
        grdBagliKurumlar.ColumnList.Add(bGridColumnType.BoundColumn, HEADER_KURUMKODU, "", KurumBLL.DAL.FIELD_MEBKODU, KurumBLL.DAL.FIELD_MEBKODU, true, Unit.Percentage(20));
        grdBagliKurumlar.ColumnList.Add(bGridColumnType.BoundColumn, HEADER_KURUMADI, "", KurumBLL.DAL.FIELD_KURUMADI, KurumBLL.DAL.FIELD_KURUMADI, true, Unit.Percentage(35));
        // Hidden column that holds the type ID ItemDataBound needs to fill the visible type
        // column.
        grdBagliKurumlar.ColumnList.Add(bGridColumnType.BoundColumn, "", "", KurumBLL.DAL.FIELD_KURUMTUR_ID, KurumBLL.DAL.FIELD_KURUMTUR_ID, true, false);
        grdBagliKurumlar.ColumnList.Add(bGridColumnType.BoundColumn, HEADER_KURUMTURU, "", HEADER_KURUMTURU, HEADER_KURUMTURU, true, Unit.Percentage(15));
        grdBagliKurumlar.ColumnList.Add(bGridColumnType.BoundColumn, HEADER_HIZMETEGIRISTARIHI, "",
            KurumBLL.DAL.FIELD_HIZMETEGIRISTARIHI, KurumBLL.DAL.FIELD_HIZMETEGIRISTARIHI, true, Unit.Percentage(20));
        // Hidden column holding each row's linked-institution ID, which becomes the row's selected
        // ID.
        grdBagliKurumlar.ColumnList.Add(bGridColumnType.BoundColumn, "", "", BagliKurumBLL.DAL.FIELD_BAGLIKURUMID, BagliKurumBLL.DAL.FIELD_BAGLIKURUMID, true, false);
        
        grdBagliKurumlar.SelectedIDUniqueName = BagliKurumBLL.DAL.FIELD_BAGLIKURUMID;

        // Columns are applied only after every column has been added to ColumnList.
        grdBagliKurumlar.ApplyColumns();

        grdBagliKurumlar.ItemDataBound += new GridItemEventHandler(grdBagliKurumlar_ItemDataBound);
        grdBagliKurumlar.NeedDataSource += new GridNeedDataSourceEventHandler(grdBagliKurumlar_NeedDataSource);
        #endregion

        // The panel is cleared first so only the newly created grid is in it.
        pnlBagliKurumlar.Controls.Clear();
        pnlBagliKurumlar.Controls.Add(grdBagliKurumlar);
    }
    #endregion
}
