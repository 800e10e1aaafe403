using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A student's own exam result (SinavDetay, DesktopModules/Ogrenci/OgrenciListeleri.ascx, which the
    /// student's exam list links with the exam's sid) through the running site, as the student
    /// ogrenci611 of db/611_aktarim.sql: the evaluated exam OGRSNC1 shows his answers' statistics and
    /// his score with its ranks; its topic and outcome analyses open in the report window with the
    /// exam and the exam student; the exam not yet evaluated (OGRSNC2) offers no reports.
    /// </summary>
    public class OgrenciListeleriTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=17&tabindex=28&sid=";
        private const string SinavID = "6b1d2f3a-611f-4c5e-8a9b-000000000004";
        private const string SinavOgrenciID = "6b1d2f3a-611f-4c5e-8a9b-000000000006";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void DegerlendirilmisSinavinSonucuVeRaporlariGosterilir()
        {
            site.SignIn(SiteClient.KurumKodu, "ogrenci611", "ogretmen123");
            string sayfa = site.Get(Modul + SinavID);

            Assert.Equal("2", Deger(sayfa, "txtDogruCevap"));
            Assert.Equal("1", Deger(sayfa, "txtYanlisCevap"));
            Assert.Equal("1", Deger(sayfa, "txtBosBirakilan"));
            Assert.Equal("4", Deger(sayfa, "txtSoruSayisi"));
            Assert.Equal("5:00", Deger(sayfa, "txtKullandigiSure"));
            Assert.Equal("40:00", Deger(sayfa, "txtSuresi"));
            Assert.Equal("ogrenci611", Deger(sayfa, "txtSinavaKatilan"));
            // The score TAM with its school rank (column 1) and country rank (column 5).
            Assert.Matches("(?s)PuanSiralamaTipleri_KurumSiralamasi.*PuanSiralamaTipleri_TurkiyeSiralamasi", sayfa);
            Assert.Matches("<td>TAM</td><td>412[.,]5000</td><td>3</td>(<td>(&nbsp;)?</td>){3}<td>1250</td>", sayfa);
            Assert.DoesNotMatch("id=\"[^\"]*trListeler\"[^>]*display:none", sayfa);

            string rapor = Rapor(sayfa, "bButton_Liste1");
            Assert.Contains("<caption>/BelteRio.OD.Reports/KonuAnalizleri_OgrenciKonuRpt</caption>", rapor);
            Assert.Contains("<th>SinavOgrenciID</th><td>" + SinavOgrenciID + "</td>", rapor);
            Assert.Contains("<th>DogruSilenYanlisSayisi</th><td>3</td>", rapor);
            Assert.Contains("<th>SinavID</th><td>" + SinavID + "</td>", rapor);

            rapor = Rapor(sayfa, "bButton1");
            Assert.Contains("<caption>/BelteRio.OD.Reports/OgrenciKazanimAnalizi</caption>", rapor);
            Assert.Contains("<th>SinavOgrenciID</th><td>" + SinavOgrenciID + "</td>", rapor);
        }

        [Fact]
        public void DegerlendirilmemisSinavdaRaporSunulmaz()
        {
            site.SignIn(SiteClient.KurumKodu, "ogrenci611", "ogretmen123");
            string sayfa = site.Get(Modul + "6b1d2f3a-611f-4c5e-8a9b-000000000014");

            // Not evaluated: the report row is hidden, and no answers give no statistics.
            Assert.Matches("id=\"[^\"]*trListeler\"[^>]*display:none", sayfa);
            Assert.Equal("", Deger(sayfa, "txtDogruCevap"));
        }

        /// <summary>Presses the report button and opens the report window the page asks for.</summary>
        private string Rapor(string sayfa, string dugme)
        {
            string sonuc = SiteClient.Read(site.Post(Modul + SinavID, sayfa, new Dictionary<string, string>(), dugme));
            Match pencere = Regex.Match(sonuc, "window.open\\('([^']+)'\\);");
            Assert.True(pencere.Success, "no report window is opened");
            return site.Get(pencere.Groups[1].Value.TrimStart('/'));
        }

        private static string Deger(string sayfa, string id)
        {
            Match m = Regex.Match(sayfa, "<input[^>]*name=\"[^\"]*\\$" + id + "\"[^>]*>");
            Assert.True(m.Success, "the page has no " + id);
            Match v = Regex.Match(m.Value, "value=\"([^\"]*)\"");
            return v.Success ? WebUtility.HtmlDecode(v.Groups[1].Value) : "";
        }
    }
}
