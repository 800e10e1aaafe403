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
    /// Job "exam-type constants" (Menu_SinavYonetimi_SinavSabitleri, DesktopModules/Sinav/SinavSabitleri.ascx)
    /// through the running site, as the seeded administrator of the primary school: going on
    /// without an exam type gets the page's prompt; the type İlköğretim is renamed and its names
    /// restored; its sections and categories (db/615_sinavsabitleri.sql) are listed and the two
    /// categories' means and deviations saved (and put back).
    /// </summary>
    public class SinavSabitleriTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=18&tabindex=11";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SinavTuruAdlandirilirVeBolumKategorileriKaydedilir()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn().StatusCode);
            string sayfa = site.Get(Modul);

            string red = Post(sayfa, new Dictionary<string, string>(), "actionBarRight$__Default");
            Assert.Contains("alert('SinavSabitleri_SinavTuruSecimiMsg')", red);

            // İlköğretim is renamed, then the school group's types get their names back.
            string satir = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"(?:(?!</tr>).)*>IlkOgretim<", RegexOptions.Singleline).Groups[1].Value;
            string ad = "Ilk" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string duzen = Post(sayfa, new Dictionary<string, string> { { "gridSinavTurleri", satir } }, "bActionBarsinavTurleri$__Edit");
            Assert.Matches("value=\"IlkOgretim\"[^>]*bTextBoxSinavTurAdi", duzen);
            sayfa = Post(duzen, new Dictionary<string, string>
            {
                { "bTextBoxSinavTurAdi", ad }, { "bTextBoxSinavTurAciklamasi", "Açıklama " + ad }
            }, "bActionBar_defaultvalues_Detay$__Save");
            Assert.Contains("alert('SinavSabitleri_Save_Msg_Ok')", sayfa);
            Assert.Contains(">" + ad + "<", sayfa);
            Assert.Equal(ad + " Açıklama " + ad, SinavTuru());
            sayfa = Post(sayfa, new Dictionary<string, string>(), "bActionBarsinavTurleri$__Default");
            Assert.Contains("alert('SinavSabitleri_Default_Msg_Ok')", sayfa);
            Assert.Equal("IlkOgretim İlköğretim sınavı", SinavTuru());

            // Its sections, then its categories, whose means and deviations are saved.
            sayfa = Post(sayfa, new Dictionary<string, string> { { "gridSinavTurleri", satir } }, "actionBarRight$__Default");
            Assert.Matches("(?s)>SOZ<.*>Sözel bölüm<.*>SAY<.*>Sayısal bölüm<", sayfa);
            sayfa = Post(sayfa, new Dictionary<string, string>(), "actionBarRight$__Default");
            string[] ortalama = { Kutu(sayfa, "Türkçe ve sosyal", "txtAritmetikOrtalama"), Kutu(sayfa, "Matematik ve fen", "txtAritmetikOrtalama") };
            string[] sapma = { Kutu(sayfa, "Türkçe ve sosyal", "txtStandartSapma"), Kutu(sayfa, "Matematik ve fen", "txtStandartSapma") };
            sayfa = Post(sayfa, new Dictionary<string, string>
            {
                { ortalama[0], "52.5" }, { sapma[0], "9" }, { ortalama[1], "47" }, { sapma[1], "" }
            }, "btnBolumKategoriKaydet");
            Assert.Contains("alert('SinavSabitleri_KayitMsg')", sayfa);
            Assert.Equal(new[] { "52.5 9", "47 0" }, Kategoriler());
            Post(sayfa, new Dictionary<string, string>
            {
                { ortalama[0], "50" }, { sapma[0], "10" }, { ortalama[1], "45" }, { sapma[1], "12" }
            }, "btnBolumKategoriKaydet");
            Assert.Equal(new[] { "50 10", "45 12" }, Kategoriler());
        }

        private string Post(string sayfa, Dictionary<string, string> alanlar, string hedef)
        {
            return SiteClient.Read(site.Post(Modul, sayfa, alanlar, hedef));
        }

        /// <summary>The posted name of the text box of that ID in the grid row of the category.</summary>
        private static string Kutu(string sayfa, string kategori, string id)
        {
            Match m = Regex.Match(sayfa, ">" + kategori + "<(?:(?!</tr>).)*name=\"([^\"]*\\$" + id + ")\"", RegexOptions.Singleline);
            Assert.True(m.Success, "the grid does not list " + kategori);
            return m.Groups[1].Value;
        }

        private static string SinavTuru()
        {
            SinavTurleriBLL tur = new SinavTurleriBLL();
            tur.Get(136);
            return tur.SinavTurAdi + " " + tur.SinavTurAciklama;
        }

        /// <summary>The "mean deviation" of the type's two categories of db/615_sinavsabitleri.sql.</summary>
        private static IEnumerable<string> Kategoriler()
        {
            return new BolumKategorileriBLL().Find_BySinavTurID(136).Tables[0].Rows.Cast<DataRow>()
                .Where(r => new[] { 1360101, 1360201 }.Contains(Convert.ToInt32(r["BolumKategoriID"])))
                .Select(r => ((decimal)r["AritmetikOrtalama"]).ToString("0.####", System.Globalization.CultureInfo.InvariantCulture) + " "
                             + ((decimal)r["StandartSapma"]).ToString("0.####", System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
