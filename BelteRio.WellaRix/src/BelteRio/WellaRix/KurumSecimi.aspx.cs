/*
 * Lets a signed-in user pick one of the grid rows that PortalUsersBLL returns for their TCKimlikNo
 * and password, then rebuilds the session's CurrentUser from that row. The grid binds itself
 * through NeedDataSource. The action bar either runs UserLogin for the selected row, or it clears
 * the session, the portalroles cookie and forms authentication and sends the user to Login.aspx.
 * UserLogin fills a new CurrentUser from the grid row and several BLL lookups, then stores it in
 * Session["currentUser"]. It also writes an encrypted role ticket to the portalroles cookie, saves
 * a LogsBLL record whose result goes to Session["LogID"], sets the auth cookie and redirects to
 * Main.aspx.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using System.Data;
using BelteRio.GNL.Business.Entities;
using System.Security.Principal;
using System.Configuration;
using System.Web.Security;
using Telerik.WebControls;

namespace BelteRio.WellaRix
{
    public partial class KurumSecimi : MainPage
    {

        /// <summary>
        /// Nothing is done here; the grid gets its rows through grdKurumlar_NeedDataSource instead.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected void grdKurumlar_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
        {
            // The grid raises NeedDataSource whenever it needs rows, so this lookup runs on each
            // such request; it relies on currentUser already holding TCKimlikNo and Password.
            grdKurumlar.DataSource = PortalUsersBLL.FindByTcKimlikNoPassword(currentUser.Kullanici.TCKimlikNo, currentUser.Kullanici.Password);
        }

        protected void abKurumSecimi_ActionBarClick(Web.ToolboxControls.Component.ActionBarEventArgs e)
        {
            // Only SM_SELECT and LOGOUT are handled; any other button type does nothing.
            switch (e.Button.Type)
            {
                case Web.ToolboxControls.Component.ActionBarButtonType.SM_SELECT:
                    UserLogin();
                    break;
                case Web.ToolboxControls.Component.ActionBarButtonType.LOGOUT:
                    // Logout removes both session entries that UserLogin sets, LogID and
                    // currentUser.
                    Session.Remove("LogID");
                    Session["currentUser"] = null;
                    Session.Remove("currentUser");
                    // Giving the portalroles cookie a past expiry makes the browser drop the role
                    // ticket UserLogin wrote; the path must match the "/" used when it was set,
                    // because a cookie with another path counts as a different cookie.
                    Response.Cookies["portalroles"].Value = null;
                    Response.Cookies["portalroles"].Expires = new DateTime(1999, 10, 12);
                    Response.Cookies["portalroles"].Path = "/";
                    FormsAuthentication.SignOut();
                    // Passing false skips the thread abort, so the request finishes normally after
                    // the redirect header is set.
                    Response.Redirect("~/Login.aspx", false);
                    break;
            }
        }

        /// <summary>
        /// Builds the CurrentUser for the first selected grid row. It returns without changes when
        /// no row is selected or the KurumID or KisiID cell is empty, and the session and cookies
        /// are only touched when FindKurumOkullari returns at least one row.
        /// </summary>
        private void UserLogin()
        {
            if (grdKurumlar.SelectedItems.Count == 0)
                return;

            // Cells are read by column name from the first selected item, so the grid must define
            // every column named in this method, from KurumID and KisiID through UstOkulID and
            // UserName.
            string kurumID = ((GridDataItem)grdKurumlar.SelectedItems[0])["KurumID"].Text;
            string kisiID = ((GridDataItem)grdKurumlar.SelectedItems[0])["KisiID"].Text;

            if (kurumID != "" && kisiID != "")
            {
                // The KurumTurID text goes through Convert.ToInt32 before the cast to OkulTurleri,
                // so non-numeric text throws FormatException.
                OkulTurleri KurumTur = (OkulTurleri)Convert.ToInt32(((GridDataItem)grdKurumlar.SelectedItems[0])["KurumTurID"].Text);
                string userID = ((GridDataItem)grdKurumlar.SelectedItems[0])["UserID"].Text;
                int kisiTur = Convert.ToInt32(((GridDataItem)grdKurumlar.SelectedItems[0])["KullaniciTurID"].Text);

                CurrentUser currentUserTemp = new CurrentUser();

                // The selected kurum is first assumed to be its own AnaKurum; the loop below can
                // override this.
                currentUserTemp.isAnaKurum = true;
                currentUserTemp.AnaKurumID = kurumID;

                DataSet dsBagliKurumlar = new BagliKurumBLL().FindAltKurumlarByKurumId(kurumID);

                foreach (DataRow row in dsBagliKurumlar.Tables[0].Rows)
                {
                    // A row whose KURUMID is the selected kurum but whose USTKURUMID differs marks
                    // it as a child, and the first such row wins. Example: selecting "7" with a
                    // row (7, 3) gives isAnaKurum false and AnaKurumID "3"; a row (7, 7) leaves
                    // AnaKurumID at "7".
                    if (row[BagliKurumBLL.DAL.FIELD_KURUMID].ToString() == kurumID && row[BagliKurumBLL.DAL.FIELD_USTKURUMID].ToString() != kurumID)
                    {
                        currentUserTemp.isAnaKurum = false;
                        currentUserTemp.AnaKurumID = row[BagliKurumBLL.DAL.FIELD_USTKURUMID].ToString();
                        
                        break;
                    }
                }

                DataRow rTemp;

                DataSet ds = KurumBLL.FindKurumOkullari(kurumID);

                // KurumID and RealKurumID start equal; only the MSD_SB branch below may move
                // KurumID to the parent while RealKurumID keeps the selected kurum.
                currentUserTemp.KurumID = kurumID;
                currentUserTemp.RealKurumID = kurumID;

                currentUserTemp.OkulTuru = KurumTur;



                // The rest of the login only runs when FindKurumOkullari returns rows, and only
                // the first row's okul values are used.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    rTemp = ds.Tables[0].Rows[0];

                    currentUserTemp.OkulID = rTemp[OkulBLL.DAL.FIELD_OKUL_ID].ToString();
                    currentUserTemp.RealOkulID = currentUserTemp.OkulID;
                    // These are unboxing casts, so FIELD_MEBKODU must hold a long and
                    // FIELD_KURUMGRUP_ID an int; DBNull or another numeric type throws
                    // InvalidCastException.
                    currentUserTemp.ALRINIAKodu = (long)rTemp[OkulBLL.DAL.FIELD_MEBKODU];
                    currentUserTemp.OkulAdi = rTemp[OkulBLL.DAL.FIELD_OKULADI].ToString();
                    currentUserTemp.OkulGrubu = (OkulGrup)(int)rTemp[KurumTurBLL.DAL.FIELD_KURUMGRUP_ID];

                    currentUserTemp.BagliKurumSayisi = Convert.ToInt32(((GridDataItem)grdKurumlar.SelectedItems[0])["BagliKurumSayisi"].Text);

                    int fenrarioID = Convert.ToInt16(ConfigurationManager.AppSettings["FENRARIO_PRGKODU"].ToString());

                    // Any setting value other than 1 becomes 2, so AktifFenrarioProgramID starts
                    // as one of those two values cast to FenrarioProgramlari.
                    if (fenrarioID != 1 )
                    {
                        fenrarioID = 2;
                    }

                    

                    currentUserTemp.AktifFenrarioProgramID = (FenrarioProgramlari)fenrarioID;
                    // Under MSD_SB the working KurumID and OkulID move to the row's UstKurumID and
                    // UstOkulID. They fall back to the selected kurum and its own okul when those
                    // cells are empty.
                    if (currentUserTemp.AktifFenrarioProgramID == FenrarioProgramlari.MSD_SB)
                    {
                        currentUserTemp.KurumID = ((GridDataItem)grdKurumlar.SelectedItems[0])["UstKurumID"].Text;
                       
                        if (string.IsNullOrEmpty(currentUserTemp.KurumID))
                        {
                          
                            currentUserTemp.KurumID = kurumID;
                        }

                        currentUserTemp.OkulID = ((GridDataItem)grdKurumlar.SelectedItems[0])["UstOkulID"].Text;

                        if (string.IsNullOrEmpty(currentUserTemp.OkulID))
                        {
                            currentUserTemp.OkulID = currentUserTemp.RealOkulID;
                        }

                        // Example: UstOkulID empty, so OkulID falls back to RealOkulID, the IDs
                        // match and the program becomes MSD_SB_OKUL instead of MSD_SB.
                        if (currentUserTemp.OkulID == currentUserTemp.RealOkulID)
                        {
                            currentUserTemp.AktifFenrarioProgramID = FenrarioProgramlari.MSD_SB_OKUL;
                        }

                    }

                    EgitimDonemleriBLL donemler = new EgitimDonemleriBLL();

                    // The year lookup uses the working OkulID, which is the parent's under MSD_SB.
                    // When no row comes back, EgitimYili, AktifDonem, the term dates and
                    // DersYiliID keep whatever CurrentUser starts with.
                    DataRow row = donemler.GetLastYear(currentUserTemp.OkulID);



                    if (row != null)
                    {
                        currentUserTemp.EgitimYili = (EgitimYillari)(int)row[EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID];
                        currentUserTemp.AktifDonem = (Donem)(int)row[EgitimDonemleriBLL.DAL.FIELD_DONEMID];
                        currentUserTemp.Donem1BaslangicTarihi = (DateTime)row[EgitimDonemleriBLL.DAL.FIELD_DONEM1BASLANGICTARIHI];
                        currentUserTemp.Donem1BitisTarihi = (DateTime)row[EgitimDonemleriBLL.DAL.FIELD_DONEM1BITISTARIHI];
                        currentUserTemp.Donem2BaslangicTarihi = (DateTime)row[EgitimDonemleriBLL.DAL.FIELD_DONEM2BASLANGICTARIHI];
                        currentUserTemp.Donem2BitisTarihi = (DateTime)row[EgitimDonemleriBLL.DAL.FIELD_DONEM2BITISTARIHI];
                        currentUserTemp.DersYiliID = row[EgitimDonemleriBLL.DAL.FIELD_DERSYILIID].ToString();
                    }



                    KisilerBLL kisilerBLL = new KisilerBLL();
                    // Adi, Soyadi, TCKimlikNo and EPosta are read by column position 2, 3, 4 and
                    // 5, so this depends on the column order of the KisilerBLL row; long.Parse
                    // throws on non-numeric text.
                    rTemp = kisilerBLL.Get(kisiID);

                    // OkulOgretmenID stays null unless FindByOkulID_OgretmenID finds a row further
                    // down.
                    currentUserTemp.Kullanici.OkulOgretmenID = null;

                    currentUserTemp.Kullanici.UserName = ((GridDataItem)grdKurumlar.SelectedItems[0])["UserName"].Text;
                    currentUserTemp.Kullanici.KisiID = kisiID;
                    currentUserTemp.Kullanici.Adi = rTemp[2].ToString();
                    currentUserTemp.Kullanici.Soyadi = rTemp[3].ToString();
                    currentUserTemp.Kullanici.EPosta = rTemp[5].ToString();
                    currentUserTemp.Kullanici.TCKimlikNo = long.Parse(rTemp[4].ToString());
                    currentUserTemp.Kullanici.UserID = userID;

                    // This lookup passes the EgitimYili set above, so it must run after
                    // GetLastYear; a missing row or a DBNull value leaves AktifOkulSeviyeID unset.
                    DataRow rOkulSeviye = new OgrencilerBLL().FindOkulSeviyeIdByUserID(currentUserTemp.Kullanici.UserID, currentUserTemp.EgitimYili);

                    if (rOkulSeviye != null && rOkulSeviye[OkulSeviyeleriBLL.DAL.FIELD_OKULSEVIYEID] != DBNull.Value)
                        currentUserTemp.AktifOkulSeviyeID = rOkulSeviye[OkulSeviyeleriBLL.DAL.FIELD_OKULSEVIYEID].ToString();

                    OkulOgretmenBLL okulOgretmenBLL = new OkulOgretmenBLL();
                    DataSet dsOkulOgretmen = okulOgretmenBLL.FindByOkulID_OgretmenID(currentUserTemp.OkulID, kisiID);

                    if (dsOkulOgretmen.Tables[0].Rows.Count != 0)
                    {
                        currentUserTemp.Kullanici.OkulOgretmenID = dsOkulOgretmen.Tables[0].Rows[0][OkulOgretmenBLL.DAL.FIELD_OKULOGRETMENID].ToString();
                    }

                    // One instance serves both lookups. UserSoruBankaID is read right after
                    // Get_ByUserID and the okul values right after GetBy_OkulID, so moving a read
                    // changes which value it gets. The role checks below may still replace
                    // AktifSoruBankaID.
                    BelteRio.SB.Business.Entities.OkulSoruBankasiBLL osbBLL = new BelteRio.SB.Business.Entities.OkulSoruBankasiBLL();

                    osbBLL.Get_ByUserID(currentUserTemp.Kullanici.UserID);
                    currentUserTemp.UserSoruBankaID = osbBLL.OkulSoruBankaID;

                    osbBLL.GetBy_OkulID(currentUserTemp.OkulID);
                    currentUserTemp.AktifSoruBankaID = osbBLL.OkulSoruBankaID;

                    currentUserTemp.OkulSoruBankaID = osbBLL.OkulSoruBankaID;




                    LisansValuesStruct l;

                    // A LisansValuesStruct in session supplies the kurum count and license type
                    // and is then removed, so it is used once. Without it, LisansTipi is LARGE and
                    // MaxKurumSayisi is 95.
                    if (Session["currentUserLisans"] != null)
                    {
                        l = (LisansValuesStruct)Session["currentUserLisans"];

                        // Lisans Tipini set eder.
                        currentUserTemp.MaxKurumSayisi = (int)l._kurumSayisi;
                        currentUserTemp.LisansTipi = l._lisanstipi;

                        Session.Remove("currentUserLisans");
                        
                    }
                    else
                    {
                        currentUserTemp.LisansTipi = LisansTipleri.LARGE;
                        currentUserTemp.MaxKurumSayisi = 95;
                    }

                    // Roles and the final AktifSoruBankaID choice are set after this assignment,
                    // on the same object now held in the session.
                    Session["currentUser"] = currentUserTemp;

                    PortalUsersBLL portalUser = new PortalUsersBLL();

                    string[] userRoles = portalUser.GetRolesByUserID(currentUserTemp.Kullanici.UserID);

                    string cookieData = "";

                    // Each role is appended with a trailing semicolon (roles "A" and "B" give
                    // "A;B;") and parsed into Roller; Enum.Parse throws ArgumentException for a
                    // name Roller does not define.
                    foreach (string r in userRoles)
                    {
                        cookieData += r;
                        cookieData += ";";


                        Roller rol = (Roller)Enum.Parse(typeof(Roller), r);
                        currentUserTemp.Kullanici.Roller.Add(rol);
                    }

                    // KURUM_YONETICISI is checked last, so a user with both roles ends with
                    // OkulSoruBankaID; an OGRETMEN alone gets UserSoruBankaID.
                    if (currentUserTemp.Kullanici.isInRole(Roller.OGRETMEN))
                        currentUserTemp.AktifSoruBankaID = currentUserTemp.UserSoruBankaID;
                    if (currentUserTemp.Kullanici.isInRole(Roller.KURUM_YONETICISI))
                        currentUserTemp.AktifSoruBankaID = currentUserTemp.OkulSoruBankaID;




                    // The ticket carries the joined roles as user data and the current identity
                    // name, and it expires one hour from now, while the cookie holding it is kept
                    // for five hours.
                    FormsAuthenticationTicket fat = new FormsAuthenticationTicket(1, Context.User.Identity.Name, DateTime.Now, DateTime.Now.AddHours(1), false, cookieData);
                    string data = FormsAuthentication.Encrypt(fat);

                    Response.Cookies["portalroles"].Value = data;
                    Response.Cookies["portalroles"].Path = "/";
                    Response.Cookies["portalroles"].Expires = DateTime.Now.AddHours(5);

                    // Replacing the principal lets role checks later in this same request see the
                    // new roles.
                    Context.User = new GenericPrincipal(Context.User.Identity, userRoles);

                    LogsBLL log = new LogsBLL();
                    // LogID is left empty before Save, and whatever Save returns is kept in
                    // Session["LogID"], which logout removes.
                    log.LogID = string.Empty;
                    log.KisiID = currentUserTemp.Kullanici.KisiID;
                    log.SessionIP = this.Request.UserHostAddress;
                    log.SessionStart = DateTime.Now;
                    log.Platform = Request.Browser.Platform;
                    log.Browser = Request.Browser.Type;
                    log.Host = Request.ServerVariables["HTTP_HOST"].ToString();

                    Session["LogID"] = log.Save();

                    // false gives a non-persistent auth cookie; the redirect again uses false so
                    // the thread is not aborted.
                    FormsAuthentication.SetAuthCookie(currentUserTemp.Kullanici.UserName, false);
                    Response.Redirect("~/Main.aspx", false);
                }

            }
        }
    }
}
