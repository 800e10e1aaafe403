using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.OD.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "the active exam's score coefficients" (Menu_OlcmeDegerlendime_Sabitler, DesktopModules/OD/Katsayilar.ascx)
    /// through the running site: the main institution's user merkez (db/615_sinavkurumlari.sql)
    /// makes an exam of the type İlköğretim, whose two categories have multipliers for the score
    /// types Tamamı (3) and Yetenekliliği geliştirme (6) (db/615_sinavsabitleri.sql): two are
    /// changed, each in its own score type; a cleared box is not saved; the defaults come back.
    /// </summary>
    public class KatsayilarTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=16&tabindex=3";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void KatsayilarPuanTiplerineGoreKaydedilir()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn("615000", "merkez", "admin123").StatusCode);
            string sinavID = site.YeniSinav("K" + Guid.NewGuid().ToString("N").Substring(0, 8));

            // One row a category, one box a score type: Tamamı, Yetenekliliği geliştirme.
            string sayfa = site.Get(Modul);
            Assert.Matches("PuanTipleri_Tamami</th><th[^>]*>PuanTipleri_YetenekligiGelistirme</th>", sayfa);
            string[] kutular = Regex.Matches(sayfa, "<input[^>]*value=\"([^\"]*)\"[^>]*name=\"([^\"]*GRD_KATSAYILAR[^\"]*_t)\"").Cast<Match>()
                .Select(m => m.Groups[2].Value).ToArray();
            Assert.Equal(4, kutular.Length);

            SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { kutular[1], "0.75" }, { kutular[2], "2.5" }, { kutular[3], "" }
            }, "abKatsayilar$__Save"));
            Assert.Equal(new[] { "1360101 3 1", "1360101 6 0.75", "1360201 3 2.5", "1360201 6 1.5" }, Katsayilar(sinavID));

            sayfa = site.Get(Modul);
            SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "abKatsayilar$__RestoreDefaults"));
            Assert.Equal(new[] { "1360101 3 1", "1360101 6 0.5", "1360201 3 1.2", "1360201 6 1.5" }, Katsayilar(sinavID));
        }

        /// <summary>The exam's multipliers as "BolumKategoriID PuanTipID Katsayi".</summary>
        private static IEnumerable<string> Katsayilar(string sinavID)
        {
            return new[] { 3, 6 }.SelectMany(p => SinavBolumKategoriCarpimKatsayilariBLL.FindBySinavIDPuanTipID(sinavID, p).Tables[0].Rows.Cast<DataRow>()
                .Select(r => r["BolumKategoriID"] + " " + p + " " + ((decimal)r["Katsayi"]).ToString("0.####", System.Globalization.CultureInfo.InvariantCulture)))
                .OrderBy(x => x);
        }
    }
}
