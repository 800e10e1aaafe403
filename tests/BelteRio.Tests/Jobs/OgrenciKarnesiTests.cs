using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "report cards for the chosen classes" (Menu_OD_OgrenciKarnesi, DesktopModules/Reports/OD/OgrenciKarnesi.ascx
    /// with the class selector) through the running site, as the administrator yonetici on a new SBS
    /// exam (32) that three students of class 5-A take (PuanliSinavOrnegi.Ogrenciler): the card types of SBS are offered, and
    /// the outcome card of 5-A by number goes to the report window; without a class ticked the page
    /// asks for one.
    /// </summary>
    public class OgrenciKarnesiTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=16&tabindex=12";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SecilenSinifinKarneleriYazdirilir()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "yonetici", "admin123").StatusCode);
            string sinavID = site.YeniSinav("K" + Guid.NewGuid().ToString("N").Substring(0, 8), sinavTuru: "32");
            PuanliSinavOrnegi.Ogrenciler(sinavID);

            string sayfa = site.Get(Modul);
            string turler = Regex.Match(sayfa, "<select[^>]*BDropDownList_KarneTuru.*?</select>", RegexOptions.Singleline).Value;
            Assert.Contains("<option value=\"26\">OgrenciKarneTurleri_SbsKazanim</option>", turler);
            Assert.DoesNotContain("value=\"21\"", turler);

            string yanit = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBar$__Print"));
            Assert.Contains("alert('OgrenciKarnesi_SinifSecimiYapilmadiMsg')", yanit);
            Assert.DoesNotContain("window.open(", yanit);

            Dictionary<string, string> alanlar = AnalizSinaviOrnegi.Sinif(sayfa);
            alanlar["BDropDownList_KarneTuru"] = "26";
            alanlar["ddlSiralamaTuru"] = "1";
            string rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "actionBar$__Print", alanlar);
            Assert.Contains("<caption>/BelteRio.OD.Reports/SBS_SinavSonucBelgesiKazanimRpt</caption>", rapor);
            Assert.Contains("<th>SiniflarXML</th><td>" + AnalizSinaviOrnegi.SinifXml(sayfa) + "</td>", rapor);
            Assert.Contains("<th>SinavID</th><td>" + sinavID + "</td>", rapor);
            Assert.Contains("<th>SiralamaTipi</th><td>1</td>", rapor);
            Assert.Contains("<th>UserID</th><td>6b1d2f3a-6156-4c5e-8a9b-000000000003</td>", rapor);
        }
    }
}
