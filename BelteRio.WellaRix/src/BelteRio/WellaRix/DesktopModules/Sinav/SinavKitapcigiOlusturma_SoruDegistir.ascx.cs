/*
 * Lets the user replace the question held by one exam or booklet record with another question from
 * the same topic node. On first load it reads the query string, finds the current question through
 * SinavSorulariBLL (tip "0") or KitapcikSorulariBLL (tip "1"), and takes that question's node. It
 * then loads the node's question IDs into ViewState and shows the current question. Clicking in
 * soruSelector calls loadsoru, which changes currentSoruID. An AJAX request carrying a new node ID
 * reloads the list. Save writes currentSoruID back into the record named by SinavSoruID, and all
 * of this state is kept in ViewState between postbacks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.SNV.Data;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Data;
using BelteRio.KA.Business;

namespace BelteRio.WellaRix.DesktopModules.Sinav
{
    public class SinavKitapcigiOlusturma_SoruDegistir : PortalModuleControl
    {
        protected HtmlGenericControl div;
        protected Telerik.WebControls.RadSplitter Radsplitter;
        protected Telerik.WebControls.RadPane Radpane1;
        protected Telerik.WebControls.RadSlidingZone Radslidingzone1;
        protected Telerik.WebControls.RadSlidingPane soruSelectorPnl;
        protected Panel updaterPnl;
        protected DesktopModules_SB_SoruSelector soruSelector;
        protected Telerik.WebControls.RadSplitBar Radsplitbar2;
        protected Telerik.WebControls.RadPane soruGirisPanel;
        protected HtmlGenericControl MainDiv;
        protected Label bLabel_SoruNo;
        protected bLegendLabel bLegendLabel_AktifKonu;
        protected bButton bButton_KonuSec;
        protected bLegendLabel bLegendLabel_SoruDurumu;
        protected SoruViewerWord SoruGoster;
        protected bActionBar actionBar;
        protected bWindow BWindow;
        protected Telerik.WebControls.RadAjaxManager RAM;

        /// <summary>
        /// Returns -1 until loadSoruGuids has stored a count; loadsoru does nothing for any value
        /// of zero or less.
        /// </summary>
        private int soruSayisi
        {
            get { return ViewState["SoruGiris_soruSayisi"] == null ? -1 : (int)ViewState["SoruGiris_soruSayisi"]; }
            set { ViewState["SoruGiris_soruSayisi"] = value; }
        }

        /// <summary>
        /// Scratch array that loadSoruGuids fills and then stores in ViewState through SoruGuids;
        /// the other methods read SoruGuids.
        /// </summary>
        private String[] _SoruGuids;
        private String[] SoruGuids
        {
            // Null until loadSoruGuids has run at least once.
            get { return (String[])ViewState["SoruGiris_SoruGuids"]; }
            set { ViewState["SoruGiris_SoruGuids"] = value; }
        }

        private String currentSoruID
        {
            // Empty string when unset, which is also the result when Tip is neither "0" nor "1".
            get { return ViewState["SoruGiris_currentSoruID"] == null ? "" : ViewState["SoruGiris_currentSoruID"].ToString(); }
            set { ViewState["SoruGiris_currentSoruID"] = value; }
        }

        private bool oldSoruAktif
        {
            get { return ViewState["SoruGiris_oldSoruAktif"] == null ? true : (bool)ViewState["SoruGiris_oldSoruAktif"]; }
            set { ViewState["SoruGiris_oldSoruAktif"] = value; }
        }
       
        /// <summary>
        /// Key of the exam-question or booklet-question record (chosen by Tip) whose question is
        /// being replaced; it is not itself a question ID.
        /// </summary>
        private String SinavSoruID
        {
            get { return ViewState["SinavSoruID"] != null ? (String)ViewState["SinavSoruID"] : String.Empty; }
            set { ViewState["SinavSoruID"] = value; }
        }

        private String dugumID
        {
            get { return ViewState["dugumID"] != null ? (String)ViewState["dugumID"] : String.Empty; }
            set { ViewState["dugumID"] = value; }
        }

        private String DersID
        {
            get { return ViewState["DersID"] != null ? (String)ViewState["DersID"] : String.Empty; }
            set { ViewState["DersID"] = value; }
        }

        private String Seviyeler
        {
            get { return ViewState["Seviyeler"] != null ? (String)ViewState["Seviyeler"] : String.Empty; }
            set { ViewState["Seviyeler"] = value; }
        }

        /// <summary>
        /// "0" selects the exam-question classes and "1" selects the booklet-question classes, both
        /// here and in actionBar_Click.
        /// </summary>
        private String Tip
        {
            get { return ViewState["Tip"] != null ? (String)ViewState["Tip"] : String.Empty; }
            set { ViewState["Tip"] = value; }
        }
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // Subscribed on every request, postbacks included, because event handlers are not kept
            // between requests.
            soruSelector.Click += new DesktopModules_SB_SoruSelector.SoruSelectorEventHandler(soruSelector_Click);
            if (!Page.IsPostBack)
            {
                actionBar.ButtonList.Add(ActionBarButtonType.Save);
                actionBar.ButtonList.Add(ActionBarButtonType.Cancel);
                // Index 1 is the Cancel button added just above; it closes the window with client
                // script.
                actionBar.ButtonList[1].ClientOnClick = "radCloseWindow();";

                // All four parameters must be present; if any is missing, nothing is loaded and
                // the topic button below is still wired with empty course and level values.
                if ((Request.QueryString["ssid"] != null) && (Request.QueryString["sdid"] != null) && (Request.QueryString["svy"] != null) && (Request.QueryString["tip"] != null))
                {
                    Tip = Request.QueryString["tip"];
                    DersID = Request.QueryString["sdid"];
                    Seviyeler = Request.QueryString["svy"];
                    SinavSoruID = Request.QueryString["ssid"];

                    if (Tip == "0")
                    {
                        SinavSorulariBLL obj = new SinavSorulariBLL();
                        obj.Get(SinavSoruID);

                        currentSoruID = obj.SoruID;
                    }
                    else if (Tip == "1")
                    {
                        KitapcikSorulariBLL obj = new KitapcikSorulariBLL();
                        obj.Get(SinavSoruID);

                        currentSoruID = obj.SoruID;
                    }

                    SorularBLL objSorular = new SorularBLL();
                    objSorular.GetByID(currentSoruID);
                    dugumID = objSorular.DugumID;

                    loadSoruGuids();
                    // Position of the current question in the node's list. If it is absent (-1),
                    // the last question is chosen: with 5 questions that is index 4, and the
                    // selector shows 5. With no questions, soruSayisi is 0, the index is -1, the
                    // selector gets 0 and loadsoru skips.
                    int aktifIndex = Array.IndexOf(SoruGuids, currentSoruID);
                    if (aktifIndex < 0) aktifIndex = soruSayisi - 1;
                    soruSelector.AktifSoru = aktifIndex + 1;
                    loadsoru(aktifIndex);
                    if (dugumID == string.Empty)
                    {
                        bLegendLabel_AktifKonu.Text = BelteRio.GNL.Business.ResourceManager.GetString("SoruGirisi_AktifKonuSeciniz");
                    }
                    else
                    {
                        bLegendLabel_AktifKonu.Text = new DugumBLL().GetFullDugumName(dugumID);
                        // Turns the full node path into slash form, e.g. "A -> B" becomes "A/B".
                        bLegendLabel_AktifKonu.Text = bLegendLabel_AktifKonu.Text.Replace(" -> ", "/");
                    }

                }

                string windowAdress = redirect.URLbWindow(Redirect.SoruBankasi.Menu_SB_AktifKonuSecimiSoruGirisi);
                string dersID = HttpUtility.JavaScriptStringEncode(DersID);
                string seviyeler = HttpUtility.JavaScriptStringEncode(Seviyeler);
                // Filter fragment passed to the topic window; its single quotes are replaced with
                // "|" below so they cannot end the JavaScript string literal, while DersID and
                // Seviyeler are JavaScript-encoded instead.
                string bankaID = " SORU.OkulSoruBankaID = '" + currentUser.AktifSoruBankaID + "'";

                // Returning false stops the postback so only the client-side window opens.
                bButton_KonuSec.OnClientClick = "ShowWindowForKonu('" + dersID + "','" + bankaID.Replace("'", "|") + "','" + seviyeler + "','" + windowAdress + "'); return false;";
                bLegendLabel_AktifKonu.Attributes.Add("onclick", "ShowWindowForKonu('" + dersID + "','" + bankaID.Replace("'", "|") + "','" + seviyeler + "','" + windowAdress + "');");
                bLegendLabel_AktifKonu.Attributes.Add("onmouseover", "this.style.cursor='hand';");
            }
          }
      
        /// <summary>
        /// Save stores currentSoruID, the question last shown in the viewer, into the record given
        /// by SinavSoruID.
        /// </summary>
        protected void actionBar_Click(ActionBarEventArgs e)
        {
            switch (e.Button.Type)
            {
                case ActionBarButtonType.Save:

                    if (Tip == "0")
                    {
                        SinavSorulariBLL objSorulari = new SinavSorulariBLL();

                        // Change reports failure through its return value, while the booklet path
                        // below reports it through an exception.
                        if (objSorulari.Change(SinavSoruID, currentSoruID))
                        {
                            new bMessageBox(this).showMessage("SinavKitapcigiOlusturma_SoruDegistir_DegistirmeTamam");
                            // The close script is registered only on success, so after an error
                            // the window stays open with the message.
                            Page.ClientScript.RegisterStartupScript(GetType(), "CLOSE", "<script type='text/javascript'> radCloseWindow(); </script>");
                        }
                        else
                        {
                            new bMessageBox(this).showMessage("SinavKitapcigiOlusturma_SoruDegistir_DegistirmeHata");
                        }
                    }
                    else if (Tip == "1")
                    {
                        try
                        {
                            KitapcikSorulariBLL objSorulari = new KitapcikSorulariBLL();

                            // The existing record is loaded first so that, apart from SoruID, its
                            // fields keep their loaded values when saved.
                            objSorulari.Get(SinavSoruID);
                            objSorulari.SoruID = currentSoruID;
                            objSorulari.Save();

                            new bMessageBox(this).showMessage("KitapcikSorulariKayit_SoruDegistir_DegistirmeTamam");
                            Page.ClientScript.RegisterStartupScript(GetType(), "CLOSE", "<script type='text/javascript'> radCloseWindow(); </script>");
                        }
                        catch
                        {
                            new bMessageBox(this).showMessage("KitapcikSorulariKayit_SoruDegistir_DegistirmeHata");
                        }
                        
                    }
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// Receives a newly chosen node ID as the argument, reloads that node's questions and jumps
        /// to the last one; for an empty node soruSayisi is 0 and loadsoru(-1) does nothing.
        /// </summary>
        protected void RAM_AjaxRequest(object sender, Telerik.WebControls.AjaxRequestEventArgs e)
        {
            dugumID = e.Argument;
            loadSoruGuids();
            // loadSoruGuids sets the count only when it is above zero, so it is set again here so
            // that a count of zero also reaches the selector.
            soruSelector.SoruSayisi = soruSayisi;
            soruSelector.ApplyControl();
            soruSelector.AktifSoru = soruSayisi;
            loadsoru(soruSayisi - 1);
            if (dugumID == string.Empty)
            {
                bLegendLabel_AktifKonu.Text = BelteRio.GNL.Business.ResourceManager.GetString("SoruGirisi_AktifKonuSeciniz");
            }
            else
            {
                bLegendLabel_AktifKonu.Text = new DugumBLL().GetFullDugumName(dugumID);
                bLegendLabel_AktifKonu.Text = bLegendLabel_AktifKonu.Text.Replace(" -> ", "/");
            }
          }

        private void loadSoruGuids()
        {
            // Row order here fixes each question's position in the selector and in SoruGuids.
            DataSet Sorular = new SorularBLL().FindDugumSorulariByDugumID(dugumID,currentUser.AktifSoruBankaID);

            // Classification numbers, kept in the same order as the IDs, become the selector's
            // tooltips.
            List<string> SoruTasnifleri = new List<string>();

            soruSayisi = Sorular.Tables[0].Rows.Count;

            _SoruGuids = new String[soruSayisi];

            for (int i = 0; i < soruSayisi; i++)
            {
                _SoruGuids[i] = Sorular.Tables[0].Rows[i][SorularBLL.DAL.FIELD_SORUID].ToString();
                SoruTasnifleri.Add(Sorular.Tables[0].Rows[i][SorularBLL.DAL.FIELD_SORUTASNIFNO].ToString());
            }

            SoruGuids = _SoruGuids;


            // With no rows the selector keeps its previous count and tooltips.
            if (soruSayisi > 0)
            {
                soruSelector.SoruSayisi = soruSayisi;
                soruSelector.Tooltips = SoruTasnifleri;
            }
        }

        protected void soruSelector_Click(object sender, DesktopModules_SB_SoruSelector.SoruSelectorEventArgs e)
        {
            // Selector positions are 1-based; SoruGuids indexes are 0-based.
            loadsoru(e.AktifSoru - 1);
        }

        /// <summary>
        /// soruNo is a 0-based index that must lie between 0 and soruSayisi - 1.
        /// </summary>
        private void loadsoru(int soruNo)
        {
            if (soruSayisi > 0)
            {
                currentSoruID = SoruGuids[soruNo];
                // The viewer is given the 1-based position for display.
                SoruGoster.SoruSirasi = (soruNo+1);
                SoruGoster.SoruID = currentSoruID;
                SoruGoster.load();
            }
        }
    }
}
