using System.Collections.Generic;
using System.Net;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The teaching plan's weekly distribution (Menu_OgretimProgramiHaftalaraGoreDagilimi,
    /// DesktopModules/Reports/KA/OgretimPlanininHaftalaraGoreDagilimiRpt.ascx) through the running
    /// site, as the seeded teacher: grade and course show the programme's tree; Report hands
    /// /BelteRio.KA.Reports/YillikOgretimProgrami with the programme to the report window.
    /// </summary>
    public class OgretimPlanininHaftalaraGoreDagilimiRptTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=8&tabindex=6";

        [Fact]
        public void HaftalikDagilimRaporuAcilir()
        {
            SiteClient site = new SiteClient();
            site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
            using (OgretimProgramiOrnegi ornek = new OgretimProgramiOrnegi())
            {
                string sayfa = OgretimProgramiRaporu.DersSec(site, Modul, ornek);
                Assert.Contains(ornek.KazanimAdlari[0], WebUtility.HtmlDecode(sayfa));
                Assert.Contains(ornek.KazanimAdlari[1], WebUtility.HtmlDecode(sayfa));

                string rapor = OgretimProgramiRaporu.Ac(site, Modul, sayfa, "bActBar$__Report");
                Assert.Contains("<caption>/BelteRio.KA.Reports/YillikOgretimProgrami</caption>", rapor);
                Assert.Contains("<th>OgretimProgramiID</th><td>" + ornek.OgretimProgramiID + "</td>", rapor);

                // "Please select" again: Report is disabled.
                sayfa = OgretimProgramiOrnegi.Oku(site.Post(Modul, sayfa, new Dictionary<string, string> { { "bDdlDers", "PleaseSelect" } }, "bDdlDers"));
                Assert.Matches("<input(?=[^>]*\\$__Report\")(?=[^>]*disabled)", sayfa);
            }
        }
    }
}
