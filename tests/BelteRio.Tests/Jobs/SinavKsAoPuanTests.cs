using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.OD.Business.Entities;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "the active exam's scoring parameters" (Menu_OD_SinavKsAoPuan, DesktopModules/OD/SinavKsAoPuan.ascx)
    /// through the running site: the main institution's user merkez (db/615_sinavkurumlari.sql)
    /// makes an exam of the type İlköğretim, which takes its type's sections, categories and
    /// multipliers (db/615_sinavsabitleri.sql); it sets the two categories' means (a mean that is
    /// no number gets the page's error), changes a multiplier and restores the multipliers.
    /// </summary>
    public class SinavKsAoPuanTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=16&tabindex=4";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void KategoriOrtalamalariVeCarpanlarKaydedilir()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn("615000", "merkez", "admin123").StatusCode);
            string sinavID = site.YeniSinav("P" + Guid.NewGuid().ToString("N").Substring(0, 8));

            string sayfa = site.Get(Modul);
            Assert.Contains(">Sözel bölüm<", sayfa);
            Assert.Contains(">Sayısal bölüm<", sayfa);

            // The categories: both means are set.
            sayfa = Sekme(sayfa, "1");
            string[] ortalamalar = { Kutu(sayfa, "Türkçe ve sosyal", "txtAritmetikOrtalama"), Kutu(sayfa, "Matematik ve fen", "txtAritmetikOrtalama") };
            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { ortalamalar[0], "55.5" }, { ortalamalar[1], "40" }
            }, "btnBolumKategoriKaydet"));
            Assert.Contains("alert('SinavSabitleri_KayitMsg')", sayfa);
            Assert.Equal(new[] { 55.5m, 40m }, Kategoriler(sinavID).Select(r => (decimal)r["AritmetikOrtalama"]));

            // A mean that is no number is refused with the page's error, and nothing changes.
            string red = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { ortalamalar[0], "elli" } }, "btnBolumKategoriKaydet"));
            Assert.Contains("alert('Input string was not in a correct format.')", red);
            Assert.Equal(new[] { 55.5m, 40m }, Kategoriler(sinavID).Select(r => (decimal)r["AritmetikOrtalama"]));

            // The multipliers of the score type Tamamı: the first is changed, then all restored.
            sayfa = Sekme(sayfa, "2");
            Assert.Contains("<option value=\"3\" selected=\"selected\">TAM</option>", sayfa);
            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { Kutu(sayfa, "Türkçe ve sosyal", "txtKatsayi"), "2.25" }
            }, "btnBolumKategoriCarpimKatsayilariKaydet"));
            Assert.Equal(new[] { 2.25m, 1.2m }, Carpanlar(sinavID));
            SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "btnBolumKategoriCarpimKatsayilariVarsayilan"));
            Assert.Equal(new[] { 1m, 1.2m }, Carpanlar(sinavID));
        }

        private string Sekme(string sayfa, string sekme)
        {
            return SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "__EVENTTARGET", SiteClient.FieldName(sayfa, "tsSinavSabitleri") }, { "__EVENTARGUMENT", sekme }
            }));
        }

        /// <summary>The posted name of the text box of that ID in the grid row of the category.</summary>
        private static string Kutu(string sayfa, string kategori, string id)
        {
            Match m = Regex.Match(sayfa, ">" + kategori + "<(?:(?!</tr>).)*name=\"([^\"]*\\$" + id + ")\"", RegexOptions.Singleline);
            Assert.True(m.Success, "the grid does not list " + kategori);
            return m.Groups[1].Value;
        }

        private static IEnumerable<DataRow> Kategoriler(string sinavID)
        {
            return new SinavKategorileriBLL().Find_BySinavID(sinavID).Tables[0].Rows.Cast<DataRow>()
                .Where(r => new[] { 1360101, 1360201 }.Contains(Convert.ToInt32(r["BolumKategoriID"]))).OrderBy(r => Convert.ToInt32(r["BolumKategoriID"]));
        }

        /// <summary>The exam's multipliers of the score type Tamamı, category by category.</summary>
        private static IEnumerable<decimal> Carpanlar(string sinavID)
        {
            return SinavBolumKategoriCarpimKatsayilariBLL.FindBySinavIDPuanTipID(sinavID, 3).Tables[0].Rows.Cast<DataRow>()
                .OrderBy(r => Convert.ToInt32(r["BolumKategoriID"])).Select(r => (decimal)r["Katsayi"]);
        }
    }
}
