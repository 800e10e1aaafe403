using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The curriculum report (Menu_OgretimProgramiGosterme, DesktopModules/OgretimProgramiRpt.ascx)
    /// through the running site, as the seeded teacher: pick the grade and the course, the tree
    /// shows the course's programme (PRC_GNL_DersHavuzlari_Find, PRC_KA_OgretimProgrami_FindbyDersHavuzuID,
    /// PRC_KA_Dugum_FindByOgretimProgramiID); the report and the outcomes' question counts hand
    /// /BelteRio.KA.Reports/OgretimProgramiRpt and .../OgretimProgramiKazanimSoruSayilariRpt with
    /// the programme to the report window (the report stand-in).
    /// </summary>
    public class OgretimProgramiRptTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=8&tabindex=9";

        [Fact]
        public void ProgramAgaciGorunurRaporlariAcilir()
        {
            SiteClient site = new SiteClient();
            site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
            using (OgretimProgramiOrnegi ornek = new OgretimProgramiOrnegi())
            {
                string sayfa = OgretimProgramiRaporu.DersSec(site, Modul, ornek);
                string agac = WebUtility.HtmlDecode(sayfa);
                Assert.Contains(ornek.UniteAdi, agac);
                Assert.Contains(ornek.KazanimAdlari[0], agac);
                Assert.Contains(ornek.KazanimAdlari[1], agac);

                string rapor = OgretimProgramiRaporu.Ac(site, Modul, sayfa, "bActBar$__Ara");
                Assert.Contains("<caption>/BelteRio.KA.Reports/OgretimProgramiRpt</caption>", rapor);
                Assert.Contains("<th>OgretimProgramiID</th><td>" + ornek.OgretimProgramiID + "</td>", rapor);
                rapor = OgretimProgramiRaporu.Ac(site, Modul, sayfa, "bActBar$__RemoveColumns");
                Assert.Contains("<caption>/BelteRio.KA.Reports/OgretimProgramiKazanimSoruSayilariRpt</caption>", rapor);
                Assert.Contains("<th>OgretimProgramiID</th><td>" + ornek.OgretimProgramiID + "</td>", rapor);

                // "Please select" again: the report buttons are disabled.
                sayfa = OgretimProgramiOrnegi.Oku(site.Post(Modul, sayfa, new Dictionary<string, string> { { "bDdlDers", "PleaseSelect" } }, "bDdlDers"));
                Assert.Matches("<input(?=[^>]*\\$__Ara\")(?=[^>]*disabled)", sayfa);
            }
        }
    }

    /// <summary>The curriculum report pages' common steps (grade, course, the report window).</summary>
    internal static class OgretimProgramiRaporu
    {
        /// <summary>Picks the sample's grade, then its course.</summary>
        public static string DersSec(SiteClient site, string modul, OgretimProgramiOrnegi ornek)
        {
            string sayfa = OgretimProgramiOrnegi.Oku(site.Post(modul, site.Get(modul), new Dictionary<string, string> { { "bDdlSeviye", ornek.Seviye.ToString() } }, "bDdlSeviye"));
            Assert.Contains("value=\"" + ornek.DersHavuzuID + "\"", sayfa);
            return OgretimProgramiOrnegi.Oku(site.Post(modul, sayfa, new Dictionary<string, string> { { "bDdlDers", ornek.DersHavuzuID } }, "bDdlDers"));
        }

        /// <summary>Clicks the action bar's button, opens the report window the page opens.</summary>
        public static string Ac(SiteClient site, string modul, string sayfa, string dugme)
        {
            string sonuc = OgretimProgramiOrnegi.Oku(site.Post(modul, sayfa, new Dictionary<string, string>(), dugme));
            Match pencere = Regex.Match(sonuc, "window.open\\('([^']+)'\\);");
            Assert.True(pencere.Success, "no report window is opened");
            return site.Get(pencere.Groups[1].Value.TrimStart('/'));
        }
    }
}
