/*
 * Drives a login user control. On the first request it fills a language combo, restores saved
 * values from a 15-day login cookie, and may sign the user in automatically, either from an
 * encrypted connect token in the query string or from a saved session cookie. A button click
 * checks the code, user name and password fields, or the identity-number fields, and both paths
 * lead into UserLogin. UserLogin picks a data-layer login call by login type and builds a
 * CurrentUser from the returned row and several lookups. It then writes a roles ticket cookie,
 * logs the session, stores the user through CurrentUser.WriteCookieAndSession and redirects.
 * SetRememberCookie writes or expires the login cookie, and it shares the culture value with
 * SetLanguages and Language_SelectedIndexChanged.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BelteRio.SB.Data;
using BelteRio.GNL.Business;
using BelteRio.Web.ToolboxControls.Component;
using BelteRio.SB.Business;
using BelteRio.GNL.Enumeration;
using BelteRio.Web.ToolboxControls;

using System.Globalization;
using System.Threading;

using Telerik.WebControls;
using System.IO;

using iTextSharp.text;
using iTextSharp.text.pdf;
using Ionic.Zip;
using BelteRio.KA.Business.Entities;
using BelteRio.KA.Enumeration;
using BelteRio.GNL.Business.Entities;
using BelteRio.SB.Business.Entities;
using BelteRio.Enumeration;
using BelteRio.GNL.Data;
using BelteRio.IZL.Enumeration;

using BelteRio.SNV.Data;
using BelteRio.KA.Business;
using BelteRio.SNV.Business;
using BelteRio.SB.Enumeration;
using BelteRio.OD.Business;
using BelteRio.OD.Enumeration;
using FENRARIO.WEBDershane.Business;
using FENRARIO.WEBDershane.Data;
using BelteRio.Web.ToolboxControls.Component;
/// <summary>
/// Child controls of Lgn are found throughout by string id with FindControl and cast directly. A
/// renamed or retyped control in the template therefore fails at the cast or dereference, not at
/// compile time.
/// </summary>
public class DesktopModules_login : PortalModuleControl
{
    const string SQLRestrictedChars = @"*'""\-_%";

    /// <summary>
    /// Column names read from the first row of the DataSet returned by the login calls in
    /// UserLogin. They must match the names the data layer returns, or the row indexer throws.
    /// </summary>
    const string FIELD_KurumID = "KurumID";
    const string FIELD_KisiID = "KisiID";
    const string FIELD_UserID = "UserID";
    const string FIELD_KullaniciTurID = "KullaniciTurID";
    const string FIELD_KurumTurID = "KurumTurID";
    const string FIELD_UstOkulID = "UstOkulID";
    const string FIELD_BagliKurumSayisi = "BagliKurumSayisi";

    /// <summary>
    /// Query-string keys. Any value of connect is treated as an encrypted token for
    /// UserLoginFromOkulsis. The mere presence of force, whatever its value, suppresses the
    /// automatic sign-in from the remember cookie.
    /// </summary>
    const string REQUEST_CONNECT = "connect";
    const string REQUEST_FORCE_LOGIN = "force";

    const string Combo1 = "Language";
    const string Combo2 = "cmbTckimlikNoLng";

    protected bComboBox Language;
    protected Login Lgn;
    protected bLegendLabel bLegendLabel_LoginUyari;
    protected bLegendLabel bLegendLabel_FailureText;
    protected bLinkButton nedirLbl;
    protected bLinkButton BLabel1;
    protected bLinkButton BLabel2;

    /// <summary>
    /// Display-name and culture pairs filled by SetLanguages. A new instance is created with each
    /// control instance, so it is refilled on every first load.
    /// </summary>
    Lookup languages = new Lookup();

    /// <summary>
    /// Accepts any string that int.TryParse can parse. For example "12345" is valid, "12a" is not,
    /// and "9999999999" is not because it exceeds the Int32 range.
    /// </summary>
    private bool IsValidALRINIAKodu(string t)
    {
        int i;

        if (int.TryParse(t, out i))
        {
            return true;
        }

        return false;
    }

    private bool IsValidUserName(string t)
    {
        return true;
    }

    private bool IsValidPassWord(string t)
    {
        return true;
    }

    /// <summary>
    /// Each server-side validator handler delegates to one check. The user name and password checks
    /// return true for any input.
    /// </summary>
    protected void CustomValidator1_ServerValidate(object source, ServerValidateEventArgs args)
    {
        args.IsValid = IsValidALRINIAKodu(args.Value);
    }
    protected void CustomValidator2_ServerValidate(object source, ServerValidateEventArgs args)
    {
        args.IsValid = IsValidUserName(args.Value);
    }
    protected void CustomValidator3_ServerValidate(object source, ServerValidateEventArgs args)
    {
        args.IsValid = IsValidPassWord(args.Value);
    }

    /// <summary>
    /// Fills the lookup and the combo, and sets the session culture to tr-TR when none is stored.
    /// It then applies the session culture to the thread and selects it in the combo, so the two
    /// agree.
    /// </summary>
    void SetLanguages()
    {
        languages.Add("Türkçe", "tr-TR");
        languages.Add("English", "en-US");
        languages.Add("Deutsch", "de-DE");
        languages.Add("Français", "fr-FR");
        languages.Add("Русская версия", "ru-RU");
        languages.Add("Românâ", "ro-RO");

        SetLanguagesToComboBox((bComboBox)Language);
        if (Session["CultureUI"] == null)
        {
            Session["CultureUI"] = new CultureInfo("tr-TR");
        }

        Thread.CurrentThread.CurrentUICulture = (CultureInfo)Session["CultureUI"];
        ((RadComboBox)Language).SelectedValue = Thread.CurrentThread.CurrentUICulture.Name;
    }
    /// <summary>
    /// Returns early when the combo already has items, so repeated calls never duplicate entries.
    /// Each item's flag path uses the first two letters of the culture value, for example "de-DE"
    /// gives flags/de.gif.
    /// </summary>
    void SetLanguagesToComboBox(RadComboBox combo)
    {
        if (combo.Items.Count > 0)
            return;

        for (int i = 0; i < languages.ItemCount; i++)
        {
            RadComboBoxItem item = new RadComboBoxItem();
            item.Text = languages.Item(i).Text;
            item.Value = languages.Item(i).Value;

            //Dil bayrak görünümü için
            item.Attributes.Add("ImagePath",
                ResolveClientUrl("~/App_Themes/Default/images/flags/" + item.Value.Substring(0, 2) + ".gif"));

            combo.Items.Add(item);
        }
    }

    void authenticate(int alriniaCode, string userName, string passWord, AuthenticateEventArgs authenticateEvents)
    {
    }

    /// <summary>
    /// Runs only on the first request; postbacks are left to the event handlers. With a remember
    /// cookie it restores culture and fields and may sign in automatically. Without one, only the
    /// connect token can sign the user in.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack)
            return;

        //login halinde veli giriş sayfasına geldiyse 
        if (Request.QueryString["Ogrenci"] != null)
        {
            ((HtmlTableCell)Lgn.FindControl("tdKurum")).Visible = false;
            ((HtmlTableCell)Lgn.FindControl("tdSeperate")).Visible = false;
            ((HtmlTable)Lgn.FindControl("tableTCKimlikNo")).Style[HtmlTextWriterStyle.MarginLeft] = "125px";
        }

        // Sets the process working directory to the physical folder of the current request.
        Environment.CurrentDirectory = Server.MapPath("");
        SetLanguages();

        //15 gün saklanan login cookie'si
        if (Request.Cookies["TEYDEB_LoginCookie"] != null)
        {
            HttpCookie aCookie = Request.Cookies.Get("TEYDEB_LoginCookie");
            if (aCookie != null)
            {
                ((RadComboBox)Language).SelectedValue = aCookie.Values["Culture"];
                // The culture stored in the cookie overrides the one SetLanguages just applied
                // from the session.
                Session["CultureUI"] = new CultureInfo(aCookie.Values["Culture"]);
            }
            Thread.CurrentThread.CurrentUICulture = (CultureInfo)Session["CultureUI"];

            // The connect token is tried before the fields are filled. On failure the user is
            // redirected with force=1, so the automatic cookie sign-in below is skipped on the
            // next load.
            if (Request.QueryString[REQUEST_CONNECT] != null)
            {
                if (!UserLoginFromOkulsis(Request.QueryString[REQUEST_CONNECT]))
                {
                    Response.Redirect("~/login.aspx?force=1", true);
                    return;
                }
            }

            if (aCookie != null)
            {
                ((TextBox)((bTextBox)Lgn.FindControl("bTxtAlriniaKodu"))).Text = aCookie.Values["TEYDEB_ALRINIACode"];
                ((TextBox)((bTextBox)Lgn.FindControl("Username"))).Text = aCookie.Values["TEYDEB_User"];
                ((TextBox)((bTextBox)Lgn.FindControl("tcKimlikNo"))).Text = aCookie.Values["TEYDEB_TcKimlikNo"];

                // Starts empty, so a missing flag counts as not signed in.
                string signed_in = "";
                try
                {
                    signed_in = aCookie.Values["TEYDEB_SignedIn"];
                }
                catch
                {
                }
                ((CheckBox)((bCheckBox)Lgn.FindControl("BCheckBox_signedIn"))).Checked = signed_in == "1" ? true : false;
                // Automatic sign-in needs the stored flag "1", no force parameter and a CookieUser
                // cookie. The session loaded from that cookie must also carry the same client host
                // name as this request.
                if (signed_in == "1"
                    && Request.QueryString[REQUEST_FORCE_LOGIN] == null
                    && Page.Request.Cookies["CookieUser"] != null
                    )
                {
                    var signIner = CurrentUser.LoadSessionFromCookie(Page);
                    if (signIner != null
                        && signIner.ClientHostName == CurrentUser.GetClientHostName(Page)
                        )
                    {
                        // Passes the identity number from base.currentUser.
                        // LOGIN_OTOMATIK_LISANSSIZ makes UserLogin reuse the session loaded from
                        // the cookie instead of rebuilding the user. A successful UserLogin
                        // redirects and ends the response.
                        UserLogin((int)LOGIN.LOGIN_OTOMATIK_LISANSSIZ, base.currentUser.Kullanici.TCKimlikNo.ToString());
                        return;
                    }
                }
            }
            ((bCheckBox)Lgn.FindControl("RememberMe")).Checked = true;
            ((Login)Lgn).RememberMeSet = true;
            // Focus goes to the password because the other fields were prefilled from the cookie.
            Lgn.FindControl("Password").Focus();
        }
        else
        {
            // With no remember cookie, a failed connect token also leads back with force=1.
            // Otherwise focus starts on the code field.
            if (Request.QueryString[REQUEST_CONNECT] != null
                && !UserLoginFromOkulsis(Request.QueryString[REQUEST_CONNECT])
                )
            {
                Response.Redirect("~/login.aspx?force=1", true);
                return;
            }

            Lgn.FindControl("bTxtAlriniaKodu").Focus();
        }

    }

    /// <summary>
    /// Decrypts the token and splits it on "@@" into identity number, year, month, day, hour and
    /// minute. The stamp must fall on today and within ten minutes either side of now. For example,
    /// a token stamped 14:05 is accepted from 13:55 to 14:15 of the same day. Any decrypt, index or
    /// parse exception yields false.
    /// </summary>
    bool UserLoginFromOkulsis(string loginStr)
    {
        bool isLogin = false;
        try
        {
            loginStr = BelteRio.GNL.Business.PortalSecurity.Decrypt(loginStr);
            string[] loginInfo = loginStr.Split(new string[] { "@@" }, StringSplitOptions.None);
            string year = string.Empty;
            // A two-digit year gets "20" prefixed, so "07" becomes "2007". Any other length is
            // used as given.
            if (loginInfo[1].Length == 2)
                year = "20" + loginInfo[1];
            else
                year = loginInfo[1];

            // Pads each part to two digits, so "5" becomes "05". Convert.ToInt32 gives the same
            // number either way.
            string month = loginInfo[2].PadLeft(2, '0');
            string day = loginInfo[3].PadLeft(2, '0');
            string hour = loginInfo[4].PadLeft(2, '0');
            string minute = loginInfo[5].PadLeft(2, '0');

            DateTime dt = new DateTime(Convert.ToInt32(year), Convert.ToInt32(month), Convert.ToInt32(day), Convert.ToInt32(hour), Convert.ToInt32(minute), 0);
            DateTime dtMax = DateTime.Now.AddMinutes(10);
            DateTime dtMin = DateTime.Now.Subtract(new TimeSpan(0, 10, 0));

            // Checked first, so a stamp from another day is rejected even when it lies within ten
            // minutes of now around midnight.
            if (dt.Date != DateTime.Today)
            {
                return false;
            }

            if (dt <= dtMax && dt >= dtMin)
            {
                isLogin = true;
            }
            else
            {
                return false;
            }

            // An empty identity number fails even when the time stamp is valid. A non-empty one
            // hands control to UserLogin, which redirects on success.
            if (!string.IsNullOrEmpty(loginInfo[0]))
            {
                UserLogin((int)LOGIN.LOGIN_OGRETMEN_ADMIN, loginInfo[0]);
                isLogin = true;
            }
            else
            {
                isLogin = false;
            }
        }
        catch
        {
            // A redirect that ends the response raises ThreadAbortException inside the try. The
            // runtime re-raises it after this block, so the redirect still takes effect.
            isLogin = false;
        }

        return isLogin;
    }

    /// <summary>
    /// Stores the chosen culture in the session and on the thread. SetRememberCookie runs before
    /// the redirect because Page_Load prefers the cookie's culture over the session's. The redirect
    /// to the same URL reloads the page under the new culture, and endResponse false lets this
    /// request finish normally.
    /// </summary>
    protected void Language_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        bComboBox c = (bComboBox)o;
        string culture = c.SelectedValue;
        Session["CultureUI"] = new CultureInfo(culture);
        System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture, false);
        SetRememberCookie(c);
        Response.Redirect(Request.RawUrl, false);
    }

    void setLanguageCulture()
    {
    }

    protected void Lgn_Authenticate(object sender, System.Web.UI.WebControls.AuthenticateEventArgs e)
    {
    }

    protected void Lgn_LoggedIn(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Two independent paths. The code, user name and password fields lead to LOGIN_ADMIN; the
    /// identity-number fields are checked afterwards. isLogin only records that some path had
    /// enough input. Rejected credentials show a failure label inside UserLogin instead of the
    /// message box.
    /// </summary>
    protected void LoginButton_Click(object sender, EventArgs e)
    {
        Lgn.UserName = ((TextBox)Lgn.FindControl("UserName")).Text;
        bool isLogin = false;
        if (!string.IsNullOrEmpty(Lgn.UserName) &&
            !string.IsNullOrEmpty(((TextBox)Lgn.FindControl("bTxtAlriniaKodu")).Text) &&
            !string.IsNullOrEmpty(Lgn.UserName) && !string.IsNullOrEmpty(Lgn.Password))
        {
            isLogin = true;
            UserLogin((int)LOGIN.LOGIN_ADMIN, string.Empty);
        }

        // The identity number must parse as long, so "123abc" skips this path.
        long tcKimlikNoValue;
        if (!string.IsNullOrEmpty(((TextBox)Lgn.FindControl("tcKimlikNo")).Text) &&
            !string.IsNullOrEmpty(((TextBox)Lgn.FindControl("tcKimlikNoSifre")).Text) &&
            long.TryParse(((TextBox)Lgn.FindControl("tcKimlikNo")).Text, out tcKimlikNoValue))
        {
            // The password is encrypted with PortalSecurity.Encrypt before the lookup, as in
            // UserLogin. With more than one matching row, the user is stored with only identity
            // number and encrypted password and sent to KurumSecimi.aspx. With one row or none,
            // UserLogin handles the login directly.
            DataSet sUserCredits = PortalUsersBLL.FindByTcKimlikNoPassword(tcKimlikNoValue, PortalSecurity.Encrypt(((TextBox)Lgn.FindControl("tcKimlikNoSifre")).Text));
            if (sUserCredits.Tables.Count > 0 && sUserCredits.Tables[0].Rows.Count > 1)
            {
                CurrentUser user = new CurrentUser();
                user.Kullanici.TCKimlikNo = Convert.ToInt64(((TextBox)Lgn.FindControl("tcKimlikNo")).Text);
                user.Kullanici.Password = PortalSecurity.Encrypt(((TextBox)Lgn.FindControl("tcKimlikNoSifre")).Text);
                user.isWorkingFenrario = Request.Url.Host == "www.portal.example" ? true : false;

                CurrentUser.WriteCookieAndSession(Page, user);

                SetRememberCookie(this.Language);
                Response.Redirect("~/KurumSecimi.aspx", false);
            }
            else
            {
                isLogin = true;
                UserLogin((int)LOGIN.LOGIN_OTOMATIK, string.Empty);
            }
        }

        if (!isLogin)
        {
            // Shown only when neither path had all of its fields filled.
            new bMessageBox(this).showMessage("Login_Parameter");
        }
    }

    /// <summary>
    /// Chooses the credential lookup by loginType; a type not listed leaves ds null and returns
    /// silently. The first row of ds supplies KurumID and KisiID, and an empty value in either
    /// shows the failure label. Success ends in a redirect that ends the response, so code after
    /// the call site does not run.
    /// </summary>
    private void UserLogin(int loginType, string tcKimlikNo)
    {
        Lgn.UserName = ((TextBox)Lgn.FindControl("UserName")).Text;
        PortalUsersBLL bll = new PortalUsersBLL();
        DataSet ds = null;
        switch ((int)loginType)
        {
            case (int)LOGIN.LOGIN_ADMIN:
                string alriniaCode = ((TextBox)Lgn.FindControl("bTxtAlriniaKodu")).Text;
                Lgn.UserName = ((TextBox)Lgn.FindControl("UserName")).Text;

                // A non-numeric code makes Convert.ToInt64 throw FormatException.
                ds = bll.Login(Convert.ToInt64(alriniaCode), Lgn.UserName, PortalSecurity.Encrypt(Lgn.Password));
                break;
            case (int)LOGIN.LOGIN_OTOMATIK:

                ds = bll.Login(((TextBox)Lgn.FindControl("tcKimlikNo")).Text, PortalSecurity.Encrypt(((TextBox)Lgn.FindControl("tcKimlikNoSifre")).Text));
                break;
            case (int)LOGIN.LOGIN_OGRETMEN_ADMIN:
            // Both types look the user up by the identity number passed in, with no password.
            case (int)LOGIN.LOGIN_OTOMATIK_LISANSSIZ:
                ds = bll.LoginFromOkulsis(tcKimlikNo);
                break;
        }

        if (ds == null)
        {
            return;
        }


        // Clears two cached session values before the new user is set up.
        Session["SESSION_KEY_DERSYILI"] = null;
        Session["SESSION_KEY_SINAV_BILGISI"] = null;

        String kurumID = ds.Tables[0].Rows[0][FIELD_KurumID].ToString();
        String kisiID = ds.Tables[0].Rows[0][FIELD_KisiID].ToString();
        if (kurumID != string.Empty && kisiID != string.Empty) //Login kullanı adı ile veri tabanına erişebiliyorsa login oldu demektir...
        {
            OkulTurleri kurumAlriniaTulIdr = (OkulTurleri)ds.Tables[0].Rows[0][FIELD_KurumTurID];
            String UserID = ds.Tables[0].Rows[0][FIELD_UserID].ToString();
            int kullaniciTurID = (int)ds.Tables[0].Rows[0][FIELD_KullaniciTurID];

            CurrentUser currUser = new CurrentUser();

            // For cookie-based automatic sign-in the stored user is reused as loaded. Every other
            // type builds the user fresh from the database: institution, school, term, person,
            // teacher link, question banks and licence.
            if (loginType == (int)LOGIN.LOGIN_OTOMATIK_LISANSSIZ)
            {
                currUser = CurrentUser.LoadSessionFromCookie(Page);
            }
            else
            {
                // The user starts as their own main institution. The loop below changes this when
                // a row has this KurumID with a different parent, and that parent becomes
                // AnaKurumID.
                currUser.isAnaKurum = true;
                currUser.AnaKurumID = kurumID;
                currUser.isWorkingFenrario = Request.Url.Host == "www.portal.example" ? true : false;

                BagliKurumBLL bll_KU = new BagliKurumBLL();
                DataSet bagliKurumBagliKurumTablo = bll_KU.FindAltKurumlarByKurumId(kurumID);

                for (int i = 0; i < bagliKurumBagliKurumTablo.Tables[0].Rows.Count; i++)
                {
                    if (bagliKurumBagliKurumTablo.Tables[0].Rows[i][BagliKurumBLL.DAL.FIELD_KURUMID].ToString() == kurumID
                        && bagliKurumBagliKurumTablo.Tables[0].Rows[i][BagliKurumBLL.DAL.FIELD_USTKURUMID].ToString() != kurumID
                        )
                    {
                        currUser.isAnaKurum = false;
                        currUser.AnaKurumID = bagliKurumBagliKurumTablo.Tables[0].Rows[i][BagliKurumBLL.DAL.FIELD_USTKURUMID].ToString();
                        break;
                    }
                }
                //bu kurum bir okulmu

                DataSet okullar = KurumBLL.FindKurumOkullari(kurumID);

                currUser.KurumID = kurumID;
                currUser.RealKurumID = kurumID;
                currUser.OkulTuru = kurumAlriniaTulIdr;

                // School, term and program details are set only if the institution has at least
                // one school row, and the first row is used.
                if (okullar.Tables[0].Rows.Count > 0)
                {
                    DataRow row = okullar.Tables[0].Rows[0];
                    currUser.OkulID = row[OkulBLL.DAL.FIELD_OKUL_ID].ToString();
                    currUser.RealOkulID = currUser.OkulID;
                    currUser.ALRINIAKodu = (long)row[OkulBLL.DAL.FIELD_MEBKODU];
                    currUser.OkulAdi = row[OkulBLL.DAL.FIELD_OKULADI].ToString();
                    currUser.OkulGrubu = (OkulGrup)row[KurumTurBLL.DAL.FIELD_KURUMGRUP_ID];
                    currUser.BagliKurumSayisi = Convert.ToInt32(ds.Tables[0].Rows[0][FIELD_BagliKurumSayisi]);

                    // Reads FENRARIO_PRGKODU from appSettings; any value other than LGS falls back
                    // to YKS. A missing key makes ToString throw NullReferenceException.
                    Int16 _FenrarioProgramiTipi = Convert.ToInt16(System.Configuration.ConfigurationManager.AppSettings["FENRARIO_PRGKODU"].ToString());
                    if (_FenrarioProgramiTipi != (int)FenrarioProgramlari.LGS)
                        _FenrarioProgramiTipi = (int)FenrarioProgramlari.YKS;

                    currUser.AktifFenrarioProgramID = (FenrarioProgramlari)_FenrarioProgramiTipi;

                    // For LGS, KurumID and OkulID switch to the parent institution and parent
                    // school from the login row, each falling back to the real value when empty.
                    // If the school ends up unchanged, the program is reset to YKS. LGS therefore
                    // stays only for users under a distinct parent school.
                    if (currUser.AktifFenrarioProgramID == FenrarioProgramlari.LGS)
                    {
                        currUser.KurumID = ds.Tables[0].Rows[0][BagliKurumBLL.DAL.FIELD_USTKURUMID].ToString();
                        if (String.IsNullOrEmpty(currUser.KurumID))
                        {
                            currUser.KurumID = kurumID;
                        }
                        currUser.OkulID = ds.Tables[0].Rows[0][FIELD_UstOkulID].ToString();
                        if (String.IsNullOrEmpty(currUser.OkulID))
                        {
                            currUser.OkulID = currUser.RealOkulID;
                        }
                        if (currUser.OkulID == currUser.RealOkulID)
                        {
                            currUser.AktifFenrarioProgramID = FenrarioProgramlari.YKS;
                        }
                    }

                    // Term data comes from the latest year of the effective OkulID, which under
                    // LGS is the parent school.
                    EgitimDonemleriBLL donemDAL = new EgitimDonemleriBLL();
                    DataRow lastYear = donemDAL.GetLastYear(currUser.OkulID);
                    if (lastYear != null)
                    {
                        currUser.EgitimYili = (EgitimYillari)lastYear[EgitimDonemleriBLL.DAL.FIELD_EGITIMYILIID];
                        currUser.AktifDonem = (Donem)lastYear[EgitimDonemleriBLL.DAL.FIELD_DONEMID];
                        currUser.Donem1BaslangicTarihi = (DateTime)lastYear[EgitimDonemleriBLL.DAL.FIELD_DONEM1BASLANGICTARIHI];
                        currUser.Donem1BitisTarihi = (DateTime)lastYear[EgitimDonemleriBLL.DAL.FIELD_DONEM1BITISTARIHI];
                        currUser.Donem2BaslangicTarihi = (DateTime)lastYear[EgitimDonemleriBLL.DAL.FIELD_DONEM2BASLANGICTARIHI];
                        currUser.Donem2BitisTarihi = (DateTime)lastYear[EgitimDonemleriBLL.DAL.FIELD_DONEM2BITISTARIHI];

                        currUser.DersYiliID = lastYear[EgitimDonemleriBLL.DAL.FIELD_DERSYILIID].ToString();
                    }
                }

                KisilerBLL kCls = new KisilerBLL();
                // Person row columns are read by position: 2 first name, 3 surname, 4 identity
                // number, 5 e-mail. Int64.Parse throws if column 4 is not numeric.
                DataRow dr = kCls.Get(kisiID);
                currUser.Kullanici.OkulOgretmenID = null;
                currUser.Kullanici.UserName = Lgn.UserName;
                currUser.Kullanici.KisiID = kisiID;
                currUser.Kullanici.Adi = dr[2].ToString();
                currUser.Kullanici.Soyadi = dr[3].ToString();
                currUser.Kullanici.EPosta = dr[5].ToString();
                currUser.Kullanici.TCKimlikNo = Int64.Parse(dr[4].ToString());
                // This is the raw text from the Login control, not the encrypted form passed to
                // the data layer.
                currUser.Kullanici.Password = Lgn.Password;
                currUser.Kullanici.UserID = UserID;

                // EgitimYili keeps its default when no term row was found above.
                DataRow okulSeviyeRow = (new OgrencilerBLL()).FindOkulSeviyeIdByUserID(currUser.Kullanici.UserID, currUser.EgitimYili);
                if (okulSeviyeRow != null && okulSeviyeRow[OkulSeviyeleriBLL.DAL.FIELD_OKULSEVIYEID] != DBNull.Value)
                {
                    currUser.AktifOkulSeviyeID = okulSeviyeRow[OkulSeviyeleriBLL.DAL.FIELD_OKULSEVIYEID].ToString();
                }

                OkulOgretmenBLL ook = new OkulOgretmenBLL();
                DataSet okulOgretmenTablo = ook.FindByOkulID_OgretmenID(currUser.OkulID, kisiID);
                if (okulOgretmenTablo.Tables[0].Rows.Count > 0)
                {
                    currUser.Kullanici.OkulOgretmenID = okulOgretmenTablo.Tables[0].Rows[0][OkulOgretmenBLL.DAL.FIELD_OKULOGRETMENID].ToString();
                }

                //Kullanıcının o anki seçtiği aktif soru bankası!
                OkulSoruBankasiBLL SBank = new OkulSoruBankasiBLL();
                // The same SBank instance is loaded twice. The bank loaded by user becomes
                // UserSoruBankaID; the bank loaded by school becomes both the active and the
                // school bank. The role checks below may replace the active one.
                SBank.Get_ByUserID(currUser.Kullanici.UserID);
                currUser.UserSoruBankaID = SBank.OkulSoruBankaID;

                SBank.GetBy_OkulID(currUser.OkulID);
                currUser.AktifSoruBankaID = SBank.OkulSoruBankaID;
                currUser.OkulSoruBankaID = SBank.OkulSoruBankaID;

                // A licence left in the session is used once and then removed. Without one, the
                // default licence type is assigned.
                if (Session["currentUserLisans"] != null)
                {
                    LisansValuesStruct lisans = (LisansValuesStruct)Session["currentUserLisans"];
                    currUser.MaxKurumSayisi = lisans._kurumSayisi;
                    currUser.LisansTipi = lisans._lisanstipi;
                    Session.Remove("currentUserLisans");
                }
                else
                {
                    currUser.LisansTipi = LisansTipleri.FENRARIO;
                }
                // The remember cookie is refreshed only on this non-cookie path.
                SetRememberCookie(this.Language);
            }




            //Kullanıcının rolü ve Roller cookisi
            PortalUsersBLL userBLL = new PortalUsersBLL();
            // Role names are joined with ";" for the ticket, so {"A","B"} gives "A;B;". Each name
            // must parse as a Roller member, or Enum.Parse throws. When a user has both admin
            // roles, KURUMADMIN is checked last and wins.
            string[] sRoles = userBLL.GetRolesByUserID(currUser.Kullanici.UserID);
            string sRole = "";
            currUser.Kullanici.Roller.Clear();
            foreach (string item in sRoles)
            {
                sRole += item;
                sRole += ";";
                Roller role = (Roller)Enum.Parse(typeof(Roller), item);
                currUser.Kullanici.Roller.Add(role);
            }
            if (currUser.Kullanici.isInRole(Roller.ILCEADMIN))
            {
                currUser.AktifSoruBankaID = currUser.UserSoruBankaID;
            }
            if (currUser.Kullanici.isInRole(Roller.KURUMADMIN))
            {
                currUser.AktifSoruBankaID = currUser.OkulSoruBankaID;
            }

            // Version 1 ticket for the current identity name. It is valid for one hour, not
            // persistent, and carries the role string as user data. The cookie holding it expires
            // after five hours. Context.User is then replaced so role checks later in this request
            // see these roles.
            FormsAuthenticationTicket authTicket = new FormsAuthenticationTicket(1, this.Context.User.Identity.Name, DateTime.Now, DateTime.Now.AddHours(1), false, sRole);
            String cookieValue = FormsAuthentication.Encrypt(authTicket);
            Response.Cookies["portalroles"].Value = cookieValue;
            Response.Cookies["portalroles"].Path = "/";
            Response.Cookies["portalroles"].Expires = DateTime.Now.AddHours(5);
            this.Context.User = new System.Security.Principal.GenericPrincipal(this.Context.User.Identity, sRoles);

            //Login loglaması için
            LogsBLL log = new LogsBLL();
            // An empty LogID is set before saving, and the value returned by Save is kept in
            // Session["LogID"].
            log.LogID = string.Empty;
            log.KisiID = currUser.Kullanici.KisiID;
            log.SessionIP = Request.UserHostAddress;
            log.SessionStart = DateTime.Now;
            log.Platform = Request.Browser.Platform;
            log.Browser = Request.Browser.Type;
            log.Host = Request.ServerVariables["HTTP_HOST"].ToString();

            Session["LogID"] = log.Save();

            FormsAuthentication.SetAuthCookie(Lgn.UserName, false);

            // Students whose password text equals their identity number are sent to the
            // password-change page when the institution's IsOgrenciSifreChange flag is set.
            string tcNo = ((TextBox)Lgn.FindControl("tcKimlikNo")).Text;
            string tcNoPass = ((TextBox)Lgn.FindControl("tcKimlikNoSifre")).Text;

            KurumBLL kurum = new KurumBLL();
            kurum.KurumID = kurumID;
            kurum.Get();

            // Written before either redirect, so the next page finds the user in the cookie and
            // session.
            CurrentUser.WriteCookieAndSession(Page, currUser);

            if (currUser.Kullanici.isInRole(Roller.OGRENCI) && tcNo == tcNoPass && kurum.IsOgrenciSifreChange)
            {

                Response.Redirect(redirect.URL(Redirect.Sabitler.URL_OGRENCISIFREDEGISTIR), true);
            }
            else
            {
                Response.Redirect("~/Main.aspx", true);
            }

            Response.End();

        }
        else
        {
            ((Label)bLegendLabel_FailureText).Text = "Giriş Başarısız!";
        }
    }

    /// <summary>
    /// With RememberMe checked, writes a fresh 15-day cookie holding user name, code, identity
    /// number, the signed-in flag as "1" or "0" and the combo's culture; the password is not
    /// stored. Otherwise an existing cookie is sent back with an expiry one day in the past, so the
    /// browser drops it.
    /// </summary>
    void SetRememberCookie(RadComboBox combo)
    {
        CheckBox cb = ((CheckBox)Lgn.FindControl("RememberMe"));
        if (cb.Checked)
        {
            Request.Cookies.Remove("TEYDEB_LoginCookie");
            HttpCookie aCookie = new HttpCookie("TEYDEB_LoginCookie");
            aCookie.Values.Add("TEYDEB_User", ((TextBox)Lgn.FindControl("Username")).Text);
            aCookie.Values.Add("TEYDEB_ALRINIACode", ((TextBox)Lgn.FindControl("bTxtAlriniaKodu")).Text);
            aCookie.Values.Add("TEYDEB_TcKimlikNo", ((TextBox)Lgn.FindControl("tcKimlikNo")).Text);
            aCookie.Values.Add("TEYDEB_SignedIn", ((CheckBox)Lgn.FindControl("BCheckBox_signedIn")).Checked ? "1" : "0");
            aCookie.Values.Add("Culture", combo.SelectedValue);
            aCookie.Expires = DateTime.Now.AddDays(15.0);
            Response.Cookies.Add(aCookie);
        }
        else
        {
            if (Request.Cookies["TEYDEB_LoginCookie"] != null)
            {
                // Removes any response cookie of the same name first, so only the expired copy is
                // sent.
                Response.Cookies.Remove("TEYDEB_LoginCookie");
                HttpCookie aCookie = Request.Cookies.Get("TEYDEB_LoginCookie");
                aCookie.Expires = DateTime.Now.AddDays(-1.0);
                Response.Cookies.Add(aCookie);
            }
        }
    }
}
