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
    /// Job "the institutions taking part and their students" (Menu_SinavYonetimi_SinavKurumlari,
    /// DesktopModules/Sinav/SinavKurumlari.ascx) through the running site, as the main institution's
    /// user merkez (db/615_sinavkurumlari.sql) with a new exam of its own: tick the two institutions
    /// under it, save, enrol the students of the exam's level in the schools taking part; an
    /// institution with students in the exam stays in it when all are unticked.
    /// </summary>
    public class SinavKurumlariTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=17&tabindex=5";
        private const string MerkezOkulID = "6b1d2f3a-6151-4c5e-8a9b-000000000001";
        private static readonly string[] SubeOkulIDleri = { "6b1d2f3a-6151-4c5e-8a9b-000000000002", "6b1d2f3a-6151-4c5e-8a9b-000000000003" };
        /// <summary>The level-5 students of the three schools (db/615_sinavkurumlari.sql, db/615_sinavogrencileri.sql).</summary>
        private static readonly string[] Ogrenciler =
        {
            "6b1d2f3a-6156-4c5e-8a9b-000000000004", "6b1d2f3a-6156-4c5e-8a9b-000000000005",
            "6b1d2f3a-6156-4c5e-8a9b-000000000012", "6b1d2f3a-6156-4c5e-8a9b-000000000013"
        };

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void BagliKurumlarSinavaKatilir_OgrencileriKaydedilir()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn("615000", "merkez", "admin123").StatusCode);
            string sinavID = site.YeniSinav("K" + Guid.NewGuid().ToString("N").Substring(0, 8));

            // The exam's own school takes part, ticked and locked; the two under it are offered.
            string sayfa = site.Get(Modul);
            Assert.Matches("disabled=\"disabled\" checked=\"checked\" />(?:(?!</tr>).)*Merkez Deneme Okulu", Regex.Replace(sayfa, "\\s+", " "));
            Dictionary<string, string> secim = new Dictionary<string, string>
            {
                { Kutu(sayfa, "Şube Bir Okulu"), "on" }, { Kutu(sayfa, "Şube İki Okulu"), "on" }
            };
            sayfa = SiteClient.Read(site.Post(Modul, sayfa, secim, "__Save"));
            Assert.Equal(new[] { MerkezOkulID }.Concat(SubeOkulIDleri).OrderBy(x => x), Katilanlar(sinavID));

            // Their students are enrolled, in the exam class of their class.
            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "__Custom"));
            Assert.Contains("alert('SinavKurumlari_SinavOgrenciSaveMSG')", sayfa);
            DataRow[] ogrenciler = SinavOgrencileriBLL.Find(sinavID).Tables[0].Rows.Cast<DataRow>().ToArray();
            Assert.Equal(Ogrenciler, ogrenciler.Select(r => r["UserID"].ToString()).OrderBy(x => x));
            Assert.All(ogrenciler, r => Assert.Equal("5-A", r["SinifKodu"]));

            // Unticking all leaves the institutions that have students in the exam ticked and in it.
            string hepsiniKaldir = Regex.Match(sayfa, "__doPostBack\\(&#39;([^&]*lnkBtnDeselectAll)&#39;").Groups[1].Value;
            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "__EVENTTARGET", hepsiniKaldir } }));
            Assert.Equal(3, Regex.Matches(sayfa, "disabled=\"disabled\" checked=\"checked\"").Count);
            SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "__Save"));
            Assert.Equal(new[] { MerkezOkulID }.Concat(SubeOkulIDleri).OrderBy(x => x), Katilanlar(sinavID));
        }

        /// <summary>The posted name of the check box in the grid row of the school.</summary>
        private static string Kutu(string sayfa, string okulAdi)
        {
            Match m = Regex.Match(sayfa, "name=\"([^\"]*chkSec)\"(?:(?!</tr>).)*" + okulAdi, RegexOptions.Singleline);
            Assert.True(m.Success, "the grid does not list " + okulAdi);
            return m.Groups[1].Value;
        }

        /// <summary>The schools taking part in the exam.</summary>
        private static IEnumerable<string> Katilanlar(string sinavID)
        {
            return SinavKurumlariBLL.FindBySinavIDBagliKurumID(sinavID).Tables[0].Rows.Cast<DataRow>()
                .Where(r => Convert.ToInt32(r["isSelected"]) == -1).Select(r => r["OkulID"].ToString()).OrderBy(x => x);
        }
    }
}
