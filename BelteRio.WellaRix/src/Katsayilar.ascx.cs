/*
 * Shows and edits the multiplier coefficients for each department category and score type of the
 * current user's active exam, in a grid that is built in code on every request.
 * CreateKatsayilarGrid adds three fixed columns, then one column per score type of the exam, and
 * those columns are editable text boxes only when the user is the school that opened the exam. The
 * action bar lets that user restore default values or save; every user gets a Back button. On
 * save, KatsayilarSave finds each cell's text box with the same ChangeControlId rule that
 * TextBoxItemTemplate used to name it, and sends the non-empty values to the business layer as
 * XML.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Data;

using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SNV.Business.Entities;
using BelteRio.OD.Enumeration;
using BelteRio.SNV.Enumeration;
using BelteRio.OD.Business.Entities;
using BelteRio.OD.Business;

using Telerik.WebControls;
using System.Globalization;

public partial class DesktopModules_OD_Katsayilar : PortalModuleControl
{
    /// <summary>
    /// Created in CreateKatsayilarGrid rather than in markup, so it exists only after OnInit has
    /// run.
    /// </summary>
    bGrid GrdKatsayilar;
    protected RadAjaxManager RAM;
    protected bActionBar abKatsayilar;
    protected bLoadingPanel lpKatsayilar;
    protected Panel pnlKatsayilar;

    /// <summary>
    /// Index of the first score-type column in the grid, kept in ViewState; it reads 0 when nothing
    /// has been stored.
    /// </summary>
    private int KatsayiBaslangicKolonNo
    {
        get
        {
            return ViewState["KatsayiBaslangicKolonNo"] == null ? 0 : (int)ViewState["KatsayiBaslangicKolonNo"];
        }
        set
        {
            ViewState["KatsayiBaslangicKolonNo"] = value;
        }
    }

    #region Sayfa Events

    /// <summary>
    /// The grid is rebuilt here on every request, postbacks included, so its columns and template
    /// text boxes exist again before posted values are read in KatsayilarSave.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        CreateKatsayilarGrid();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Registered on every load so that action bar clicks refresh the grid through AJAX and
        // show the loading panel.
        RAM.AjaxSettings.AddAjaxSetting(abKatsayilar, GrdKatsayilar, lpKatsayilar);

        // The buttons are added only on the first load; the code below indexes them by the order
        // in which they are added.
        if (Page.IsPostBack) { return; }

        // Only this user gets Restore Defaults (index 0), Save (index 1) and Back (index 2); any
        // other user gets Back alone at index 0.
        if (currentUser.isSinaviAcanOkul)
        {
            abKatsayilar.ButtonList.Add(ActionBarButtonType.RestoreDefaults, ResourceManager.GetString("Katsayilar_StandartDeger"));
            // Restore Defaults asks for confirmation on the client before it posts back.
            abKatsayilar.ButtonList[0].ClientOnClick = new bMessageBox(this).getConfirmMessage("Katsayilar_StandartDegerMsg", "Katsayilar_StandartTtl"); 
            abKatsayilar.ButtonList.Add(ActionBarButtonType.Save);
            abKatsayilar.ButtonList.Add(ActionBarButtonType.Back);
            // Save and Back skip page validation.
            abKatsayilar.ButtonList[1].CausesValidation = false;
            abKatsayilar.ButtonList[2].CausesValidation = false;
        }
        else
        {
            abKatsayilar.ButtonList.Add(ActionBarButtonType.Back);
            abKatsayilar.ButtonList[0].CausesValidation = false;
        }

    }

    #endregion

    #region Katsayılar Grid

    /// <summary>
    /// Column order matters: the two hidden ID columns and the name column come first, which is why
    /// KatsayiBaslangicKolonNo is set to 3; any leading column added here must move that number.
    /// </summary>
    private void CreateKatsayilarGrid()
    {
        GrdKatsayilar = new bGrid();
        GrdKatsayilar.Width = Unit.Percentage(100);
        GrdKatsayilar.MasterTableView.Width = Unit.Percentage(100);
        GrdKatsayilar.MasterTableView.ID = "GRD_MTV_KATSAYILAR";
        GrdKatsayilar.ID = "GRD_KATSAYILAR";
        GrdKatsayilar.AllowMultiRowSelection = false;
        GrdKatsayilar.ClientSettings.Selecting.AllowRowSelect = false;
        GrdKatsayilar.EnableAJAX = false;
        GrdKatsayilar.AllowPaging = false;

        // Hidden columns that carry the exam category ID and department category ID of each row,
        // read back in KatsayilarSave.
        GrdKatsayilar.ColumnList.Add(bGridColumnType.Text,
                                    "",
                                    "",
                                    SinavBolumKategoriCarpimKatsayilariBLL.DAL.FIELD_SINAVKATEGORIID,
                                    SinavBolumKategoriCarpimKatsayilariBLL.DAL.FIELD_SINAVKATEGORIID,
                                    false,
                                    false);

        GrdKatsayilar.ColumnList.Add(bGridColumnType.Text,
                                    "",
                                    "",
                                    BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIID,
                                    BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIID,
                                    false,
                                    false);
        GrdKatsayilar.ColumnList.Add(bGridColumnType.Text,
                                    ResourceManager.GetString("Katsayilar_BolumKategoriAdi"),
                                    "",
                                    BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI,
                                    BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIADI,
                                    true,
                                    Unit.Percentage(30),
                                    HorizontalAlign.Left);

        // Three columns added above, so score-type columns begin at index 3.
        KatsayiBaslangicKolonNo = 3;

        // One column is added per row of this result; with no rows the grid shows only the name
        // column.
        DataSet dt = new SinavPuanTipleriBLL().Find(currentUser.AktifSinavID);

        if (dt != null && dt.Tables.Count != 0 && dt.Tables[0].Rows.Count != 0)
        {
            for (int i = 0; i < dt.Tables[0].Rows.Count; i++)
            {
                // The column's unique name is the score type ID as text; KatsayilarSave turns it
                // back into a PuanTipleri value, and the data source must have a field of that
                // name.
                if (currentUser.isSinaviAcanOkul)
                {
                    // Editable column whose cells are built by TextBoxItemTemplate, bound to the
                    // field named by the score type ID.
                    GrdKatsayilar.ColumnList.Add(bGridColumnType.CustomTemplateHiddenColumn,
                                 ResourceManager.GetEnumDescription(typeof(PuanTipleri),
                                                                    (PuanTipleri)(int)dt.Tables[0].Rows[i][SinavPuanTipleriBLL.DAL.FIELD_PUANTIPID]),
                                 "",
                                 ((int)dt.Tables[0].Rows[i][SinavPuanTipleriBLL.DAL.FIELD_PUANTIPID]).ToString(),
                                 true,
                                 Unit.Percentage(10),
                                 new TextBoxItemTemplate(((int)dt.Tables[0].Rows[i][SinavPuanTipleriBLL.DAL.FIELD_PUANTIPID]).ToString()),
                                 HorizontalAlign.Center);
                }
                else
                {
                    // Read-only text column for users who did not open the exam.
                    GrdKatsayilar.ColumnList.Add(bGridColumnType.Text,
                                 ResourceManager.GetEnumDescription(typeof(PuanTipleri),
                                                                    (PuanTipleri)(int)dt.Tables[0].Rows[i][SinavPuanTipleriBLL.DAL.FIELD_PUANTIPID]),
                                 "",
                                 ((int)dt.Tables[0].Rows[i][SinavPuanTipleriBLL.DAL.FIELD_PUANTIPID]).ToString(),
                                 ResourceManager.GetEnumDescription(typeof(PuanTipleri),
                                                                    (PuanTipleri)(int)dt.Tables[0].Rows[i][SinavPuanTipleriBLL.DAL.FIELD_PUANTIPID]),
                                 true,
                                 Unit.Percentage(10),
                                 HorizontalAlign.Center);
                }
            }
        }

        GrdKatsayilar.ApplyColumns();

        // The grid asks for data through this handler whenever it binds, including after Rebind.
        GrdKatsayilar.NeedDataSource += new GridNeedDataSourceEventHandler(GrdKatsayilarNeedDataSource);

        // The panel is cleared first so only this newly built grid is placed in it.
        pnlKatsayilar.Controls.Clear();
        pnlKatsayilar.Controls.Add(GrdKatsayilar);
    }

    /// <summary>
    /// Loads the coefficients of the active exam; any exception is shown as a message instead of
    /// being thrown.
    /// </summary>
    private void GrdKatsayilarNeedDataSource(Object source, GridNeedDataSourceEventArgs e)
    {
        try
        {
            // With no active exam the data source is left unset.
            if (currentUser.AktifSinavID != string.Empty)
            {
                GrdKatsayilar.DataSource = SinavBolumKategoriCarpimKatsayilariBLL.FindBySinavID(currentUser.AktifSinavID);
            }
        }
        catch
        {
            new bMessageBox(this).showMessage("Katsayilar_Error");
        }
    }
    #endregion

    #region İnternal Metotlar

    /// <summary>
    /// sayfa içerisinde concat edilmiş bir id'den (örneğin ctl02_ctl01) parent kısmını ve ctl öneklerini temizler, sonuna "_t" ekler
    /// </summary>
    /// <param name="containerClientId">container clientid</param>
    /// <param name="containerParentClientId">parent clientid</param>
    /// <returns>containerClientId'den parent ve ctl kısımları çıkarılmış şekli</returns>
    static string ChangeControlId(string containerClientId, string containerParentClientId)
    {
        // Example: container "grid_ctl05_ctl03" with parent "grid_ctl05" gives "ctl03_t", then
        // "03_t". Every occurrence of "ctl" is removed, not only prefixes.
        string controlName = containerClientId.Replace(containerParentClientId + "_", "") + "_t";
        return controlName.Replace("ctl", "");
    }

    #endregion

    #region Button events

    /// <summary>
    /// Exceptions from restore and save are turned into an information message added to the AJAX
    /// response.
    /// </summary>
    protected void abKatsayilar_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.RestoreDefaults:
                try
                {
                    UpdatedWithDefaultValuesBySinavId();
                }

                catch (Exception exc)
                {
                    RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(exc).Message));
                }
                break;
            case ActionBarButtonType.Save:
                try
                {
                    KatsayilarSave();
                }
                catch (Exception exc) 
                {
                    RAM.ResponseScripts.Add(new bMessageBox(this).getInformationMessage(new ExceptionManager(exc).Message)); 
                }
                break;
            case ActionBarButtonType.Back:

                // Back needs no try block; it leaves the page.
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default));

                break;
        }
    }

    /// <summary>
    /// Grid kolonlarındaki katsayı değerlerini toplayıp kaydeder.
    /// </summary>
    private void KatsayilarSave()
    {
        List<SinavBolumKategoriCarpimKatsayilariBLL.WillBeSavedKatsayilar> willBeSavedKatsayilarList = new List<SinavBolumKategoriCarpimKatsayilariBLL.WillBeSavedKatsayilar>();
        bTextBox RADtxtdeger;
        // Values are parsed with the en-US format, so "." is the decimal separator, matching the
        // text box's DecimalSeparator.
        CultureInfo culture = new CultureInfo("en-US");
        NumberFormatInfo numberFormatInfo = culture.NumberFormat;

        foreach (GridDataItem item in GrdKatsayilar.Items)
        {
            // Only score-type columns are read; the three leading columns hold no text box.
            for (int i = KatsayiBaslangicKolonNo; i < GrdKatsayilar.Columns.Count; i++)
            {
                // Rebuilds the text box ID from the cell's and row's client IDs, as
                // TextBoxItemTemplate did when it created the box.
                RADtxtdeger = (bTextBox)item[GrdKatsayilar.Columns[i].UniqueName].FindControl
                    (ChangeControlId(item[GrdKatsayilar.Columns[i].UniqueName].ClientID, item[GrdKatsayilar.Columns[i].UniqueName].Parent.ClientID));

                // Empty boxes are skipped, so those cells are not included in the save list.
                if (RADtxtdeger.Text != string.Empty)
                {
                    SinavBolumKategoriCarpimKatsayilariBLL.WillBeSavedKatsayilar newWillBeSavedKatsayilar = new SinavBolumKategoriCarpimKatsayilariBLL.WillBeSavedKatsayilar();
                    newWillBeSavedKatsayilar.BolumKategoriID = Convert.ToInt32(item[BolumKategorileriBLL.DAL.FIELD_BOLUMKATEGORIID].Text);
                    newWillBeSavedKatsayilar.SinavKategoriID = item[SinavBolumKategoriCarpimKatsayilariBLL.DAL.FIELD_SINAVKATEGORIID].Text;
                    // The column's unique name is the score type ID, for example "2" becomes
                    // (PuanTipleri)2.
                    newWillBeSavedKatsayilar.PuanTipID = (PuanTipleri)Convert.ToInt32(GrdKatsayilar.Columns[i].UniqueName);
                    newWillBeSavedKatsayilar.Katsayi = Convert.ToDecimal(RADtxtdeger.Text,numberFormatInfo);
                    willBeSavedKatsayilarList.Add(newWillBeSavedKatsayilar);
                }
            }
        }

        // For a make-up exam nothing is sent to be saved, yet the grid is still rebound.
        if (currentUser.AktifSinavTuru != SinavTurleri.TelafiSinavi)
        {
            SinavBolumKategoriCarpimKatsayilariBLL.Save(OD_XMLConverter.MakeXmlForKatsayilar(willBeSavedKatsayilarList));
        }

        // Rebinding triggers GrdKatsayilarNeedDataSource, so the grid shows the values as stored.
        GrdKatsayilar.Rebind();
    }

    /// <summary>
    /// Resets the active exam's coefficients to their defaults in the business layer, then reloads
    /// the grid.
    /// </summary>
    private void UpdatedWithDefaultValuesBySinavId()
    {
        SinavBolumKategoriCarpimKatsayilariBLL.UpdatedWithDefaultValuesBySinavID(currentUser.AktifSinavID);
        GrdKatsayilar.Rebind();
    }

    #endregion

    #region Template Classı

    /// <summary>
    /// Builds the text box placed in each editable score-type cell and fills it from the bound row.
    /// </summary>
    class TextBoxItemTemplate : ITemplate
    {
        private bTextBox TextBox;
        /// <summary>
        /// Name of the data field to read, which is the score type ID as text.
        /// </summary>
        private readonly string DataField;

        public TextBoxItemTemplate(string dataField)
        {
            DataField = dataField;
        }

        public void InstantiateIn(System.Web.UI.Control container)
        {
            this.TextBox = new bTextBox();
            this.TextBox.Precision = 3;
            this.TextBox.DecimalSeparator = ".";
            this.TextBox.TextBoxFormat = bTextBox.bTextBoxFormatType.Decimal;
            this.TextBox.Width = Unit.Pixel(30);
            this.TextBox.MaxLength = 5;
            this.TextBox.EnableViewState = true;
            this.TextBox.AutoPostBack = false;
            // The ID is derived from the cell and its row, so KatsayilarSave can locate the same
            // box with ChangeControlId.
            this.TextBox.ID = ChangeControlId(container.ClientID, container.Parent.ClientID);

            this.TextBox.DataBinding += new EventHandler(TextBoxDataBinding);
            container.Controls.Add(this.TextBox);
            // Called after the box is in the container, so the focus and blur scripts land on the
            // rendered input.
            SetInputControlColors(TextBox, SystemColors.Window, SystemColors.WindowText, Color.Yellow, Color.Blue);
        }

        /// <summary>
        /// Reads the field named by DataField from the grid row being bound and writes it into the
        /// text box.
        /// </summary>
        private void TextBoxDataBinding(object sender, EventArgs e)
        {
            if (this.TextBox == null) { return; }
            GridDataItem dataItem = this.TextBox.NamingContainer as GridDataItem;
            if (dataItem == null) { return; }
            object dataValue = DataBinder.Eval(dataItem.DataItem, DataField);
            CultureInfo culture = new CultureInfo("en-US");
            NumberFormatInfo numberFormatInfo = culture.NumberFormat;
            // A null value leaves the box unchanged; a value whose text is empty, such as DBNull,
            // hides the box.
            if (dataValue == null) { return; }

            if (dataValue.ToString() != string.Empty)
            {
                // Formats with "." and keeps the first five characters, the box's MaxLength; for
                // example 1.2500 becomes "1.2500" and then "1.250".
                this.TextBox.Text = (((decimal)dataValue)).ToString(numberFormatInfo).Substring(0, 5);
            }
            else
            {
                this.TextBox.Visible = false;
            }

        }

        /// <summary>
        /// Adds client scripts that switch to the focus colours when the box gains focus and back
        /// to the normal colours when it loses focus, using each colour's name as the CSS value.
        /// </summary>
        static void SetInputControlColors(WebControl ctl,
                System.Drawing.Color backColor, System.Drawing.Color foreColor,
                System.Drawing.Color focusBackColor, System.Drawing.Color focusForeColor)
        {

            string onfocusClientScript = string.Format("this.style.backgroundColor = '{0}';this.style.color = '{1}';",
                focusBackColor.Name, focusForeColor.Name);

            string onblurClientScript = string.Format("this.style.backgroundColor = '{0}';this.style.color = '{1}';",
                  backColor.Name, foreColor.Name);

            ctl.Attributes.Add("onfocus", onfocusClientScript);
            ctl.Attributes.Add("onblur", onblurClientScript);


        }
    }


    #endregion
}
