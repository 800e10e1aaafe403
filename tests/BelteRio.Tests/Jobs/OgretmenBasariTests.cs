using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "teacher success" (Menu_Izleme_OgretmenBasari, DesktopModules/Izleme/OgretmenBasari.ascx)
    /// through the running site, as the seeded administrator. No page of the program saves the
    /// success counts (they come from outside): the test writes two teachers' courses into
    /// IZL_DersBasariAnalizi with their names in IZL_SeviyeDers. The list shows every course with its
    /// name and overall success; a click on a course lists that teacher's courses only.
    /// </summary>
    public class OgretmenBasariTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=19&tabindex=6";

        [Fact]
        public void DersSecilinceOgretmenininDersleriListelenir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string mat = "M" + ek, fen = "F" + ek, ayse = "Ayşe " + ek, ali = "Ali " + ek;
            try
            {
                IzlemeVerisi.Sql("INSERT INTO IZL_SeviyeDers VALUES (4, @p0, @p1), (5, @p2, @p3)", mat, "Matematik " + ek, fen, "Fen " + ek);
                IzlemeVerisi.Sql("INSERT INTO IZL_DersBasariAnalizi VALUES (4, '5-A', @p0, @p1, 10, 12, 8, 6), (5, '6-A', @p2, @p1, 5, 5, 4, 1), (4, '5-B', @p0, @p3, 9, 9, 9, 9)",
                    mat, ayse, fen, ali);

                SiteClient site = new SiteClient();
                Assert.Equal(HttpStatusCode.OK, site.SignIn().StatusCode);
                string sayfa = site.Get(Modul);
                Assert.Equal(3, IzlemeVerisi.Satirlar(sayfa, ek).Length);
                string[] ayseMat = Assert.Single(IzlemeVerisi.Satirlar(sayfa, ">" + ayse + "<").Where(h => h[2] == mat));
                Assert.Equal(new[] { "5-A", "Matematik " + ek, DersBasariTests.Yuzde(14, 22) }, new[] { ayseMat[1], ayseMat[3], ayseMat[9] });

                // A click on Ali's course lists his course only; on one of Ayşe's, both of hers.
                sayfa = Tikla(site, sayfa, ali);
                Assert.Equal(new[] { "5-B" }, IzlemeVerisi.Satirlar(sayfa, ek).Where(h => h.Length == 8).Select(h => h[0]));
                sayfa = Tikla(site, sayfa, ayse);
                string[][] ayseninki = IzlemeVerisi.Satirlar(sayfa, ek).Where(h => h.Length == 8).ToArray();
                Assert.Equal(new[] { "5-A", "6-A" }, ayseninki.Select(h => h[0]));
                Assert.Equal(new[] { "Fen " + ek, DersBasariTests.Yuzde(5, 10) }, new[] { ayseninki[1][2], ayseninki[1][7] });
            }
            finally
            {
                IzlemeVerisi.Sql("DELETE FROM IZL_DersBasariAnalizi WHERE Ders IN (@p0, @p1)", mat, fen);
                IzlemeVerisi.Sql("DELETE FROM IZL_SeviyeDers WHERE DersKodu IN (@p0, @p1)", mat, fen);
            }
        }

        /// <summary>A click on the first row of the course list that holds the teacher's name.</summary>
        private static string Tikla(SiteClient site, string sayfa, string ogretmen)
        {
            string satir = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"(?:(?!</tr>).)*>" + ogretmen + "<", RegexOptions.Singleline).Groups[1].Value;
            return SiteClient.Read(site.RowClick(Modul, sayfa, "grdDersOgtBasariAll", satir));
        }
    }
}
