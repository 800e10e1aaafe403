/*
 * Renders the portal header for a signed-in user: a version label, a welcome line and three
 * RadMenu drop-downs whose selections are written into the shared currentUser object and saved to
 * Session. On the first request reload runs once. With Forms authentication it fills the year menu
 * first, because that step sets currentUser.EgitimYili, which the exam query then reads. An
 * authenticated request with no currentUser is signed out, its portalroles cookie is expired and
 * it is redirected to the login page. Menu clicks on later postbacks update currentUser and
 * Session without rebuilding the menus.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Reflection;
using Telerik.WebControls;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using BelteRio.SB.Business.Entities;




namespace BelteRio.Portal
{
    public class DesktopPortalBanner : PortalModuleControl
    {
        public bool ShowTabs = true;
        public int tabIndex;
        protected string LogoffLink = "";
        protected string UserAccountLink = "";
        protected string LoginLink = "";
        
        protected System.Web.UI.HtmlControls.HtmlTableCell SignInPane;
        protected System.Web.UI.HtmlControls.HtmlImage aaa;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        protected bLinkButton WelcomeMessage;
        protected System.Web.UI.HtmlControls.HtmlGenericControl DivHeader;
        protected bLinkButton bLnkAnaSayfa;
        protected bLabel bLabel1;
        protected Telerik.WebControls.RadMenu bMenuDersYillari;
        protected bLabel bLabel7;
        protected Telerik.WebControls.RadMenu soruBankasiDdl;
        protected bLabel bLabelSinavlar;
        protected Telerik.WebControls.RadMenu RadmenuSinavlar;
        protected bLabel bLabel2;
        protected bLinkButton bLnkLogoff;
        protected bLabel bLabel3;
        protected bLabel bLabelVersiyon;

        protected System.Web.UI.HtmlControls.HtmlImage Img1;

        public DesktopPortalBanner()
        {
            // Hooking Init in the constructor makes Page_Init run when the control initialises; it
            // only calls the empty InitializeComponent.
            Init += new EventHandler(Page_Init);
        }

        protected void Page_Init(Object sender, EventArgs e)
        {
            InitializeComponent();
        }

        protected void Page_Load(Object sender, System.EventArgs e)
        {
            // Menus are built only on the first request, so a postback does not rerun the queries
            // or reset currentUser's year and active exam back to their defaults.
            if (!Page.IsPostBack)
            {
                reload();
            }
        }
        public void reload()
        {
            bLabelVersiyon.Text = "Ver: " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            PortalSettings pSettings = (PortalSettings)HttpContext.Current.Items["PortalSettings"];

            // Anonymous requests skip everything below, so the links, labels and menus keep
            // whatever visibility the markup gives them.
            if (Request.IsAuthenticated)
            {
                if (this.currentUser!=null)
                {
                    // The welcome line joins two currentUser values with a dash, then the user's
                    // first and last name in parentheses.
                    WelcomeMessage.Text = this.currentUser.ALRINIAKodu + "-" + this.currentUser.OkulAdi + " (" + this.currentUser.Kullanici.Adi + " " + this.currentUser.Kullanici.Soyadi + ")";
                    // Menus, labels and the logoff link are shown only for Forms authentication;
                    // any other scheme gets just the welcome text.
                    if (this.Context.User.Identity.AuthenticationType == "Forms")
                    {
                        bLnkLogoff.Visible = true;
                        // DersYiliDoldur must run before SinavDoldur: it stores the first listed
                        // year in currentUser.EgitimYili, and SinavDoldur passes that year to its
                        // query.
                        DersYiliDoldur(this.currentUser.RealOkulID);
                        bMenuDersYillari.Visible = true;
                        SoruBankasiDoldur(this.currentUser.Kullanici.UserID);
                        SinavDoldur();
                        bLabel1.Visible = true;
                        bLabel2.Visible = true;
                        bLabel3.Visible = true;
                        bLnkAnaSayfa.Visible = true;
                    }
                }
                else
                {
                    bLnkAnaSayfa.Visible = false;
                    bMenuDersYillari.Visible = false;
                    bLnkLogoff.Visible = false;
                    bLabel1.Visible = false;
                    bLabel2.Visible = false;
                    bLabel3.Visible = false;

                    // An authenticated request without a currentUser is treated as a lost session:
                    // the forms ticket is dropped and the portalroles cookie is given a past
                    // expiry with path "/", so the browser deletes it.
                    System.Web.Security.FormsAuthentication.SignOut();
                    Response.Cookies["portalroles"].Value = null;
                    Response.Cookies["portalroles"].Expires = new DateTime(1999, 10, 12);
                    Response.Cookies["portalroles"].Path = "/";
                    // With endResponse false no ThreadAbortException is raised; the rest of the
                    // page life cycle still runs before the browser follows the redirect.
                    Response.Redirect("~/Login.aspx", false);
                }          
            }
        }
        
        private void InitializeComponent()
        {

        }

        protected void iptal3_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Login.aspx", false);
        }

        protected void bLnkGiris_Click(object sender, EventArgs e)
        {
            // The target is built from the application's root path, so it resolves the same way
            // from pages in any folder.
            Response.Redirect(WellaRix.Global.GetApplicationPath(Request) + "/Login.aspx", false);
        }

        protected void bLnkCikis_Click(object sender, EventArgs e)
        {
            Response.Redirect(WellaRix.Global.GetApplicationPath(Request) + "/Admin/Logoff.aspx", false);
        }
        /// <summary>
        /// Builds one top menu item whose children are the year values returned for the school, one
        /// child per row in row order.
        /// </summary>
        protected void DersYiliDoldur(String okulID)
        {
            bMenuDersYillari.Items.Clear();
            EgitimDonemleriBLL bll=new EgitimDonemleriBLL();
            DataSet ds = bll.Find_EgitimYillariByOkulID(okulID);
            RadMenuItem menuItem = new RadMenuItem();
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                RadMenuItem itemToAdd = new RadMenuItem();
                itemToAdd.Text = ds.Tables[0].Rows[i][EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID].ToString();
                menuItem.Items.Add(itemToAdd);
                // The first row supplies both the top item's caption and the default year. With no
                // rows, an empty top item is still added and currentUser.EgitimYili keeps its
                // previous value.
                if (i == 0)
                {
                    menuItem.Text = itemToAdd.Text;
                    // The year text must parse as an integer; Convert.ToInt32 throws
                    // FormatException otherwise.
                    this.currentUser.EgitimYili = (EgitimYillari)Convert.ToInt32(itemToAdd.Text);
                }
            }

            bMenuDersYillari.Items.Add(menuItem);

        }

        /// <summary>
        /// Picks the active exam, then builds the exam menu as a top item holding two group items,
        /// with every exam placed under one of the two groups.
        /// </summary>
        private void SinavDoldur()
        {
            // Only the ID and school are cleared here; the exam type and application mode keep
            // earlier values until a row overwrites them.
            this.currentUser.AktifSinavID = string.Empty;
            this.currentUser.AktifSinavOkulID = string.Empty;

            SinavlarBLL sinavlarBll = new SinavlarBLL();
            DataSet ds = sinavlarBll.Find(this.currentUser.RealOkulID, this.currentUser.Kullanici.UserID, this.currentUser.EgitimYili);

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.currentUser.AktifSinavID = ds.Tables[0].Rows[0][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID].ToString();
                    this.currentUser.AktifSinavTuru = (SinavTurleri)ds.Tables[0].Rows[0][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVTURID];
                    this.currentUser.AktifSinavUygulamaSekli = (SinavUygulamaSekilleri)ds.Tables[0].Rows[0][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVUYGULAMASEKLIID];
                    this.currentUser.AktifSinavOkulID = ds.Tables[0].Rows[0][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_OKULID].ToString();
                }
            }
            // A "sid" query-string value overrides the first-row default only when it matches a
            // returned exam. Example: rows with IDs 10 and 11 and sid=11 make 11 active; sid=99
            // leaves 10 active.
            string istenenSinavID = Page.Request.QueryString["sid"];
            if (istenenSinavID != null && ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    if (row[BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID].ToString() == istenenSinavID)
                    {
                        this.currentUser.AktifSinavID = istenenSinavID;
                        this.currentUser.AktifSinavTuru = (SinavTurleri)row[BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVTURID];
                        this.currentUser.AktifSinavUygulamaSekli = (SinavUygulamaSekilleri)row[BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVUYGULAMASEKLIID];
                        this.currentUser.AktifSinavOkulID = row[BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_OKULID].ToString();
                        break;
                    }
                }
            }

            // The menu is hidden and emptied first, so with no tables or no rows it stays hidden.
            RadmenuSinavlar.Visible = false;
            RadmenuSinavlar.Items.Clear();
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The group items carry the values "1" and "2", which
                    // RadmenuSinavlar_ItemClick uses to tell a group header from an exam.
                    RadMenuItem topitem = new RadMenuItem();
                    RadMenuItem itemToAdd1 = new RadMenuItem();
                    itemToAdd1.Text = ResourceManager.GetString("MENU_GenelSinavlar", "Menu");
                    itemToAdd1.Value = "1";
                    topitem.Items.Add(itemToAdd1);
                    RadMenuItem itemToAdd2 = new RadMenuItem();
                    itemToAdd2.Text = ResourceManager.GetString("MENU_OzelSinavlar", "Menu");
                    itemToAdd2.Value = "2";
                    topitem.Items.Add(itemToAdd2);
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        RadMenuItem radMenuItem = new RadMenuItem();
                        // The caption is the exam date in short date format, a slash, then the
                        // exam code; the date column must hold a DateTime, or the cast throws.
                        radMenuItem.Text = ((DateTime)ds.Tables[0].Rows[i][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVTARIHI]).ToShortDateString() + "/" + ds.Tables[0].Rows[i][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVKODU].ToString();
                        radMenuItem.Value = ds.Tables[0].Rows[i][BelteRio.SNV.Business.Entities.SinavlarBLL.DAL.FIELD_SINAVID].ToString();

                        // The isUserExam column must hold a boxed int: a value of 1 files the exam
                        // under the second group, and any other value files it under the first.
                        if ((int)ds.Tables[0].Rows[i]["isUserExam"] == 1)
                            itemToAdd2.Items.Add(radMenuItem);
                        else
                            itemToAdd1.Items.Add(radMenuItem);



                        // The top item shows the exam whose ID equals AktifSinavID, which was set
                        // above to the sid match or the first row. If none matches, the caption
                        // stays blank.
                        if ((this.currentUser.AktifSinavID == "" && i == 0) || radMenuItem.Value == this.currentUser.AktifSinavID)
                        {
                            topitem.Text = radMenuItem.Text;
                            topitem.Value = radMenuItem.Value;
                            this.currentUser.AktifSinavID = radMenuItem.Value;
                        }

                    }
                    RadmenuSinavlar.Items.Add(topitem);
                    RadmenuSinavlar.Visible = true;
                    bLabelSinavlar.Visible = true;
                }
            }
        }
        /// <summary>
        /// Fills the soruBankasiDdl menu with one child per returned bank and records the selected
        /// bank in currentUser.AktifSoruBankaID.
        /// </summary>
        protected void SoruBankasiDoldur(String userID)
        {
            soruBankasiDdl.Visible = false;
            bLabel7.Visible = false;
            soruBankasiDdl.Items.Clear();
            DataSet ds;
            // When the active program is FENRARIO_KURUM and OkulID differs from RealOkulID, the
            // banks come from OkulID; otherwise they are looked up by user ID.
            if (this.currentUser.AktifFenrarioProgramID == FenrarioProgramlari.FENRARIO_KURUM && this.currentUser.OkulID != this.currentUser.RealOkulID)
            {
                OkulSoruBankasiBLL byUserBLL = new OkulSoruBankasiBLL();
                ds = byUserBLL.FindBy_OkulID(this.currentUser.OkulID);
            }
            else
            {
                ds = OkulSoruBankasiBLL.Find_ByUserID(userID);

            }
            // Both lookups must return at least one table; the menu and label become visible only
            // when that table has rows.
            if (ds.Tables[0].Rows.Count > 0)
            {
                soruBankasiDdl.Visible = true;
                bLabel7.Visible = true;
                RadMenuItem topitem = new RadMenuItem();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    RadMenuItem itemToAdd = new RadMenuItem();
                    itemToAdd.Text = ds.Tables[0].Rows[i][OkulSoruBankasiBLL.DAL.FIELD_BANKAADI].ToString();
                    itemToAdd.Value = ds.Tables[0].Rows[i][OkulSoruBankasiBLL.DAL.FIELD_OKULSORUBANKAID].ToString();
                    topitem.Items.Add(itemToAdd);
                    bool isSelected = false;
                    // Every row that passes this test overwrites the selection, so the last
                    // passing row wins. Example: banks 5 and 7 with UserSoruBankaID "5" select 5;
                    // an empty UserSoruBankaID or the first branch selects 7.
                    if (this.currentUser.AktifFenrarioProgramID == FenrarioProgramlari.FENRARIO_KURUM && this.currentUser.OkulID != this.currentUser.RealOkulID)
                        isSelected = true;
                    else if (itemToAdd.Value == this.currentUser.UserSoruBankaID || this.currentUser.UserSoruBankaID == "")
                        isSelected = true;

                    if (isSelected)
                    {
                        topitem.Text = itemToAdd.Text;
                        topitem.Value = itemToAdd.Value;
                        this.currentUser.AktifSoruBankaID = itemToAdd.Value;
                    }
                }
                soruBankasiDdl.Items.Add(topitem);

            }
        }

        /// <summary>
        /// Applies a newly clicked year: the caption changes at once, but currentUser and Session
        /// change only if exactly one active period is found for OkulID and that year.
        /// </summary>
        protected void bMenuDersYillari_ItemClick(object sender, RadMenuEventArgs e)
        {

            // The clicked text must parse as a 16-bit integer before it is cast to EgitimYillari.
            EgitimYillari egitimYili = (EgitimYillari)Convert.ToInt16(e.Item.Text);
            bMenuDersYillari.Items[0].Text = e.Item.Text;
            EgitimDonemleriBLL egtDonemBll = new EgitimDonemleriBLL();
            DataSet ds = egtDonemBll.Find_ByOkulIDEgitimYiliAktif(this.currentUser.OkulID, egitimYili, true);
            if (ds.Tables[0].Rows.Count == 1)
            {
                this.currentUser.AktifDonem = (Donem)Convert.ToInt32(ds.Tables[0].Rows[0][EgitimDonemleriBLL.DAL.FIELD_DONEMID].ToString());
                this.currentUser.EgitimYili = (EgitimYillari)Convert.ToInt32(ds.Tables[0].Rows[0][EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID].ToString());
                Session["currentUser"] = this.currentUser;
            }

        }


        protected void soruBankasiDdl_ItemClick(object sender, RadMenuEventArgs e)
        {

            this.currentUser.AktifSoruBankaID = e.Item.Value;
            soruBankasiDdl.Items[0].Text = e.Item.Text;
            Session["currentUser"] = this.currentUser;
        }
        protected void RadmenuSinavlar_ItemClick(object sender, RadMenuEventArgs e)
        {
            // Clicks on the two group headers are ignored, so only a real exam changes the active
            // exam.
            if (e.Item.Value == "1" || e.Item.Value == "2")
                return;
            this.currentUser.AktifSinavID = e.Item.Value;
            RadmenuSinavlar.Items[0].Text = e.Item.Text;
            Session["currentUser"] = this.currentUser;

            // The exam's type and application mode are read back from SinavlarBLL after Get loads
            // the clicked ID.
            SinavlarBLL sinavlarBLL = new SinavlarBLL();
            sinavlarBLL.Get(e.Item.Value);
            this.currentUser.AktifSinavID = e.Item.Value;
            this.currentUser.AktifSinavTuru = sinavlarBLL.SinavTurID;
            this.currentUser.AktifSinavUygulamaSekli = sinavlarBLL.SinavUygulamaSekliID;
        }
        

    }
}
