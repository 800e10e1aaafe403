using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace BelteRio.Tests
{
    /// <summary>
    /// The login and the main page, through the running site (run.sh starts it; App.config's
    /// SiteUrl), as a user does: open login.aspx, post its form back with its hidden fields, follow
    /// the redirects. Signs in as the seeded administrator (db/90_seed.sql).
    /// </summary>
    public class LoginTests
    {
        private const string KurumKodu = "123456";
        private const string KullaniciAdi = "admin";
        private const string Sifre = "admin123";
        private const string Rol = "Admins";

        private readonly Uri site = new Uri(SiteUrl());
        private readonly CookieContainer cookies = new CookieContainer();
        private readonly HttpClient client;

        public LoginTests()
        {
            client = new HttpClient(new HttpClientHandler { CookieContainer = cookies, AllowAutoRedirect = true });
            client.Timeout = TimeSpan.FromMinutes(3);
        }

        [Fact]
        public void Giris_YoneticiAnaSayfayaVeYetkiliOlduguMenuyeUlasir()
        {
            HttpResponseMessage response = SignIn(KurumKodu, KullaniciAdi, Sifre);
            string page = Read(response);

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.EndsWith("/Main.aspx", response.RequestMessage.RequestUri.AbsolutePath);
            Assert.NotNull(cookies.GetCookies(site)["portalroles"]);

            // The menu lists the tabs and menu modules the administrator's role may open, and no
            // menu module the role may not (the texts are the "Menu" resource keys).
            List<string> menu = Regex.Matches(page, "class=\"rmLink\"[^>]*>([^<]*)<")
                .Cast<Match>().Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToList();
            PortalMenu expected = PortalMenu.Read(Rol);
            Assert.NotEmpty(expected.Visible);
            foreach (string item in expected.Visible)
                Assert.Contains(item, menu);
            foreach (string item in expected.Hidden)
                Assert.DoesNotContain(item, menu);

            // The main page's frame opens the home module, showing the signed-in user.
            Assert.Contains("name=\"mainfrm\"", page);
            string home = Read(client.GetAsync(new Uri(site, "DesktopDefault.aspx")).Result);
            Assert.Contains("Sistem Yöneticisi", home);
        }

        [Fact]
        public void Giris_YanlisSifreyleReddedilir()
        {
            HttpResponseMessage response = SignIn(KurumKodu, KullaniciAdi, "yanlis-sifre");
            string page = Read(response);

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.EndsWith("/login.aspx", response.RequestMessage.RequestUri.AbsolutePath);
            Assert.Contains("Giriş Başarısız!", page);
            Assert.Null(cookies.GetCookies(site)["portalroles"]);
        }

        /// <summary>
        /// Opens login.aspx and posts its form back (hidden fields, the login control's fields and
        /// its button), as the browser does.
        /// </summary>
        private HttpResponseMessage SignIn(string kurumKodu, string kullaniciAdi, string sifre)
        {
            string login = Read(client.GetAsync(new Uri(site, "login.aspx")).Result);

            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(login, "<input type=\"hidden\" name=\"([^\"]+)\"[^>]*value=\"([^\"]*)\""))
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            form[FieldName(login, "bTxtAlriniaKodu")] = kurumKodu;
            form[FieldName(login, "UserName")] = kullaniciAdi;
            form[FieldName(login, "Password")] = sifre;
            form[FieldName(login, "LoginButton")] = "Giriş";

            return client.PostAsync(new Uri(site, "login.aspx"), new FormUrlEncodedContent(form)).Result;
        }

        /// <summary>The posted name of the login page's input whose name ends with "$" + id.</summary>
        private static string FieldName(string page, string id)
        {
            Match m = Regex.Match(page, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
            Assert.True(m.Success, "login.aspx has no field " + id);
            return m.Groups[1].Value;
        }

        /// <summary>
        /// App.config's SiteUrl, read from the file: code of System.Web that other tests call may
        /// turn ConfigurationManager to the web configuration under Mono.
        /// </summary>
        private static string SiteUrl()
        {
            XDocument config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            return config.Root.Element("appSettings").Elements("add")
                .Single(e => (string)e.Attribute("key") == "SiteUrl").Attribute("value").Value;
        }

        private static string Read(HttpResponseMessage response)
        {
            return response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// What Main.Master's menu shows a role, from the portal configuration
        /// (008_BelteRio/src/App_Data/PortalCfg.xml): the tabs the role may open and their menu
        /// modules that it may open (Visible), and the menu modules of those tabs that it may not
        /// (Hidden).
        /// </summary>
        private class PortalMenu
        {
            public readonly List<string> Visible = new List<string>();
            public readonly List<string> Hidden = new List<string>();

            public static PortalMenu Read(string role)
            {
                PortalMenu menu = new PortalMenu();
                XDocument config = XDocument.Load(ConfigFile());
                foreach (XElement tab in config.Root.Elements("Tab"))
                {
                    if (!InRoles(role, (string)tab.Element("AccessRoles")) || !(bool)tab.Element("ShowInMenu"))
                        continue;
                    menu.Visible.Add((string)tab.Element("TabName"));
                    foreach (XElement module in tab.Elements("Module"))
                    {
                        if (!(bool)module.Element("ShowInMenu") || (string)module.Element("PaneName") != "ContentPane")
                            continue;
                        (InRoles(role, (string)module.Element("VisibleRoles")) ? menu.Visible : menu.Hidden)
                            .Add((string)module.Element("ModuleTitle"));
                    }
                }
                menu.Hidden.RemoveAll(menu.Visible.Contains);
                return menu;
            }

            private static bool InRoles(string role, string roles)
            {
                return (roles ?? "").Split(';').Any(r => r == role || r == "All Users");
            }

            private static string ConfigFile()
            {
                for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
                {
                    string file = Path.Combine(dir.FullName, "008_BelteRio", "src", "App_Data", "PortalCfg.xml");
                    if (File.Exists(file))
                        return file;
                }
                throw new FileNotFoundException("008_BelteRio/src/App_Data/PortalCfg.xml");
            }
        }
    }
}
