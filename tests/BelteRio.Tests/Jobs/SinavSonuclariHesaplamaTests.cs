using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.OD.Business.Entities;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "the score simulator" (Menu_OD_SinavSonuclariHesaplama, DesktopModules/OD/SinavSonuclariHesaplama.ascx)
    /// through the running site: the main institution's user merkez, with an exam of its own (the
    /// page needs an active exam), enters correct and wrong counts of the type İlköğretim's courses
    /// Türkçe and Matematik (db/619_puan.sql) and gets each score type's score from the type's
    /// means, deviations and multipliers (the type counts no penalty: the net is the correct
    /// count); a count that is no number gets the page's error.
    /// </summary>
    public class SinavSonuclariHesaplamaTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=16&tabindex=0";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void DogruYanlisSayilarindanPuanlarHesaplanir()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn("615000", "merkez", "admin123").StatusCode);
            site.YeniSinav("H" + Guid.NewGuid().ToString("N").Substring(0, 8));

            string sayfa = site.Get(Modul);
            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { Kutu(sayfa, "Türkçe ve sosyal", 0), "12" }, { Kutu(sayfa, "Türkçe ve sosyal", 1), "4" },
                { Kutu(sayfa, "Matematik ve fen", 0), "15" }, { Kutu(sayfa, "Matematik ve fen", 1), "3" }
            }, "abSinavSonuclariHesaplama$__Calculate"));

            // One column a score type (named by its number): Tamamı (3), Yetenekliliği geliştirme (6).
            Dictionary<int, decimal> netler = new Dictionary<int, decimal> { { 1360101, 12 }, { 1360201, 15 } };
            Assert.Matches(">3</a></th><th[^>]*><a[^>]*>6</a></th>", sayfa);
            Assert.Contains("<td>" + Puan(netler, 3) + "</td><td>" + Puan(netler, 6) + "</td>", sayfa);

            string hata = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { Kutu(sayfa, "Türkçe ve sosyal", 0), "on iki" } },
                "abSinavSonuclariHesaplama$__Calculate"));
            Assert.Contains("alert('Input string was not in a correct format.')", hata);
        }

        /// <summary>The posted name of the correct (0) or wrong (1) box in the row of the category.</summary>
        private static string Kutu(string sayfa, string kategori, int sutun)
        {
            Match m = Regex.Match(sayfa, ">" + kategori + "<(?:(?!</tr>).)*?name=\"([^\"]*\\$0" + sutun + "_\\d+_t)\"", RegexOptions.Singleline);
            Assert.True(m.Success, "the grid does not list " + kategori);
            return m.Groups[1].Value;
        }

        /// <summary>
        /// The score of a score type: over the categories, 50 + 10 x (net - mean) / deviation times
        /// the category's multiplier, by the type İlköğretim's constants.
        /// </summary>
        private static string Puan(Dictionary<int, decimal> netler, int puanTipID)
        {
            DataRow[] kategoriler = new BolumKategorileriBLL().Find_BySinavTurID(136).Tables[0].Rows.Cast<DataRow>().ToArray();
            decimal puan = new BolumKategoriCarpimKatsayilariBLL().Find_BySinavTurIDPuanTipID(136, puanTipID).Tables[0].Rows.Cast<DataRow>()
                .Where(c => netler.ContainsKey(Convert.ToInt32(c["BolumKategoriID"])))
                .Sum(c =>
                {
                    DataRow k = kategoriler.Single(r => Convert.ToInt32(r["BolumKategoriID"]) == Convert.ToInt32(c["BolumKategoriID"]));
                    decimal net = netler[Convert.ToInt32(c["BolumKategoriID"])];
                    return (50 + 10 * (net - (decimal)k["AritmetikOrtalama"]) / (decimal)k["StandartSapma"]) * (decimal)c["Katsayi"];
                });
            return Math.Round(puan, 4).ToString("0.0000", CultureInfo.InvariantCulture);
        }
    }
}
