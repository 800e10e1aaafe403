using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The outcome analyses of the active exam (Menu_OD_SinavKazanimAnalizleri,
    /// DesktopModules/SinavKazanimAnalizi.ascx with the class and category selectors) through the
    /// running site, on the teacher's exam that the class 5-A takes (AnalizSinaviOrnegi): the
    /// category İlköğretim offers its course Matematik; the class's outcome analysis by class and by
    /// student of that course, and the outcome progress of the class over a category, go to the
    /// report window. Without a class ticked the page asks for one.
    /// </summary>
    public class SinavKazanimAnaliziTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=16&tabindex=7";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void DersinKazanimAnalizleriSinifVeOgrenciBazinda()
        {
            AnalizSinaviOrnegi.Sinav(site);
            string sayfa = site.Get(Modul);
            string[] kategoriler = Regex.Matches(Regex.Match(sayfa, "<select[^>]*ddlKategoriler\"(?:(?!</select>).)*", RegexOptions.Singleline).Value,
                "<option[^>]*value=\"([^\"]+)\"[^>]*>([^<]*)</option>").Cast<Match>().Select(m => System.Net.WebUtility.HtmlDecode(m.Groups[2].Value) + "=" + m.Groups[1].Value).ToArray();
            int sira = Array.FindIndex(kategoriler, k => k.StartsWith("İlköğretim="));
            string kategori = kategoriler[sira].Split('=')[1];
            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "ddlKategoriler", kategori } }, "ddlKategoriler"));
            Match ders = Regex.Match(sayfa, "<select[^>]*ddlDersler\"[^>]*>\\s*<option[^>]*value=\"([^\"]+)\">Matematik</option>\\s*</select>");
            Assert.True(ders.Success, "the category's courses are not Matematik alone");

            // No class ticked: the page asks for one and opens no report.
            string yanit = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "btnSinifBazinda"));
            Assert.Contains("alert('SinifSelector_SecimMsg')", yanit);
            Assert.DoesNotContain("window.open(", yanit);

            string rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "btnSinifBazinda", AnalizSinaviOrnegi.Sinif(sayfa));
            Assert.Contains("<caption>/BelteRio.OD.Reports/SinavSinifKazanimAnalizi</caption>", rapor);
            Assert.Contains("<th>SinavDersID</th><td>" + ders.Groups[1].Value + "</td>", rapor);
            Assert.Contains("<th>SinavSiniflariXML</th><td>" + AnalizSinaviOrnegi.SinifXml(sayfa) + "</td>", rapor);
            Assert.Contains("<th>GrupTuru</th><td>1</td>", rapor);

            rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "btnOgrenciBazinda", AnalizSinaviOrnegi.Sinif(sayfa));
            Assert.Contains("<caption>/BelteRio.OD.Reports/SinavOgrenciKazanimAnalizi</caption>", rapor);
            Assert.Contains("<th>GrupTuru</th><td>0</td>", rapor);

            // The outcome progress needs a category too: the category İlköğretim ticked.
            Dictionary<string, string> alanlar = AnalizSinaviOrnegi.Sinif(sayfa);
            alanlar["bGrid_Kategori"] = sira.ToString();
            rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "btnGecmisSinavlarKazanimGelisim", alanlar);
            Assert.Contains("<caption>/BelteRio.OD.Reports/BasariAnalizleri_SinifBazinda_DersKazanimOgrenciRpt_A4</caption>", rapor);
            Assert.Contains("<th>SinifXml</th><td>" + AnalizSinaviOrnegi.SinifXml(sayfa) + "</td>", rapor);
            Assert.Contains("<th>KategoriXml</th><td>&lt;VALUES&gt;&lt;ID SinavKategoriID=&quot;" + kategori + "&quot; /&gt;&lt;/VALUES&gt;</td>", rapor);
        }
    }
}
