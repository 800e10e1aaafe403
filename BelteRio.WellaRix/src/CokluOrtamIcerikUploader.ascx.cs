/*
 * Lets a user upload one image or video file for a question and preview it in a popup. On the
 * first request it reads the question ID from the query string and builds the action bar with
 * upload, preview and cancel buttons. If the question already has stored content, it enables
 * preview, builds the preview script and queues it so the preview opens at once. Uploading reads
 * the first posted file into a byte array, splits its name from its extension, picks image or
 * video by that extension, saves the record, reloads it and rebuilds the script. The question ID
 * and the preview script live in ViewState, so the preview button replays whatever script was last
 * built.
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
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SB.Business;
using BelteRio.SB.Business.Entities;
using System.IO;
using BelteRio.SB.Enumeration;
using Telerik.WebControls;
using Telerik.WebControls.RadUploadUtils;

public partial class DesktopModules_SB_CokluOrtamIcerikUploader : PortalModuleControl
{
    protected bActionBar actionBar;
    protected RadAjaxManager RAM;
    protected RadUpload FileUpload1;
    #region Props

    #region currentSoruID
    /// <summary>
    /// Set only on the first request from the query string. The getter throws if ViewState holds no
    /// value.
    /// </summary>
    private string SoruID
    {
        get { return ViewState["SoruID"].ToString(); }
        set { ViewState["SoruID"] = value; }
    }
    #endregion

    #region CurrentScript
    /// <summary>
    /// JavaScript call that opens the preview, written by loadPicture or loadVideo and replayed by
    /// mediaIzle. The getter throws while nothing is stored, which is why the preview button stays
    /// disabled until content exists.
    /// </summary>
    private string SCRIPT
    {
        get { return ViewState["ScriptViewer"].ToString(); }
        set { ViewState["ScriptViewer"] = value; }
    }
    #endregion

    #endregion    

    #region Page Handlers
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            SoruID = Request.QueryString[SorularBLL.DAL.FIELD_SORUID].ToString();
            // Button order matters: index 0 is upload, 1 is preview, 2 is cancel, and the lines
            // below address them by index.
            actionBar.ButtonList.Add(ActionBarButtonType.Onayla, "CokluOrtamIcerikUploader_Yukle");
            actionBar.ButtonList.Add(ActionBarButtonType.View, "CokluOrtamIcerik_OnIzleme");
            actionBar.ButtonList.Add(ActionBarButtonType.Iptal);
            actionBar.ButtonList[1].Enabled = false;//tikce aktif olacak
            // Cancel closes the window on the client without a postback or reload.
            actionBar.ButtonList[2].ClientOnClick = "return radCloseNoReloadWindow(); ";

            SoruCokluOrtamIcerikleriBLL BLL = new SoruCokluOrtamIcerikleriBLL();
            DataSet ds = BLL.Find_BySoruID(SoruID);
            // If the question has several stored items, only the first row is loaded and
            // previewed.
            if (ds.Tables[0].Rows.Count >= 1)
            {
                actionBar.ButtonList[1].Enabled = true;//tikce aktif olacak
                BLL.ConvertToEntity(ds.Tables[0].Rows[0]);
                WriteIcerik(BLL);
                // Queuing the script here makes the existing content show as soon as the control
                // opens.
                RAM.ResponseScripts.Add(SCRIPT);
            }
        }
    }
    protected void actionBar_ActionBarClick(ActionBarEventArgs e)
    {
        switch (e.Button.Type)
        {
            case ActionBarButtonType.Onayla:
                mediaYukle();
                break;
            case ActionBarButtonType.View:
                mediaIzle();
                break;
        }
    }
    #endregion

    #region Privates


    private void mediaYukle()
    {
        SoruCokluOrtamIcerikleriBLL BLL = new SoruCokluOrtamIcerikleriBLL();

        // With no file posted, the else branch shows a warning and nothing is saved.
        if(FileUpload1.UploadedFiles.Count > 0)
        {
            int contentLenght = FileUpload1.UploadedFiles[0].ContentLength;
            string contentType = FileUpload1.UploadedFiles[0].ContentType;
            Stream fs = FileUpload1.UploadedFiles[0].InputStream;

            // The buffer is sized from the length the upload reports, and the whole of it becomes
            // the stored content.
            byte[] ar = new byte[contentLenght];

            fs.Read(ar, 0, contentLenght);

            BLL = new SoruCokluOrtamIcerikleriBLL();

            // Keeps only the part after the last backslash, so a client path such as
            // C:\docs\pic.jpg becomes pic.jpg.
            BLL.DosyaAdi = FileUpload1.UploadedFiles[0].FileName.Substring(FileUpload1.UploadedFiles[0].FileName.LastIndexOf("\\") + 1);

            // For pic.jpg the extension becomes jpg, and the next line trims the name to pic.
            BLL.DosyaUzantisi = BLL.DosyaAdi.Substring(BLL.DosyaAdi.LastIndexOf(".") + 1);
            BLL.DosyaAdi = BLL.DosyaAdi.Substring(0, BLL.DosyaAdi.LastIndexOf("."));
            BLL.Icerik = ar;
            BLL.IsAktif = true;
            SoruIcerikleriBLL soruIcerik = new SoruIcerikleriBLL();
            // The question record is loaded by the ViewState ID, and the ID stored on the new
            // content comes from that record.
            soruIcerik.get(SoruID);
            BLL.SoruID = soruIcerik.SoruID;
            BLL.YuklemeTarihi = DateTime.Now;

            // The check is case-insensitive: jpg, jpeg, gif and png count as pictures, and every
            // other extension is stored as video.
            if(BLL.DosyaUzantisi.ToLowerInvariant() == "jpg" || BLL.DosyaUzantisi.ToLowerInvariant() == "jpeg" || BLL.DosyaUzantisi.ToLowerInvariant() == "gif" || 
                BLL.DosyaUzantisi.ToLowerInvariant() == "png")
                BLL.CokluOrtamTuru = CokluOrtamTurleri.Resim;
            else
                BLL.CokluOrtamTuru = CokluOrtamTurleri.Video;


            // save returns the new record's ID; reloading by that ID gives WriteIcerik the stored
            // ID it needs for the preview script.
            string id = BLL.save();

            SoruCokluOrtamIcerikleriBLL BLL2 = new SoruCokluOrtamIcerikleriBLL();
            BLL2.get(id);
            WriteIcerik(BLL2);
        }
        else
        {
            bMessageBox mb = new bMessageBox(this);
            // The warning is sent as an Ajax response script instead of re-rendering the page.
            RAM.ResponseScripts.Add(mb.getWarningMessageWithoutReturn("CokluOrtamIcerikUploader_DosyaSecimiMsg", "CokluOrtamIcerikUploader_Ttl",WarningMessageType.Warning,0));
        }
    }
    private void mediaIzle()
    {
        RAM.ResponseScripts.Add(SCRIPT);
    }
    private void WriteIcerik(SoruCokluOrtamIcerikleriBLL BLL)
    {
        // Preview becomes available once any content has been loaded or saved.
        actionBar.ButtonList[1].Enabled = true;
        if (BLL.CokluOrtamTuru == CokluOrtamTurleri.Resim)
            loadPicture(BLL);
        else
            loadVideo(BLL);
    }
    private void loadPicture(SoruCokluOrtamIcerikleriBLL BLL)
    {
        // Passes the content ID and a 300 by 300 size to the client function OnIzleme. Only the
        // first argument differs from loadVideo.
        SCRIPT = "OnIzleme('resim','" + BLL.SoruCokluOrtamIcerikID + "',300,300);";
    }
    private void loadVideo(SoruCokluOrtamIcerikleriBLL BLL)
    {
        SCRIPT = "OnIzleme('video','" + BLL.SoruCokluOrtamIcerikID + "',300,300);";
    }
    #endregion
}
