/*
 * Renders one button per question in the placeholder panel, for the course and student saved in
 * view state, and raises Click when one is pressed. loadSinavSorulari builds the buttons from the
 * business layer's data set. It tags each button with its question ID, the IDs of its neighbours
 * and an answered flag, and marks the first question as selected. soruBtn_Click rebuilds the
 * buttons and moves the highlight to the clicked one. It then passes the button's stored data to
 * subscribers through SinavSoruSelectorEventArgs. All selection state lives in view state
 * properties, so it survives postbacks.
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
using BelteRio.SNV.Business.Entities;
using BelteRio.Web.ToolboxControls.Component;

public class DesktopModules_Sinav_SinavDersSoruSelector : PortalModuleControl
{
    /// <summary>
    /// Used only for the column and attribute names it exposes (FIELD_SIRA,
    /// FIELD_SINAVKITAPCIKSORUID, SP_FIELD_ISCEVAPLAMIS), which must match the columns of the data
    /// set read in loadSinavSorulari.
    /// </summary>
    private static readonly BelteRio.SNV.Data.SinavKitapcikSorulariDAL DAL = SinavKitapcikSorulariBLL.DAL;
    public delegate void SinavSoruSelectorEventHandler(object sender, SinavSoruSelectorEventArgs e);
    /// <summary>
    /// Backing delegate for Click; soruBtn_Click tests it for null to skip the selection work when
    /// nobody has subscribed.
    /// </summary>
    event SinavSoruSelectorEventHandler fx;
    /// <summary>
    /// Explicit accessors forward to fx, so subscribers attach to the private delegate while only
    /// this control can invoke it.
    /// </summary>
    public event SinavSoruSelectorEventHandler Click
    {
        add
        {
            fx += value;
        }
        remove
        {
            fx -= value;
        }
    }

    protected bLabel lblSorular;
    protected HtmlGenericControl divSorular;
    protected Panel phSorular;

    /// <summary>
    /// Carries the clicked question's order number, its ID, the IDs of the questions before and
    /// after it, and whether it has been answered. An empty neighbour ID means the question is
    /// first or last.
    /// </summary>
    public class SinavSoruSelectorEventArgs : System.EventArgs
    {
        private string sinavKitapcikSoruID;
        private string oncekiSinavKitapcikSoruID;
        private string sonrakiSinavKitapcikSoruID;
        private int aktifSoru;
        private bool isCevaplandi;

        public SinavSoruSelectorEventArgs(int aktifSoru, string sinavKitapcikSoruID, string oncekiSinavKitapcikSoruID, string sonrakiSinavKitapcikSoruID, bool isCevaplandi)
        {
            this.AktifSoru = aktifSoru;
            this.SinavKitapcikSoruID = sinavKitapcikSoruID;
            this.OncekiSinavKitapcikSoruID = oncekiSinavKitapcikSoruID;
            this.SonrakiSinavKitapcikSoruID = sonrakiSinavKitapcikSoruID;
            this.IsCevaplanmis = isCevaplandi;
        }
        public int AktifSoru
        {
            get
            {
                return this.aktifSoru;
            }
            set
            {
                this.aktifSoru = value;
            }
        }
        public string SinavKitapcikSoruID
        {
            get
            {
                return this.sinavKitapcikSoruID;
            }
            set
            {
                this.sinavKitapcikSoruID = value;
            }
        }
        public string OncekiSinavKitapcikSoruID
        {
            get
            {
                return this.oncekiSinavKitapcikSoruID;
            }
            set
            {
                this.oncekiSinavKitapcikSoruID = value;
            }
        }

        public string SonrakiSinavKitapcikSoruID
        {
            get
            {
                return this.sonrakiSinavKitapcikSoruID;
            }
            set
            {
                this.sonrakiSinavKitapcikSoruID = value;
            }
        }
        public bool IsCevaplanmis
        {
            get
            {
                return this.isCevaplandi;
            }
            set
            {
                this.isCevaplandi = value;
            }
        }
    }

    #region Properties
    /// <summary>
    /// Returns an empty string rather than null when nothing has been stored, as do the other
    /// string properties in this region.
    /// </summary>
    public string SinavOgrenciID
    {
        get
        {
            if (ViewState["SinavOgrenciID"] != null)
                return ViewState["SinavOgrenciID"].ToString();
            else
                return string.Empty;
        }
        set
        {
            ViewState["SinavOgrenciID"] = value;
        }
    }
    public string SinavID
    {
        get
        {
            if (ViewState["SinavID"] == null)
                return string.Empty;
            return ViewState["SinavID"].ToString();
        }
        set
        {
            ViewState["SinavID"] = value;
        }
    }
    public string SinavKitapcikID
    {
        get
        {
            if (ViewState["SinavKitapcikID"] == null)
                return string.Empty;
            else
                return ViewState["SinavKitapcikID"].ToString();
        }
        set
        {
            ViewState["SinavKitapcikID"] = value;
        }
    }
    public string SelectedSinavDersID
    {
        get
        {
            if (ViewState["SelectedSinavDersID"] == null)
                return string.Empty;
            else
                return ViewState["SelectedSinavDersID"].ToString();
        }
        set
        {
            ViewState["SelectedSinavDersID"] = value;
        }
    }
    public string SelectedSinavKitapcikSoruID
    {
        get
        {
            if (ViewState["SelectedSinavKitapcikSoruID"] == null)
                return string.Empty;
            else
                return ViewState["SelectedSinavKitapcikSoruID"].ToString();
        }
        set
        {
            ViewState["SelectedSinavKitapcikSoruID"] = value;
        }
    }
    /// <summary>
    /// Reading this property when unset writes 0 into view state, so an unset value and an explicit
    /// 0 cannot be told apart afterwards.
    /// </summary>
    public int AktifSoru
    {
        get
        {
            if (ViewState["AktifSoru"] == null)
                ViewState["AktifSoru"] = 0;
            return Convert.ToInt32(ViewState["AktifSoru"]);
        }
        set
        {
            ViewState["AktifSoru"] = value;
        }
    }
    public int AktifDers
    {
        get
        {
            if (ViewState["AktifDers"] == null)
                ViewState["AktifDers"] = 0;
            return Convert.ToInt32(ViewState["AktifDers"]);
        }
        set
        {
            ViewState["AktifDers"] = value;
        }
    }
    #endregion

    #region Event Functions
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    protected void soruBtn_Click(object sender, EventArgs e)
    {       
        // The reload makes the first row's button selected and sets AktifSoru to its order number,
        // so the next lines undo that highlight before applying the one for the clicked button.
        loadSinavSorulari();
        // Falls back to 1 when AktifSoru is still 0, so the lookup below targets btnSoru1.
        if (AktifSoru == 0)
        {
            AktifSoru = 1;
        }
        bButton btn = ((bButton)phSorular.FindControl("btnSoru" + AktifSoru));
        // Restores the plain or answered style from the "0"/"1" attribute written during loading.
        btn.CssClass = (!Convert.ToBoolean(Convert.ToInt32(btn.Attributes[DAL.SP_FIELD_ISCEVAPLAMIS]))) ? "SoruButton" : "SoruButtonCevaplanmis"; 

        // Without subscribers the method stops here, so AktifSoru, SelectedSinavKitapcikSoruID and
        // the highlight stay on the first question set by the reload.
        if (fx == null)
            return;
        // The button text is the order number, and button IDs use the same integer, so "btnSoru" +
        // AktifSoru finds the clicked button among the rebuilt ones.
        AktifSoru = Convert.ToInt32(((bButton)sender).Text);
        SelectedSinavKitapcikSoruID = ((bButton)sender).Value;
        ((bButton)phSorular.FindControl("btnSoru" + AktifSoru)).CssClass = "SelectedSoruButton";
        // Neighbour IDs and the answered flag come from attributes set in loadSinavSorulari; the
        // flag "1" becomes true and "0" false.
        fx(this, new SinavSoruSelectorEventArgs(AktifSoru, SelectedSinavKitapcikSoruID, ((bButton)sender).Attributes["OncekiSinavKitapcikSoruID"], ((bButton)sender).Attributes["SonrakiSinavKitapcikSoruID"], Convert.ToBoolean(Convert.ToInt32(((bButton)sender).Attributes[DAL.SP_FIELD_ISCEVAPLAMIS]))));
    }
    #endregion

    #region Other Functions
    /// <summary>
    /// Loads unconditionally, unlike loadSorular, which requires a booklet ID first.
    /// </summary>
    public void initializeForm()
    {
        
        loadSinavSorulari();
    }

    public void loadSorular()
    {
        // Only SinavKitapcikID is checked here, although the query itself filters by
        // SelectedSinavDersID and SinavOgrenciID.
        if (this.SinavKitapcikID != string.Empty)
            loadSinavSorulari();
    }

    private void loadSinavSorulari()
    {
        SinavKitapcikSorulariBLL sinavKitapcikSorulariBLL = new SinavKitapcikSorulariBLL();

        DataSet dsSinavKitapcikSorular = sinavKitapcikSorulariBLL.FindBySinavDersIDSinavOgrenciID(this.SelectedSinavDersID, this.SinavOgrenciID);
       
        // When the data set has no tables, the existing buttons are left in place; with a table
        // but zero rows, they are cleared and none are added.
        if (dsSinavKitapcikSorular.Tables.Count > 0)
        {
            phSorular.Controls.Clear();
            bButton btn;
            for (int i = 0; i < dsSinavKitapcikSorular.Tables[0].Rows.Count; i++)
            {
                btn = new bButton();
                btn.Text = dsSinavKitapcikSorular.Tables[0].Rows[i][DAL.FIELD_SIRA].ToString();
                btn.ToolTip = dsSinavKitapcikSorular.Tables[0].Rows[i][DAL.FIELD_SIRA].ToString();
                btn.Value = dsSinavKitapcikSorular.Tables[0].Rows[i][DAL.FIELD_SINAVKITAPCIKSORUID].ToString();
                // The flag is parsed as an integer, and any nonzero value counts as answered. It
                // is then stored on the button as exactly "0" or "1" for later reads.
                if (!Convert.ToBoolean(Convert.ToInt32(dsSinavKitapcikSorular.Tables[0].Rows[i][DAL.SP_FIELD_ISCEVAPLAMIS].ToString())))
                {
                    btn.Attributes.Add(DAL.SP_FIELD_ISCEVAPLAMIS, "0");
                    btn.CssClass = "SoruButton";
                }
                else
                {
                    btn.CssClass = "SoruButtonCevaplanmis";
                    btn.Attributes.Add(DAL.SP_FIELD_ISCEVAPLAMIS, "1");
                }
                // Integer conversion strips formatting: an order value of "05" gives ID btnSoru5,
                // which matches the integer-based lookups in soruBtn_Click.
                btn.ID = "btnSoru" + Convert.ToInt32(dsSinavKitapcikSorular.Tables[0].Rows[i][DAL.FIELD_SIRA].ToString());
                // Links each button to its neighbours by row position. For rows with IDs A, B and
                // C, button B gets previous A and next C, while A has an empty previous and C an
                // empty next.
                if (i != 0)
                {
                    btn.Attributes.Add("OncekiSinavKitapcikSoruID", dsSinavKitapcikSorular.Tables[0].Rows[i - 1][DAL.FIELD_SINAVKITAPCIKSORUID].ToString());
                }
                else
                {
                    btn.Attributes.Add("OncekiSinavKitapcikSoruID", string.Empty);
                }

                if (i != dsSinavKitapcikSorular.Tables[0].Rows.Count - 1)
                {
                    btn.Attributes.Add("SonrakiSinavKitapcikSoruID", dsSinavKitapcikSorular.Tables[0].Rows[i + 1][DAL.FIELD_SINAVKITAPCIKSORUID].ToString());
                }
                else
                {
                    btn.Attributes.Add("SonrakiSinavKitapcikSoruID", string.Empty);
                }

                // Adds client script that posts back to this control with the order number as the
                // event argument.
                btn.OnClientClick += Page.ClientScript.GetPostBackEventReference(this, btn.Text);
                btn.Click += new EventHandler(soruBtn_Click);
                // The first row becomes the default selection, and AktifSoru and
                // SelectedSinavKitapcikSoruID are overwritten on every reload.
                if (i == 0)
                {
                    AktifSoru = Convert.ToInt32(dsSinavKitapcikSorular.Tables[0].Rows[i][DAL.FIELD_SIRA].ToString());
                    SelectedSinavKitapcikSoruID = dsSinavKitapcikSorular.Tables[0].Rows[i][DAL.FIELD_SINAVKITAPCIKSORUID].ToString();
                    btn.CssClass = "SelectedSoruButton";
                }
                phSorular.Controls.Add(btn);
            }
        }
    }
    #endregion
}
