using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The schools list (Menu_OkulSecimi, DesktopModules/Sabitler/OkulSecimi.ascx) through the running
    /// site, as the administrator: the grid lists the institution's schools with their codes; the
    /// student-count button hands the report /BelteRio.SNV.Reports/OkulOgrenciSayilari with the
    /// current teaching year to the report window (RaporGosterme, the report stand-in).
    /// </summary>
    public class OkulSecimiTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=2&tabindex=1";
        private const string KurumID = "6b1d2f3a-0001-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void OkullarListelenirOgrenciSayilariRaporuAcilir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            long kod = 900000000 + (DateTime.UtcNow.Ticks % 90000000);
            // Two schools of the institution's own, named to sort after the seeded school (the
            // login takes the first school by name).
            string okul1 = YeniOkul("Zz Okul A " + ek, kod), okul2 = YeniOkul("Zz Okul B " + ek, kod + 1);
            try
            {
                site.SignIn();
                string sayfa = site.Get(Modul);
                Assert.Matches("<tr[^>]*data-idx=\"[^\"]+\"[^>]*>\\s*<td>" + kod + "</td><td>Zz Okul A " + ek + "</td>", sayfa);
                Assert.Matches("<tr[^>]*data-idx=\"[^\"]+\"[^>]*>\\s*<td>" + (kod + 1) + "</td><td>Zz Okul B " + ek + "</td>", sayfa);

                // The student counts: the page opens the report window with the report it computed.
                string sonuc = Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBar$__Statistic"));
                Match pencere = Regex.Match(sonuc, "window.open\\('([^']+)'\\);");
                Assert.True(pencere.Success, "no report window is opened");
                string rapor = site.Get(pencere.Groups[1].Value.TrimStart('/'));
                Assert.Contains("<caption>/BelteRio.SNV.Reports/OkulOgrenciSayilari</caption>", rapor);
                Assert.Contains("<th>EgitimYiliID</th><td>2011</td>", rapor);
                Assert.Contains("<th>OgrenciSayisiSifir</th><td>0</td>", rapor);
            }
            finally
            {
                OkulBLL.DAL.Delete(okul1);
                OkulBLL.DAL.Delete(okul2);
            }
        }

        private static string YeniOkul(string okulAdi, long kod)
        {
            return new OkulBLL(string.Empty, KurumID, 1, 0, okulAdi, kod, 8, string.Empty).Save();
        }

        private static string Read(HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return SiteClient.Read(response);
        }
    }
}
