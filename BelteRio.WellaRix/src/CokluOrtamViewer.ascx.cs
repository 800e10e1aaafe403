/*
 * Shows one multimedia attachment of a question and, in rating mode, lets the viewer rate it with
 * five star buttons and post comments. Page_Load reads query values into ViewState-backed
 * properties, loads the question and its first attachment row, and queues a client call to
 * OnIzleme that renders a picture or a video. In rating mode it wires hover script onto the stars,
 * shows totals and comments, and on first load saves a statistics record whose id stays in
 * ViewState. Later star and comment clicks reload that record by id and update its vote or its
 * comment. When hdnCikis holds "true", none of this loading runs.
 */
#region usings
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.SqlClient;
using Telerik.WebControls;

using BelteRio.SNV.Business.Entities;
using BelteRio.GNL.Business;
using BelteRio.KA.Business.Entities;
using BelteRio.GNL.Business.Helpers;
using BelteRio.SNV.Enumeration;
using BelteRio.SB.Enumeration;
using BelteRio.SB.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SNV.Business;
using CuteEditor;
using System.Web.Services.Protocols;
#endregion

public partial class DesktopModules_SB_CokluOrtamViewer : PortalModuleControl
{
    #region Properties

    /// <summary>
    /// Question id from the "sid" query value, rewritten on every Page_Load; the getter expects it
    /// to have been set first.
    /// </summary>
    private string SoruID
    {
        get { return ViewState["SoruID"].ToString(); }
        set { ViewState["SoruID"] = value; }
    }
    /// <summary>
    /// Client call built by loadPicture or loadVideo and queued by WriteIcerik; the getter expects
    /// one of them to have run.
    /// </summary>
    private string SCRIPT
    {
        get { return ViewState["ScriptViewer"].ToString(); }
        set { ViewState["ScriptViewer"] = value; }
    }
    /// <summary>
    /// Rating-and-comment mode, false when never set; "yp" is parsed as an int, so "0" gives false
    /// and any other integer gives true.
    /// </summary>
    private bool forYorumPuan
    {
        get { return ViewState["YorumPuan"] != null ? Convert.ToBoolean(ViewState["YorumPuan"].ToString()) : false; }
        set { ViewState["YorumPuan"] = value; }
    }
    /// <summary>
    /// Passed as the last OnIzleme argument; stays -1 when "ss" is absent or holds the literal text
    /// "undefined".
    /// </summary>
    private int SideSize
    {
        get { return ViewState["ss"]!=null? Convert.ToInt32(ViewState["ss"].ToString()):-1; }
        set { ViewState["ss"] = value; }
    }
    /// <summary>
    /// Id returned by save in saveSoruCokluOrtamIstatistik, empty until then; the star and comment
    /// handlers reload the record through it.
    /// </summary>
    private string SoruCokluOrtamIstatistikID
    {
        get { return ViewState["SoruCokluOrtamIstatistikID"] != null ? ViewState["SoruCokluOrtamIstatistikID"].ToString() : String.Empty; }
        set { ViewState["SoruCokluOrtamIstatistikID"] = value; }
    }
    /// <summary>
    /// Id of the attachment shown, empty when the question has none; used when saving statistics
    /// and when listing comments.
    /// </summary>
    private string SoruCokluOrtamIcerikID
    {
        get { return ViewState["SoruCokluOrtamIcerikID"] != null ? ViewState["SoruCokluOrtamIcerikID"].ToString() : String.Empty; }
        set { ViewState["SoruCokluOrtamIcerikID"] = value; }
    }

    #endregion

    #region pageLoad

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Added only on the first request so postbacks don't add a second Cancel button; its
            // click runs the client closeWindow function, not a server event.
            actionBar.ButtonList.Add(ActionBarButtonType.Cancel);
            actionBar.ButtonList[0].ClientOnClick = "closeWindow();";
        }

        // Query values are read on every request, postbacks included.
        SoruID = Request.QueryString["sid"].ToString();      

        if (Request.QueryString["yp"] != null)
        {
            forYorumPuan = Convert.ToBoolean(int.Parse(Request.QueryString["yp"].ToString()));
        }
        if (Request.QueryString["ss"] != null && Request.QueryString["ss"].ToString()!= "undefined")
        {
            SideSize = Convert.ToInt32(Request.QueryString["ss"].ToString());
        }

        SoruIcerikleriBLL soruIcerikleriBLL = new SoruIcerikleriBLL();
        soruIcerikleriBLL.get(SoruID);

        // The hidden field is compared case-insensitively, so "True" also skips loading the
        // attachment and statistics.
        if (hdnCikis.Value.ToLower() != "true")
        {            
            //load atachments
            SoruCokluOrtamIcerikleriBLL soruCokluOrtamIcerikleriBLL = new SoruCokluOrtamIcerikleriBLL();

            // The lookup uses the id reported by the loaded question; an empty id skips it,
            // leaving the name label and preview script unset.
            if (soruIcerikleriBLL.SoruID != string.Empty)
            {
                DataSet attachmentDS = soruCokluOrtamIcerikleriBLL.Find_BySoruID(soruIcerikleriBLL.SoruID);

                // Only the first row of the first table is shown, even when the question has more
                // attachments.
                if (attachmentDS.Tables.Count > 0 && attachmentDS.Tables[0].Rows.Count > 0)
                {
                    soruCokluOrtamIcerikleriBLL.ConvertToEntity(attachmentDS.Tables[0].Rows[0]);
                    WriteIcerik(soruCokluOrtamIcerikleriBLL);
                    SoruCokluOrtamIcerikID = soruCokluOrtamIcerikleriBLL.SoruCokluOrtamIcerikID;
                }
            }

            if (forYorumPuan)
            {               
                // Each star passes its own client id to the client-side onover; onout takes no
                // argument.
                img1.Attributes.Add("onmouseover", "onover('" + img1.ClientID + "');");
                img1.Attributes.Add("onmouseout", "onout();");

                img2.Attributes.Add("onmouseover", "onover('" + img2.ClientID + "');");
                img2.Attributes.Add("onmouseout", "onout();");

                img3.Attributes.Add("onmouseover", "onover('" + img3.ClientID + "');");
                img3.Attributes.Add("onmouseout", "onout();");

                img4.Attributes.Add("onmouseover", "onover('" + img4.ClientID + "');");
                img4.Attributes.Add("onmouseout", "onout();");

                img5.Attributes.Add("onmouseover", "onover('" + img5.ClientID + "');");
                img5.Attributes.Add("onmouseout", "onout();");

                // Totals are read before the save below, so on first load they are shown before
                // this visit's record is written.
                loadIstatistikler();

                if (!Page.IsPostBack)
                {
                    // One record per page view, with an empty comment and a null vote; its
                    // returned id is kept for the later click handlers.
                    saveSoruCokluOrtamIstatistik(string.Empty, null);
                }

            }
        }
    }

    #endregion

    #region Events

    /// <summary>
    /// Shared by all five star buttons: the sender's Value is the score, so a button with Value "4"
    /// sets Oy to 4 on the record saved at first load, then the stars are redrawn.
    /// </summary>
    protected void img_Click(object sender, EventArgs e)
    {
        SoruCokluOrtamIstatistikleriBLL soruCokluOrtamIstatistikleriBLL = new SoruCokluOrtamIstatistikleriBLL();
        decimal puan = Convert.ToDecimal(((bButton)sender).Value);

        soruCokluOrtamIstatistikleriBLL.SoruCokluOrtamIstatisikID = SoruCokluOrtamIstatistikID;
        soruCokluOrtamIstatistikleriBLL.Get();
        soruCokluOrtamIstatistikleriBLL.Oy = puan;
        soruCokluOrtamIstatistikleriBLL.IzlenmeTarihi = DateTime.Now;
        soruCokluOrtamIstatistikleriBLL.save();

        loadIstatistikler();
    }

    /// <summary>
    /// Same reload-update-save pattern as img_Click, but for the comment text; the text box is
    /// cleared only after the save and reload.
    /// </summary>
    protected void lbkBtnYorumGonder_Click(object sender, EventArgs e)
    {
        SoruCokluOrtamIstatistikleriBLL soruCokluOrtamIstatistikleriBLL = new SoruCokluOrtamIstatistikleriBLL();

        soruCokluOrtamIstatistikleriBLL.SoruCokluOrtamIstatisikID = SoruCokluOrtamIstatistikID;
        soruCokluOrtamIstatistikleriBLL.Get();        
        soruCokluOrtamIstatistikleriBLL.Yorumu = txtYorum.Text;
        soruCokluOrtamIstatistikleriBLL.IzlenmeTarihi = DateTime.Now;
        soruCokluOrtamIstatistikleriBLL.save();

        loadIstatistikler();

        txtYorum.Text = string.Empty;
    }

    #endregion

    #region methods

    /// <summary>
    /// Rows of type Resim get the picture script; every other type falls to the video script, which
    /// RadAjaxManager then runs on the client.
    /// </summary>
    private void WriteIcerik(SoruCokluOrtamIcerikleriBLL BLL)
    {
        lblTxtAdi.Text = BLL.DosyaAdi;

        switch (BLL.CokluOrtamTuru)
        {
            case CokluOrtamTurleri.Resim:
                loadPicture(BLL);
                break;
            default:
                loadVideo(BLL);
                break;
        }
        
        RAM.ResponseScripts.Add(SCRIPT);
    }

    private void loadPicture(SoruCokluOrtamIcerikleriBLL BLL)
    {
        // With rating mode on and SideSize -1 this yields OnIzleme('resim','<id>',300,300,1,-1);
        // the bool becomes 1 or 0.
        SCRIPT = "OnIzleme('" + "resim" + "','" + BLL.SoruCokluOrtamIcerikID + "',300,300," + Convert.ToInt32(forYorumPuan).ToString() + ","+SideSize+");";
    }

    private void loadVideo(SoruCokluOrtamIcerikleriBLL BLL)
    {
        // Identical to loadPicture except for the first argument, "video".
        SCRIPT = "OnIzleme('" + "video" + "','" + BLL.SoruCokluOrtamIcerikID + "',300,300," + Convert.ToInt32(forYorumPuan).ToString() + "," + SideSize + ");";
    }

    /// <summary>
    /// A null aggregate row leaves the labels and stars as they were and skips the comment list.
    /// Average is total points divided by vote count: 14 points from 4 votes gives 3.5; zero votes
    /// leaves it 0.
    /// </summary>
    private void loadIstatistikler()
    {
        SoruCokluOrtamIstatistikleriBLL BLL = new SoruCokluOrtamIstatistikleriBLL();
        DataRow istatistikRow = BLL.Get_BySoruID(SoruID);
        if (istatistikRow != null)
        {
            decimal ortalamaPuan = 0;
            decimal oySayisi = decimal.Parse(istatistikRow[SoruCokluOrtamIstatistikleriBLL.DAL.SP_FIELD_OYSAYISI].ToString());
            lblTxtOySayisi.Text = oySayisi.ToString();
            lblTxtIzlenme.Text = istatistikRow[SoruCokluOrtamIstatistikleriBLL.DAL.SP_FIELD_IZLENMESAYISI].ToString();

            if (oySayisi != 0)
            {
                ortalamaPuan = decimal.Parse(istatistikRow[SoruCokluOrtamIstatistikleriBLL.DAL.SP_FIELD_TOPLAMOYPUANI].ToString()) / oySayisi;
            }

            setImagesForOy(ortalamaPuan);

            loadYorumlar();
        }
    }

    /// <summary>
    /// Maps the average to star classes in half steps: StarLight full, StarLightHalf half,
    /// StarLight2 empty. Upper bounds are inclusive, so 3.5 gives three full and a half fourth, 3.6
    /// gives four full, and 0 still shows a half first star. Above 5 no branch matches and the
    /// classes stay unchanged.
    /// </summary>
    private void setImagesForOy(decimal ortalamaPuan)
    {
        if (ortalamaPuan <= Convert.ToDecimal(0.5))
        {
            img1.CssClass = "StarLightHalf";
            img2.CssClass = "StarLight2";
            img3.CssClass = "StarLight2";
            img4.CssClass = "StarLight2";
            img5.CssClass = "StarLight2";
        }
        else if (ortalamaPuan <= 1)
        {
            img1.CssClass = "StarLight";
            img2.CssClass = "StarLight2";
            img3.CssClass = "StarLight2";
            img4.CssClass = "StarLight2";
            img5.CssClass = "StarLight2";
        }
        else if (ortalamaPuan <= Convert.ToDecimal(1.5))
        {
            img1.CssClass = "StarLight";
            img2.CssClass = "StarLightHalf";
            img3.CssClass = "StarLight2";
            img4.CssClass = "StarLight2";
            img5.CssClass = "StarLight2";
        }
        else if (ortalamaPuan <= 2)
        {
            img1.CssClass = "StarLight";
            img2.CssClass = "StarLight";
            img3.CssClass = "StarLight2";
            img4.CssClass = "StarLight2";
            img5.CssClass = "StarLight2";
        }
        else if (ortalamaPuan <= Convert.ToDecimal(2.5))
        {
            img1.CssClass = "StarLight";
            img2.CssClass = "StarLight";
            img3.CssClass = "StarLightHalf";
            img4.CssClass = "StarLight2";
            img5.CssClass = "StarLight2";
        }
        else if (ortalamaPuan <= 3)
        {
            img1.CssClass = "StarLight";
            img2.CssClass = "StarLight";
            img3.CssClass = "StarLight";
            img4.CssClass = "StarLight2";
            img5.CssClass = "StarLight2";
        }
        else if (ortalamaPuan <= Convert.ToDecimal(3.5))
        {
            img1.CssClass = "StarLight";
            img2.CssClass = "StarLight";
            img3.CssClass = "StarLight";
            img4.CssClass = "StarLightHalf";
            img5.CssClass = "StarLight2";
        }
        else if (ortalamaPuan <= 4)
        {
            img1.CssClass = "StarLight";
            img2.CssClass = "StarLight";
            img3.CssClass = "StarLight";
            img4.CssClass = "StarLight";
            img5.CssClass = "StarLight2";
        }
        else if (ortalamaPuan <= Convert.ToDecimal(4.5))
        {
            img1.CssClass = "StarLight";
            img2.CssClass = "StarLight";
            img3.CssClass = "StarLight";
            img4.CssClass = "StarLight";
            img5.CssClass = "StarLightHalf";
        }
        else if (ortalamaPuan <= 5)
        {
            img1.CssClass = "StarLight";
            img2.CssClass = "StarLight";
            img3.CssClass = "StarLight";
            img4.CssClass = "StarLight";
            img5.CssClass = "StarLight";
        }
    }

    /// <summary>
    /// Fills the record from the ViewState ids, current user, current time and client IP; save's
    /// return value becomes the id used by later clicks.
    /// </summary>
    private void saveSoruCokluOrtamIstatistik(string yorumu, decimal? oy)
    {
        SoruCokluOrtamIstatistikleriBLL soruCokluOrtamIstatistikleriBLL = new SoruCokluOrtamIstatistikleriBLL();

        soruCokluOrtamIstatistikleriBLL.SoruCokluOrtamIstatisikID = SoruCokluOrtamIstatistikID;
        soruCokluOrtamIstatistikleriBLL.SoruCokluOrtamIcerikID = SoruCokluOrtamIcerikID;
        soruCokluOrtamIstatistikleriBLL.UserID = base.currentUser.Kullanici.UserID;
        soruCokluOrtamIstatistikleriBLL.IzlenmeTarihi = DateTime.Now;
        soruCokluOrtamIstatistikleriBLL.IzleyenIP = Request.UserHostAddress.ToString();
        soruCokluOrtamIstatistikleriBLL.Yorumu = yorumu;
        soruCokluOrtamIstatistikleriBLL.Oy = oy;

        SoruCokluOrtamIstatistikID = soruCokluOrtamIstatistikleriBLL.save();
    }

    /// <summary>
    /// Comments are listed by attachment id, not by question id.
    /// </summary>
    private void loadYorumlar()
    {
        SoruCokluOrtamIstatistikleriBLL soruCokluOrtamIstatistikleriBLL = new SoruCokluOrtamIstatistikleriBLL();

        rptYorumlar.DataSource = soruCokluOrtamIstatistikleriBLL.Find_YorumlarBySoruCokluOrtamIcerikID(SoruCokluOrtamIcerikID);
        rptYorumlar.DataBind();
    }

    #endregion
}
