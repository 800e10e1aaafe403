using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "pick the active exam, or copy parts of another exam into it" (Menu_SinavYonetimi_SinavSecimi,
    /// DesktopModules/Sinav/SinavSecimi.ascx) through the running site, as the main institution's
    /// user merkez (db/615_sinavkurumlari.sql): exam A with the institution Şube Bir and the students
    /// enrolled (SinavKurumlari), then exam B; from B's page (YeniSinav's copy link) the window
    /// offers A, and copying its institutions and students into B needs a chosen exam; from the
    /// menu, choosing A makes it the active exam again.
    /// </summary>
    public class SinavSecimiTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=17&tabindex=3";
        private const string YeniSinav = "DesktopDefault.aspx?tabid=17&tabindex=1";
        private const string Kurumlar = "DesktopDefault.aspx?tabid=17&tabindex=5";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SinavSecilir_BaskaSinavdanKurumlarVeOgrencilerKopyalanir()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn("615000", "merkez", "admin123").StatusCode);
            string kodA = "A" + Guid.NewGuid().ToString("N").Substring(0, 8), kodB = "B" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Dated after the other tests' exams: the exams' grids list the latest first, ten a page.
            string sinavA = site.YeniSinav(kodA, tarih: "2012-04-16");
            string sayfa = site.Get(Kurumlar);
            string kutu = Regex.Match(sayfa, "name=\"([^\"]*chkSec)\"(?:(?!</tr>).)*Şube Bir Okulu", RegexOptions.Singleline).Groups[1].Value;
            sayfa = SiteClient.Read(site.Post(Kurumlar, sayfa, new Dictionary<string, string> { { kutu, "on" } }, "__Save"));
            site.Post(Kurumlar, sayfa, new Dictionary<string, string>(), "__Custom");
            string sinavB = site.YeniSinav(kodB, tarih: "2012-04-16");

            // B's page opens the window in copy mode (its type and level): A is offered, B is not.
            sayfa = site.Get(YeniSinav);
            string baglanti = Regex.Match(sayfa, "__doPostBack\\(&#39;([^&]*btnSinavBilgileriKopyala)&#39;").Groups[1].Value;
            sayfa = SiteClient.Read(site.Post(YeniSinav, sayfa, new Dictionary<string, string> { { "__EVENTTARGET", baglanti } }));
            string pencere = WebUtility.HtmlDecode(Regex.Match(sayfa, "RadShowWindow\\('([^']*SinavTurID=136&(?:amp;)?SeviyeID=5)'").Groups[1].Value);
            Assert.NotEqual("", pencere);
            sayfa = site.Get(pencere);
            Assert.Contains(">" + kodA + "<", sayfa);
            Assert.DoesNotContain(">" + kodB + "<", sayfa);

            // Copy without a chosen exam does nothing.
            string sonuc = SiteClient.Read(site.Post(pencere, sayfa, new Dictionary<string, string> { { "chkKurumlarOgrenciler", "on" } }, "bActionBar$__Copy"));
            Assert.DoesNotContain("SinavSecimi_CopyOpSuccess", sonuc);
            Assert.Empty(Ogrenciler(sinavB));

            // A chosen: its institutions and students are copied into B.
            sonuc = SiteClient.Read(site.Post(pencere, sayfa, new Dictionary<string, string>
            {
                { "G", Satir(sayfa, kodA) }, { "chkKurumlarOgrenciler", "on" }
            }, "bActionBar$__Copy"));
            Assert.Contains("alert('SinavSecimi_CopyOpSuccess');radCloseWindow();", sonuc);
            Assert.Equal(Ogrenciler(sinavA), Ogrenciler(sinavB));
            Assert.Contains("Şube Bir Okulu", SinavKurumlariBLL.FindBySinavIDSinavOkullari(sinavB).Tables[0].Rows.Cast<DataRow>().Select(r => r["OkulAdi"].ToString()));

            // From the menu, choosing A makes it the active exam.
            sayfa = site.Get(Modul);
            sonuc = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "G", Satir(sayfa, kodA) } }, "bActionBar$__Copy"));
            Assert.Contains("radCloseWindow();", sonuc);
            Assert.Matches("<option value=\"" + sinavA + "\" selected=\"selected\">", site.Get("Main.aspx"));
        }

        /// <summary>The data-idx of the grid row of the exam code.</summary>
        private static string Satir(string sayfa, string kod)
        {
            Match m = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"(?:(?!</tr>).)*>" + kod + "<", RegexOptions.Singleline);
            Assert.True(m.Success, "the exams grid does not list " + kod);
            return m.Groups[1].Value;
        }

        /// <summary>The exam's students (UserID) with their exam class.</summary>
        private static IEnumerable<string> Ogrenciler(string sinavID)
        {
            return SinavOgrencileriBLL.Find(sinavID).Tables[0].Rows.Cast<DataRow>()
                .Select(r => r["UserID"] + " " + r["SinifKodu"]).OrderBy(x => x);
        }
    }
}
