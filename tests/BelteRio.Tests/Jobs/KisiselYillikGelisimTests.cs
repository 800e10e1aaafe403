using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "a student's yearly progress" (Menu_Izleme_KisiselYillikGelisim, DesktopModules/Izleme/KisiselYillikGelisim.ascx)
    /// through the running site, as the student ogrenci (db/47_duyuru.sql). No page of the program
    /// saves the yearly averages (they come from outside): the test writes two courses' averages of
    /// grades 6 and 7 into IZL_Performanslar. The page draws one chart per course with the exam,
    /// project, activity, performance and overall averages by grade; a missing average is left out
    /// of its series. Choosing one kind (Sinav) draws that kind only.
    /// </summary>
    public class KisiselYillikGelisimTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=19&tabindex=2";

        [Fact]
        public void DerslerinSeviyelereGoreOrtalamalariCizilir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string mat = "Matematik " + ek, tur = "Türkçe " + ek;
            try
            {
                // Grade, exam, project, activity, performance, overall; grade 7 has no project average.
                IzlemeVerisi.Sql("INSERT INTO IZL_Performanslar VALUES (@p0, @p1, 6, 70, 80, 90, 85, 75.5), (@p0, @p1, 7, 72, NULL, 91, 88, 80), "
                    + "(@p2, @p3, 6, 60, 61, 62, 63, 64), (@p2, @p3, 7, 65, 66, 67, 68, 69)", "M" + ek, mat, "T" + ek, tur);

                SiteClient site = new SiteClient();
                Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogrenci", "ogretmen123").StatusCode);
                string sayfa = site.Get(Modul);
                Assert.Equal(new[] { "", "6. Sınıf", "7. Sınıf" }, Grafik(sayfa, mat)[0]);
                Assert.Equal(new[]
                {
                    new[] { "Sınav", "70", "72" }, new[] { "Proje", "80", "" }, new[] { "Etkinlik", "90", "91" },
                    new[] { "Performans", "85", "88" }, new[] { "Genel", "75.5", "80" }
                }, Grafik(sayfa, mat).Skip(1));
                Assert.Equal(new[] { "Genel", "64", "69" }, Grafik(sayfa, tur).Last());

                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "bDDLGosterim", "2" } }, "bDDLGosterim"));
                Assert.Equal(new[] { new[] { "", "6. Sınıf", "7. Sınıf" }, new[] { "", "70", "72" } }, Grafik(sayfa, mat));
                Assert.Equal(new[] { "", "60", "65" }, Grafik(sayfa, tur).Last());
            }
            finally
            {
                IzlemeVerisi.Sql("DELETE FROM IZL_Performanslar WHERE DersKodu IN (@p0, @p1)", "M" + ek, "T" + ek);
            }
        }

        /// <summary>The rows of the chart (the stand-in's table) titled <paramref name="baslik"/>: the
        /// grades, then each series' name and values.</summary>
        private static string[][] Grafik(string sayfa, string baslik)
        {
            Match grafik = Regex.Match(sayfa, "<caption>" + Regex.Escape(WebUtility.HtmlEncode(baslik)) + "</caption>(.*?)</table>", RegexOptions.Singleline);
            Assert.True(grafik.Success, "no chart of " + baslik);
            return Regex.Matches(grafik.Groups[1].Value, "<tr>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(r => Regex.Matches(r.Groups[1].Value, "<t[hd][^>]*>(.*?)</t[hd]>").Cast<Match>().Select(h => WebUtility.HtmlDecode(h.Groups[1].Value)).ToArray()).ToArray();
        }
    }
}
