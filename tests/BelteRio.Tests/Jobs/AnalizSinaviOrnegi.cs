using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// What the exam analyses' tests start from, made through the site as the seeded
    /// teacher ogretmen does it: a new exam (YeniSinav, its questions written for it), its students
    /// (SinavKurumlari: the seeded school's class 5-A with its three students) and the course
    /// Matematik with two blank questions in the booklets A and B (the booklet wizard). Helpers for
    /// the report pages: the class selector's box of that class and the report window a button opens.
    /// </summary>
    internal static class AnalizSinaviOrnegi
    {
        /// <summary>The seeded school (db/90_seed.sql).</summary>
        public const string OkulID = "6b1d2f3a-0002-4c5e-8a9b-000000000001";

        /// <summary>Signs in as ogretmen and makes the exam (the active one); returns its SinavID.</summary>
        public static string Sinav(SiteClient site)
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123").StatusCode);
            string sinavID = site.YeniSinav("A" + Guid.NewGuid().ToString("N").Substring(0, 8), kayitli: false);
            const string kurumlar = "DesktopDefault.aspx?tabid=17&tabindex=5";
            Assert.Contains("alert('SinavKurumlari_SinavOgrenciSaveMSG')", SiteClient.Read(site.Post(kurumlar, site.Get(kurumlar), new Dictionary<string, string>(), "__Custom")));
            const string sihirbaz = "DesktopDefault.aspx?tabid=17&tabindex=17";
            string sayfa = SiteClient.Read(site.Post(sihirbaz, site.Get(sihirbaz),
                new Dictionary<string, string> { { "grdDersler", "0" }, { "txtSoruSayisi", "2" } }, "btnIleri"));
            site.Post(sihirbaz, sayfa, new Dictionary<string, string> { { "grdSorular", "0,1" } }, "btnIleri");
            return sinavID;
        }

        /// <summary>The class selector's box of the class 5-A, ticked.</summary>
        public static Dictionary<string, string> Sinif(string sayfa)
        {
            Match m = Regex.Match(sayfa, "name=\"([^\"]*SinifSelector\\$TV\\$cb)\" value=\"([^\"]+)\" data-value=\"[^\"]+@5-A\"");
            Assert.True(m.Success, "the class selector has no class 5-A");
            return new Dictionary<string, string> { { m.Groups[1].Value, m.Groups[2].Value } };
        }

        /// <summary>The class XML that the selector gives for the class 5-A, as the report shows it.</summary>
        public static string SinifXml(string sayfa)
        {
            string sinavOkulu = Regex.Match(sayfa, "data-value=\"([^\"@]+)@5-A\"").Groups[1].Value;
            return WebUtility.HtmlEncode("<VALUES><ID SinavOkulID=\"" + sinavOkulu + "\" SinifKodu=\"5-A\" /></VALUES>");
        }

        /// <summary>Posts the page with the fields and the button, opens the report window that the answer opens.</summary>
        public static string Rapor(SiteClient site, string url, string sayfa, string dugme, Dictionary<string, string> alanlar)
        {
            Match pencere = Regex.Match(SiteClient.Read(site.Post(url, sayfa, alanlar, dugme)), "window.open\\('([^']+)'\\);");
            Assert.True(pencere.Success, "no report window is opened");
            return site.Get(pencere.Groups[1].Value.TrimStart('/'));
        }
    }
}
