using System.Collections.Generic;
using System.Net;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A course's yearly-plan report (Menu_DerseGoreYillikPlan, DesktopModules/Reports/KA/DerseGoreYillikPlan.ascx)
    /// through the running site, as the seeded teacher: grade and course show the programme's
    /// tree; Report hands /BelteRio.KA.Reports/DerseGoreYillikPlanRpt with the programme to the
    /// report window. A course with no programme: Report opens nothing.
    /// </summary>
    public class DerseGoreYillikPlanTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=8&tabindex=5";

        [Fact]
        public void YillikPlanRaporuAcilir_ProgramsizDersteRaporYok()
        {
            SiteClient site = new SiteClient();
            site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
            using (OgretimProgramiOrnegi ornek = new OgretimProgramiOrnegi())
            {
                string sayfa = OgretimProgramiRaporu.DersSec(site, Modul, ornek);
                Assert.Contains(ornek.KazanimAdlari[0], WebUtility.HtmlDecode(sayfa));
                Assert.Contains(ornek.KazanimAdlari[1], WebUtility.HtmlDecode(sayfa));

                string rapor = OgretimProgramiRaporu.Ac(site, Modul, sayfa, "bActBar$__Report");
                Assert.Contains("<caption>/BelteRio.KA.Reports/DerseGoreYillikPlanRpt</caption>", rapor);
                Assert.Contains("<th>OgretimProgramiID</th><td>" + ornek.OgretimProgramiID + "</td>", rapor);
            }
            using (OgretimProgramiOrnegi programsiz = new OgretimProgramiOrnegi(false))
            {
                string sayfa = OgretimProgramiRaporu.DersSec(site, Modul, programsiz);
                string sonuc = OgretimProgramiOrnegi.Oku(site.Post(Modul, sayfa, new Dictionary<string, string>(), "bActBar$__Report"));
                Assert.DoesNotContain("window.open(", sonuc);
            }
        }
    }
}
