using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The province-wide district rankings of the active exam (Menu_IlBazindaBasariSiralari,
    /// DesktopModules/Reports/OD/IlBazinda/ilBazindaBasariSiralari_rpt.ascx) through the running
    /// site: on the teacher's exam (İlköğretim, AnalizSinaviOrnegi) the rankings by score send no
    /// report, since it is no SBS exam, and the ranking of its course Matematik goes to the report
    /// window; on the administrator yonetici's new SBS exam of grade 8 (31) the rankings by score
    /// and by school type do, each in the order chosen.
    /// </summary>
    public class IlBazindaBasariSiralariTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=16&tabindex=18";

        [Fact]
        public void IlcelerinPuanVeDersBazindaSiralari()
        {
            SiteClient site = new SiteClient();
            string sinavID = AnalizSinaviOrnegi.Sinav(site);
            string sayfa = site.Get(Modul);
            string yanit = SiteClient.Read(site.Post(Modul, sayfa, Tikla(sayfa, "bLinkButton_PuanBazinda")));
            Assert.DoesNotContain("window.open(", yanit);

            string matematik = Regex.Match(sayfa, "<select[^>]*bDropDownList_SinavDersleri\"[^>]*>\\s*<option[^>]*value=\"([^\"]+)\">Matematik</option>").Groups[1].Value;
            Dictionary<string, string> alanlar = Tikla(sayfa, "bLinkButton_DersBazinda");
            alanlar["bDropDownList_SiralamaDersBazinda"] = "2";
            string rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, null, alanlar);
            Assert.Contains("<caption>/BelteRio.OD.Reports/IlListeleri_IlceBazindaBasariSiralari_DersBazinda_SBS_Rpt</caption>", rapor);
            Assert.Contains("<th>SinavID</th><td>" + sinavID + "</td>", rapor);
            Assert.Contains("<th>SinavDersID</th><td>" + matematik + "</td>", rapor);
            Assert.Contains("<th>Order</th><td>2</td>", rapor);

            site = new SiteClient();
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "yonetici", "admin123").StatusCode);
            sinavID = site.YeniSinav("I" + Guid.NewGuid().ToString("N").Substring(0, 8), sinavTuru: "31");
            sayfa = site.Get(Modul);
            alanlar = Tikla(sayfa, "bLinkButton_PuanBazinda");
            alanlar["bDropDownList_SiralamaPuanBazinda"] = "2";
            rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, null, alanlar);
            Assert.Contains("<caption>/BelteRio.OD.Reports/IlListeleri_IlceBazindaBasariSiralari_PuanBazinda_SBS_Rpt</caption>", rapor);
            Assert.Contains("<th>SinavID</th><td>" + sinavID + "</td>", rapor);
            Assert.Contains("<th>Order</th><td>2</td>", rapor);

            alanlar = Tikla(sayfa, "bLinkButton_OkulTurleri_PuanDerslerBazinda");
            alanlar["bDropDownList_Siralama_OkulTurleri_PuanDerslerBazinda"] = "1";
            rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, null, alanlar);
            Assert.Contains("<caption>/BelteRio.OD.Reports/IlListeleri_IlceBazindaBasariSiralari_OkulTurleri_PuanDerslerBazinda_SBS_Rpt</caption>", rapor);
            Assert.Contains("<th>Order</th><td>1</td>", rapor);
        }

        /// <summary>A click on the page's link of that ID: its postback target.</summary>
        private static Dictionary<string, string> Tikla(string sayfa, string id)
        {
            Match hedef = Regex.Match(sayfa, "__doPostBack\\(&#39;([^&]*\\$" + id + ")&#39;");
            Assert.True(hedef.Success, "the page has no link " + id);
            return new Dictionary<string, string> { { "__EVENTTARGET", hedef.Groups[1].Value } };
        }
    }
}
