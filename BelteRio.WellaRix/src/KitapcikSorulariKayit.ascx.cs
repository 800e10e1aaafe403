/*
 * Code-behind for a portal module that edits one question booklet: it lists the booklet's
 * questions in a grid, saves the booklet and its question list, builds the booklet as a Word file,
 * and sends the user to a download page. The booklet ID arrives in the query string on first load
 * and is then kept in ViewState, along with the distinct level IDs of the listed questions. Saving
 * removes unticked questions and renumbers the rest in one transaction, then stores the header. It
 * then fetches HTML for the booklet from the site's own viewer page and merges it into a Word
 * template. The resulting document, or a zip of its folder, is stored as bytes on the booklet
 * record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Net;
using System.Security.Cryptography;

using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using DALayer5 = BelteRio.GNL.Data.DAL;

using BelteRio.SB.Business.Entities;
using BelteRio.SB.Business;
using BelteRio.SB.Enumeration;

using BelteRio.KA.Business.Entities;
using BelteRio.KA.Business;
using BelteRio.KA.Enumeration;

using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Business;
using BelteRio.SNV.Enumeration;

using BelteRio.Web.ToolboxControls.Component;
using Ionic.Zip;
using iTextSharp.text.pdf;

public partial class DesktopModules_SB_KitapcikSorulariKayit : PortalModuleControl
{
    protected bGrid grdKitapcikSorulari;
    protected bTextBox txtKitapcikAdi, txtKitapcikAciklamasi, BTextBox_SoruBaslangicNo;
    protected bCheckBox bCheckbox_ZipFile, bCheckbox_TasnifNo, bCheckbox_Kazanim, bCheckbox_Cozum;
    protected bDropDownList bDropDownList_TasnifNo, bDropDownList_WordSablon;
    protected bActionBar actionBarKitapcikSorulari;
    /// <summary>
    /// Backed by ViewState so the ID survives postbacks; Convert.ToString turns a missing entry
    /// into an empty string, which later means "no booklet saved yet".
    /// </summary>
    private string SoruKitapcikID
    {
        get { return Convert.ToString(ViewState[SoruKitapciklariBLL.DAL.FIELD_SORUKITAPCIKID]); }
        set { ViewState[SoruKitapciklariBLL.DAL.FIELD_SORUKITAPCIKID] = value; }
    }
    /// <summary>
    /// Distinct level IDs of the currently bound questions, kept in ViewState so row binding on
    /// later postbacks can still read them.
    /// </summary>
    private DataTable SoruSeviyeleri
    {
        get { return (DataTable)ViewState["SoruSeviyeleri"]; }
        set { ViewState["SoruSeviyeleri"] = value; }
    }

    #region - Page Events
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        // Column setup runs during Init so it happens before ViewState and postback data are
        // applied to the grid.
        grdKitapcikSorulari.ApplyColumns();
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Without the query-string ID the form starts empty and SoruKitapcikID stays "", so
            // the first save creates a new booklet.
            if (Request.QueryString[KitapcikSorulariBLL.DAL.FIELD_SORUKITAPCIKID] != null)
            {
                SoruKitapcikID = Request.QueryString[KitapcikSorulariBLL.DAL.FIELD_SORUKITAPCIKID];
                SoruKitapciklariBLL bll = new SoruKitapciklariBLL();
                bll.GetByID(SoruKitapcikID);

                txtKitapcikAdi.Text = bll.KitapcikAdi;
                txtKitapcikAciklamasi.Text = bll.Aciklama;
                bCheckbox_ZipFile.Checked = bll.isZip;
            }
            actionBarKitapcikSorulari.ButtonList.Add(ActionBarButtonType.Kaydet, ResourceManager.GetString("KitapcikSorulariKayit_Kaydet"));
            actionBarKitapcikSorulari.ButtonList.Add(ActionBarButtonType.Indir, ResourceManager.GetString("KitapcikSorulariKayit_Indir"));

            bDropDownList_TasnifNo.Items.Clear();
            // The classification option values are "2", "5" and "8"; the selected value is passed
            // to the viewer page as the T parameter.
            bDropDownList_TasnifNo.Items.Add(new ListItem(ResourceManager.GetString("KitapcikSorulariKayit_Bolum1"), "2"));
            bDropDownList_TasnifNo.Items.Add(new ListItem(ResourceManager.GetString("KitapcikSorulariKayit_Bolum2"), "5"));
            bDropDownList_TasnifNo.Items.Add(new ListItem(ResourceManager.GetString("KitapcikSorulariKayit_Bolum3"), "8"));
            // Selecting Count - 1 makes the last option, value "8", the default.
            bDropDownList_TasnifNo.SelectedIndex = bDropDownList_TasnifNo.Items.Count - 1;

            // Option values are template file names resolved under ~/WordDocs/Templates when the
            // document is built; the last one, Template1.dotx, is the default.
            bDropDownList_WordSablon.Items.Add(new ListItem(ResourceManager.GetString("KitapcikSorulariKayit_YaprakTest"), "YaprakTest.dotx"));
            bDropDownList_WordSablon.Items.Add(new ListItem(ResourceManager.GetString("KitapcikSorulariKayit_SoruBankasi"), "Template1.dotx"));
            bDropDownList_WordSablon.SelectedIndex =bDropDownList_WordSablon.Items.Count - 1;
        }
    }
    #endregion

    #region - bindSoruSeviyeleri
    private void setSoruSeviyeleri(object ds)
    {
        // ToTable(true, ...) keeps only distinct values of the level column from the first table.
        // For rows with levels 3, 3 and 7 this stores two rows, 3 and 7.
        this.SoruSeviyeleri = ((DataSet)ds).Tables[0].DefaultView.ToTable(true, new string[] { SeviyeBLL.DAL.FIELD_SEVIYE_ID });
    }
    /// <summary>
    /// Joins the stored level IDs with ", ", so levels 3 and 7 give "3, 7"; an empty table gives
    /// "". Each binding path calls setSoruSeviyeleri before DataBind, so row binding reads the
    /// current list.
    /// </summary>
    private string getSeviyeler()
    {
        string SeviyeID = string.Empty;
        for (int a = 0; a < SoruSeviyeleri.Rows.Count; a++)
        {
            if (SeviyeID != string.Empty)
            {
                SeviyeID = SeviyeID + ", " + SoruSeviyeleri.Rows[a][SeviyeBLL.DAL.FIELD_SEVIYE_ID].ToString();
            }
            else
            {
                SeviyeID = SoruSeviyeleri.Rows[a][SeviyeBLL.DAL.FIELD_SEVIYE_ID].ToString();
            }
        }
        return SeviyeID;
    }
    #endregion

    #region - grd_KitapcikSorulari
    protected void grdKitapcikSorulari_ItemDataBound(object sender, Telerik.WebControls.GridItemEventArgs e)
    {
        Telerik.WebControls.GridItem item = e.Item;

        if (item is Telerik.WebControls.GridDataItem)
        {
            // The question-type cell arrives as a numeric code and is replaced by the enum's
            // localized description, so this must run before the cell text is read anywhere else.
            SoruTurleri soruTur = (SoruTurleri)Convert.ToInt16(((Telerik.WebControls.GridDataItem)

                    item)[SoruKitapciklariBLL.DAL.SP_FIELD_SORUTURID].Text);

            ((Telerik.WebControls.GridDataItem)item)[SoruKitapciklariBLL.DAL.SP_FIELD_SORUTURID].Text =

                    ResourceManager.GetEnumDescription(typeof(SoruTurleri), soruTur);

            ((Telerik.WebControls.GridDataItem)item)[SoruKitapciklariBLL.DAL.SP_FIELD_ZORLUKDERECESI].Text =
                ResourceManager.GetEnumDescription(typeof(ZorlukDereceleri),
                    ZorlukDerecesiConverter.GetZorlukDerecesi(Convert.ToInt32(Convert.ToDecimal(((Telerik.WebControls.GridDataItem)
                        item)[SoruKitapciklariBLL.DAL.SP_FIELD_ZORLUKDERECESI].Text))));

            LinkButton btnView = (LinkButton)((Telerik.WebControls.GridDataItem)item)["View"].FindControl("btnView");
            // Client-side handlers cancel the postback with return false. View receives the
            // question ID; Change receives the row ID, course ID, comma-joined level list,
            // replacement-window URL and a trailing 1.
            btnView.OnClientClick = "View('" + ((Telerik.WebControls.GridDataItem)item)[KitapcikSorulariBLL.DAL.FIELD_SORUID].Text + "');return false;";
            LinkButton btnChange = (LinkButton)((Telerik.WebControls.GridDataItem)item)["Change"].FindControl("btnChange");
            btnChange.OnClientClick = "Change('" + ((Telerik.WebControls.GridDataItem)item)[KitapcikSorulariBLL.DAL.FIELD_KITAPCIKSORULARIID].Text + "','" +
                ((Telerik.WebControls.GridDataItem)item)[DersBLL.DAL.FIELD_DERS_ID].Text + "','" + getSeviyeler() + "','" + redirect.URLbWindow(Redirect.Sinavlar.Menu_SinavYonetimi_SinavKitapcigiOlusturma_SoruDegistir) + "',1);return false;";

        }
    }
    protected void grdKitapcikSorulari_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
    {
        // Only the first request loads from the database here; later rebinds go through the
        // explicit DataBind calls in the event handlers.
        if (!Page.IsPostBack)
        {
            grdKitapcikSorulari.DataSource = new KitapcikSorulariBLL().FindBySoruKitapcikID(SoruKitapcikID);
            setSoruSeviyeleri(grdKitapcikSorulari.DataSource);
        }
    }
    #endregion

    #region - RAM
    protected void RAM_AjaxRequest(object sender, Telerik.WebControls.AjaxRequestEventArgs e)
    {
        string data = e.Argument;
        switch (data)
        {
            // The client asks for a grid refresh with the argument "RefreshKS"; any other argument
            // does nothing.
            case "RefreshKS": //Refresh the grid
                grdKitapcikSorulari.DataSource = new KitapcikSorulariBLL().FindBySoruKitapcikID(SoruKitapcikID);
                setSoruSeviyeleri(grdKitapcikSorulari.DataSource);
                grdKitapcikSorulari.DataBind();
                break;
        }
    }
    #endregion

    #region - btnDelete
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // The sender's parent is the grid cell and its parent is the row, whose row-ID column
        // identifies the question entry to delete.
        string KitapcikSorulariID = ((Telerik.WebControls.GridDataItem)((LinkButton)sender).Parent.Parent)[KitapcikSorulariBLL.DAL.FIELD_KITAPCIKSORULARIID].Text;

        using (System.Data.Common.DbTransaction dbTran = ((DALayer5)KitapcikSorulariBLL.DAL).GetTransaction())
        {
            try
            {
                // Deleting and renumbering the remaining questions of the booklet are grouped
                // under one transaction so the order stays consistent with the deletion.
                KitapcikSorulariBLL.Delete(KitapcikSorulariID);
                KitapcikSorulariBLL.UpdateSoruSiralari(SoruKitapcikID);

                dbTran.Commit();
                grdKitapcikSorulari.DataSource = new KitapcikSorulariBLL().FindBySoruKitapcikID(SoruKitapcikID);
                setSoruSeviyeleri(grdKitapcikSorulari.DataSource);
                grdKitapcikSorulari.DataBind();
                
            }
            catch (Exception ex)
            {
                // The error is shown to the user before the transaction is rolled back; the grid
                // is not rebound in this case.
                new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
                dbTran.Rollback();
            }
        }
    }
    #endregion

    #region - actionBar_Click
    protected void actionBarKitapcikSorulari_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Kaydet:
                try
                {
                    KitapcikSorulariKaydet();
                }
                catch (Exception ex)
                {
                    new bMessageBox(this).showMessage(new ExceptionManager(ex).Message);
                }
                // The grid is reloaded whether or not the save succeeded, so it always reflects
                // the database after an attempt.
                grdKitapcikSorulari.DataSource = new KitapcikSorulariBLL().FindBySoruKitapcikID(SoruKitapcikID);
                setSoruSeviyeleri(grdKitapcikSorulari.DataSource);
                grdKitapcikSorulari.DataBind();
                break;
            case ActionBarButtonType.Indir:
                // The parameterless overload only redirects; the file itself is served by the
                // download page using the booklet ID.
                ReturnStream();
                break;
        }
    }
    #endregion

    #region - KitapcikSorulariKaydet
    /// <summary>
    /// Saves in three stages: question list, booklet header, then the generated Word content.
    /// Exceptions are rethrown to the action bar handler, which shows them.
    /// </summary>
    private void KitapcikSorulariKaydet()
    {
        try
        {
            List<KitapcikSorulariBLL> SilinecekKC = new List<KitapcikSorulariBLL>();
            List<KitapcikSorulariBLL> DuzenlenecekKC = new List<KitapcikSorulariBLL>();
            foreach (Telerik.WebControls.GridDataItem dt in grdKitapcikSorulari.Items)
            {
                bCheckBox chkTmp = (bCheckBox)dt["checkbox"].FindControl("chkTmp");

                // A ticked row is kept and an unticked row is removed; every grid row lands in
                // exactly one of the two lists.
                if (!chkTmp.Checked)
                {
                    KitapcikSorulariBLL KitapcikSoru = new KitapcikSorulariBLL();

                    KitapcikSoru.KitapcikSorulariID = dt[KitapcikSorulariBLL.DAL.FIELD_KITAPCIKSORULARIID].Text;
                    SilinecekKC.Add(KitapcikSoru);
                }
                else
                {
                    KitapcikSorulariBLL KitapcikSoru = new KitapcikSorulariBLL();

                    KitapcikSoru.KitapcikSorulariID = dt[KitapcikSorulariBLL.DAL.FIELD_KITAPCIKSORULARIID].Text;
                    DuzenlenecekKC.Add(KitapcikSoru);
                }
            }
            // Renumbering of the kept questions only runs when at least one row is removed; if
            // every row is ticked, neither call is made.
            if (SilinecekKC.Count > 0)
            {
                using (System.Data.Common.DbTransaction dbTran = ((DALayer5)KitapcikSorulariBLL.DAL).GetTransaction())
                {
                    try
                    {
                        KitapcikSorulariBLL.DeleteXml(SB_XMLConverter.MakeXmlForKitapcikSorulariKayit(SilinecekKC, false), dbTran);
                        // Both calls receive dbTran, so the deletion and the renumbering commit or
                        // roll back together.
                        KitapcikSorulariBLL.UpdateSoruSiralariXml(SB_XMLConverter.MakeXmlForKitapcikSorulariKayit(DuzenlenecekKC, true), dbTran);

                        dbTran.Commit();
                    }
                    catch (Exception ex)
                    {
                        dbTran.Rollback();
                        throw ex;
                    }
                }
            }
        }

        catch (Exception ex)
        {
            throw ex;
        }
        #region - Kitapcik Bilgilerini Kaydet
        try
        {
            SoruKitapciklariBLL soruKitapcik = new SoruKitapciklariBLL();

            soruKitapcik.SoruKitapcikID = SoruKitapcikID;
            soruKitapcik.UserID = currentUser.Kullanici.UserID;
            soruKitapcik.KitapcikAdi = txtKitapcikAdi.Text;
            soruKitapcik.Aciklama = txtKitapcikAciklamasi.Text;
            // The booklet is marked not ready while its content is being regenerated;
            // PrepairWordFile sets it ready again after storing the file bytes.
            soruKitapcik.isHazir = false;
            soruKitapcik.isSilinme = false;
            soruKitapcik.isZip = bCheckbox_ZipFile.Checked;
            // Save returns the booklet ID, which is written back so a newly created booklet keeps
            // its ID for later postbacks and the Word build.
            SoruKitapcikID = soruKitapcik.Save();
            #endregion
        }

        catch (Exception ex)
        {
            throw ex;
        }

        // The Word file is built only when the save produced an ID.
        if (SoruKitapcikID != "")
        {
            PrepairWordFile(SoruKitapcikID);
        }
    }
    #endregion

    #region - PrepairWordFile
    private void PrepairWordFile(string soruKitapcikID)
    {
        // The site's own page at the address the request came in on (not the host the client names).
        string adres = new UriBuilder(Request.Url) { Host = Request.ServerVariables["LOCAL_ADDR"] }.Uri.ToString();
        string viewerUrl = adres.Substring(0, adres.IndexOf("DesktopDefault.")) + "DesktopModules/SB/SoruViewerWord.aspx?ID=";

        string strOkulGrubu = ((int)currentUser.OkulGrubu).ToString();
        string strResult = "";
        string kitapcikWordFileName = "";

        String rootpathUpload = Server.MapPath("~/WordDocs");

        // A new GUID-named folder gives each build its own working directory, so the zip option
        // packs only this build's files.
        String upPath = System.IO.Path.Combine(rootpathUpload, Guid.NewGuid().ToString());
        Directory.CreateDirectory(upPath);

        if (bCheckbox_TasnifNo.Checked)
        {
            // Optional query parameters follow the checkboxes. With classification, solutions and
            // start number 1 ticked or set, the suffix is "&T=8&C=1&SN=1", following
            // "?ID=<id>&OG=<school group>".
            strResult += "&T=" + bDropDownList_TasnifNo.SelectedValue;
        }

        if (bCheckbox_Kazanim.Checked)
        {
            strResult += "&K=" + (int)currentUser.EgitimYili;
        }

        if (bCheckbox_Cozum.Checked)
        {
            strResult += "&C=1";
        }

        if (bCheckbox_ZipFile.Checked)
        {
            // The working folder path is passed to the viewer as R, URL-encoded because it is a
            // file-system path.
            strResult += "&R=" + Server.UrlEncode(upPath);

        }
        strResult += "&SN=" + Server.UrlEncode(BTextBox_SoruBaslangicNo.Text);

        String html = String.Empty;
        
        HttpWebRequest wreq = WebRequest.Create(viewerUrl + soruKitapcikID + "&OG=" + strOkulGrubu + strResult) as HttpWebRequest;
        // The viewer page is called over HTTP with the process's default credentials and a 29,000
        // ms timeout.
        wreq.Timeout = 29000;
        wreq.Credentials = CredentialCache.DefaultCredentials;
        try
        {
            using (HttpWebResponse r = wreq.GetResponse() as HttpWebResponse)
            {
                using (StreamReader sr = new StreamReader(r.GetResponseStream()))
                {
                    html = sr.ReadToEnd();
                }
            }
        }
        catch (Exception ex)
        {
            Page.Response.Write(ex.Message);
            // On a failed fetch, the error text is written and the response is ended, so no
            // document is built.
            Page.Response.End();
        }
        Dictionary<string, string> properties = new Dictionary<string, string>() { };
        Dictionary<string, string> replaceText = new Dictionary<string, string>() { };
        Dictionary<string, string> altParts = new Dictionary<string, string>() { };
        SoruKitapciklariBLL soruKitapcik = new SoruKitapciklariBLL();
        // The booklet is read again so the title used in the template and the record saved below
        // reflect the header just saved.
        soruKitapcik.GetByID(soruKitapcikID);

        altParts.Add("HtmlContent", html);
        replaceText.Add("BASLIK", soruKitapcik.KitapcikAdi);

        // The fetched HTML is inserted as the "HtmlContent" part and the "BASLIK" placeholder is
        // replaced with the booklet name; the document is written into the working folder.
        string filename = WordML.CreateWordDocument(Server.MapPath("~/WordDocs/Templates/" + bDropDownList_WordSablon.SelectedValue), upPath, properties, replaceText, altParts);

        string fileToSave=filename;

        if (bCheckbox_ZipFile.Checked)
        {
            // In zip mode the whole working folder is packed into a file named like the document
            // but ending in ".zip".
            fileToSave = filename.Replace(".docx", ".zip");

            using (ZipFile zip = new ZipFile()){
                zip.AddDirectory(upPath);
                zip.Save(fileToSave);           
            }

        }

        
        FileStream fs = File.OpenRead(fileToSave);

        BinaryReader br = new BinaryReader(fs);
        // The full file is read into the booklet record as bytes; ReadBytes takes an int count, so
        // the length is cast from long.
        soruKitapcik.KitapcikIcerigi = br.ReadBytes((int)fs.Length);

        soruKitapcik.OlusturulmaTarihi = DateTime.Now;
        // Content, creation time and ready flag are saved together, marking the booklet ready for
        // download.
        soruKitapcik.isHazir = true;
        soruKitapcik.Save();

       
    }
    #endregion

    #region - ReturnStream
    private void ReturnStream()
    {
        string PageUrl = "~/DesktopModules/SB/DownloadKitapcik.aspx?ID=" + SoruKitapcikID;
        // Passing false lets the page lifecycle finish instead of ending the response immediately.
        Response.Redirect(PageUrl, false);
    }
    #endregion

    #region - ReturnStream
    /// <summary>
    /// Streams a file to the browser as a Word attachment. Errors during writing are swallowed, and
    /// the finally block deletes the file on request even if sending failed.
    /// </summary>
    private void ReturnStream(String filepath, Boolean DeleteFileAfter)
    {
        string filename = System.IO.Path.GetFileName(filepath);
        try
        {
            Response.Clear();
            Response.ContentType = "application/vnd.ms-word.document.12";
            Response.AddHeader("Content-Disposition", "attachment; filename=" + filename);
            Response.WriteFile(filepath);
            Response.Flush();
            Response.Close();

        }
        catch { }
        finally
        {
            if (DeleteFileAfter)
            {
                System.IO.FileInfo fil = new System.IO.FileInfo(filepath);
                fil.Delete();
            }

        }
    }
    #endregion

}
