using System.Collections.Generic;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The seating-plan lists (Menu_SinavYonetimi_YerlesimPlaniListesi, DesktopModules/Reports/Sinav/YerlesimPlaniListesiRpt.ascx)
    /// through the running site, as the user yerlesim with an exam seated in two rooms (SinavYerleriOrnegi):
    /// the page shows the exam and its rooms with their students; its three prints hand the seating
    /// plan and the students' sheets (A4, landscape) of the school and the exam to the report window.
    /// </summary>
    public class YerlesimPlaniListesiRptTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=20&tabindex=6";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void YerlesimPlaniVeOgrenciCarsaflariYazdirilir()
        {
            using (SinavYerleriOrnegi ornek = new SinavYerleriOrnegi(site))
            {
                string sayfa = site.Get(Modul);
                Assert.Contains("value=\"Y" + ornek.Ek + "\"", sayfa);
                Assert.Contains("A" + ornek.Ek + " (1)<", sayfa);
                Assert.Contains("B" + ornek.Ek + " (1)<", sayfa);

                string rapor = SinavYerleriOrnegi.Rapor(site, site.Post(Modul, sayfa, new Dictionary<string, string>(), "bActionBar$__PRINT"));
                Assert.Contains("<caption>/BelteRio.SNV.Reports/YerlesimPlaniListesiRpt</caption>", rapor);
                Assert.Contains("<th>ReportHeader</th><td>YerlesimPlaniListesi_Rpt_ReportHeader\n", rapor);
                Parametreler(ornek, rapor);

                rapor = SinavYerleriOrnegi.Rapor(site, site.Post(Modul, sayfa, new Dictionary<string, string>(), "bActionBar1$__PRINT"));
                Assert.Contains("<caption>/BelteRio.SNV.Reports/YerlesimPlaniListesi_OgrenciCarsaf_A4</caption>", rapor);
                Parametreler(ornek, rapor);

                rapor = SinavYerleriOrnegi.Rapor(site, site.Post(Modul, sayfa, new Dictionary<string, string>(), "bActionBar2$__PRINT"));
                Assert.Contains("<caption>/BelteRio.SNV.Reports/YerlesimPlaniListesi_OgrenciCarsaf</caption>", rapor);
                Parametreler(ornek, rapor);
            }
        }

        private static void Parametreler(SinavYerleriOrnegi ornek, string rapor)
        {
            Assert.Contains("<th>OkulID</th><td>" + SinavYerleriOrnegi.OkulID + "</td>", rapor);
            Assert.Contains("<th>SinavID</th><td>" + ornek.SinavID + "</td>", rapor);
        }
    }
}
