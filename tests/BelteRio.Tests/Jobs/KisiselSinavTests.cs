using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "a student's own exam results" (Menu_Izleme_KisiselSinav, DesktopModules/Izleme/KisiselSinav.ascx)
    /// through the running site: the main institution's user kayit (db/615_sinavogrencileri.sql)
    /// makes two exams and takes the school's student Üç Öğrenci into both; the student signs in and
    /// finds both among his exams, none under another exam type, and a row opens the exam's detail
    /// (Menu_Izleme_KisiselSinavDetay, DesktopModules/Izleme/KisiselSinavDetay.ascx) for his
    /// exam-student record. The seeded student ogrenci opens the detail of the teacher's exam with
    /// its scores calculated (SinavBasariSiralamasiTests.HesaplanmisSinav) and sees its rows.
    /// </summary>
    public class KisiselSinavTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=19&tabindex=0";
        private const string Kayit = "DesktopDefault.aspx?tabid=17&tabindex=7";
        private const string UcOgrenciUserID = "6b1d2f3a-6156-4c5e-8a9b-000000000012";

        [Fact]
        public void OgrenciSinavlariniGorurVeAyrintisinaGider()
        {
            SiteClient kayit = new SiteClient();
            Assert.Equal(HttpStatusCode.OK, kayit.SignIn("615000", "kayit", "admin123").StatusCode);
            string[] kodlar = { "S" + Guid.NewGuid().ToString("N").Substring(0, 8), "S" + Guid.NewGuid().ToString("N").Substring(0, 8) };
            string[] sinavlar = kodlar.Select(kod =>
            {
                string sinavID = kayit.YeniSinav(kod);
                string sayfa = kayit.Get(Kayit);
                string satir = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"(?:(?!</tr>).)*>Üç<", RegexOptions.Singleline).Groups[1].Value;
                kayit.Post(Kayit, sayfa, new Dictionary<string, string> { { "sistemdekiOgrencilerdenAktarma$GRD_OGR", satir } },
                    "sistemdekiOgrencilerdenAktarma$actionBar$__SaveAs");
                return sinavID;
            }).ToArray();

            SiteClient ogrenci = new SiteClient();
            Assert.Equal(HttpStatusCode.OK, ogrenci.SignIn("615000", "10000006158", "admin123").StatusCode);
            string liste = ogrenci.Get(Modul);
            Assert.All(kodlar, kod => Assert.Matches(">" + kod + "<(?:(?!</tr>).)*>IlkOgretim<", liste));

            string baska = SiteClient.Read(ogrenci.Post(Modul, liste, new Dictionary<string, string> { { "sinavTuruDDL", "138" } }, "sinavTuruDDL"));
            Assert.All(kodlar, kod => Assert.DoesNotContain(">" + kod + "<", baska));

            // A row sends the student to the detail of his record in that exam.
            string sinavOgrenciID = SinavOgrencileriBLL.Find(sinavlar[0]).Tables[0].Rows.Cast<DataRow>()
                .Single(r => r["UserID"].ToString() == UcOgrenciUserID)["SinavOgrenciID"].ToString();
            string satir0 = Regex.Match(liste, "<tr[^>]*data-idx=\"([^\"]+)\"(?:(?!</tr>).)*>" + kodlar[0] + "<", RegexOptions.Singleline).Groups[1].Value;
            HttpResponseMessage ayrinti = ogrenci.RowClick(Modul, liste, "BGrid1", satir0);
            Assert.Contains("&sinavOgrenciid=" + sinavOgrenciID + "&sinavID=" + sinavlar[0], ayrinti.RequestMessage.RequestUri.ToString());
        }

        [Fact]
        public void OgrenciSinavininAyrintisindaSonuclariniGorur()
        {
            SiteClient ogretmen = new SiteClient();
            string sinavID = SinavBasariSiralamasiTests.HesaplanmisSinav(ogretmen);
            try
            {
                string kod = PuanliSinavOrnegi.Sorgu("SELECT SinavKodu FROM SNV_Sinavlar WHERE SinavID = '" + sinavID + "'").Rows[0][0].ToString();
                SiteClient ogrenci = new SiteClient();
                Assert.Equal(HttpStatusCode.OK, ogrenci.SignIn(SiteClient.KurumKodu, "ogrenci", "ogretmen123").StatusCode);
                // The exam's page of the list (the student's exams of other tests come first or around it).
                string liste = ogrenci.Get(Modul);
                for (int p = 1; !liste.Contains(">" + kod + "<") && liste.Contains("'Page::" + p + "'"); p++)
                    liste = SiteClient.Read(ogrenci.Post(Modul, liste, new Dictionary<string, string>(), "BGrid1", "Page::" + p));
                string satir = Regex.Match(liste, "<tr[^>]*data-idx=\"([^\"]+)\"(?:(?!</tr>).)*>" + kod + "<", RegexOptions.Singleline).Groups[1].Value;
                string ayrinti = SiteClient.Read(ogrenci.RowClick(Modul, liste, "BGrid1", satir));

                // Matematik: 3 questions, all right; then the totals with the score; first in his exam class, school and overall.
                string[][] satirlar = Regex.Matches(Regex.Match(ayrinti, "<table[^>]*BGrid1.*?</table>", RegexOptions.Singleline).Value, "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline)
                    .Cast<Match>().Select(m => Regex.Matches(m.Groups[1].Value, "<td[^>]*>([^<]*)</td>").Cast<Match>().Select(h => h.Groups[1].Value).ToArray())
                    .Where(h => h.Length == 12).ToArray();
                Assert.Equal(new[] { "Matematik", "Toplam" }, satirlar.Select(h => h[0]));
                Assert.All(satirlar, h => Assert.Equal(new[] { "3", "3", "0", "3.0000" }, h.Skip(1).Take(4)));
                Assert.Matches("^[0-9]+\\.[0-9]+$", satirlar[1][5]);
                Assert.All(satirlar, h => Assert.Equal(new[] { "1", "1", "1" }, new[] { h[6], h[7], h[11] }));
            }
            finally
            {
                SinavBasariSiralamasiTests.HesaplamaIptal(ogretmen);
            }
        }
    }
}
