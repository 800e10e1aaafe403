using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "the online-exam answer-time report" (Menu_OnlineSinavSoruCevapSureleri,
    /// DesktopModules/Ogrenci/OnlineSinavSoruCevapSureleri.ascx) as kayit on a new exam of its own:
    /// the report by class and over all reach the report window (the report stand-in) with the
    /// active exam, the user and the grouping.
    /// </summary>
    public class OnlineSinavSoruCevapSureleriTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=17&tabindex=36";

        [Fact]
        public void CevapSureleri_SinifVeGenelBazdaRaporlanir()
        {
            SiteClient site = new SiteClient();
            Assert.Equal(System.Net.HttpStatusCode.OK, site.SignIn(OptikSinavOrnegi.KurumKodu, OptikSinavOrnegi.Kullanici, "admin123").StatusCode);
            string sinavID = site.YeniSinav("T" + Guid.NewGuid().ToString("N").Substring(0, 10));
            string userID = new SinavlarBLL().Get(sinavID).UserID;
            foreach (KeyValuePair<string, string> dugme in new Dictionary<string, string> { { "btnSinifBazinda", "1" }, { "btnGenelBazda", "3" } })
            {
                string sonuc = SiteClient.Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>(), dugme.Key));
                Match pencere = Regex.Match(sonuc, "window.open\\('([^']+)'\\);");
                Assert.True(pencere.Success, "no report window is opened");
                string rapor = site.Get(pencere.Groups[1].Value.TrimStart('/'));
                Assert.Contains("<caption>/BelteRio.OD.Reports/OnlineSinavSoruCevaplamaSureleriRpt</caption>", rapor);
                Assert.Contains("<th>SinavID</th><td>" + sinavID + "</td>", rapor);
                Assert.Contains("<th>GrupTipi</th><td>" + dugme.Value + "</td>", rapor);
                Assert.Contains("<th>UserID</th><td>" + userID + "</td>", rapor);
            }
        }
    }
}
