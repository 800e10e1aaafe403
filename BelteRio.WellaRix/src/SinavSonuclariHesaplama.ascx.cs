/*
 * Lets a user type correct and wrong answer counts for each lesson of a chosen exam type and shows
 * the scores computed from them. The lesson grid is built in code on every request and has two
 * text box template columns. The first page load fills the action bar and the exam type list.
 * Calculate rebinds the score grid, whose data-source handler runs PuanHesapla: it reads each
 * lesson row's boxes, works out a net per lesson with a type-specific penalty, sends the list as
 * XML to the business layer and binds the result. Text box IDs come from ChangeControlId both when
 * a box is created and when it is looked up, so the two call sites must stay in step.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BelteRio.GNL.Business;
using System.Collections.Generic;
using BelteRio.SNV.Business;
using BelteRio.OD.Business.Entities;
using BelteRio.Web.ToolboxControls;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.OD.Enumeration;
using Telerik.WebControls;

public partial class DesktopModules_OD_SinavSonuclariHesaplama : PortalModuleControl
{
    /// <summary>
    /// Created in code by GrdSinavDersleriCreate, not declared in markup, so it only exists after
    /// OnInit has run.
    /// </summary>
    private bGrid GrdSinavDersleri;
    #region Layout IC

    private class TextBoxItemTemplate : ITemplate
    {
        private bTextBox TextBox;
        /// <summary>
        /// Builds one numeric entry box per grid cell, starting at "0". MaxLength 2 with Precision
        /// 0 limits typed input to at most two digits.
        /// </summary>
        public void InstantiateIn(Control container)
        {
            TextBox = new bTextBox();
            TextBox.Precision = 0;
            TextBox.TextBoxFormat = bTextBox.bTextBoxFormatType.Number;
            TextBox.Width = Unit.Pixel(30);
            TextBox.MaxLength = 2;
            TextBox.EnableViewState = true;
            TextBox.AutoPostBack = false;
            TextBox.Text = "0";
            // The ID comes from the cell's ClientID and its row's ClientID. PuanHesapla passes the
            // same cell and row to FindControl, so any change here must be matched there.
            TextBox.ID = ChangeControlId(container.ClientID, container.Parent.ClientID);
            container.Controls.Add(TextBox);

            // Highlights the box in yellow with blue text while it has focus.
            SetInputControlColors(TextBox, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Yellow, System.Drawing.Color.Blue);
        }

        /// <summary>
        /// Adds client-side onfocus and onblur handlers. They switch the inline background and text
        /// colour between the focus pair and the normal pair, using each Color's Name as the CSS
        /// value.
        /// </summary>
        private static void SetInputControlColors(WebControl ctl, System.Drawing.Color backColor, System.Drawing.Color foreColor, System.Drawing.Color focusBackColor, System.Drawing.Color focusForeColor)
        {
            string script1 = string.Format("this.style.backgroundColor = '{0}';this.style.color = '{1}';", focusBackColor.Name, focusForeColor.Name);
            string script2 = string.Format("this.style.backgroundColor = '{0}';this.style.color = '{1}';", backColor.Name, foreColor.Name);

            ctl.Attributes.Add("onfocus", script1);
            ctl.Attributes.Add("onblur", script2);
        }
    }

    #endregion

    #region Layout

    protected bLegendLabel bLegendLabel2;
    protected bDropDownList ddlSinavTuru;
    protected bLegendLabel bLegendLabel3;
    protected Panel pnlSinavDersleri;
    protected bLegendLabel bLegendLabel1;
    protected Panel pnlSinavPuanlari;
    protected bGrid GrdSinavPuanlari;
    protected bActionBar abSinavSonuclariHesaplama;

    #endregion

    /// <summary>
    /// The lesson grid is rebuilt on every request, postbacks included. This way its template text
    /// boxes exist again before PuanHesapla reads the posted counts.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        GrdSinavDersleriCreate();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // The action bar buttons and exam type items are added only on the first load. After that
        // they rely on view state to survive postbacks.
        if (Page.IsPostBack)
            return;

        // Actionbar'a gerekli menuler ekleniyor.
        abSinavSonuclariHesaplama.ButtonList.Add(ActionBarButtonType.Calculate, ResourceManager.GetString("SinavSonuclariHesaplama_PuanHesapla"));
        abSinavSonuclariHesaplama.ButtonList.Add(ActionBarButtonType.Exit);

        // Kullanici kurumunun grubuna gore dropdown listesine sinav turleri ekleniyor.
        switch (currentUser.OkulGrubu)
        {
            // Each item's value is the exam type's enum value as an integer. PuanHesapla and the
            // data-source handler read it back through SelectedValueInt32 and cast it to
            // SinavTurleri.
            case OkulGrup.Dershaneler:
                ddlSinavTuru.Items.Add(new ListItem(ResourceManager.GetString(SinavTurleri.DenemeSinavi.ToString()), Convert.ToInt32(SinavTurleri.DenemeSinavi).ToString()));
                ddlSinavTuru.Items.Add(new ListItem(ResourceManager.GetString(SinavTurleri.AYT.ToString()), Convert.ToInt32(SinavTurleri.AYT).ToString()));
                ddlSinavTuru.Items.Add(new ListItem(ResourceManager.GetString(SinavTurleri.TYT.ToString()), Convert.ToInt32(SinavTurleri.TYT).ToString()));
                break;
            case OkulGrup.SınavMerkezi:
                ddlSinavTuru.Items.Add(new ListItem(ResourceManager.GetString(SinavTurleri.KPSS.ToString()), Convert.ToInt32(SinavTurleri.KPSS).ToString()));
                ddlSinavTuru.Items.Add(new ListItem(ResourceManager.GetString(SinavTurleri.KPSSLisans.ToString()), Convert.ToInt32(SinavTurleri.KPSSLisans).ToString()));
                break;
            // Any other school group gets no exam type items from this switch.
            default:
                ddlSinavTuru.EnumAmbient = "";                
                break;
        }
    }

    /// <summary>
    /// Clearing the panel before adding keeps exactly one lesson grid in it, even though this runs
    /// on every init.
    /// </summary>
    private void GrdSinavDersleriCreate()
    {
        GrdSinavDersleri = new bGrid();
        GrdSinavDersleri.Width = Unit.Percentage(100);
        GrdSinavDersleri.MasterTableView.Width = Unit.Percentage(100);
        GrdSinavDersleri.MasterTableView.ID = "GRD_SD_MTV";
        GrdSinavDersleri.ID = "GRD_SD";

        GrdSinavDersleri.AllowMultiRowSelection = false;
        GrdSinavDersleri.ClientSettings.Selecting.AllowRowSelect = true;
        GrdSinavDersleri.EnableAJAX = false;
        // With paging off, all lesson rows are in Items at once, so PuanHesapla's loop covers
        // every lesson of the exam type.
        GrdSinavDersleri.AllowPaging = false;
        GrdSinavDersleri.ClientSettings.EnablePostBackOnRowClick = false;

        // These first three columns have no header text. PuanHesapla reads the category and lesson
        // constant ids back from them by unique name; the other id column is not read in this
        // file.
        GrdSinavDersleri.ColumnList.Add(bGridColumnType.Text, "", "", SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID, SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID, false, false);
        GrdSinavDersleri.ColumnList.Add(bGridColumnType.Text, "", "", BolumKategorileriBLL.DAL.FIELD_BOLUMSABITID, BolumKategorileriBLL.DAL.FIELD_BOLUMSABITID, false, false);
        GrdSinavDersleri.ColumnList.Add(bGridColumnType.Text, "", "", BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIID, BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIID, false, false);
        GrdSinavDersleri.ColumnList.Add(bGridColumnType.Text, ResourceManager.GetString("SinavOgrencisi_BolumKategoriAdi"), "", OgrenciSonuclariBLL.DAL.SP_FIELD_BOLUMKATEGORIADI, OgrenciSonuclariBLL.DAL.SP_FIELD_BOLUMKATEGORIADI, true, Unit.Percentage(20), HorizontalAlign.Left);
        GrdSinavDersleri.ColumnList.Add(bGridColumnType.Text, ResourceManager.GetString("SinavOgrencisi_DersAdi"), "", OgrenciSonuclariBLL.DAL.SP_FIELD_DERSADI, OgrenciSonuclariBLL.DAL.SP_FIELD_DERSADI, true, Unit.Percentage(20), HorizontalAlign.Left);
        GrdSinavDersleri.ColumnList.Add(bGridColumnType.Text, ResourceManager.GetString("SinavOgrencisi_DersSoruSayisi"), "", SinavDersSabitleriBLL.DAL.FIELD_SORUSAYISI, SinavDersSabitleriBLL.DAL.FIELD_SORUSAYISI, true, Unit.Percentage(20), HorizontalAlign.Center);
        // The correct and wrong columns each use a new TextBoxItemTemplate. Their unique names are
        // the keys PuanHesapla uses to find the boxes.
        GrdSinavDersleri.ColumnList.Add(bGridColumnType.Template, ResourceManager.GetString("SinavOgrencisi_Dogru"), "", OgrenciSonuclariBLL.DAL.FIELD_DOGRUSAYISI, true, Unit.Percentage(10), new TextBoxItemTemplate(), HorizontalAlign.Center);
        GrdSinavDersleri.ColumnList.Add(bGridColumnType.Template, ResourceManager.GetString("SinavOgrencisi_Yanlis"), "", OgrenciSonuclariBLL.DAL.FIELD_YANLISSAYISI, true, Unit.Percentage(10), new TextBoxItemTemplate(), HorizontalAlign.Center);

        // Applies the columns added above to the grid; it comes before the data-source event is
        // hooked up.
        GrdSinavDersleri.ApplyColumns();

        GrdSinavDersleri.MasterTableView.AllowCustomSorting = false;

        GrdSinavDersleri.NeedDataSource += new GridNeedDataSourceEventHandler(GrdSinavDersleriNeedDataSource);

        // Yeni olusturulan grid, panele ekleniyor.
        this.pnlSinavDersleri.Controls.Clear();
        this.pnlSinavDersleri.Controls.Add(GrdSinavDersleri);
    }

    /// <summary>
    /// Loads the lessons for the exam type selected in the drop-down list.
    /// </summary>
    private void GrdSinavDersleriNeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        // With no active exam id set for the user, this returns without giving the grid any data
        // source.
        if (currentUser.AktifSinavID == string.Empty)
            return;

        GrdSinavDersleri.DataSource = new SinavDersleriBLL().FindSinavDersleriWithBolumKategoriBySinavTurID((SinavTurleri)ddlSinavTuru.SelectedValueInt32);
    }

    /// <summary>
    /// Every rebind of the score grid recalculates the scores from the current contents of the
    /// lesson grid.
    /// </summary>
    protected void GrdSinavPuanlariNeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        PuanHesapla();
    }

    protected void abSinavSonuclariHesaplama_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Calculate:
                try
                {
                    // Rebind makes the score grid ask for data, which runs PuanHesapla. Exceptions
                    // thrown on that path, such as a box text that is not an integer, are caught
                    // below.
                    GrdSinavPuanlari.Rebind();
                }
                catch (Exception Ex)
                {
                    // Shows the message produced by ExceptionManager in a message box; the page
                    // stays where it is.
                    bMessageBox MB = new bMessageBox(this);
                    MB.showMessage(new ExceptionManager(Ex).Message);
                }
                break;
            case ActionBarButtonType.Exit:
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));
                break;
        }
    }

    /// <summary>
    /// Builds a short control ID from a cell's ClientID. It drops the row's ClientID plus "_" and
    /// appends "_t", then removes every "ctl". For example, cell "GRD_SD_ctl00_ctl04_ctl02" in row
    /// "GRD_SD_ctl00_ctl04" gives "ctl02_t" and then "02_t".
    /// </summary>
    private static string ChangeControlId(string containerClientId, string containerParentClientId)
    {
        string tmpString = containerClientId.Replace(containerParentClientId + "_", "") + "_t";
        return tmpString.Replace("ctl", "");
    }

    /// <summary>
    /// Ogrencilerin puanlarinin hesaplandigi fonksiyon
    /// </summary>
    private void PuanHesapla()
    {
        int Ceza = 0;
        // Ceza divides the wrong count in the net formula. It is 3 for AYT, TYT and trial exams
        // and 4 for KPSS. KPSSLisans and any other type keep 0, so no deduction is made.
        switch ((SinavTurleri)ddlSinavTuru.SelectedValueInt32)
        {
            case SinavTurleri.AYT:
            case SinavTurleri.TYT:
            case SinavTurleri.DenemeSinavi:
                Ceza = 3;
                break;
            case SinavTurleri.KPSS:
                Ceza = 4;
                break;
            default:
                break;
        }
        List<OgrenciSonuclariBLL> OgrenciSonuclari = new List<OgrenciSonuclariBLL>();
        // Produces one result per lesson row, in grid order.
        foreach (GridDataItem dataItem in GrdSinavDersleri.Items)
        {
            // Secilen ders icin ogrenci sonucu olusturuluyor
            OgrenciSonuclariBLL tmpOgrenciSonucu = new OgrenciSonuclariBLL();
            // These ids are left empty and the blank count set to 0. Only the category, lesson
            // constant and counts come from the screen.
            tmpOgrenciSonucu.OgrenciSonucID = string.Empty;
            tmpOgrenciSonucu.SinavOgrenciID = string.Empty;
            tmpOgrenciSonucu.BosSayisi = 0;
            // Cell text is HTML-encoded and trimmed before it is used as an id.
            tmpOgrenciSonucu.SP_BolumKategoriID = Server.HtmlEncode(dataItem[BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIID].Text).Trim();
            tmpOgrenciSonucu.SP_SinavDersSabitID = Server.HtmlEncode(dataItem[SinavDersSabitleriBLL.DAL.FIELD_SINAVDERSSABITID].Text).Trim();
            // The box is found with the same ChangeControlId inputs that TextBoxItemTemplate used
            // when it set the ID. If the results differ, FindControl finds nothing.
            bTextBox TextBox = (bTextBox)dataItem[OgrenciSonuclariBLL.DAL.FIELD_DOGRUSAYISI].FindControl(ChangeControlId(dataItem[OgrenciSonuclariBLL.DAL.FIELD_DOGRUSAYISI].ClientID, dataItem[OgrenciSonuclariBLL.DAL.FIELD_DOGRUSAYISI].Parent.ClientID));
            // The text is parsed as an integer and then widened to decimal, so the later division
            // by Ceza keeps its fraction. A text that is not an integer makes Convert.ToInt32
            // throw.
            tmpOgrenciSonucu.DogruSayisi = Convert.ToDecimal(Convert.ToInt32(TextBox.Text));
            TextBox = (bTextBox)dataItem[OgrenciSonuclariBLL.DAL.FIELD_YANLISSAYISI].FindControl(ChangeControlId(dataItem[OgrenciSonuclariBLL.DAL.FIELD_YANLISSAYISI].ClientID, dataItem[OgrenciSonuclariBLL.DAL.FIELD_YANLISSAYISI].Parent.ClientID));
            tmpOgrenciSonucu.YanlisSayisi = Convert.ToDecimal(Convert.ToInt32(TextBox.Text));
            if (Ceza != 0)
            {
                // Division binds tighter than subtraction, so net = correct - wrong / Ceza. For
                // example, 20 correct and 6 wrong give 20 - 6/3 = 18 with Ceza 3, and 20 - 6/4 =
                // 18.5 with Ceza 4.
                tmpOgrenciSonucu.Net = tmpOgrenciSonucu.DogruSayisi - tmpOgrenciSonucu.YanlisSayisi / Ceza;
            }
            else
            {
                // With no penalty for this exam type, net is simply the correct count.
                tmpOgrenciSonucu.Net = tmpOgrenciSonucu.DogruSayisi;
            }
            // Olusan ogrenci sonucu, listeye ekleniyor.
            OgrenciSonuclari.Add(tmpOgrenciSonucu);

        }
        // The per-lesson list is turned into XML and sent with the exam type id. The business
        // layer returns the score rows that become the score grid's data source.
        GrdSinavPuanlari.DataSource = new OgrenciSonuclariBLL().FindOgrenciPuanlariBySinavDersNetleriUseLookUpTables(ddlSinavTuru.SelectedValueInt32,
            SNV_XMLConverter.MakeXmlForEkrandanPuanHesabi(OgrenciSonuclari));
    }
    /// <summary>
    /// Reloads the lessons for the newly chosen exam type, then recalculates the scores with that
    /// type's penalty. Lessons must be rebound first, because PuanHesapla reads the lesson grid.
    /// </summary>
    protected void ddlSinavTuru_SelectedIndexChanged(object sender, EventArgs e)
    {
        GrdSinavDersleri.Rebind();
        GrdSinavPuanlari.Rebind();
    }
    /// <summary>
    /// Replaces the header text of score grid columns whose unique name is an integer with a
    /// localized score type name. It looks up the resource key given by the enum value's
    /// description.
    /// </summary>
    protected void GrdSinavPuanlariOnColumnCreated(object sender, GridColumnCreatedEventArgs e)
    {
        GridColumn column = e.Column;
        int outputresult;
        // Columns whose unique name is not a number keep the header they already have.
        if (!int.TryParse(column.UniqueName, out outputresult))
            return;
        // The numeric string is parsed as a PuanTipleri value; for example "5" becomes the value
        // 5, whether or not that value is named in the enum.
        PuanTipleri PuanTipi = (PuanTipleri)Enum.Parse(typeof(PuanTipleri), column.UniqueName, true);
        switch (PuanTipi)
        {
            // Every listed case does the same thing for its own value: it takes the enum
            // description as a resource key and uses the localized string as the header.
            case PuanTipleri.ALESayisalPuani20092010:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.ALESayisalPuani20092010));
                break;
            case PuanTipleri.ALESozelPuani20092010:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.ALESozelPuani20092010));
                break;
            case PuanTipleri.ALESayisalPuani20102011:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.ALESayisalPuani20102011));
                break;
            case PuanTipleri.ALESozelPuani20102011:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.ALESozelPuani20102011));
                break;
            case PuanTipleri.ALESayisalPuani20112012:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.ALESayisalPuani20112012));
                break;
            case PuanTipleri.ALESozelPuani20112012:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.ALESozelPuani20112012));
                break;
            case PuanTipleri.ALEMuafiyetSayisalPuani20092010:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.ALEMuafiyetSayisalPuani20092010));
                break;
            case PuanTipleri.ALEMuafiyetSozelPuani20092010:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.ALEMuafiyetSozelPuani20092010));
                break;
            case PuanTipleri.ALEMuafiyetSayisalPuani20102011:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.ALEMuafiyetSayisalPuani20102011));
                break;
            case PuanTipleri.ALEMuafiyetSozelPuani20102011:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.ALEMuafiyetSozelPuani20102011));
                break;
            case PuanTipleri.DGSSayisalPuani:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.DGSSayisalPuani));
                break;
            case PuanTipleri.DGSEACPuani:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.DGSEACPuani));
                break;
            case PuanTipleri.DGSSozelPuani:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.DGSSozelPuani));
                break;
            case PuanTipleri.DGSMuafiyetSayisalPuani:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.DGSMuafiyetSayisalPuani));
                break;
            case PuanTipleri.DGSMuafiyetEACPuani:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.DGSMuafiyetEACPuani));
                break;
            case PuanTipleri.DGSMuafiyetSozelPuani:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.DGSMuafiyetSozelPuani));
                break;
            case PuanTipleri.ALESayisalPuaniGecici2:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.ALESayisalPuaniGecici2));
                break;
            case PuanTipleri.ALESozelPuaniGecici2:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.ALESozelPuaniGecici2));
                break;
            case PuanTipleri.DGSSayisalPuaniGecici:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.DGSSayisalPuaniGecici));
                break;
            case PuanTipleri.DGSSozelPuaniGecici:
                column.HeaderText = ResourceManager.GetString(ResourceManager.GetEnumDescription(typeof(PuanTipleri), PuanTipleri.DGSSozelPuaniGecici));
                break;
            // Any other score type keeps the header the grid gave it.
            default:
                break;
        }
    }
}
