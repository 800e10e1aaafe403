using System.Collections.Generic;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Pre-filled optical forms (Menu_SinavYonetimi_OptikFormBasimi, Reports/Sinav/OptikFormBasimiRpt.ascx)
    /// through the running site, as the user yerlesim with an exam seated in two rooms (SinavYerleriOrnegi):
    /// on the classes tab the exam's class 5-A is chosen and the primary schools' form is printed with
    /// the school's name and the exam's level; on the rooms tab both rooms are chosen and the special
    /// form of the distribution is printed for the exam.
    /// </summary>
    public class OptikFormBasimiRptTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=20&tabindex=3";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SiniflarinVeSinavSalonlarininOptikFormlariYazdirilir()
        {
            using (SinavYerleriOrnegi ornek = new SinavYerleriOrnegi(site))
            {
                string sayfa = site.Get(Modul);
                string rapor = SinavYerleriOrnegi.Rapor(site, site.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { "SinifSelector$TV$cb", Kutu(sayfa, "5-A (2)") }, { "bTextBox_TopMargin", "1,5" }, { "bTextBox_LeftMargin", "0,5" },
                    { "bButton_ope120", "OptikFormBasimi_ope120" }
                }));
                Assert.Contains("<caption>/BelteRio.SNV.Reports/optik_ope120</caption>", rapor);
                Assert.Matches("<th>sinifxml</th><td><VALUES><ID SinavOkulID=\"[0-9a-f-]{36}\" SinifKodu=\"5-A\" /></VALUES></td>", rapor);
                Assert.Matches("<th>KurumAdi</th><td>[^<]+</td>", rapor);
                Assert.Contains("<th>seviye</th><td>5</td>", rapor);

                // The rooms tab: the exam's rooms of the school.
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "bTabStrip_Select", "1"));
                rapor = SinavYerleriOrnegi.Rapor(site, site.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { "SinifSelector$TV$cb", Kutu(sayfa, "A" + ornek.Ek + " (1)") + "\0" + Kutu(sayfa, "B" + ornek.Ek + " (1)") },
                    { "bButton_OzelForm1", "OptikFormBasimi_OzelForm1" }
                }));
                Assert.Contains("<caption>/BelteRio.SNV.Reports/optik_CalvirelIl_sinavDagitim</caption>", rapor);
                Assert.Contains("<th>SinavID</th><td>" + ornek.SinavID + "</td>", rapor);
                Assert.Contains("<ID SinavSinifID=\"" + ornek.MekanA + "\" /><ID SinavSinifID=\"" + ornek.MekanB + "\" />", rapor);
            }
        }

        /// <summary>
        /// On the groups tab the exam's group 1 (the seating's groups of one, SaveOgrenciGruplari) is
        /// chosen and the primary schools' form is printed with the distribution's report.
        /// </summary>
        [Fact]
        public void SinavGruplarininOptikFormlariYazdirilir()
        {
            using (SinavYerleriOrnegi ornek = new SinavYerleriOrnegi(site))
            {
                new SinavOgrencileriBLL().SaveOgrenciGruplari(ornek.SinavID, SinavYerleriOrnegi.KurumID, 1);
                string sayfa = SiteClient.Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>(), "bTabStrip_Select", "2"));
                string rapor = SinavYerleriOrnegi.Rapor(site, site.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { "SinifSelector$TV$cb", Kutu(sayfa, "Grup 1 (1)") }, { "bButton_ope120", "OptikFormBasimi_ope120" }
                }));
                Assert.Contains("<caption>/BelteRio.SNV.Reports/optik_ope120_sinavDagitim</caption>", rapor);
                Assert.Contains("<th>SinavID</th><td>" + ornek.SinavID + "</td>", rapor);
                Assert.Contains("SinavOkulID=\"" + SinavYerleriOrnegi.OkulID + "\" SinifKodu=\"Grup 1\"", rapor);
            }
        }

        /// <summary>The tree path of the checkbox of the node whose text ends with the text.</summary>
        private static string Kutu(string sayfa, string metin)
        {
            Match m = Regex.Match(sayfa, "name=\"[^\"]*SinifSelector\\$TV\\$cb\" value=\"([0-9_]+)\"[^>]*data-text=\"[^\"]*" + Regex.Escape(metin) + "\"");
            Assert.True(m.Success, "the selector does not offer " + metin);
            return m.Groups[1].Value;
        }
    }
}
