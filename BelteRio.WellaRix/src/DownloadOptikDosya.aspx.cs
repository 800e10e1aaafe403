/*
 * Serves a stored file as a download on the first request to the page, picking the record by query
 * string. Page_Load gives the "ID" parameter priority and loads an optical file record; only when
 * that is absent does it use the booklet key parameter to load an exam booklet record. Each path
 * loads the record through its business object's Get, clears the response, adds attachment headers
 * built from the stored file name and byte length, writes the bytes and ends the response.
 */
using System;

public partial class DesktopModules_SB_DownloadOptikDosya : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks send nothing, so a download is only produced by a fresh GET that carries one
        // of the two keys.
        if (this.Page.IsPostBack)
            return;

        if (!string.IsNullOrEmpty(Request.QueryString["ID"]))
            LoadOptikDosya();
        else if (!string.IsNullOrEmpty(Request.QueryString[BelteRio.SNV.Business.Entities.SinavKitapciklariBLL.DAL.FIELD_SINAVKITAPCIKID]))
            downloadSinavKitapcigi();
    }
    private void downloadSinavKitapcigi()
    {
        string sinavKitapciklariId = Request.QueryString[BelteRio.SNV.Business.Entities.SinavKitapciklariBLL.DAL.FIELD_SINAVKITAPCIKID];

        BelteRio.SNV.Business.Entities.SinavKitapciklariBLL oSinavKitapciklariController = new BelteRio.SNV.Business.Entities.SinavKitapciklariBLL();
        oSinavKitapciklariController.Get(sinavKitapciklariId);

        Response.Clear();
        // The extension is the last dot-separated piece of the stored name, e.g. "sinav.v2.pdf"
        // gives "pdf"; a name without a dot yields the whole name, and the match is
        // case-sensitive, so "PDF" falls to the default branch.
        string[] dosyaAdlari=oSinavKitapciklariController.KitapcikAdi.Split(new char[]{'.'},StringSplitOptions.RemoveEmptyEntries);
        switch (dosyaAdlari[dosyaAdlari.Length-1].ToString())
        {
            case "doc":
            case "docx":
                Response.AppendHeader("Content-Type", "application/msword");
                break;
            case "pdf":
                Response.AppendHeader("Content-Type", "application/pdf");
                break;
            default:
                break;
        }
        // The stored name goes into the header as it is, so the browser saves the file under that
        // name.
        Response.AppendHeader("Content-disposition", "attachment; filename=" + oSinavKitapciklariController.KitapcikAdi);
        Response.AppendHeader("Content-Length", oSinavKitapciklariController.KitapcikIcerigi.Length.ToString());
        Response.ContentType = "application/octet-stream";
        Response.BinaryWrite(oSinavKitapciklariController.KitapcikIcerigi);
        // Ending the response stops the page from rendering its own markup after the file bytes.
        Response.End();
    }
    private void LoadOptikDosya()
    {
        string sinavOptikDosyaID = Request.QueryString["ID"];

        BelteRio.SNV.Business.Entities.SinavOptikDosyalariBLL sinavOptikDosyalariController = new BelteRio.SNV.Business.Entities.SinavOptikDosyalariBLL();
        sinavOptikDosyalariController.Get(sinavOptikDosyaID);

        Response.Clear();
        // The length header is the byte count of the stored content, so it matches exactly what
        // BinaryWrite sends.
        Response.AppendHeader("Content-Type", "text/plain"); Response.AppendHeader("Content-disposition", "attachment; filename=" + sinavOptikDosyalariController.OptikDosyaAdi);
        Response.AppendHeader("Content-Length", sinavOptikDosyalariController.OptikDosya.Length.ToString());
        Response.ContentType = "application/octet-stream";
        Response.BinaryWrite(sinavOptikDosyalariController.OptikDosya);
        Response.End();
    }
}
