using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "course success by level" (Menu_Izleme_DersBasari, DesktopModules/Izleme/DersBasari.ascx)
    /// through the running site, as the seeded administrator. No page of the program saves the
    /// success counts (they come from outside): the test writes two courses of grade 5 (IZL level 4)
    /// into IZL_SeviyeDers and their classes' counts into IZL_DersBasariAnalizi. Choosing the level
    /// offers both courses; choosing one lists its classes with the total and the girls', boys' and
    /// overall success the page works out; a class without girls shows 0% for them.
    /// </summary>
    public class DersBasariTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=19&tabindex=3";

        [Fact]
        public void SeviyeVeDersSecilinceSiniflarinBasarisiGorunur()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string mat = "M" + ek, tur = "T" + ek;
            // Class, girls, boys, girls passed, boys passed.
            object[][] siniflar = { new object[] { "5-A" + ek, 10, 12, 8, 6 }, new object[] { "5-B" + ek, 0, 15, 0, 9 } };
            try
            {
                IzlemeVerisi.Sql("INSERT INTO IZL_SeviyeDers VALUES (4, @p0, @p1), (4, @p2, @p3)", mat, "Matematik " + ek, tur, "Türkçe " + ek);
                foreach (object[] s in siniflar)
                    IzlemeVerisi.Sql("INSERT INTO IZL_DersBasariAnalizi VALUES (4, @p0, @p1, 'Öğretmen', @p2, @p3, @p4, @p5)", s[0], mat, s[1], s[2], s[3], s[4]);
                IzlemeVerisi.Sql("INSERT INTO IZL_DersBasariAnalizi VALUES (4, @p0, @p1, 'Öğretmen', 1, 1, 1, 1)", siniflar[0][0], tur);

                SiteClient site = new SiteClient();
                Assert.Equal(HttpStatusCode.OK, site.SignIn().StatusCode);
                string sayfa = site.Get(Modul);
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "bDDLSeviye", "4" } }, "bDDLSeviye"));
                Assert.Contains("<option value=\"" + mat + "\"", sayfa);
                Assert.Contains("<option value=\"" + tur + "\"", sayfa);
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "bDDLDersler", mat } }, "bDDLDersler"));

                Assert.Equal(2, IzlemeVerisi.Satirlar(sayfa, ek).Length);
                foreach (object[] s in siniflar)
                {
                    int kiz = (int)s[1], erkek = (int)s[2], basKiz = (int)s[3], basErkek = (int)s[4];
                    string[] hucre = Assert.Single(IzlemeVerisi.Satirlar(sayfa, ">" + s[0] + "<"));
                    Assert.Equal((kiz + erkek).ToString(), hucre[4]);
                    Assert.Equal(new[] { Yuzde(basKiz, kiz), Yuzde(basErkek, erkek), Yuzde(basKiz + basErkek, kiz + erkek) }, new[] { hucre[7], hucre[8], hucre[9] });
                }
                Assert.Equal("0%", IzlemeVerisi.Satirlar(sayfa, ">" + siniflar[1][0] + "<")[0][7]);
            }
            finally
            {
                IzlemeVerisi.Sql("DELETE FROM IZL_DersBasariAnalizi WHERE Ders IN (@p0, @p1)", mat, tur);
                IzlemeVerisi.Sql("DELETE FROM IZL_SeviyeDers WHERE DersKodu IN (@p0, @p1)", mat, tur);
            }
        }

        /// <summary>How many of all passed, in percent with two decimals; "0%" when none (or none at all).</summary>
        internal static string Yuzde(int gecen, int toplam)
        {
            return gecen == 0 || toplam == 0 ? "0%" : (100.0 * gecen / toplam).ToString("##.00", CultureInfo.InvariantCulture) + "%";
        }
    }
}
