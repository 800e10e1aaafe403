/*
 * Builds an HTML page of SoruViewerWord controls inside pnlMain, either for every question of a
 * booklet or for one question stored as XML. OnInit chooses the path from the query string: ID
 * goes through loadKitapcik, and fileID deserializes a single SoruYapisi. loadKitapcik adds one
 * control per data row and builds the answer key and solution HTML as strings as it goes. After
 * all the questions, it adds those strings as one final Literal. Render then removes the hidden
 * view state field from the markup before writing it out.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.IO;
using BelteRio.SB.Business.App_Entities;
using BelteRio.GNL.Business;

public partial class DesktopModules_SB_SoruViewerWord : System.Web.UI.Page 
{
    protected System.Web.UI.WebControls.Panel pnlMain;
    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);

        if (Request.QueryString["ID"] != null)
        {
            string kitapcikID = Request.QueryString["ID"].ToString();
            // OG equal to 1 gives 4 and any other number gives 5, passed on as the answer choice
            // count.
            int isRGB = Convert.ToInt32(Request.QueryString["OG"].ToString()) == 1 ? 4 : 5;
            loadKitapcik(kitapcikID, isRGB);
        }
        else if (Request.QueryString["fileID"] != null)
        {
            pnlMain.Controls.Clear();
            // The question is read from ~/WordDocs/{fileID}.xml, so fileID is the file name
            // without its extension.
            string filePath = Server.MapPath(Path.Combine("~/WordDocs", Request.QueryString["fileID"].ToString() + ".xml"));
            SoruYapisi ozelsoru = BelteRio.GNL.Business.ObjectXMLSerializer<SoruYapisi>.Load(filePath, BelteRio.GNL.Business.SerializedFormat.Document);
            

            SoruViewerWord box = (SoruViewerWord)this.Page.LoadControl("~/DesktopModules/SB/SoruViewerWord.ascx");
            // The stored alignment value is converted to short and then to its text, matching the
            // string that loadKitapcik copies from the data row.
            box.CevapSikHizalama = Convert.ToInt16(ozelsoru.CevapSikHizalama).ToString();
            box.load(ozelsoru);

            pnlMain.Controls.Add(box);
        }

    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // View state is turned off for the page, and Render also strips the hidden field from the
        // output.
        base.EnableViewState = false;
    }
    private void loadKitapcik(string soruKitapcikID, int CevapSikSayisi)
    {
        // The answer key is built in this string, which starts on a new printed page.
        string strPrinterKey = "<br clear=all style='page-break-before:always'><b>CEVAP ANAHTARI</b><br><span style='font-size:9pt;font-family:Arial;font-weight:normal;'>";

        pnlMain.Controls.Clear();
        BelteRio.SB.Business.Entities. KitapcikSorulariBLL kitapcikSorulari = new BelteRio.SB.Business.Entities.KitapcikSorulariBLL();

        bool isTasnifNoSayiYaz = false;
        bool isCozumWrite = false;
        bool isKazanimWrite = false;
        bool isZipFile = false;
        string zipPath = "";
        int tasnifNoLength = 0;
        string cozumHTML = string.Empty;
        string kazanimlar = string.Empty;
        if (Request.QueryString["C"] != null)
        {
            isCozumWrite = true;
        }
        if (Request.QueryString["K"] != null)
        {
            isKazanimWrite = true;
        }
        if (Request.QueryString["R"] != null)
        {
            isZipFile = true;
            zipPath = Request.QueryString["R"].ToString();
            // R plus "Images" is resolved to a full path, and anything outside the application's
            // physical root is rejected with 400 before a directory is created.
            zipPath = Path.GetFullPath(Path.Combine(zipPath, "Images"));
            string appRoot = Path.GetFullPath(Request.PhysicalApplicationPath);
            if (!zipPath.StartsWith(appRoot, StringComparison.OrdinalIgnoreCase))
            {
                throw new HttpException(400, "Bad Request");
            }
            if (!Directory.Exists(zipPath))
            {
                Directory.CreateDirectory(zipPath);
            }
        }
        if (Request.QueryString["T"] != null)
        {
            isTasnifNoSayiYaz = true;
            // T is the number of leading characters of the classification number that defines a
            // group.
            tasnifNoLength = Convert.ToInt32(Request.QueryString["T"].ToString());
        }



        string queryTasnifNo = "";
        int soruSirasi = 0;

        if (Request.QueryString["SN"] != null)
            try
            {
                // SN is stored minus one because the first row of the grouped mode increments it,
                // so SN=5 numbers that group from 5. Unparsable values leave 0, giving 1. In
                // ungrouped mode this value is overwritten by i + 1.
                soruSirasi = Convert.ToInt32(Request.QueryString["SN"].ToString())-1;
            }
            catch { }

        DataSet ds;
        // Grouped mode uses the query ordered by classification number, so rows of one group
        // arrive together.
        if (isTasnifNoSayiYaz)
            ds = kitapcikSorulari.FindByKitapcikIDTasnifNoOrdered(soruKitapcikID);
        else
            ds = kitapcikSorulari.FindByKitapcikID(soruKitapcikID);

        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
        {

            SoruViewerWord box = (SoruViewerWord)this.Page.LoadControl("~/DesktopModules/SB/SoruViewerWord.ascx");
            string faslText = "";

            if (!isTasnifNoSayiYaz)
                soruSirasi = i + 1;
            else
            {
                // The first row seeds the current group key, so its comparison below matches and
                // increments the counter.
                if (queryTasnifNo == "")
                    queryTasnifNo = ds.Tables[0].Rows[i][BelteRio.SB.Business.Entities.SorularBLL.DAL.FIELD_SORUTASNIFNO].ToString().PadRight(tasnifNoLength).Substring(0, tasnifNoLength);
                // The key is padded and cut to exactly T characters: with T=2, "0304" gives "03"
                // and "7" gives "7 ".
                faslText = ds.Tables[0].Rows[i][BelteRio.SB.Business.Entities.SorularBLL.DAL.FIELD_SORUTASNIFNO].ToString().PadRight(tasnifNoLength).Substring(0, tasnifNoLength);

                if (faslText == queryTasnifNo)
                    soruSirasi++;
                else
                {
                    // A new key restarts numbering at 1 and becomes the current group.
                    soruSirasi = 1;
                    queryTasnifNo = faslText;
                }
            }
            box.ID = "id_" + i.ToString();
            box.Visible = true;
            box.CevapSikSayisi = CevapSikSayisi;
            box.SoruID = ds.Tables[0].Rows[i][BelteRio.SB.Business.Entities.KitapcikSorulariBLL.DAL.FIELD_SORUID].ToString();
            box.CevapSikHizalama = ds.Tables[0].Rows[i][BelteRio.SB.Business.Entities.SorularBLL.DAL.FIELD_CEVAPSIKHIZALAMA].ToString();
            box.SoruSirasi = soruSirasi;
            box.isCozumWrite = isCozumWrite;
            box.isZipFile = isZipFile;
            box.zipFilePath = zipPath;
            // load must run before SoruTuru and IsSoruDogru are read below for the answer key.
            box.load();


            // Each new group except the first starts on a new page headed by its node description.
            if ((isTasnifNoSayiYaz && i != 0) && (soruSirasi == 1))
            {
                Literal ki = new Literal();
                ki.Visible = true;
                ki.Text = "<br clear=all style='page-break-before:always'><b>" + ds.Tables[0].Rows[i][BelteRio.KA.Business.DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString() + "</b>";
                pnlMain.Controls.Add(ki);
            }
            // The answer key also gets a heading for each group, showing the key in parentheses.
            if (isTasnifNoSayiYaz && soruSirasi == 1)
            {
                strPrinterKey += "<br><b>" + ds.Tables[0].Rows[i][BelteRio.KA.Business.DugumBLL.DAL.FIELD_DUGUMACIKLAMA].ToString() + " (" + faslText + " )</b><br>";
            }
            strPrinterKey += System.Convert.ToString(soruSirasi) + ". &nbsp;";

            // True/false questions show Doğru or Yanlış taken from the loaded control, and other
            // types show the stored answer column.
            if (box.SoruTuru == BelteRio.SB.Enumeration.SoruTurleri.DogruYanlis)
            {
                strPrinterKey += (box.IsSoruDogru ? "Doğru" : "Yanlış") + "<br>";
            }
            else
            {
                strPrinterKey += ds.Tables[0].Rows[i][BelteRio.SB.Business.Entities.KitapcikSorulariBLL.DAL.FIELD_CEVAP].ToString() + "<br>";
            }
            if (isCozumWrite)
            {
                string soruID = ds.Tables[0].Rows[i][BelteRio.SB.Business.Entities.SorularBLL.DAL.FIELD_SORUID].ToString();
                BelteRio.SB.Business.Entities.SoruIcerikleriBLL soruIcerikleri = new BelteRio.SB.Business.Entities.SoruIcerikleriBLL();
                // The solution text is loaded per question and collected in cozumHTML, numbered
                // with the same counter as the key.
                soruIcerikleri.get(soruID);

                cozumHTML += "<br><br><table><tr class='pbrk'><td><strong>" + soruSirasi.ToString() + ".</strong><br><div class='body' >" + BelteRio.Web.ToolboxControls.Component.Editor.bViever.getModifiedText(soruIcerikleri.SoruCozumu, this.Page) + "</div></td></tr></table>";
                
            }
            pnlMain.Controls.Add(box);
        }

        strPrinterKey += "</span>";

        // One Literal after all question controls holds the key and the optional solutions and
        // outcomes sections, each opened by a page break.
        Literal l = new Literal();
        l.Visible = true;
        l.Text = strPrinterKey;
        if (isCozumWrite)
        {
            l.Text += "<br clear=all style='page-break-before:always'><strong>SORU ÇÖZÜMLERİ</strong>" + cozumHTML;
        }
        if (isKazanimWrite)
        {
            l.Text += "<br clear=all style='page-break-before:always'><strong>SORU KAZANIMLARI</strong>" + kazanimlar;
        }
        pnlMain.Controls.Add(l);
    }



    protected override void Render(HtmlTextWriter writer)
    {
        // The page is rendered into a string first so its markup can be edited before reaching the
        // real writer.
        using (HtmlTextWriter writer1 = new HtmlTextWriter(new StringWriter()))
        {
            base.Render(writer1);

            string html = writer1.InnerWriter.ToString();

            // remove viewstate.
            int start = html.IndexOf("<input type=\"hidden\" name=\"__VIEWSTATE\"");
            int end = html.IndexOf("/>", start);
            // The cut relies on the hidden __VIEWSTATE input being present and on the fixed
            // offsets around it.
            html = html.Substring(0, start - 7) + html.Substring(end + 11, html.Length - (end + 11));


            writer.Write(html.Trim());
        }
    }
}
