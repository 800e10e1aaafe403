using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The exam students and their entry cards (Menu_SinavYonetimi_OgrenciListeleri, DesktopModules/Reports/Sinav/OgrenciListeleriRpt.ascx)
    /// through the running site, as the user yerlesim with an exam of two students seated in two rooms
    /// (SinavYerleriOrnegi): both are listed; Print with none chosen gives the page's message; with
    /// both chosen the list and the entry cards hand the two exam students to the report window.
    /// </summary>
    public class OgrenciListeleriRptTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=20&tabindex=1";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void OgrenciListesiVeSinavGirisKartlariYazdirilir()
        {
            using (SinavYerleriOrnegi ornek = new SinavYerleriOrnegi(site))
            {
                string[] ogrenciler = new SinavOgrencileriBLL().FindByOkulIDSinavIDForBinaKatMekan(SinavYerleriOrnegi.OkulID, ornek.SinavID)
                    .Tables[0].Rows.Cast<DataRow>().Select(r => r["SinavOgrenciID"].ToString()).ToArray();
                string sayfa = site.Get(Modul);
                string satirlar = Satir(sayfa, "Bir" + ornek.Ek) + "," + Satir(sayfa, "Iki" + ornek.Ek);

                // Nobody chosen: the page's message.
                Assert.Contains("alert('OgrenciListeleriRpt_OgrenciListesiSecimiMsg')",
                    SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBar$__Print")));

                string rapor = SinavYerleriOrnegi.Rapor(site, site.Post(Modul, sayfa, new Dictionary<string, string> { { "grdOgrenciler", satirlar } }, "actionBar$__Print"));
                Assert.Contains("<caption>/BelteRio.SNV.Reports/SinavOgrencileriRpt</caption>", rapor);
                Ogrenciler(ogrenciler, rapor);

                rapor = SinavYerleriOrnegi.Rapor(site, site.Post(Modul, sayfa, new Dictionary<string, string> { { "grdOgrenciler", satirlar } }, "actionBar$__General"));
                Assert.Contains("<caption>/BelteRio.SNV.Reports/OgrenciKimlikKartlariRpt</caption>", rapor);
                Assert.Contains("<th>PageHeader</th><td>OgrenciListeleriRpt_SinavGirisKarti</td>", rapor);
                Ogrenciler(ogrenciler, rapor);
            }
        }

        private static void Ogrenciler(string[] ogrenciler, string rapor)
        {
            Assert.Equal(2, ogrenciler.Length);
            foreach (string ogrenci in ogrenciler)
                Assert.Contains("<ID VALUE=\"" + ogrenci + "\"", rapor);
        }

        /// <summary>The data-idx of the grid row that holds the text.</summary>
        private static string Satir(string sayfa, string metin)
        {
            Match m = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"(?:(?!</tr>).)*>" + metin + "<", RegexOptions.Singleline);
            Assert.True(m.Success, "the grid does not list " + metin);
            return m.Groups[1].Value;
        }
    }
}
