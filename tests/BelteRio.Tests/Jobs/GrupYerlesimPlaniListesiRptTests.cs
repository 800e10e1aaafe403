using System.Collections.Generic;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The group seating plan (Menu_SinavYonetimi_GrupYerlesimPlaniListesi, Reports/Sinav/GrupYerlesimPlaniListesiRpt.ascx)
    /// through the running site, as the user yerlesim with an exam whose two students the seating put
    /// in groups of one (SinavYerleriOrnegi, SaveOgrenciGruplari): the school's groups are offered;
    /// Print with none chosen opens nothing; with both chosen it hands the exam and the groups to the
    /// report window.
    /// </summary>
    public class GrupYerlesimPlaniListesiRptTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=20&tabindex=7";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SecilenGruplarYazdirilir()
        {
            using (SinavYerleriOrnegi ornek = new SinavYerleriOrnegi(site))
            {
                new SinavOgrencileriBLL().SaveOgrenciGruplari(ornek.SinavID, SinavYerleriOrnegi.KurumID, 1);
                string sayfa = site.Get(Modul);
                string grup1 = Kutu(sayfa, "Grup 1 (1)"), grup2 = Kutu(sayfa, "Grup 2 (1)");

                // No group chosen: nothing is printed.
                Assert.DoesNotContain("window.open(", SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBar$__PRINT")));

                string rapor = SinavYerleriOrnegi.Rapor(site, site.Post(Modul, sayfa,
                    new Dictionary<string, string> { { "SinifSelector$TV$cb", grup1 + "\0" + grup2 } }, "actionBar$__PRINT"));
                Assert.Contains("<caption>/BelteRio.SNV.Reports/SinavPlanlamaGruplarRpt</caption>", rapor);
                Assert.Contains("<th>SinavID</th><td>" + ornek.SinavID + "</td>", rapor);
                Assert.Contains("SinavOkulID=\"" + SinavYerleriOrnegi.OkulID + "\" SinifKodu=\"Grup 1\"", rapor);
                Assert.Contains("SinavOkulID=\"" + SinavYerleriOrnegi.OkulID + "\" SinifKodu=\"Grup 2\"", rapor);
            }
        }

        /// <summary>The tree path of the checkbox of the node with the text.</summary>
        private static string Kutu(string sayfa, string metin)
        {
            Match m = Regex.Match(sayfa, "name=\"[^\"]*SinifSelector\\$TV\\$cb\" value=\"([0-9_]+)\"[^>]*data-text=\"" + Regex.Escape(metin) + "\"");
            Assert.True(m.Success, "the selector does not offer " + metin);
            return m.Groups[1].Value;
        }
    }
}
