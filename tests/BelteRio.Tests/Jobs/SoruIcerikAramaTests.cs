using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Finding the teacher's questions by text (Menu_SB_TasnifNoArama,
    /// DesktopModules/SB/SoruTasnifNoArama.ascx): a question by words of its text, another by an
    /// inflected form of its keyword (the keyword index holds roots); words no question holds find
    /// nothing.
    /// </summary>
    public class SoruIcerikAramaTests
    {
        private const string Dugum = SoruGirisi.Oran;
        private const string Modul = "DesktopDefault.aspx?tabid=13&tabindex=10";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void IkiSoru_MetnindenVeAnahtarKelimesininKokundenBulunur()
        {
            string birinci = "Oran " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ikinci = "Oran " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // A made-up root of Turkish letters (front vowels), its plural as the keyword.
            Random rastgele = new Random();
            string kok = new string(Enumerable.Range(0, 4).SelectMany(i => new[] { "bcdfgkmnprstvyz"[rastgele.Next(15)], 'e' }).ToArray());
            List<string> sorular = new List<string>();
            try
            {
                string giris = SoruGirisi.Ac(site, Dugum);
                giris = SoruGirisi.Kaydet(site, Dugum, giris, birinci, "1", "60");
                sorular.Add(SoruGirisi.SoruID(Dugum, birinci));
                giris = SoruGirisi.Kaydet(site, Dugum, giris, ikinci, "2", "60", new Dictionary<string, string> { { "BTextBoxAnahtarKelimeler", kok + "ler" } });
                sorular.Add(SoruGirisi.SoruID(Dugum, ikinci));

                string modul = site.Get(Modul);
                string bulunan = SiteClient.Read(site.Post(Modul, modul, new Dictionary<string, string> { { "txtSoruIcerik", birinci } }, "btnSoruIcerikAra"));
                Assert.Contains(sorular[0], bulunan);
                Assert.Contains("Oran", bulunan);
                Assert.DoesNotContain(sorular[1], bulunan);

                bulunan = SiteClient.Read(site.Post(Modul, modul, new Dictionary<string, string> { { "txtSoruIcerik", kok + "lerde" } }, "btnSoruIcerikAra"));
                Assert.Contains(sorular[1], bulunan);
                Assert.DoesNotContain(sorular[0], bulunan);

                // Words that no question holds: nothing is listed.
                bulunan = SiteClient.Read(site.Post(Modul, modul, new Dictionary<string, string> { { "txtSoruIcerik", kok + "x" } }, "btnSoruIcerikAra"));
                Assert.DoesNotContain(sorular[0], bulunan);
                Assert.DoesNotContain(sorular[1], bulunan);
            }
            finally
            {
                SoruGirisi.Sil(sorular);
            }
        }
    }
}
