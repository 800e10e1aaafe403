using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The copy analysis of the active exam (Menu_OD_SinavKopyaAnalizi,
    /// DesktopModules/OD/SinavKopyaAnalizi.ascx with the class selector's exam classes) through the
    /// running site, on the teacher's exam with its key and two students' answers that share a wrong
    /// choice (PuanliSinavOrnegi): the class 5-A lists the pair with each one's wrong answers, the
    /// shared ones and their percentage of the fewer (as worked out from the answers entered); only
    /// those sitting side by side: none, as nobody is seated. Without a class ticked the page asks
    /// for one; print sends the class, the exam and the choices to the report window.
    /// </summary>
    public class SinavKopyaAnaliziTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=16&tabindex=6";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void OrtakYanlislariOlanOgrenciCiftleri()
        {
            Dictionary<string, string> cevaplar = new Dictionary<string, string> { { "Duyuru Öğrenci", "ACD" }, { "Deneme Öğrenci", "AB " } };
            string sinavID = PuanliSinavOrnegi.Sinav(site, cevaplar["Duyuru Öğrenci"], cevaplar["Deneme Öğrenci"]);
            string sayfa = site.Get(Modul);

            string yanit = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "bButton_liste"));
            Assert.Contains("alert('SinavKopyaAnalizi_SinifSecimi')", yanit);

            Match kutu = Regex.Match(sayfa, "name=\"([^\"]*sinifselector\\$TV\\$cb)\" value=\"([^\"]+)\" data-value=\"([^\"]+)\" data-text=\"5-A \\(3\\)\"");
            Assert.True(kutu.Success, "the class selector has no exam class 5-A of three students");
            Dictionary<string, string> alanlar = new Dictionary<string, string> { { kutu.Groups[1].Value, kutu.Groups[2].Value }, { "bDropDownList_YanlisOrani", "50" } };
            string[] satirlar = Satirlar(SiteClient.Read(site.Post(Modul, sayfa, alanlar, "bButton_liste")));
            Assert.Single(satirlar);
            string[] hucreler = Regex.Matches(satirlar[0], "<td[^>]*>([^<]*)</td>").Cast<Match>().Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToArray();
            int[] yanlislar = cevaplar.Values.Select(c => Enumerable.Range(0, 3).Count(i => Yanlis(c, i))).ToArray();
            int ortak = Enumerable.Range(0, 3).Count(i => Yanlis(cevaplar["Duyuru Öğrenci"], i) && cevaplar["Duyuru Öğrenci"][i] == cevaplar["Deneme Öğrenci"][i]);
            Assert.Equal(new[] { "5-A", "3" }, hucreler.Take(2));
            Assert.Equal(cevaplar.Keys.Select((ad, i) => ad + " " + yanlislar[i]).OrderBy(s => s),
                new[] { hucreler[2] + " " + hucreler[3], hucreler[5] + " " + hucreler[6] }.OrderBy(s => s));
            Assert.Equal(new[] { ortak.ToString(), (100 * ortak / yanlislar.Min()).ToString() }, hucreler.Skip(8));

            alanlar["bcheckBox_MekanSiraKontrolu"] = "on";
            Assert.Empty(Satirlar(SiteClient.Read(site.Post(Modul, sayfa, alanlar, "bButton_liste"))));

            alanlar.Remove("bcheckBox_MekanSiraKontrolu");
            string rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "bButton_Print", alanlar);
            Assert.Contains("<caption>/BelteRio.OD.Reports/SinavKopyaAnalizi</caption>", rapor);
            Assert.Contains("<th>SinavSinifID</th><td>" + WebUtility.HtmlEncode("<VALUES><ID SinavSinifID=\"" + kutu.Groups[3].Value + "\" /></VALUES>") + "</td>", rapor);
            Assert.Contains("<th>SinavID</th><td>" + sinavID + "</td>", rapor);
            Assert.Contains("<th>YanlisOrani</th><td>50</td>", rapor);
            Assert.Contains("<th>isMekanSiraKontrol</th><td>0</td>", rapor);
        }

        /// <summary>Whether the answer to question i is a choice other than the key's.</summary>
        private static bool Yanlis(string cevaplar, int i)
        {
            return cevaplar[i] != ' ' && cevaplar[i].ToString() != PuanliSinavOrnegi.Anahtar[i];
        }

        private static string[] Satirlar(string sayfa)
        {
            return Regex.Matches(sayfa, "<tr class=\"Grid(?:Alt)?Row_Telerik\"[^>]*>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }
    }
}
