using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The outcome report by grade and course (Menu_Kazanimlar, DesktopModules/KazanimRpt.ascx)
    /// through the running site, as the seeded teacher: the grade lists its courses; the chosen
    /// grade and course reach the report; with the course set back to "please select" the report
    /// button is disabled; Back goes to the home page.
    /// </summary>
    public class KazanimRptTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=8&tabindex=8";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SeviyeVeDersSecilirRaporaGider_DersSecilmeyinceRaporDugmesiKapanir()
        {
            site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
            string sayfa = Sec(site.Get(Modul), "bDdlSeviye", "5");
            Assert.Matches("<option selected=\"selected\" value=\"PleaseSelect\">PleaseSelect</option>|<option value=\"PleaseSelect\" selected=\"selected\">PleaseSelect</option>", sayfa);
            Assert.Contains("<option value=\"" + OgretimProgramiOrnegi.Matematik + "\">Matematik</option>", sayfa);

            sayfa = Sec(sayfa, "bDdlDers", OgretimProgramiOrnegi.Matematik);
            Assert.Equal("/BelteRio.KA.Reports/KazanimRpt", SoruIstatistikleriTests.Rapor(site, Modul, sayfa, "bActBar$__Report",
                "SeviyeID", "5", "DersID", OgretimProgramiOrnegi.Matematik, "ReportHeader", "Belterio Deneme İlköğretim Okulu"));

            // The course set back to "please select": the report button is disabled.
            sayfa = Sec(sayfa, "bDdlDers", "PleaseSelect");
            Assert.Matches("<input[^>]*name=\"[^\"]*\\$__Report\"[^>]*disabled=\"disabled\"", sayfa);

            HttpResponseMessage geri = site.Post(Modul, sayfa, new Dictionary<string, string>(), "bActBar$__Back");
            Assert.Contains("tabid=1&tabIndex=1", geri.RequestMessage.RequestUri.Query);
        }

        private string Sec(string sayfa, string liste, string deger)
        {
            return SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { liste, deger } }, liste));
        }
    }
}
