/*
 * Runs a portal module page where a user picks one of the active exam's optical forms and uploads
 * optical answer files for the schools listed under it, either one file per grid row or many at
 * once inside a zip archive. On first load the exam and the teacher's access record are read and
 * kept in view state. The forms grid is then filled and its first row selected, and that form's ID
 * drives the files grid through its NeedDataSource handler. Both upload paths reshape every file
 * into a block of equal-width lines before saving it against the row's hidden file, form and
 * school IDs. Saved and rejected file names are listed afterwards, and writes happen only while
 * SinaviDegistirmeYetkisi allows changes to the exam.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SNV.Business.Entities;
using Ionic.Zip;
using BelteRio.SNV.Enumeration;
using System.Data;

public class DesktopModules_SinavOptikDosyalari : PortalModuleControl
{
    #region Controls

    protected SinavTabs sinavTab;
    protected bLegendLabel bLegendLabel4;
    protected Panel pnlSinavOptikFormlari;
    protected bLegendLabel bLegendLabel5;
    protected bUpload zipUploader;
    protected bButton btnZipUploader;
    protected bLegendLabel bLegendLabel1;
    protected Panel pnlSinavOptikDosyalari;
    protected Panel Panel1;
    protected RadProgressManager radProgressManager;
    protected bRadProgressArea radProgressArea;
    protected bLegendLabel bLegendLabel2;
    protected bListBox lbAktarilanDosyalar;
    protected bLegendLabel bLegendLabel3;
    protected bListBox lbAktarilamayanDosyalar;
    protected bActionBar actionBarSinavOptikDosyalari;
    protected bLoadingPanel lpSinavOptikDosyalari;
    /// <summary>
    /// Both grids are created in OnInit on every request and placed into their panels; the rest of
    /// the page reaches them only through these fields.
    /// </summary>
    private bGrid GrdSinavOptikFormlar;
    private bGrid GrdSinavOptikDosyalari;

    #endregion Controls

    #region Event

    /// <summary>
    /// Builds both grids on every request, postbacks included, before view state and posted data
    /// are loaded. This lets the dynamically added grids restore their rows, raise row-click and
    /// selection events, and expose the files posted through each row's uploader.
    /// </summary>
    protected override void OnInit(System.EventArgs e)
    {
        base.OnInit(e);
        EnableServerSideViewState = true;
        GrdSinavOptikFormlarCreate();
        GrdSinavOptikDosyalariCreate();
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // The client scripts are registered on every request because startup scripts are not kept
        // between postbacks; everything after the postback check runs only on the first load and
        // leaves its results in view state.
        RegisterStartupScripts();

        if (Page.IsPostBack)
            return;

        // AktifSinav and SinavOgretmen are fetched once here and then read back from view state on
        // postbacks, so SinaviDegistirmeYetkisi depends on this having run; both objects must be
        // storable in view state.
        AktifSinav = new SinavlarBLL().Get(currentUser.AktifSinavID);
        SinavOgretmen = new SinaviGorebilecekOgretmenlerBLL().Get(currentUser.AktifSinavID, currentUser.Kullanici.OkulOgretmenID);

        actionBarSinavOptikDosyalari.ButtonList.Add(ActionBarButtonType.Save);
        actionBarSinavOptikDosyalari.ButtonList.Add(ActionBarButtonType.Back);
        // Buttons are indexed in the order they were added: 0 is Save and 1 is Back, and neither
        // triggers page validation.
        actionBarSinavOptikDosyalari.ButtonList[0].CausesValidation = false;
        actionBarSinavOptikDosyalari.ButtonList[1].CausesValidation = false;

        // Save and the zip upload start disabled and are enabled only when the user may change the
        // exam; both save methods repeat the same check on the server.
        actionBarSinavOptikDosyalari.ButtonList[0].Enabled = false;
        btnZipUploader.Enabled = false;
        if (SinaviDegistirmeYetkisi())
        {
            actionBarSinavOptikDosyalari.ButtonList[0].Enabled = true;
            btnZipUploader.Enabled = true;
        }

        SinavOptikFormlariLoad();
    }

    #endregion Event

    #region Functions

    /// <summary>
    ///  Js payrlaması yapılan metodu çağıran metod
    /// </summary>
    private void RegisterStartupScripts()
    {
        // ZipUploaderOnClientFileSelected is attached to every row uploader by UploadItemTemplate,
        // so its name must stay in step with that template. It sets the page-global fileSelected
        // flag and, when the chosen file fails the uploader's extension check, clears the input
        // and shows the localized error. FileControl reads that flag to stop a submit when nothing
        // valid was picked.
        string script = "function ZipUploaderOnClientFileSelected(radUpload, eventArgs) { " +
                        "   var selectedFileName = eventArgs.FileInputField.value.toLowerCase();" +
                        "   if(selectedFileName.length == 0)" +
                        "   {" +
                        "     fileSelected=false;return;" +
                        "   }" +
                        "   else" +
                        "   {" +
                        "     if(!radUpload.ValidateExtensions())" +
                        "     {" +
                        "       radUpload.ClearFileInputAt(0);" +
                        "       alert('" + ResourceManager.GetString("SinavOptikDosyalari_InvalidExtension") + "');" +
                        "       fileSelected=false;return;" +
                        "     }" +
                        "   }" +
                        "   fileSelected = true;" +
                        "} ";

        script += "function FileControl() {" +
                  "   if(!fileSelected)" +
                  "   {" +
                  "     alert('" + ResourceManager.GetString("SinavOptikDosyalari_DosyaSeciniz") + "');" +
                  "     return false;" +
                  "   }" +
                  "   else" +
                  "     return true;" +
                  "} ";


        // The fixed key keeps the block from being emitted twice if this runs more than once in a
        // request.
        if (!Page.ClientScript.IsStartupScriptRegistered("ScriptBlock"))
        {
            Page.ClientScript.RegisterStartupScript(typeof(Page), "ScriptBlock", script, true);
        }
    }

    /// <summary>
    /// Stores the exam's forms in view state so NeedDataSource can rebind the forms grid on later
    /// postbacks without a database call. The selected form's ID must be set before the files grid
    /// is rebound, because that grid's data source reads SinavOptikFormId.
    /// </summary>
    private void SinavOptikFormlariLoad()
    {
        SinavOptikFormlari = SinavOptikFormlariBLL.FindBySinavIDUseList(currentUser.AktifSinavID);
        GrdSinavOptikFormlar.Rebind();

        // With no forms, nothing is selected and the files grid is not rebound here.
        if (SinavOptikFormlari.Count <= 0)
            return;

        GrdSinavOptikFormlar.Items[0].Selected = true;
        // Takes the ID from the hidden form-ID column of the first row, which was just selected.
        SinavOptikFormId = ((GridDataItem)GrdSinavOptikFormlar.SelectedItems[0])[SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID].Text;

        GrdSinavOptikDosyalari.Rebind();
    }

    /// <summary>
    /// Saves the files attached through the per-row uploaders of the files grid. Only rows on the
    /// grid's current page are visited; each row can carry its own file, which is reshaped and
    /// saved under that row's hidden IDs.
    /// </summary>
    private void SinavOptikDosyalariSave()
    {
        if (!SinaviDegistirmeYetkisi())
            return;

        ArrayList OptikDosyaList = new ArrayList();   // Db'ye yazılanlar
        ArrayList InvalidFiles = new ArrayList();     // Db'ye yazılamayanlar

        foreach (GridDataItem row in GrdSinavOptikDosyalari.Items)
        {
            // The uploader's ID is recomputed with ChangeControlId from the same cell and parent
            // client IDs that UploadItemTemplate used when it created the control, so FindControl
            // locates it; changing either side alone breaks the lookup.
            bUpload bUploader = (bUpload)((GridEditableItem)row)[SinavOptikDosyalariBLL.DAL.FIELD_OPTIKDOSYA].FindControl(
                ChangeControlId(((GridEditableItem)row)[SinavOptikDosyalariBLL.DAL.FIELD_OPTIKDOSYA].ClientID,
                ((GridEditableItem)row)[SinavOptikDosyalariBLL.DAL.FIELD_OPTIKDOSYA].Parent.ClientID));

            foreach (UploadedFile alriniaUploaderFile in bUploader.UploadedFiles)
            {
                // A file that throws anywhere in reading, reshaping or saving is listed as not
                // transferred, and the loop moves on to the next file.
                try
                {
                    // The buffer is sized from the stream length and filled by a single Read of
                    // ContentLength bytes.
                    byte[] bytesFile = new byte[alriniaUploaderFile.InputStream.Length];
                    int readFile = alriniaUploaderFile.InputStream.Read(bytesFile, 0, alriniaUploaderFile.ContentLength);

                    // Zero bytes become spaces before the text is examined, so embedded nulls do
                    // not distort the lines.
                    for (int i = 0; i < alriniaUploaderFile.InputStream.Length; i++)
                    {
                        if (bytesFile[i] == 0)
                        {
                            bytesFile[i] = Convert.ToByte(' ');
                        }
                    }

                    Encoding enc = Encoding.GetEncoding("iso-8859-9");
                    // The terminator size is 2 if the text, decoded as ISO-8859-9, contains any
                    // CRLF pair, otherwise 1; the whole rebuilt file then uses that one terminator
                    // style.
                    int rowTerminatorError = enc.GetString(bytesFile).IndexOf("\r\n") != -1 ? "\r\n".Length : "\n".Length;
                    string[] lineS1 = SinavOgrenciSoruCevaplariBLL.SplitOptikDosya(bytesFile);
                    // Sorting by length ascending leaves the longest line last, which gives the
                    // starting record width.
                    Array.Sort(lineS1, new Comparison<string>((x, y) => Comparer<int>.Default.Compare(x.Length, y.Length)));
                    int tempLength1 = lineS1[lineS1.Length - 1].Length;

                    // The width is raised to the largest end position among the selected form's
                    // field definitions, so every record reaches the form's last field. For
                    // example, a longest line of 60 characters and a largest end of 75 give a
                    // width of 75.
                    string sinavOptikFormId = ((GridEditableItem)row)[SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKFORMID].Text;
                    DataSet dsOptikFormDetaylari = SinavOptikFormDetaylariBLL.FindBySinavOptikFormID(sinavOptikFormId);

                    foreach (DataRow drow in dsOptikFormDetaylari.Tables[0].Rows)
                    {
                        int bitis = (int)drow[SinavOptikFormDetaylariBLL.DAL.FIELD_BITIS];
                        if (bitis > tempLength1)
                        {
                            tempLength1 = bitis;
                        }
                    }

                    // The file is split again because the sort reordered the array; this copy
                    // keeps the lines in file order.
                    lineS1 = SinavOgrenciSoruCevaplariBLL.SplitOptikDosya(bytesFile);
                    // Output size is every line padded to the width plus one terminator, minus the
                    // terminator the last line does not get. With width 80, CRLF and 3 lines: (80
                    // + 2) * 3 - 2 = 244.
                    byte[] arrayOptikDosya = new byte[(tempLength1 + rowTerminatorError) * lineS1.Length - rowTerminatorError];
                    int yValue = 0;
                    for (int i = 0; i <= lineS1.Length - 1; i++)
                    {
                        lineS1[i] = lineS1[i].Replace("\0", " ");
                        StringBuilder stringBuilder = new StringBuilder(lineS1[i], tempLength1);
                        // Setting Length pads shorter lines with '\0' characters up to the width;
                        // no line is longer, since the width is at least the longest line.
                        stringBuilder.Length = tempLength1;
                        // Every line except the last gets the terminator detected above.
                        switch (rowTerminatorError)
                        {
                            case 1:
                                if (i != (lineS1.Length - 1))
                                    stringBuilder.Append("\n");
                                break;
                            case 2:
                                if (i != (lineS1.Length - 1))
                                    stringBuilder.Append("\r\n");
                                break;
                        }
                        byte[] lineMebb = SinavOgrenciSoruCevaplariBLL.StringToByteArray(stringBuilder.ToString());
                        // Line i starts at i * (width + terminator); in the 80/CRLF example the
                        // offsets are 0, 82 and 164, and the last 80-character line ends at 244.
                        if (i != 0)
                        {
                            yValue += tempLength1 + rowTerminatorError;
                        }
                        for (int j = 0; j < lineMebb.Length; j++)
                        {
                            arrayOptikDosya.SetValue(lineMebb[j], j + yValue);
                        }
                    }

                    // The row's hidden file, form and school IDs identify the record, and the
                    // evaluated flag is reset to false for the newly uploaded content.
                    SinavOptikDosyalariBLL sinavOptikDosyalariBLL = new SinavOptikDosyalariBLL
                    {
                        SinavOptikDosyaID = ((GridEditableItem)row)[SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKDOSYAID].Text,
                        SinavOptikFormID = ((GridEditableItem)row)[SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKFORMID].Text,
                        SinavOkulID = ((GridEditableItem)row)[SinavOptikDosyalariBLL.DAL.FIELD_SINAVOKULID].Text,
                        OptikDosyaAdi = alriniaUploaderFile.FileName,
                        OptikDosya = arrayOptikDosya,
                        IsDegerlendirildi = false
                    };

                    sinavOptikDosyalariBLL.Save();

                    OptikDosyaList.Add(alriniaUploaderFile.FileName);
                }
                catch
                {
                    InvalidFiles.Add(alriniaUploaderFile.FileName);
                }
            }
            // Files the uploader itself rejected, such as those with an extension outside its
            // allowed list, never reach the loop above and are listed as not transferred here.
            foreach (UploadedFile invalidUploaderFile in bUploader.InvalidFiles)
            {
                InvalidFiles.Add(invalidUploaderFile.FileName);
            }
        }

        // Each list box is bound only when it has names to show.
        if (OptikDosyaList.Count > 0)
        {
            lbAktarilanDosyalar.DataSource = OptikDosyaList;
            lbAktarilanDosyalar.DataBind();
        }

        if (InvalidFiles.Count > 0)
        {
            lbAktarilamayanDosyalar.DataSource = InvalidFiles;
            lbAktarilamayanDosyalar.DataBind();
        }

        // Reveals both result sections in the browser and rebinds the grid so it shows the saved
        // files.
        OptikDosyaSaveRegisterStartUpScript();
        GrdSinavOptikDosyalari.Rebind();
    }

    /// <summary>
    /// Derives a child control ID from a grid cell. It strips the parent's client ID and the
    /// following '_' from the cell's client ID, appends '_t', then removes every 'ctl'. For cell
    /// 'G_ctl05' under parent 'G' this gives 'ctl05_t' and then '05_t'. Both templates and the save
    /// loop use it, so the same cell always yields the same ID.
    /// </summary>
    private static string ChangeControlId(string containerClientId, string containerParentClientId)
    {
        string id = containerClientId.Replace(containerParentClientId + "_", "") + "_t";
        return id == null ? string.Empty : id.Replace("ctl", "");
    }

    #region "Sınav Optik Form Grid Create"
    /// <summary>
    /// Builds the single-select forms grid; a row click posts back so SelectedIndexChanged can
    /// switch the files grid to that form.
    /// </summary>
    private void GrdSinavOptikFormlarCreate()
    {
        GrdSinavOptikFormlar = new bGrid();
        GrdSinavOptikFormlar.Width = Unit.Percentage(100);
        GrdSinavOptikFormlar.MasterTableView.Width = Unit.Percentage(100);
        GrdSinavOptikFormlar.MasterTableView.ID = "SOF_MT";
        GrdSinavOptikFormlar.AllowPaging = false;
        GrdSinavOptikFormlar.ID = "SOF";
        GrdSinavOptikFormlar.AllowMultiRowSelection = false;
        GrdSinavOptikFormlar.ClientSettings.Selecting.AllowRowSelect = true;
        GrdSinavOptikFormlar.EnableAJAX = false;
        GrdSinavOptikFormlar.AllowPaging = false;
        GrdSinavOptikFormlar.ClientSettings.EnablePostBackOnRowClick = true;
        // Hidden column holding the form ID, which the load and selection code read back from the
        // selected row.
        GrdSinavOptikFormlar.ColumnList.Add(BelteRio.Web.ToolboxControls.Component.bGridColumnType.Default, "",
                    "", SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID, SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID, false, false);
        GrdSinavOptikFormlar.ColumnList.Add(BelteRio.Web.ToolboxControls.Component.bGridColumnType.Default,
                    ResourceManager.GetString("OptikFormTanimlari_OptikFormKodu"), "", SinavOptikFormlariBLL.DAL.SP_FIELD_OPTIKFORMKODU, SinavOptikFormlariBLL.DAL.SP_FIELD_OPTIKFORMKODU,
                    true, Unit.Percentage(20), HorizontalAlign.Center);

        GrdSinavOptikFormlar.ApplyColumns();
        GrdSinavOptikFormlar.ClientSettings.ClientEvents.OnGridCreated = "GridCreated";
        GrdSinavOptikFormlar.Columns[0].ItemStyle.CssClass = "GridHeader";

        ////// Sıralama selected row değiştiriyor
        GrdSinavOptikFormlar.MasterTableView.AllowCustomSorting = false;

        // The data source is the list kept in view state, and selection changes drive the files
        // grid.
        GrdSinavOptikFormlar.NeedDataSource += new GridNeedDataSourceEventHandler(GrdSinavOptikFormlarNeedDataSource);
        GrdSinavOptikFormlar.SelectedIndexChanged += new EventHandler(GrdSinavOptikFormlarSelectedIndexChanged);

        pnlSinavOptikFormlari.Controls.Clear();
        pnlSinavOptikFormlari.Controls.Add(GrdSinavOptikFormlar);
    }

    /// <summary>
    /// Clicking the form that is already selected leaves the files grid alone; a different form
    /// stores its ID and rebinds the files grid for it.
    /// </summary>
    private void GrdSinavOptikFormlarSelectedIndexChanged(object sender, EventArgs e)
    {
        if (GrdSinavOptikFormlar.SelectedIndexes.Count <= 0)
            return;

        GridDataItem item = (GridDataItem)GrdSinavOptikFormlar.SelectedItems[0];
        if (SinavOptikFormId == ((GridEditableItem)item)[SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID].Text)
            return;
        SinavOptikFormId = ((GridEditableItem)item)[SinavOptikFormlariBLL.DAL.FIELD_SINAVOPTIKFORMID].Text;

        GrdSinavOptikDosyalari.Rebind();
    }

    /// <summary>
    /// Binds from view state, so rebinding on a postback makes no database call.
    /// </summary>
    private void GrdSinavOptikFormlarNeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        GrdSinavOptikFormlar.DataSource = SinavOptikFormlari;
    }
    #endregion

    #region "Sınav Optik Dosyaları Grid Create"
    /// <summary>
    /// Builds the files grid with three hidden ID columns that both save paths read back per row,
    /// five display columns, a download link column and an upload column. A page size of 1000 keeps
    /// up to 1000 rows on one page, which matters because the save paths visit only the current
    /// page's items.
    /// </summary>
    private void GrdSinavOptikDosyalariCreate()
    {
        GrdSinavOptikDosyalari = new bGrid();
        GrdSinavOptikDosyalari.Width = Unit.Percentage(100);
        GrdSinavOptikDosyalari.MasterTableView.Width = Unit.Percentage(100);
        GrdSinavOptikDosyalari.MasterTableView.ID = "SOD_MTV";
        GrdSinavOptikDosyalari.ID = "SOD";
        GrdSinavOptikDosyalari.AllowMultiRowSelection = false;
        GrdSinavOptikDosyalari.ClientSettings.Selecting.AllowRowSelect = true;
        GrdSinavOptikDosyalari.EnableAJAX = false;
        GrdSinavOptikDosyalari.AllowPaging = true;
        GrdSinavOptikDosyalari.PageSize = 1000;


        GrdSinavOptikDosyalari.ColumnList.Add(BelteRio.Web.ToolboxControls.Component.bGridColumnType.Default, "",
                                              "", SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKDOSYAID,
                                              SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKDOSYAID, false, false);

        GrdSinavOptikDosyalari.ColumnList.Add(BelteRio.Web.ToolboxControls.Component.bGridColumnType.Default, "",
                                               "", SinavOptikDosyalariBLL.DAL.FIELD_SINAVOKULID,
                                               SinavOptikDosyalariBLL.DAL.FIELD_SINAVOKULID, false, false);

        GrdSinavOptikDosyalari.ColumnList.Add(BelteRio.Web.ToolboxControls.Component.bGridColumnType.Default, "",
                                              "", SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKFORMID,
                                              SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKFORMID, false, false);

        GrdSinavOptikDosyalari.ColumnList.Add(BelteRio.Web.ToolboxControls.Component.bGridColumnType.Default,
                                              ResourceManager.GetString("SinavOptikDosyalari_IlAdi"), "",
                                              SinavOptikDosyalariBLL.DAL.SP_FIELD_ILADI,
                                              SinavOptikDosyalariBLL.DAL.SP_FIELD_ILADI, true, Unit.Percentage(10),
                                              HorizontalAlign.Center);

        GrdSinavOptikDosyalari.ColumnList.Add(BelteRio.Web.ToolboxControls.Component.bGridColumnType.Default,
                                              ResourceManager.GetString("SinavOptikDosyalari_IlceAdi"), "",
                                              SinavOptikDosyalariBLL.DAL.SP_FIELD_ILCEADI,
                                              SinavOptikDosyalariBLL.DAL.SP_FIELD_ILCEADI, true, Unit.Percentage(10),
                                              HorizontalAlign.Center);

        GrdSinavOptikDosyalari.ColumnList.Add(BelteRio.Web.ToolboxControls.Component.bGridColumnType.Default,
                                              ResourceManager.GetString("SinavOptikDosyalari_KurumAdi"), "",
                                              SinavOptikDosyalariBLL.DAL.SP_FIELD_KURUMADI,
                                              SinavOptikDosyalariBLL.DAL.SP_FIELD_KURUMADI, true, Unit.Percentage(20),
                                              HorizontalAlign.Center);

        // The code shown in this column is what ExtractAndSave compares with zip entry names.
        GrdSinavOptikDosyalari.ColumnList.Add(BelteRio.Web.ToolboxControls.Component.bGridColumnType.Default,
                                              ResourceManager.GetString("SinavOptikDosyalari_ALRINIAKodu"), "",
                                              SinavOptikDosyalariBLL.DAL.SP_FIELD_MEBKODU,
                                              SinavOptikDosyalariBLL.DAL.SP_FIELD_MEBKODU, true, Unit.Percentage(5),
                                              HorizontalAlign.Center);

        GrdSinavOptikDosyalari.ColumnList.Add(BelteRio.Web.ToolboxControls.Component.bGridColumnType.Default,
                                              ResourceManager.GetString("SinavOptikDosyalari_OkulAdi"), "",
                                              SinavOptikDosyalariBLL.DAL.SP_FIELD_OKULADI,
                                              SinavOptikDosyalariBLL.DAL.SP_FIELD_OKULADI, true, Unit.Percentage(20),
                                              HorizontalAlign.Center);

        // Inside this class the name LinkButton resolves to the nested template class below, not
        // to the WebControls LinkButton, because nested types are found before imported
        // namespaces.
        GrdSinavOptikDosyalari.ColumnList.Add(BelteRio.Web.ToolboxControls.Component.bGridColumnType.Template,
                                              ResourceManager.GetString("SinavOptikDosyalari_DosyaAdi"), "",
                                              SinavOptikDosyalariBLL.DAL.FIELD_OPTIKDOSYAADI, true, Unit.Percentage(25),
                                              new LinkButton(SinavOptikDosyalariBLL.DAL.FIELD_OPTIKDOSYAADI), HorizontalAlign.Center);

        GrdSinavOptikDosyalari.ColumnList.Add(BelteRio.Web.ToolboxControls.Component.bGridColumnType.Template,
                                              ResourceManager.GetString("SinavOptikDosyalari_Dosya"), "",
                                              SinavOptikDosyalariBLL.DAL.FIELD_OPTIKDOSYA, true, Unit.Percentage(10),
                                              new UploadItemTemplate(), HorizontalAlign.Center);

        GrdSinavOptikDosyalari.ApplyColumns();
        GrdSinavOptikDosyalari.Columns[0].ItemStyle.CssClass = "GridHeader";

        ////// Sıralama selected row değiştiriyor
        GrdSinavOptikDosyalari.MasterTableView.AllowCustomSorting = false;

        GrdSinavOptikDosyalari.NeedDataSource += new GridNeedDataSourceEventHandler(GrdSinavOptikDosyalariNeedDataSource);

        pnlSinavOptikDosyalari.Controls.Clear();
        pnlSinavOptikDosyalari.Controls.Add(GrdSinavOptikDosyalari);
    }

    /// <summary>
    /// Lists the selected form's files for the active exam and the user's school; with no form
    /// selected, SinavOptikFormId is an empty string.
    /// </summary>
    private void GrdSinavOptikDosyalariNeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        GrdSinavOptikDosyalari.DataSource = SinavOptikDosyalariBLL.FindBySinavOptikFormIDSinavIDOkulID(SinavOptikFormId, currentUser.AktifSinavID, currentUser.RealOkulID);
    }
	#endregion
	
    #region "Event's"
    /// <summary>
    /// Save runs the per-row upload. Back redirects without ending the response, so the request
    /// finishes normally instead of aborting the thread.
    /// </summary>
    protected void actionBarSinavOptikDosyalari_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Save:
                SinavOptikDosyalariSave();
                break;
            case ActionBarButtonType.Back:
                Response.Redirect(redirect.URL(Redirect.AnaSayfa.Default), false);
                break;
        }
    }

    /// <summary>
    /// Template for the file-name column. It shows the stored name as a link that navigates on the
    /// client to the download page for the row's file ID and suppresses its own postback.
    /// </summary>
    [Serializable]
    private class LinkButton : ITemplate
    {
        private bLinkButton OptikDosya;
        private readonly string DataField;

        public LinkButton(string dataField)
        {
            DataField = dataField;
        }

        public void InstantiateIn(System.Web.UI.Control container)
        {
            OptikDosya = new bLinkButton();
            OptikDosya.DataBinding += OptikDosyaDataBinding;
            // The ID follows the same ChangeControlId rule used for the uploader.
            OptikDosya.ID = DesktopModules_SinavOptikDosyalari.ChangeControlId(container.ClientID, container.Parent.ClientID);
            OptikDosya.ForeColor = System.Drawing.Color.Brown;
            OptikDosya.Font.Bold = true;
            OptikDosya.CausesValidation = false;

            container.Controls.Add(OptikDosya);
        }

        private void OptikDosyaDataBinding(object sender, System.EventArgs e)
        {
            // Only data rows get text and a link target; other item types leave the link empty.
            GridDataItem item = OptikDosya.NamingContainer as GridDataItem;
            if (item == null)
                return;

            object dataValue = System.Web.UI.DataBinder.Eval(item.DataItem, DataField);
            OptikDosya.Text = dataValue.ToString();

            string urlAlriniaDosya = "DesktopModules/Sinav/DownloadOptikDosya.aspx?ID=" +
                                 ((GridEditableItem)item)[SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKDOSYAID].Text;
            // Returning false from the click script cancels the link's postback after the
            // navigation is set.
            OptikDosya.OnClientClick = "window.location = '" + urlAlriniaDosya + "';return false;";
        }
    }

    /// <summary>
    /// Template for the upload column: one file input per row, limited to .dat and .txt, using the
    /// client check from RegisterStartupScripts, with add and remove buttons hidden. Its ID must
    /// match the one SinavOptikDosyalariSave recomputes.
    /// </summary>
    [Serializable]
    private class UploadItemTemplate : ITemplate
    {
        private bUpload Uploader;

        public void InstantiateIn(System.Web.UI.Control container)
        {
            Uploader = new bUpload();
            Uploader.Width = Unit.Percentage(90);
            Uploader.InitialFileInputsCount = 1;
            Uploader.AllowedFileExtensions = new[] { ".dat", ".txt" };
            Uploader.OnClientFileSelected = "ZipUploaderOnClientFileSelected";
            Uploader.OverwriteExistingFiles = true;
            Uploader.ControlObjectsVisibility = ControlObjectsVisibility.None;
            Uploader.ID = DesktopModules_SinavOptikDosyalari.ChangeControlId(container.ClientID, container.Parent.ClientID);
            container.Controls.Add(Uploader);
        }
    }
    #endregion  Event's

    #endregion Functions

    #region SinavOptik Dosyalari

    /// <summary>
    /// Any exception from the zip import is shown to the user as a message instead of failing the
    /// page.
    /// </summary>
    protected void btnZipUploader_Click(object sender, System.EventArgs e)
    {
        try
        {
            ExtractAndSave();
        }
        catch (Exception ex)
        {
            new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
        }
    }


    /// <summary>
    /// Imports a zip of optical files in two passes. First every entry is reshaped in memory and
    /// keyed by name; then each grid row whose code equals a key gets that entry saved under the
    /// row's IDs. Unlike the per-row path, the width comes only from the longest line, not from the
    /// form's field end positions.
    /// </summary>
    private void ExtractAndSave()
    {
        if (!SinaviDegistirmeYetkisi())
            return;

        // Only the first uploaded file is read; with none, the index throws and the click handler
        // reports it.
        UploadedFile zipUploaderFile = zipUploader.UploadedFiles[0];

        ArrayList OptikDosyaList = new ArrayList();   // Db'ye yazılanlar
        ArrayList InvalidFiles = new ArrayList();     // Db'ye yazılamayanlar
        byte[] bytesFile = new byte[zipUploaderFile.InputStream.Length];
        int readFile = zipUploaderFile.InputStream.Read(bytesFile, 0, zipUploaderFile.ContentLength);

        try
        {
            List<SinavOptikDosyalariBLL> _optikDosyaList = new List<SinavOptikDosyalariBLL>();

            // Zip file aç
            using (ZipFile zip = ZipFile.Read(new System.IO.MemoryStream(bytesFile)))
            {
                // An entry that fails to extract or reshape is dropped without notice and appears
                // in neither result list.
                foreach (ZipEntry item in zip)
                {
                    try
                    {
                        // Zip file içindeki dosyayı memoey al
                        MemoryStream extractfile = new MemoryStream();
                        item.Extract(extractfile);

                        // Oku Stream'den aray'a cevir
                        byte[] file = extractfile.ToArray();

                        // AlriniaManager'in açacağı formata getir.
                        Encoding enc = Encoding.GetEncoding("iso-8859-9");
                        int rowTerminatorError = enc.GetString(file).IndexOf("\r\n") != -1 ? "\r\n".Length : "\n".Length;

                        // En uzun satırı bul
                        string[] lineS1 = SinavOgrenciSoruCevaplariBLL.SplitOptikDosya(file);
                        Array.Sort(lineS1, new Comparison<string>((x, y) => Comparer<int>.Default.Compare(x.Length, y.Length)));
                        int tempLength1 = lineS1[lineS1.Length - 1].Length;

                        lineS1 = SinavOgrenciSoruCevaplariBLL.SplitOptikDosya(file);
                        byte[] arrayOptikDosya = new byte[(tempLength1 + rowTerminatorError) * lineS1.Length - rowTerminatorError];
                        int yValue = 0;
                        for (int i = 0; i <= lineS1.Length - 1; i++)
                        {
                            lineS1[i] = lineS1[i].Replace("\0", " ");
                            StringBuilder stringBuilder = new StringBuilder(lineS1[i], tempLength1);
                            stringBuilder.Length = tempLength1;
                            switch (rowTerminatorError)
                            {
                                case 1:
                                    if (i != (lineS1.Length - 1))
                                        stringBuilder.Append("\n");
                                    break;
                                case 2:
                                    if (i != (lineS1.Length - 1))
                                        stringBuilder.Append("\r\n");
                                    break;
                            }
                            byte[] lineMebb = SinavOgrenciSoruCevaplariBLL.StringToByteArray(stringBuilder.ToString());
                            if (i != 0)
                            {
                                yValue += tempLength1 + rowTerminatorError;
                            }
                            for (int j = 0; j < lineMebb.Length; j++)
                            {
                                arrayOptikDosya.SetValue(lineMebb[j], j + yValue);
                            }
                        }

                        // Zip file içindeki dosya datalarını private variable list 'e ata.
                        SinavOptikDosyalariBLL sinavOptikDosya = new SinavOptikDosyalariBLL();
                        // For an entry named '123456.dat' the key becomes '123456'.
                        var dosyaAdi = item.FileName.Split('.');
                        // The entry name up to the first '.' becomes the key that rows are matched
                        // on by ALRINIA code.
                        sinavOptikDosya.OptikDosyaAdi = dosyaAdi[0].Trim();
                        sinavOptikDosya.OptikDosya = arrayOptikDosya;
                        sinavOptikDosya.IsDegerlendirildi = false;

                        _optikDosyaList.Add(sinavOptikDosya);
                    }
                    catch
                    { }
                }
            }

            // Grid'den bilgileri yakala db'ye kaydet ve
            foreach (GridDataItem row in GrdSinavOptikDosyalari.Items)
            {
                // Starts as a fresh object so the catch below has something to read; after Find it
                // holds the matched entry.
                SinavOptikDosyalariBLL sinavOptikDosya = new SinavOptikDosyalariBLL();
                try
                {
                    // Only grid rows with a parseable numeric ALRINIA code take part in the match.
                    // Rows without one are skipped, not rejected.
                    string alriniaKodu = Server.HtmlDecode(((GridEditableItem)row)[SinavOptikDosyalariBLL.DAL.SP_FIELD_MEBKODU].Text).Trim();
                    if (string.IsNullOrEmpty(alriniaKodu))
                        continue;

                    string[] arrAlrinia = alriniaKodu.Split('.');

                    // ALRINIAKodu sayıya çevirilemiyors alrinia dosyası yoktur ondan dolayı işlem yapma
                    long alriniaKod;
                    if (!long.TryParse(arrAlrinia[0].Trim(), out alriniaKod))
                        continue;

                    // ALRINIAKodu'nu kıyasla.Denk gelen datayi al ve kaydet.
                    sinavOptikDosya = _optikDosyaList.Find(sodBll => sodBll.OptikDosyaAdi == alriniaKodu);
                    if (sinavOptikDosya == null)
                        continue;

                    // The matched entry takes the row's hidden IDs just before it is saved.
                    sinavOptikDosya.SinavOptikDosyaID = ((GridEditableItem)row)[SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKDOSYAID].Text;
                    sinavOptikDosya.SinavOptikFormID = ((GridEditableItem)row)[SinavOptikDosyalariBLL.DAL.FIELD_SINAVOPTIKFORMID].Text;
                    sinavOptikDosya.SinavOkulID = ((GridEditableItem)row)[SinavOptikDosyalariBLL.DAL.FIELD_SINAVOKULID].Text;

                    sinavOptikDosya.Save();

                    OptikDosyaList.Add(sinavOptikDosya.OptikDosyaAdi);
                }
                catch
                {
                    if (sinavOptikDosya != null)
                        InvalidFiles.Add(sinavOptikDosya.OptikDosyaAdi);
                }
            }

            // Results are shown the same way as in the per-row save.
            if (OptikDosyaList.Count > 0)
            {
                lbAktarilanDosyalar.DataSource = OptikDosyaList;
                lbAktarilanDosyalar.DataBind();
            }

            if (InvalidFiles.Count > 0)
            {
                lbAktarilamayanDosyalar.DataSource = InvalidFiles;
                lbAktarilamayanDosyalar.DataBind();
            }

            OptikDosyaSaveRegisterStartUpScript();
            GrdSinavOptikDosyalari.Rebind();
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Makes the two result sections visible on the client after either save path.
    /// </summary>
    private void OptikDosyaSaveRegisterStartUpScript()
    {
        if (Page.ClientScript.IsStartupScriptRegistered("myDivVisibleScript"))
            return;
        Page.ClientScript.RegisterStartupScript(GetType(), "divDosyalarVisible", "divAktarilanDosyalar.style.display = 'block';divAktarilamayanDosyalar.style.display = 'block';", true);
    }

    #endregion

    #region Frontend

    /// <summary>
    /// Changes are allowed only while the active exam is not yet evaluated. Then either the
    /// teacher's access record must permit changes or the current user must own the exam by UserID.
    /// It reads AktifSinav and SinavOgretmen from view state, so Page_Load must have stored them on
    /// the first request.
    /// </summary>
    private bool SinaviDegistirmeYetkisi()
    {
        return (!AktifSinav.IsDegerlendirildi && (SinavOgretmen.IsDegistirebilir)) || (!AktifSinav.IsDegerlendirildi && AktifSinav.UserID == currentUser.Kullanici.UserID);
    }

    /// <summary>
    /// True when the current user's ID equals the exam's UserID.
    /// </summary>
    private bool SinaviAcan()
    {
        return (AktifSinav.UserID == currentUser.Kullanici.UserID);
    }

    #endregion
	
	#region SinavOptik
    /// <summary>
    /// The active exam's forms, kept in view state between postbacks; null until
    /// SinavOptikFormlariLoad sets it.
    /// </summary>
    private List<SinavOptikFormlariBLL> SinavOptikFormlari
    {
        get
        {
            if (ViewState["SinavOptikFormlariBLL"] == null)
                return null;
            return (List<SinavOptikFormlariBLL>)ViewState["SinavOptikFormlariBLL"];
        }
        set { ViewState["SinavOptikFormlariBLL"] = value; }
    }

    /// <summary>
    /// ID of the selected form; an empty string until a form is selected, and the files grid's data
    /// source passes it on as is.
    /// </summary>
    private string SinavOptikFormId
    {
        get
        {
            if (ViewState["SinavOptikFormID"] == null)
                return string.Empty;
            else
                return ViewState["SinavOptikFormID"].ToString();
        }
        set { ViewState["SinavOptikFormID"] = value; }
    }

    /// <summary>
    /// The active exam, loaded on the first request and null before that.
    /// </summary>
    private SinavlarBLL AktifSinav
    {
        get
        {
            if (ViewState["AktifSinav"] == null)
                return null;
            return (SinavlarBLL)ViewState["AktifSinav"];
        }
        set { ViewState["AktifSinav"] = value; }
    }

    /// <summary>
    /// The current teacher's access record for the active exam, loaded on the first request and
    /// read by SinaviDegistirmeYetkisi.
    /// </summary>
    private SinaviGorebilecekOgretmenlerBLL SinavOgretmen
    {
        get
        {
            if (ViewState["SinavOgretmen"] == null)
                return null;
            return (SinaviGorebilecekOgretmenlerBLL)ViewState["SinavOgretmen"];
        }
        set { ViewState["SinavOgretmen"] = value; }
    }

    #endregion SinavOptik
}
