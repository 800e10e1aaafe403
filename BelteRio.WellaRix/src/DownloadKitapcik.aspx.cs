/*
 * Serves a file download on the first GET of the page, chosen by the query string. An ID streams a
 * stored booklet's bytes as a zip or docx. A question ID builds a Word document for that one
 * question: it loads the question, its content and its answer rows, and copies them into a
 * SoruYapisi. It then saves that object as XML under ~/WordDocs, asks the site's own
 * SoruViewerWord.aspx to render it as HTML, and feeds the HTML into a Word template. Both paths
 * end the response after writing the file.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.SB.Business.Entities;
using BelteRio.GNL.Business;
using System.Web.UI.HtmlControls;
using System.Threading;
using System.Text;
using System.Net;
using System.IO;
using System.Web.Services;

public class DesktopModules_SB_DownloadKitapcik : System.Web.UI.Page
{
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the initial GET starts a download. ID wins when both keys are present, and with
        // neither key the page renders normally.
        if (!Page.IsPostBack)
        {
            if (!string.IsNullOrEmpty(Request.QueryString["ID"]))
            {
                loadKitapcik();
            }

            else if (!string.IsNullOrEmpty(Request.QueryString[BelteRio.SB.Business.Entities.SorularBLL.DAL.FIELD_SORUID]))
            {
                loadSoru();

            }
        }
    }

    private void loadSoru() {

        string downloadFile = string.Empty;
        // The session user's OkulGrubu decides below whether four or five answer choices are kept.
        CurrentUser aktifKullanici = (CurrentUser)Session["currentUser"];

        SorularBLL soru = new SorularBLL();
        soru.GetByID(Request.QueryString[BelteRio.SB.Business.Entities.SorularBLL.DAL.FIELD_SORUID].ToString());

        SoruIcerikleriBLL soruIcerik = new SoruIcerikleriBLL();
        soruIcerik.get(soru.SoruID);

        var cevaplar = (new SoruCevaplariBLL()).find(soru.SoruID); 
        
        UTF8Encoding utf_8 = new UTF8Encoding();
        

        BelteRio.SB.Business.App_Entities.SoruYapisi soruYapisi = new BelteRio.SB.Business.App_Entities.SoruYapisi();
        
        soruYapisi.SoruID = soru.SoruID;
        soruYapisi.CevapYerlesimSekli = soru.CevapYerlesimSekili;
        soruYapisi.SoruTuru = soru.SoruTuru;

        //SoruIcerigi
        string tmpIcerik = utf_8.GetString(soruIcerik.SoruIcerik);
        // Stored content holds image links with a [ServerDownloadPath] placeholder. It becomes an
        // absolute URL built from this request (scheme, host:port, resolved app path) so the
        // rendered document can reach DownloadImage.Aspx.
        tmpIcerik = tmpIcerik.Replace("[ServerDownloadPath]/DownloadImage.Aspx", Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));
        soruYapisi.SoruIcerik=tmpIcerik;
        
        //SoruCozumu
        tmpIcerik = utf_8.GetString(soruIcerik.SoruCozumu);
        tmpIcerik = tmpIcerik.Replace("[ServerDownloadPath]/DownloadImage.Aspx", Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));
        soruYapisi.SoruCozumu = tmpIcerik;
        // Dershane users get 5 choices and every other group gets 4.
        soruYapisi.CevapSikSayisi = aktifKullanici.OkulGrubu==BelteRio.GNL.Enumeration.OkulGrup.Dershane?5:4;
        

        if (soruYapisi.SoruTuru == BelteRio.SB.Enumeration.SoruTurleri.DogruSecmeli)
        {
            // Rows are read by position. Rows 0 to 3 are always taken, and row 4 only for
            // Dershane, so a non-Dershane user gets four choices even when five rows exist.
            // DogruCevap is set to the index of the row whose ID matches the content's
            // SoruCevaplariID.
            for (int i = 0; i < 5; i++)
            {
                if (i < 4 || aktifKullanici.OkulGrubu == BelteRio.GNL.Enumeration.OkulGrup.Dershane)
                {
                    tmpIcerik = utf_8.GetString((byte[])cevaplar.Tables[0].Rows[i][BelteRio.SB.Business.Entities.SoruCevaplariBLL.DAL.FIELD_CEVAPICERIK]);
                    tmpIcerik = tmpIcerik.Replace("[ServerDownloadPath]/DownloadImage.Aspx", Page.Request.Url.Scheme + "://" + Page.Request.Url.Authority + Page.ResolveUrl("~/DesktopModules/SB/DownloadImage.Aspx"));
                    soruYapisi.CevapSiklari.Add(tmpIcerik);
                    //Doğru Cevap
                    if (soruIcerik.SoruCevaplariID == cevaplar.Tables[0].Rows[i][BelteRio.SB.Business.Entities.SoruCevaplariBLL.DAL.FIELD_SORUCEVAPLARIID].ToString())
                        soruYapisi.DogruCevap = i;
                }
            }
        }
        soruYapisi.SoruTasnifNo = soru.SoruTasnifNo;
        soruYapisi.BilgisayarNo = soru.BilgisayarNo;

        bool dosyaYazildi = false;
        try
        {
            //Soru Yapısı kaydediliyor.
            string antFileID = Guid.NewGuid().ToString();            
            // The GUID file name ties this saved XML to the viewer request below, which receives
            // it as fileID.
            ObjectXMLSerializer<BelteRio.SB.Business.App_Entities.SoruYapisi>.Save(soruYapisi, Server.MapPath(System.IO.Path.Combine("~/WordDocs", antFileID + ".xml")), BelteRio.GNL.Business.SerializedFormat.XML);           

            // The site's own page at the address the request came in on (not the host the client names).
            string adres = new UriBuilder(Request.Url) { Host = Request.ServerVariables["LOCAL_ADDR"] }.Uri.ToString();
            string Url = adres.Substring(0, adres.IndexOf("DesktopModules")) + "DesktopModules/SB/SoruViewerWord.aspx?fileID=" + antFileID;

            WebRequest wrGETURL = WebRequest.Create(Url);

            // 1,500,000 ms is 25 minutes, and this request waits on the viewer for up to that
            // long.
            wrGETURL.Timeout = 1500000; // 25 dakika
            wrGETURL.Credentials = CredentialCache.DefaultCredentials;
            // *** Retrieve the response headers  
            WebResponse objResponse = wrGETURL.GetResponse();

            // *** Open the response stream  
            StreamReader objStreamReader = new StreamReader(objResponse.GetResponseStream());
            string sReturnData = objStreamReader.ReadToEnd();

            Dictionary<string, string> dictionaryLabel = new Dictionary<string, string>();

            Dictionary<string, string> dictionaryTable = new Dictionary<string, string>();

            Dictionary<string, string> dictionaryHtmlTable = new Dictionary<string, string>();
            #region htmlTable
            // The label and table dictionaries stay empty, so only the rendered HTML under the
            // HtmlContent key goes into the template.
            dictionaryHtmlTable.Add("HtmlContent", sReturnData);
            #endregion
            string randomFileName = Guid.NewGuid().ToString();            
            // Each call writes into its own GUID-named folder, so simultaneous downloads do not
            // share an output location.
            string templateFolder =  System.IO.Path.Combine(Server.MapPath("~/WordDocs"), randomFileName );
            System.IO.Directory.CreateDirectory(templateFolder);
            
            downloadFile = WordML.CreateWordDocument(Server.MapPath("~/WordDocs/Templates/Template1.dotx"), templateFolder, dictionaryLabel, dictionaryTable, dictionaryHtmlTable);
            
            string fileName = Path.GetFileName(downloadFile);

            Response.Clear();
            Response.AppendHeader("Content-Type", "application/msword");
            Response.AppendHeader("Content-Disposition", "attachment; filename=" + fileName);
            Response.ContentType = "application/octet-stream";
            Response.WriteFile(downloadFile);
            // The flag is set only after the file has been written to the response, so
            // Response.End in finally runs only on success. After a failure the page renders on
            // and shows the exception message in a browser alert.
            dosyaYazildi = true;

            objStreamReader.Close();
           }
        catch (Exception ex)
        {
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "ERRORMSG", "alert(\"" + ex.Message + "\");", true);
        }
        finally
        {
            if (dosyaYazildi)
                Response.End();
        }
    
    }

    private void loadKitapcik()
    {
        string Id = Request.QueryString["ID"].ToString();
        SoruKitapciklariBLL soruKitapciklari = new SoruKitapciklariBLL();
        soruKitapciklari.GetByID(Id);
        Response.Clear();
        // isZip chooses the content type and a fixed file name, myword.zip or myword.docx. The
        // stored bytes are sent unchanged, with Content-Length taken from the array length.
        if (soruKitapciklari.isZip)
        {

            Response.AppendHeader("Content-Type", "application/zip");
            Response.AppendHeader("Content-disposition", "attachment; filename=myword.zip");
        }
        else
        {

            Response.AppendHeader("Content-Type", "application/msword");
            Response.AppendHeader("Content-disposition", "attachment; filename=myword.docx");
        }
        Response.AppendHeader("Content-Length", soruKitapciklari.KitapcikIcerigi.Length.ToString());
        Response.BinaryWrite(soruKitapciklari.KitapcikIcerigi);
        // Ending here keeps the page's own markup from being appended after the file bytes.
        Response.End();
   }

}
