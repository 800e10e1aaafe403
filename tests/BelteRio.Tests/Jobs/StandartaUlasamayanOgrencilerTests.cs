using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The students below the standard and the topic scan by success rate (Menu_OD_StandartaUlasamayanOgrenciler,
    /// DesktopModules/Reports/OD/StandartaUlasamayanOgrenciler.ascx with the class selector) through
    /// the running site, on the teacher's exam that the class 5-A takes (AnalizSinaviOrnegi): the
    /// topic scan of Matematik with a threshold of 60 by name, and the list of the students below the
    /// standard by number, go to the report window with the class ticked. Without a class ticked the
    /// page asks for one; an emptied threshold goes as 50.
    /// </summary>
    public class StandartaUlasamayanOgrencilerTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=16&tabindex=14";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void KonuTaramasiVeStandartaUlasamayanlarListesi()
        {
            string sinavID = AnalizSinaviOrnegi.Sinav(site);
            string sayfa = site.Get(Modul);
            string matematik = Regex.Match(sayfa, "<option[^>]*value=\"([^\"]+)\"[^>]*>Matematik</option>").Groups[1].Value;
            Assert.Equal("6b1d2f3a-5001-4c5e-8a9b-000000000001", matematik);
            // The orders offered: by number and by name (the order by score is dropped).
            Assert.Matches("ddlSiralamaTuru\"[^>]*>\\s*<option value=\"1\">[^<]*</option>\\s*<option value=\"2\">[^<]*</option>\\s*</select>", sayfa);

            string yanit = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBar$__REPORT"));
            Assert.Contains("alert('SinifSelector_SecimMsg')", yanit);
            Assert.DoesNotContain("window.open(", yanit);

            Dictionary<string, string> alanlar = AnalizSinaviOrnegi.Sinif(sayfa);
            alanlar["txtBasariSiniri"] = "60";
            alanlar["ddlSiralamaTuru"] = "2";
            string rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "actionBar$__REPORT", alanlar);
            Assert.Contains("<caption>/BelteRio.OD.Reports/BasariOraninaGoreKonuTaramasiRpt</caption>", rapor);
            Assert.Contains("<th>SinavID</th><td>" + sinavID + "</td>", rapor);
            Assert.Contains("<th>SiniflarXML</th><td>" + AnalizSinaviOrnegi.SinifXml(sayfa) + "</td>", rapor);
            Assert.Contains("<th>DersID</th><td>" + matematik + "</td>", rapor);
            Assert.Contains("<th>BasariSiniri</th><td>60</td>", rapor);
            Assert.Contains("<th>SiralamaTipi</th><td>2</td>", rapor);

            alanlar["txtBasariSiniri"] = "";
            rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "actionBar$__REPORT", alanlar);
            Assert.Contains("<th>BasariSiniri</th><td>50</td>", rapor);

            alanlar = AnalizSinaviOrnegi.Sinif(sayfa);
            alanlar["ddlSiralamaTuruStandart"] = "1";
            rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "actionBarStandard$__REPORT", alanlar);
            Assert.Contains("<caption>/BelteRio.OD.Reports/StandardaUlasamayanOgrencilerListesiRpt</caption>", rapor);
            Assert.Contains("<th>SinavSiniflariXML</th><td>" + AnalizSinaviOrnegi.SinifXml(sayfa) + "</td>", rapor);
            Assert.Contains("<th>SiralamaTipi</th><td>1</td>", rapor);
            Assert.Contains("<th>DersID</th><td>" + matematik + "</td>", rapor);
        }
    }
}
