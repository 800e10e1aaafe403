using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "past-exam lesson analyses by district" (Menu_Izleme_GecmisSinavAnalizleri_IlIlce,
    /// DesktopModules/Izleme/GecmisSinavAnalizleriIlIlce.ascx with the exam selector) through the
    /// running site, as the seeded administrator of the main institution: the institution's address
    /// gets its district (as KurumBilgisi saves it), the teacher ogretmen makes two exams; the page lists the
    /// districts of the institution's province, and with a district chosen and the two exams ticked
    /// both lesson reports get the district, the list type, the header and the exams.
    /// </summary>
    public class GecmisSinavAnalizleriIlIlceTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=19&tabindex=9";
        private const string KurumID = "6b1d2f3a-0001-4c5e-8a9b-000000000001";

        [Fact]
        public void SecilenIlceVeSinavlarRaporaGider()
        {
            // The institution's district (Ankara, Keçiören), saved as the institution info page saves
            // its address and contact record; the institution's own contact record is put back after.
            KurumBLL kurum = new KurumBLL();
            kurum.KurumID = KurumID;
            kurum.Get();
            string iletisimBilgiID = kurum.IletisimBilgiID;
            string adresID = new AdresBLL(string.Empty, 602, "Kızılay", "06000", "", "", "", true).Save();
            kurum.IletisimBilgiID = new IletisimBilgiBLL(string.Empty, adresID, "", "").Save();
            kurum.Save();
            try
            {
                SiteClient site = new SiteClient();
                Assert.Equal(HttpStatusCode.OK, site.SignIn().StatusCode);
                string[] sinavlar = GecmisSinavAnalizleriTests.IkiSinav();
                string sayfa = site.Get(Modul);
                // The districts of the institution's province.
                string ilceler = Regex.Match(sayfa, "IlceListeleri_IlceAdi\"[^>]*>(.*?)</select>", RegexOptions.Singleline).Groups[1].Value;
                Assert.Equal(new[] { "601 Çankaya", "602 Keçiören", "603 Yenimahalle" }, Regex.Matches(ilceler, "value=\"(\\d+)\"[^>]*>([^<]*)<").Cast<Match>()
                    .Select(m => m.Groups[1].Value + " " + WebUtility.HtmlDecode(m.Groups[2].Value)));
                // The exams in the tree's order (by date and code).
                sinavlar = sinavlar.OrderBy(s => sayfa.IndexOf("data-value=\"" + s + "\"")).ToArray();
                Dictionary<string, string> secim = new Dictionary<string, string>
                {
                    { "bDropDownList_IlceListeleri_IlceAdi", "602" },
                    { "SinavSelector$TV$cb", string.Join("\0", sinavlar.Select(s => GecmisSinavAnalizleriTests.Kutu(sayfa, "SinavSelector", "data-value=\"" + s + "\""))) }
                };
                string sinavXml = "<VALUES>" + string.Concat(sinavlar.Select(s => "<ID SinavID=\"" + s + "\" />")) + "</VALUES>";

                foreach (string[] dugme in new[] { new[] { "blinkButton_Ders", "IlceListeleri_Sinav_Dersleri" }, new[] { "blinkButton_SinavDers", "IlceListeleri_SinavDersleri_RPT" } })
                {
                    string rapor = IzlemeVerisi.Rapor(site, Modul, sayfa, dugme[0], secim);
                    Assert.Contains("<caption>/K12GARTEDOR.ZL.Reports/" + dugme[1] + "</caption>", rapor);
                    Assert.Equal("602", IzlemeVerisi.Parametre(rapor, "IlceID"));
                    Assert.Equal("1", IzlemeVerisi.Parametre(rapor, "SinavTurID"));
                    Assert.Equal("GecmisSinavAnalizleriIlIlce_DersHeader", IzlemeVerisi.Parametre(rapor, "ReportHeader"));
                    Assert.Equal(sinavXml, IzlemeVerisi.Parametre(rapor, "sinavxml"));
                }
            }
            finally
            {
                kurum.IletisimBilgiID = iletisimBilgiID;
                kurum.Save();
            }
        }
    }
}
