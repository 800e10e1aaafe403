using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The access denied page (Admin/AccessDenied.aspx with Admin/Header.ascx and the portal banner,
    /// DesktopPortalBanner.ascx) through the running site, as the seeded teacher: a module the
    /// teacher may not open sends there; the banner shows the teacher's school and name, and the
    /// school year and question bank picked from its menus are the main page's next.
    /// </summary>
    public class DesktopPortalBannerTests
    {
        private const string Sayfa = "Admin/AccessDenied.aspx";
        private const string OkulSoruBankasi = "6b1d2f3a-0034-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void ErisimEngelindeBannerdanYilVeSoruBankasiSecilir()
        {
            site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
            // The administrators' module of users (Menu_Kullanicilar) is not the teacher's.
            HttpResponseMessage engel = site.Client.GetAsync(new Uri(site.Site, "DesktopDefault.aspx?tabid=2&tabindex=1")).Result;
            Assert.Equal("/" + Sayfa, engel.RequestMessage.RequestUri.AbsolutePath);
            string sayfa = SiteClient.Read(engel);
            Assert.Contains("<span id=\"Header_lblBaslik\" class=\"Baslik\">Erişim engellendi</span>", sayfa);
            Assert.Contains(">123456-Belterio Deneme İlköğretim Okulu (Deneme Öğretmen)</a>", sayfa);

            // The year menu lists the school's years under the current one; pick 2010.
            Assert.Contains("__doPostBack(&#39;Banner$bMenuDersYillari&#39;,&#39;0_1&#39;)\">2010</a>", sayfa);
            sayfa = SiteClient.Read(Tikla(sayfa, "Banner$bMenuDersYillari", "0_1"));
            Assert.Contains("&#39;0&#39;)\">2010</a>", sayfa);

            // The question bank menu: pick the school's bank (the teacher's own is the current one).
            Assert.Contains("&#39;0_1&#39;)\">Okul Soru Bankasi</a>", sayfa);
            Tikla(sayfa, "Banner$soruBankasiDdl", "0_1");

            string main = site.Get("Main.aspx");
            Assert.Contains("<option value=\"2010\" selected=\"selected\">", main);
            Assert.Contains("<option value=\"" + OkulSoruBankasi + "\" selected=\"selected\">", main);
        }

        /// <summary>Clicks the menu item at the path (the menu's postback, as its link does).</summary>
        private HttpResponseMessage Tikla(string sayfa, string menu, string yol)
        {
            return site.Post(Sayfa, sayfa, new Dictionary<string, string> { { "__EVENTTARGET", menu }, { "__EVENTARGUMENT", yol } });
        }
    }
}
