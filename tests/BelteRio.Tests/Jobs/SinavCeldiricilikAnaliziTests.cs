using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The distractor analysis of the active exam (Menu_OD_SinavCeldiricilikAnalizi,
    /// DesktopModules/OD/SinavCeldiricilikAnalizi.ascx) through the running site, on the teacher's
    /// exam with its key and two students' answers (PuanliSinavOrnegi): each question of booklet A
    /// with its category and course and, for each choice A-D, how many chose it (as worked out from
    /// the answers entered), the right one shaded; print sends the exam to the report window.
    /// </summary>
    public class SinavCeldiricilikAnaliziTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=16&tabindex=5";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SorularinSiklariniSecenlerDogruSikIsaretli()
        {
            string[] cevaplar = { "BCD", "BA " };
            string sinavID = PuanliSinavOrnegi.Sinav(site, cevaplar[0], cevaplar[1]);
            string sayfa = site.Get(Modul);

            string[] satirlar = Regex.Matches(sayfa, "<tr class=\"Grid(?:Alt)?Row_Telerik\"[^>]*>(.*?)</tr>", RegexOptions.Singleline)
                .Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            Assert.Equal(3, satirlar.Length);
            for (int soru = 0; soru < 3; soru++)
            {
                string[] hucreler = Regex.Matches(satirlar[soru], "<td[^>]*>([^<]*)</td>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
                Assert.Equal(new[] { "Matematik ve fen", "Matematik", "&nbsp;", (soru + 1).ToString() }, hucreler.Take(4));
                Assert.Equal("ABCD".Select(sik => cevaplar.Count(c => c[soru] == sik).ToString()), hucreler.Skip(4));
                int dogru = "ABCD".IndexOf(PuanliSinavOrnegi.Anahtar[soru]);
                Assert.Equal(new[] { dogru }, Regex.Matches(satirlar[soru], "<td[^>]*>").Cast<Match>().Select((m, i) => m.Value.Contains("background-color:Black") ? i - 4 : -1).Where(i => i >= 0));
            }

            string rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "abCeldiricilikAnalizi$__Print", new Dictionary<string, string>());
            Assert.Contains("<caption>/BelteRio.OD.Reports/SinavCeldiricilikAnalizi</caption>", rapor);
            Assert.Contains("<th>SinavID</th><td>" + sinavID + "</td>", rapor);
        }
    }
}
