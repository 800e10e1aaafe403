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
        private const string Rol = "Admins";

        private readonly SiteClient browser = new SiteClient();

        [Fact]
        public void Giris_YoneticiAnaSayfayaVeYetkiliOlduguMenuyeUlasir()
        {
            HttpResponseMessage response = browser.SignIn();
            string page = SiteClient.Read(response);

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.EndsWith("/Main.aspx", response.RequestMessage.RequestUri.AbsolutePath);
            Assert.NotNull(browser.Cookies.GetCookies(browser.Site)["portalroles"]);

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
            string home = browser.Get("DesktopDefault.aspx");
            Assert.Contains("Sistem Yöneticisi", home);
        }

        [Fact]
        public void Giris_YanlisSifreyleReddedilir()
        {
            HttpResponseMessage response = browser.SignIn(sifre: "yanlis-sifre");
            string page = SiteClient.Read(response);

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.EndsWith("/login.aspx", response.RequestMessage.RequestUri.AbsolutePath);
            Assert.Contains("Giriş Başarısız!", page);
            Assert.Null(browser.Cookies.GetCookies(browser.Site)["portalroles"]);
        }

        /// <summary>
        /// What Main.Master's menu shows a role, from the portal configuration
        /// (BelteRio.WellaRix/src/App_Data/PortalCfg.xml): the tabs the role may open and their menu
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
                    string file = Path.Combine(dir.FullName, "BelteRio.WellaRix", "src", "App_Data", "PortalCfg.xml");
                    if (File.Exists(file))
                        return file;
                }
                throw new FileNotFoundException("BelteRio.WellaRix/src/App_Data/PortalCfg.xml");
            }
        }
    }
}
