using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "past-exam analyses" (Menu_Izleme_GecmisSinavAnalisleri, DesktopModules/Izleme/GecmisSinavAnalizleri.ascx
    /// with the class selector Selectors/SinifSelector.ascx and the exam selector Reports/OD/Selectors/SinavSelector.ascx)
    /// through the running site, as the seeded administrator: the school's address gets its district
    /// (OkulBilgisi, the selector groups the classes by it), the teacher ogretmen makes two exams; the
    /// selectors offer the school's class 5-A under the district and the exams of the teaching year,
    /// ticked; with the class and the two exams ticked, the students' scores and the class-course
    /// scores go to the report window with the school, the class and the exams as the page writes
    /// them. Under another list type (the teachers' visual answer reading exams) the buttons open no
    /// report.
    /// </summary>
    public class GecmisSinavAnalizleriTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=19&tabindex=8";
        private const string OkulBilgisi = "DesktopDefault.aspx?tabid=2&tabindex=2";
        private const string OkulID = "6b1d2f3a-0002-4c5e-8a9b-000000000001";
        private const string SinifID = "6b1d2f3a-4401-4c5e-8a9b-000000000001";

        [Fact]
        public void SecilenSinifVeSinavlarRaporaGider()
        {
            SiteClient site = new SiteClient();
            Assert.Equal(HttpStatusCode.OK, site.SignIn().StatusCode);
            // The school's district (Ankara, Çankaya), saved as the school info page saves it.
            string sayfa = SiteClient.Read(site.Post(OkulBilgisi, site.Get(OkulBilgisi), new Dictionary<string, string> { { "ddlIlAdi", "6" } }, "ddlIlAdi"));
            site.Post(OkulBilgisi, sayfa, new Dictionary<string, string> { { "ddlIlAdi", "6" }, { "ddlIlceAdi", "601" } }, "bactionBar$__Save");
            string[] sinavlar = IkiSinav();

            sayfa = site.Get(Modul);
            Assert.Matches("data-text=\"Çankaya\"(?:(?!</li>).)*data-text=\"Belterio Deneme İlköğretim Okulu\"(?:(?!</li>).)*data-text=\"5-A\"", sayfa);
            Assert.All(sinavlar, s => Assert.Matches("checked=\"checked\" data-value=\"" + s + "\"", sayfa));
            // The exams in the tree's order (by date and code).
            sinavlar = sinavlar.OrderBy(s => sayfa.IndexOf("data-value=\"" + s + "\"")).ToArray();
            Dictionary<string, string> secim = new Dictionary<string, string>
            {
                { "SS$TV$cb", Kutu(sayfa, "SS", "data-text=\"5-A\"") },
                { "SinavSelector$TV$cb", string.Join("\0", sinavlar.Select(s => Kutu(sayfa, "SinavSelector", "data-value=\"" + s + "\""))) }
            };
            string sinifXml = "<VALUES><ID SinifID=\"" + SinifID + "\" SinifKodu=\"5-A\" /></VALUES>";
            string sinavXml = "<VALUES>" + string.Concat(sinavlar.Select(s => "<ID SinavID=\"" + s + "\" />")) + "</VALUES>";

            string rapor = IzlemeVerisi.Rapor(site, Modul, sayfa, "blinkButton_Ogrenci", secim);
            Assert.Contains("<caption>/K12GARTEDOR.ZL.Reports/GecmisSinavlar_OgrenciPuanlari_SBS</caption>", rapor);
            Assert.Equal(OkulID, IzlemeVerisi.Parametre(rapor, "OkulID"));
            Assert.Equal(sinifXml, IzlemeVerisi.Parametre(rapor, "sinifxml"));
            Assert.Equal(sinavXml, IzlemeVerisi.Parametre(rapor, "sinavxml"));
            Assert.Equal("GecmisSinavAnalizleri_OgrenciPuanlari_SBS", IzlemeVerisi.Parametre(rapor, "ListeBasligi"));

            rapor = IzlemeVerisi.Rapor(site, Modul, sayfa, "blinkButton_OgrenciDersPuan", secim);
            Assert.Contains("<caption>/K12GARTEDOR.ZL.Reports/GecmisSinavlar_UserSinif_SBS</caption>", rapor);
            Assert.Equal(sinifXml, IzlemeVerisi.Parametre(rapor, "sinifxml"));
            Assert.Equal(sinavXml, IzlemeVerisi.Parametre(rapor, "sinavxml"));

            // Another list type: the page opens no report.
            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "bdropdownListSinavTurleri", "4" } }, "bdropdownListSinavTurleri"));
            Assert.Null(IzlemeVerisi.Rapor(site, Modul, sayfa, "blinkButton_Ogrenci", new Dictionary<string, string>()));
            Assert.Null(IzlemeVerisi.Rapor(site, Modul, sayfa, "blinkButton_OgrenciDersPuan", new Dictionary<string, string>()));
        }

        /// <summary>Two exams of the school that the teacher ogretmen makes.</summary>
        internal static string[] IkiSinav()
        {
            SiteClient ogretmen = new SiteClient();
            ogretmen.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
            return new[] { ogretmen.YeniSinav("G" + Guid.NewGuid().ToString("N").Substring(0, 8)), ogretmen.YeniSinav("G" + Guid.NewGuid().ToString("N").Substring(0, 8)) };
        }

        /// <summary>The path (the box's value) of the first box of the selector's tree whose tag holds <paramref name="isaret"/>.</summary>
        internal static string Kutu(string sayfa, string secici, string isaret)
        {
            Match kutu = Regex.Match(sayfa, "name=\"[^\"]*" + secici + "\\$TV\\$cb\" value=\"([^\"]+)\"[^>]*" + isaret);
            Assert.True(kutu.Success, "the selector " + secici + " has no box " + isaret);
            return kutu.Groups[1].Value;
        }
    }
}
