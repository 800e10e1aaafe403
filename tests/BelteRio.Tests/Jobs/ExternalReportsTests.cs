using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "a result certificate opened from a mailed link" (DesktopModules/Reports/ExternalReports.aspx,
    /// the link that SinavPuanHesaplama mails): on the administrator yonetici's SBS exam (SBSSinavi,
    /// 18) with the students of 5-A, the link of Duyuru Öğrenci opens the report window with the
    /// student's certificate and closes itself; a link without a report type opens nothing.
    /// </summary>
    public class ExternalReportsTests
    {
        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void PostadakiLinkSonucBelgesiniAcar()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "yonetici", "admin123").StatusCode);
            string sinavID = site.YeniSinav("E" + Guid.NewGuid().ToString("N").Substring(0, 8), sinavTuru: "18");
            PuanliSinavOrnegi.Ogrenciler(sinavID);

            string link = "DesktopModules/Reports/ExternalReports.aspx?ReportType=1&SID=" + sinavID + "&UID=" + PuanliSinavOrnegi.DuyuruOgrenciUserID + "&STID=18";
            string sayfa = site.Get(link);
            Assert.Contains("window.close();", sayfa);
            Match pencere = Regex.Match(sayfa, "window.open\\('([^']+)'\\);");
            Assert.True(pencere.Success, "no report window is opened");
            string rapor = WebUtility.HtmlDecode(site.Get(pencere.Groups[1].Value.TrimStart('/')));
            Assert.Contains("<caption>/BelteRio.OD.Reports/SBS_SinavSonucBelgesi_OgrenciRpt</caption>", rapor);
            Assert.Contains("<th>SinavID</th><td>" + sinavID + "</td>", rapor);
            Assert.Contains("<th>UserID</th><td>" + PuanliSinavOrnegi.DuyuruOgrenciUserID + "</td>", rapor);

            sayfa = site.Get(Regex.Replace(link, "ReportType=1&", ""));
            Assert.DoesNotContain("window.open(", sayfa);
            Assert.DoesNotContain("window.close();", sayfa);
        }
    }
}
