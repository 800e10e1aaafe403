using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "a class's written and oral grades" (Menu_Izleme_SinifDersNot, DesktopModules/Izleme/SinifDersNot.ascx)
    /// through the running site, as the teacher ogretmen. No page of the program saves these grades
    /// (they come from outside): the test writes two classes' grades into IZL_OgretmenDersNotlari;
    /// the class list offers both, choosing one shows its students with their grades, not the
    /// other's, and an empty grade shows empty.
    /// </summary>
    public class SinifDersNotTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=19&tabindex=5";

        [Fact]
        public void SecilenSinifinYaziliVeSozluNotlariGorunur()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string sinifA = "A" + ek, sinifB = "B" + ek;
            try
            {
                Not(sinifA, 1, "Ali " + ek, 70, 85);
                Not(sinifB, 7, "Ayşe " + ek, 90, null);
                Not(sinifB, 3, "Veli " + ek, 55, 60);

                SiteClient site = new SiteClient();
                Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123").StatusCode);
                string sayfa = site.Get(Modul);
                Assert.Contains(">" + sinifA + "</option>", sayfa);
                Assert.Contains(">" + sinifB + "</option>", sayfa);

                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "bDDLSiniflar", sinifB } }, "bDDLSiniflar"));
                Assert.Contains("<option value=\"" + sinifB + "\" selected=\"selected\">", sayfa);
                Assert.DoesNotContain("Ali " + ek, sayfa);
                // By number: Veli (3) before Ayşe (7); the first written, the first oral, the term grade.
                string[][] satirlar = IzlemeVerisi.Satirlar(sayfa, ek);
                Assert.Equal(2, satirlar.Length);
                Assert.Equal(new[] { "3", "Veli " + ek, "55", "60", "55" }, new[] { 0, 1, 2, 8, 16 }.Select(i => satirlar[0][i]));
                Assert.Equal(new[] { "7", "Ayşe " + ek, "90", "", "90" }, new[] { 0, 1, 2, 8, 16 }.Select(i => satirlar[1][i]));
                // The grouped headers over the grid's columns.
                Assert.Matches("colspan=\"6\">YAZILI</td>\\s*<td class=\"GridHeader\" colspan=\"6\">SÖZLÜ</td>", sayfa);
            }
            finally
            {
                IzlemeVerisi.Sql("DELETE FROM IZL_OgretmenDersNotlari WHERE Sinif IN (@p0, @p1)", sinifA, sinifB);
            }
        }

        /// <summary>A student's first written and oral grade and term grade (the written grade).</summary>
        private static void Not(string sinif, int no, string adSoyad, int yazili, int? sozlu)
        {
            IzlemeVerisi.Sql("INSERT INTO IZL_OgretmenDersNotlari (Sinif, OgrNo, AdSoyad, Yazili1, Sozlu1, DonemNot) VALUES (@p0, @p1, @p2, @p3, @p4, @p3)",
                sinif, no, adSoyad, yazili, sozlu);
        }
    }
}
