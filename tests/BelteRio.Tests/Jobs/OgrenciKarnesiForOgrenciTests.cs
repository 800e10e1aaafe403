using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "a student's own results and certificate" (Menu_OD_OgrenciSinavSonucBelgesi,
    /// DesktopModules/Reports/OD/OgrenciKarnesiForOgrenci.ascx) through the running site: the
    /// teacher's exam (PuanliSinavOrnegi) calculated in SinavPuanHesaplama, the student ogrenci
    /// (Duyuru Öğrenci, all three right) picks it in the exam list and sees its counts, net, score and
    /// rank, and Ok hands the exam and the student to the certificate's report window. The teacher,
    /// who is not in the exam, gets an empty page.
    /// </summary>
    public class OgrenciKarnesiForOgrenciTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=16&tabindex=13";

        [Fact]
        public void OgrenciKendiSonuclariniGorurVeBelgesiniYazdirir()
        {
            SiteClient ogretmen = new SiteClient();
            string sinavID = PuanliSinavOrnegi.Sinav(ogretmen, "BCD", "BA ");
            const string hesaplama = "DesktopDefault.aspx?tabid=17&tabindex=13";
            Assert.Contains("alert('YeniSinav_HesaplamaTamamlandi')",
                SiteClient.Read(ogretmen.Post(hesaplama, ogretmen.Get(hesaplama), new Dictionary<string, string>(), "actionBarHesaplama$__Save")));
            try
            {
                Assert.DoesNotMatch("value=\"[^\"]+\"[^>]*txtAdiSoyadi", ogretmen.Get(Modul));

                SiteClient site = new SiteClient();
                Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogrenci", "ogretmen123").StatusCode);
                site.Post("Main.aspx", site.Get("Main.aspx"), new Dictionary<string, string> { { "sinavlarDdl", sinavID } }, "sinavlarDdl");
                string sayfa = site.Get(Modul);
                Assert.Matches("value=\"Duyuru Öğrenci\"[^>]*txtAdiSoyadi", sayfa);
                Assert.Matches("value=\"5-A\"[^>]*txtSinifi", sayfa);
                string netler = Regex.Match(sayfa, "<table[^>]*tblNetler.*?</table>", RegexOptions.Singleline).Value;
                Assert.Contains(">MAT</th>", netler);
                // Questions, correct, wrong, blank, net of Matematik, each followed by the section's total.
                foreach (string satir in new[] { "3", "3", "0", "0", "3.00" })
                    Assert.Matches("<td[^>]*>" + Regex.Escape(satir) + "</td><th[^>]*>" + Regex.Escape(satir) + "</th>", netler);
                string puanlar = Regex.Match(sayfa, "<table[^>]*tblPuanlar.*?</table>", RegexOptions.Singleline).Value;
                Assert.Matches(">TAM</td><td[^>]*>[0-9]+\\.[0-9]{3}</td><td[^>]*>1 / 2</td>", puanlar);

                string rapor = SinavYerleriOrnegi.Rapor(site, site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBar$__Ok"));
                Assert.Contains("<caption>/BelteRio.OD.Reports/SinavSonucBelgesiRpt</caption>", rapor);
                Assert.Contains("<th>SinavID</th><td>" + sinavID + "</td>", rapor);
                Assert.Contains("<th>UserID</th><td>" + PuanliSinavOrnegi.DuyuruOgrenciUserID + "</td>", rapor);
                Assert.Contains("<th>SiralamaTipi</th><td>1</td>", rapor);
            }
            finally
            {
                PuanliSinavOrnegi.Iptal(sinavID);
            }
        }
    }
}
