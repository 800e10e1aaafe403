using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The question bank's statistics (Reports/SB: OgretmenSoruIstatistik, KomisyonSoruIstatistik,
    /// DersSoruIstatistik, KullanimIstatistikleriRpt) through the running site, each with its report
    /// (the report stand-in shows the report's path and parameters): read before and after the seeded
    /// teacher sends three questions to a commission whose member approves the first (moved into the
    /// school's bank), returns the second and leaves the third waiting.
    /// </summary>
    public class SoruIstatistikleriTests : IClassFixture<SoruIstatistikleriTests.Ornek>
    {
        private const string OkulID = "6b1d2f3a-0002-4c5e-8a9b-000000000001";
        private const string OgretmenModulu = "DesktopDefault.aspx?tabid=6&tabindex=15";
        private const string KomisyonModulu = "DesktopDefault.aspx?tabid=6&tabindex=16";
        private const string DersModulu = "DesktopDefault.aspx?tabid=6&tabindex=17";
        private const string KullanimModulu = "DesktopDefault.aspx?tabid=6&tabindex=18";

        private readonly Ornek ornek;

        public SoruIstatistikleriTests(Ornek ornek)
        {
            this.ornek = ornek;
        }

        [Fact]
        public void OgretmenIstatistigi_OnaylananIadeBekleyenVeToplamArtar()
        {
            string sayfa = ornek.Yonetici.Get(OgretmenModulu);
            // Approved, returned, raw, waiting, all: the teacher's, and the new member's (none).
            Assert.Equal(ornek.Ogretmen.Zip(new[] { 1, 1, 0, 1, 3 }, (once, fark) => once + fark), Sayilar(sayfa, ">ogretmen<", 5));
            Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Sayilar(sayfa, ">uye" + ornek.Komisyon.Ek + "<", 5));
            Assert.Equal("/BelteRio.SB.Reports/OgretmenSoruIstatistikleri", Rapor(ornek.Yonetici, OgretmenModulu, sayfa, "actionBar$__ReportPrint",
                "OkulID", OkulID, "ReportHeader", "Menu_OgretmenSoruIstatistikleri"));
        }

        [Fact]
        public void KomisyonIstatistigi_UyeninOylariniSayar()
        {
            string sayfa = ornek.Yonetici.Get(KomisyonModulu);
            // Approved, returned, waiting, all.
            Assert.Equal(new[] { 1, 1, 1, 3 }, Sayilar(sayfa, ">Komisyon " + ornek.Komisyon.Ek + "<", 4));
            Assert.Equal("/BelteRio.SB.Reports/KomisyonSoruIstatistikleri", Rapor(ornek.Yonetici, KomisyonModulu, sayfa, "actionBar$__Statistics",
                "OkulID", OkulID, "ReportHeader", "Menu_KomisyonSoruIstatistikleri"));
        }

        [Fact]
        public void DersIstatistigi_OgretmeninBankasindakiSorulariDerseGoreSayar()
        {
            // The teacher's own bank: the returned and the waiting question (the approved one left).
            string sayfa = ornek.Komisyon.Ogretmen.Get(DersModulu);
            Assert.Equal(ornek.Ders.Zip(new[] { 0, 1, 0, 1, 2 }, (once, fark) => once + fark), Sayilar(sayfa, ">" + Ornek.Matematik5 + "<", 5));
            Assert.Matches(">Matematik</td><td[^>]*>5. Sınıf<", sayfa);
            Assert.Equal("/BelteRio.SB.Reports/DersSoruIstatistikleri", Rapor(ornek.Komisyon.Ogretmen, DersModulu, sayfa, "actionBar$__Statistics",
                "OkulSoruBankaID", SoruGirisi.OgretmenBankasi, "ReportHeader", "Menu_DersSoruIstatistikleri"));
        }

        [Fact]
        public void KullanimIstatistigi_OkulunSorulariniVeBankasiniSayar()
        {
            string sayfa = ornek.Yonetici.Get(KullanimModulu);
            // Waiting, approved, returned in the school's banks; in the school's own bank the moved one.
            Assert.Equal(ornek.Kullanim.Zip(new[] { 1, 1, 1, 1 }, (once, fark) => once + fark), Kutular(sayfa));
            Assert.Equal("/BelteRio.SB.Reports/SoruBankasiKullanimIstatistikleri", Rapor(ornek.Yonetici, KullanimModulu, sayfa, "actionBar$__Rapor",
                "OkulID", OkulID, "OkulSoruBankaID", SoruGirisi.OkulBankasi));
        }

        /// <summary>The last <paramref name="kac"/> cells of the grid row that shows the text, as numbers.</summary>
        internal static int[] Sayilar(string sayfa, string metin, int kac)
        {
            Match satir = Regex.Match(sayfa, "<tr[^>]*data-idx[^>]*>((?:(?!</tr>).)*" + Regex.Escape(metin) + "(?:(?!</tr>).)*)</tr>", RegexOptions.Singleline);
            Assert.True(satir.Success, "the grid has no row with " + metin);
            string[] hucreler = Regex.Matches(satir.Groups[1].Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline).Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            return hucreler.Skip(hucreler.Length - kac).Select(int.Parse).ToArray();
        }

        /// <summary>The usage counters: waiting, approved, returned, in the bank.</summary>
        internal static int[] Kutular(string sayfa)
        {
            return new[] { "OnayBekleyenSoruSayisi", "OnaylananSoruSayisi", "IadeEdilenSoruSayisi", "BankadakiToplamSoruSayisi" }
                .Select(kutu => int.Parse(Regex.Match(Regex.Match(sayfa, "<input[^>]*name=\"[^\"]*\\$txt" + kutu + "\"[^>]*>").Value, "value=\"(\\d+)\"").Groups[1].Value)).ToArray();
        }

        /// <summary>
        /// Presses the module's report button (its event target) and opens the report window it asks
        /// for: the report's parameters (name, value pairs) are there; returns the report's path.
        /// </summary>
        internal static string Rapor(SiteClient site, string modul, string sayfa, string dugme, params string[] parametreler)
        {
            string cevap = SiteClient.Read(site.Post(modul, sayfa, new Dictionary<string, string>(), dugme));
            Match pencere = Regex.Match(cevap, "window.open\\('([^']+)'\\);");
            Assert.True(pencere.Success, "no report window opened");
            string rapor = WebUtility.HtmlDecode(site.Get(pencere.Groups[1].Value.TrimStart('/')));
            for (int i = 0; i < parametreler.Length; i += 2)
                Assert.Contains("<tr><th>" + parametreler[i] + "</th><td>" + parametreler[i + 1] + "</td></tr>", rapor);
            return Regex.Match(rapor, "<caption>([^<]*)</caption>").Groups[1].Value;
        }

        /// <summary>
        /// The commission at work, read once before the questions: the teacher's row, the
        /// grade-5 Matematik row of the teacher's bank, the school's counters.
        /// </summary>
        public sealed class Ornek : IDisposable
        {
            public const string Matematik5 = "6b1d2f3a-5003-4c5e-8a9b-000000000005";
            internal readonly SoruOnayi Komisyon = new SoruOnayi();
            public readonly SiteClient Yonetici = new SiteClient();
            public readonly int[] Ogretmen, Ders, Kullanim;

            public Ornek()
            {
                Yonetici.SignIn();
                Ogretmen = Sayilar(Yonetici.Get(OgretmenModulu), ">ogretmen<", 5);
                Ders = Sayilar(Komisyon.Ogretmen.Get(DersModulu), ">" + Matematik5 + "<", 5);
                Kullanim = Kutular(Yonetici.Get(KullanimModulu));
                string[] sorular = { Komisyon.Gonder("İstatistik bir " + Komisyon.Ek), Komisyon.Gonder("İstatistik iki " + Komisyon.Ek), Komisyon.Gonder("İstatistik üç " + Komisyon.Ek) };
                Komisyon.Oyla(Komisyon.Liste(), sorular[0], true, "Uygun", true);
                Komisyon.Oyla(Komisyon.Liste(), sorular[1], false, "Eksik", false);
            }

            public void Dispose()
            {
                Komisyon.Dispose();
            }
        }
    }
}
