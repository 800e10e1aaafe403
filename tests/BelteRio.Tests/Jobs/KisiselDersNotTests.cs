using System;
using System.Linq;
using System.Net;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "a student's grade card" (Menu_Izleme_KisiselDersNot, DesktopModules/Izleme/KisiselDersNot.ascx)
    /// through the running site, as the student ogrenci (db/47_duyuru.sql). No page of the program
    /// saves the card's grades (they come from outside): the test writes two courses into
    /// IZL_DersNotlari; the card shows each with the averages the page works out: of the projects,
    /// the activities, the performance works, of those two, and the score over the exams and that
    /// average. An empty grade is left out of its average (the first course's third and fourth exams,
    /// second project...).
    /// </summary>
    public class KisiselDersNotTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=19&tabindex=1";

        [Fact]
        public void DersNotlariOrtalamalariylaGorunur()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            // Exams 1-4, projects 1-2, activities 1-3, performance works 1-5; null: no grade yet.
            int?[][] notlar =
            {
                new int?[] { 70, 80, null, null, 90, null, 80, 90, null, 70, 80, 90, null, null },
                new int?[] { 45, 60, 75, 90, 50, 65, 100, 60, 70, 55, 65, 75, 85, 95 }
            };
            try
            {
                for (int i = 0; i < notlar.Length; i++)
                    Ders("D" + i + ek, "Ders " + i + " " + ek, notlar[i]);

                SiteClient site = new SiteClient();
                Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogrenci", "ogretmen123").StatusCode);
                string sayfa = site.Get(Modul);

                for (int i = 0; i < notlar.Length; i++)
                {
                    string[] hucre = Assert.Single(IzlemeVerisi.Satirlar(sayfa, ">Ders " + i + " " + ek + "<"));
                    int?[] n = notlar[i];
                    double? proje = Ort(n[4], n[5]), etkinlik = Ort(n[6], n[7], n[8]), performans = Ort(n[9], n[10], n[11], n[12], n[13]);
                    double? pbyc = Ort(etkinlik, performans);
                    Assert.Equal(Yazi(proje), hucre[7]);
                    Assert.Equal(Yazi(etkinlik), hucre[11]);
                    Assert.Equal(Yazi(performans), hucre[17]);
                    Assert.Equal(Yazi(pbyc), hucre[18]);
                    Assert.Equal(Yazi(Ort(n[0], n[1], n[2], n[3], pbyc)), hucre[20]);
                }
            }
            finally
            {
                IzlemeVerisi.Sql("DELETE FROM IZL_DersNotlari WHERE DersKodu LIKE @p0", "D_" + ek);
            }
        }

        [Fact]
        public void SifirEtkinlikOrtalamasiBirlesikNotaKatilir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            // Activities all 0, performance works 80 and 90: the combined grade is the mean of 0 and 85.
            try
            {
                Ders("D0" + ek, "Sıfır " + ek, new int?[] { 70, null, null, null, null, null, 0, 0, 0, 80, 90, null, null, null });

                SiteClient site = new SiteClient();
                Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogrenci", "ogretmen123").StatusCode);
                string[] hucre = Assert.Single(IzlemeVerisi.Satirlar(site.Get(Modul), ">Sıfır " + ek + "<"));

                Assert.Equal(Yazi(0), hucre[11]);
                Assert.Equal(Yazi(42.5), hucre[18]);
                Assert.Equal(Yazi(56.25), hucre[20]);
            }
            finally
            {
                IzlemeVerisi.Sql("DELETE FROM IZL_DersNotlari WHERE DersKodu LIKE @p0", "D_" + ek);
            }
        }

        /// <summary>The mean of the grades given, rounded to two places; null when none is given.</summary>
        private static double? Ort(params double?[] notlar)
        {
            double[] var = notlar.Where(n => n.HasValue).Select(n => n.Value).ToArray();
            return var.Length == 0 ? (double?)null : Math.Round(var.Average(), 2);
        }

        private static double? Ort(params int?[] notlar)
        {
            return Ort(notlar.Select(n => (double?)n).ToArray());
        }

        /// <summary>The page's text of an average: two decimals, empty when there is none.</summary>
        private static string Yazi(double? ort)
        {
            return ort.HasValue ? ort.Value.ToString("##.00", System.Globalization.CultureInfo.InvariantCulture) : "";
        }

        private static void Ders(string kod, string ad, int?[] n)
        {
            IzlemeVerisi.Sql("INSERT INTO IZL_DersNotlari (DersKodu, DersAdi, Sinav1, Sinav2, Sinav3, Sinav4, Proje1, Proje2, Etkinlik1, Etkinlik2, Etkinlik3, "
                + "Perf1, Perf2, Perf3, Perf4, Perf5, `Not`) VALUES (@p0, @p1, " + string.Join(", ", n.Select((x, i) => "@p" + (i + 2))) + ", 4)",
                new object[] { kod, ad }.Concat(n.Cast<object>()).ToArray());
        }
    }
}
