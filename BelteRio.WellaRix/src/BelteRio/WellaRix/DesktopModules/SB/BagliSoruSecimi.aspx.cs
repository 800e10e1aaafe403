/*
 * Page module for choosing a linked question from among the questions of one node, showing one
 * question at a time in a Word-styled viewer. On first load it reads the question, linked-question
 * and node ids from the query string. It then fetches that node's questions for the user's active
 * bank, disables the current question in the selector, and shows either the existing linked
 * question or the first other question. Selector clicks reload the viewer. Each load writes the
 * shown id into a hidden field, which the select button's client script passes to the parent
 * window's bagliSoruEkle. Values that must survive postbacks live in ViewState-backed properties.
 */
namespace BelteRio.WellaRix.DesktopModules.SB
{
    using BelteRio.GNL.Business;
    using BelteRio.GNL.Data;
    using BelteRio.GNL.Enumeration;
    using BelteRio.SB.Business.Entities;
    using BelteRio.Web.ToolboxControls.Component;
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class BagliSoruSecimi : PortalModuleControl
    {
        #region "Objeleri Tanımla"
        /// <summary>
        /// Working array filled by loadSoruGuids and then copied into ViewState through SoruGuids;
        /// the field itself is not restored on postback.
        /// </summary>
        private string[] _SoruGuids;
        //Components
        protected Panel selectorPnl;
        protected DesktopModules_SB_SoruSelector soruSelector;
        protected Panel viewerPnl;
        protected SoruViewerWord soruViewer;
        protected bActionBar actionBar;
        protected HiddenField hdnBagliSoruID;
        #endregion

        #region "Fonksiyonlar"
        /// <summary>
        /// Returns -1 until loadSoruGuids has stored a row count.
        /// </summary>
        private int soruSayisi
        {
            set
            {
                ViewState["SoruGiris_soruSayisi"] = value;
            }
            get
            {
                if (ViewState["SoruGiris_soruSayisi"] == null)
                    return -1;
                return (int)ViewState["SoruGiris_soruSayisi"];
            }
        }
        /// <summary>
        /// Stays null when the node has no questions; loadSoru indexes it without a null check.
        /// </summary>
        private string[] SoruGuids
        {
            set
            {
                ViewState["SoruGiris_SoruGuids"] = value;
            }
            get
            {
                return (string[])ViewState["SoruGiris_SoruGuids"];
            }
        }
        /// <summary>
        /// Empty when the query string had no question id; loadSoruGuids compares it with each
        /// row's id to disable that question.
        /// </summary>
        private string soruID
        {
            set
            {
                ViewState["SoruID"] = value;
            }
            get
            {
                if (ViewState["SoruID"] == null)
                    return string.Empty;
                else
                    return ViewState["SoruID"].ToString();
            }
        }
        private string bagliSoruID
        {
            set
            {
                ViewState["BagliSoruID"] = value;
            }
            get
            {
                if (ViewState["BagliSoruID"] == null)
                    return string.Empty;
                else
                    return ViewState["BagliSoruID"].ToString();
            }
        }
        private string dugumID
        {
            set
            {
                ViewState["dugumID"] = value;
            }
            get
            {
                if (ViewState["dugumID"] == null)
                    return string.Empty;
                else
                    return ViewState["dugumID"].ToString();
            }
        }
        #endregion

        #region "Event Handlers"

        /// <summary>
        /// The click handler and the stylesheet link are added on every request, because neither is
        /// carried across postbacks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            //Event Handlers
            soruSelector.Click += new DesktopModules_SB_SoruSelector.SoruSelectorEventHandler(soruSelector_Click);

            HtmlHead head = Page.Header;
            HtmlLink link = new HtmlLink();
            link.Attributes.Add("href", Page.ResolveClientUrl("~/App_Themes/WordDoc.css"));
            link.Attributes.Add("type", "text/css");
            link.Attributes.Add("rel", "stylesheet");
            head.Controls.Add(link);

            if (!Page.IsPostBack)
            {
                actionBar.Add(ActionBarButtonType.selectCustom);
                actionBar.Add(ActionBarButtonType.back);
                // The ButtonList indexes follow the Add order above: 0 is selectCustom and 1 is
                // back.
                actionBar.ButtonList[0].ClientOnClick = "window.parent.bagliSoruEkle(" + hdnBagliSoruID.ClientID + ".value);return radCloseNoReloadWindow();";
                actionBar.ButtonList[1].ClientOnClick = "return radCloseNoReloadWindow();";

                if (Request.QueryString[SorularBLL.DAL.FIELD_SORUID] != null)
                    soruID = Request.QueryString[SorularBLL.DAL.FIELD_SORUID].ToString();

                if (Request.QueryString[SorularBLL.DAL.FIELD_BAGLISORUID] != null)
                    bagliSoruID = Request.QueryString[SorularBLL.DAL.FIELD_BAGLISORUID].ToString();

                if (Request.QueryString[SorularBLL.DAL.FIELD_DUGUMID] != null)
                    dugumID = Request.QueryString[SorularBLL.DAL.FIELD_DUGUMID].ToString();

                loadSoruGuids();

                // An existing linked question found among the node's questions overrides the
                // default chosen in loadSoruGuids, so loadSoru runs a second time. For example,
                // with ids [A,B,C], soruID A and bagliSoruID C, loadSoruGuids shows question 2,
                // and this loop then shows question 3.
                if (SoruGuids != null && SoruGuids.Length > 0 && bagliSoruID != string.Empty)
                {
                    for (int i = 0; i < SoruGuids.Length; i++)
                    {
                        if (SoruGuids[i] == bagliSoruID)
                        {
                            soruSelector.AktifSoru = i + 1;
                            loadSoru(i + 1);
                            // Stops at the first matching position.
                            return;
                        }
                    }
                }
            }
        }

        private void soruSelector_Click(object sender, DesktopModules_SB_SoruSelector.SoruSelectorEventArgs e)
        {
            loadSoru(e.AktifSoru);
        }

        #endregion

        #region "Generic Functions"
        /// <summary>
        /// soruNo is 1-based, so soruNo 1 reads SoruGuids[0]. The answer-choice count is 5 for the
        /// combinedTurkey school group and 4 otherwise.
        /// </summary>
        private void loadSoru(int soruNo)
        {
            string guid = SoruGuids[soruNo - 1];
            soruViewer.SoruSirasi = soruNo;
            soruViewer.SoruID = guid;
            soruViewer.CevapSikSayisi = (currentUser.OkulGrubu == OkulGrup.combinedTurkey ? 5 : 4);
            soruViewer.load();
            // The shown id goes into the hidden field for the select button's client script.
            hdnBagliSoruID.Value = guid;
        }

        private void loadSoruGuids()
        {
            SorularBLL bll = new SorularBLL();
            DataSet ds = bll.FindDugumSorulariByDugumID(this.dugumID, currentUser.AktifSoruBankaID);
            // With zero rows, SoruGuids stays null and the selector is left unconfigured.
            soruSayisi = ds.Tables[0].Rows.Count;
            if (soruSayisi > 0)
            {
                _SoruGuids = new string[soruSayisi];
                // Holds the 1-based position of the first row that is not the current question.
                // For rows [A,B] with soruID A, it becomes 2. If the only row is the current
                // question, it stays -1 and nothing is loaded.
                int aktifSoru = -1;
                for (int i = 0; i < soruSayisi; i++)
                {
                    _SoruGuids[i] = ds.Tables[0].Rows[i][SorularBLL.DAL.FIELD_SORUID].ToString();
                    // Tooltips are appended in row order, one per question.
                    soruSelector.Tooltips.Add(ds.Tables[0].Rows[i][SorularBLL.DAL.FIELD_SORUTASNIFNO].ToString());
                    if (soruID == _SoruGuids[i])
                    {
                        soruSelector.DisabledSoruNo.Add(i + 1);
                    }
                    else
                    {
                        if (aktifSoru == -1)
                            aktifSoru = i + 1;
                    }
                }

                SoruGuids = _SoruGuids;
                soruSelector.SoruSayisi = soruSayisi;
                soruSelector.AktifSoru = aktifSoru;
                if (aktifSoru != -1)
                    loadSoru(aktifSoru);
            }
        }
        #endregion
    }
}
