using System.Collections.Generic;
using System.Net;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The search window of the programme links (Menu_KA_IliskilendirmeArama,
    /// DesktopModules/KA/IliskilendirmeArama.ascx) through the running site: a keyword and the
    /// programme trees to search go back to the opener as "keyword;left;right".
    /// </summary>
    public class IliskilendirmeAramaTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=8&tabindex=15";

        [Fact]
        public void AramaAgacSecilerekGeriVerilir()
        {
            SiteClient site = new SiteClient();
            site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
            string sayfa = site.Get(Modul);

            // No tree ticked: the page asks for one and hands nothing back.
            string cevap = OgretimProgramiOrnegi.Oku(site.Post(Modul, sayfa, new Dictionary<string, string> { { "bTxtAra", "kesir" }, { "bBtnAra", "Ara" } }));
            Assert.Contains("Lütfen aramanın yapılacağı öğretim programını seçiniz.", WebUtility.HtmlDecode(cevap));
            Assert.DoesNotContain("geriyeDon('kesir", cevap);

            cevap = OgretimProgramiOrnegi.Oku(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "bTxtAra", "kesir" }, { "bChkAgacSag", "on" }, { "bBtnAra", "Ara" }
            }));
            Assert.Contains("geriyeDon('kesir;False;True')", cevap);
        }
    }
}
