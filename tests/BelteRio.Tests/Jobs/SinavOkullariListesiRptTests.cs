using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The schools taking part (Menu_SinavYonetimi_SinavOkullariListesi, DesktopModules/Reports/Sinav/SinavOkullariListesiRpt.ascx)
    /// through the running site, as the main institution's user merkez (db/615_sinavkurumlari.sql) with
    /// a new exam in which the schools of Şube Bir and Şube İki take part (SinavKurumlari): the page
    /// shows the exam and lists both schools (after its own); Print hands the exam and the institution to the report
    /// window.
    /// </summary>
    public class SinavOkullariListesiRptTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=20&tabindex=4";
        private const string Kurumlar = "DesktopDefault.aspx?tabid=17&tabindex=5";
        private const string MerkezKurumID = "6b1d2f3a-6150-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SinavaKatilanOkullarListelenirVeYazdirilir()
        {
            site.SignIn("615000", "merkez", "admin123");
            string kod = "K" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string sinavID = site.YeniSinav(kod);
            string sayfa = site.Get(Kurumlar);
            site.Post(Kurumlar, sayfa, new Dictionary<string, string> { { Kutu(sayfa, "Şube Bir Okulu"), "on" }, { Kutu(sayfa, "Şube İki Okulu"), "on" } }, "__Save");

            sayfa = site.Get(Modul);
            Assert.Contains("value=\"Deneme sınavı " + kod + "\"", sayfa);
            Assert.Matches("<td[^>]*>[0-9]</td><td[^>]*>Şube Bir Okulu</td>\\s*</tr><tr>\\s*<td[^>]*>[0-9]</td><td[^>]*>Şube İki Okulu</td>", sayfa);

            string rapor = SinavYerleriOrnegi.Rapor(site, site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBar$__Printer"));
            Assert.Contains("<caption>/BelteRio.SNV.Reports/SinavOkullariRpt</caption>", rapor);
            Assert.Contains("<th>SinavID</th><td>" + sinavID + "</td>", rapor);
            Assert.Contains("<th>KurumID</th><td>" + MerkezKurumID + "</td>", rapor);
        }

        /// <summary>The posted name of the institutions grid's checkbox in the row of the school.</summary>
        private static string Kutu(string sayfa, string okul)
        {
            Match m = Regex.Match(sayfa, "name=\"([^\"]*chkSec)\"(?:(?!</tr>).)*" + okul, RegexOptions.Singleline);
            Assert.True(m.Success, "the institutions grid does not list " + okul);
            return m.Groups[1].Value;
        }
    }
}
