using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The exam staff list and ID cards (Menu_SinavYonetimi_GorevlilerListesi, DesktopModules/Reports/Sinav/GorevlilerListesiRpt.ascx)
    /// through the running site, as the user yerlesim with an exam seated in two rooms (SinavYerleriOrnegi)
    /// whose room A has the proctors gorevli and hesap (as the seating saves them): both are listed with
    /// the room; Print with none ticked gives the page's message; with both ticked the list and the ID
    /// cards hand their rows and the exam to the report window.
    /// </summary>
    public class GorevlilerListesiRptTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=20&tabindex=5";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void GorevliListesiVeKimlikKartlariYazdirilir()
        {
            using (SinavYerleriOrnegi ornek = new SinavYerleriOrnegi(site))
            {
                MekanSorumlulariBLL.DAL.saveXML(ornek.SinavID, ornek.MekanA,
                    "<Gorevli><GorevliID UserID=\"6b1d2f3a-6156-4c5e-8a9b-000000000006\" /><GorevliID UserID=\"c4200000-0002-4c5e-8a9b-000000000001\" /></Gorevli>");
                string[] sorumlular = BinaSorumlulariBLL.DAL.Find_BySinavIDKurumID_Rpt(ornek.SinavID, SinavYerleriOrnegi.KurumID).Tables[0].Rows
                    .Cast<DataRow>().Select(r => r["SinavSorumluID"].ToString()).ToArray();
                Assert.Equal(2, sorumlular.Length);

                string sayfa = site.Get(Modul);
                string gorevli = Kutu(sayfa, "Görevli", ornek.Ek), hesap = Kutu(sayfa, "Hesap", ornek.Ek);

                // None ticked: the page's message.
                Assert.Contains("alert('GorevlilerListesiRpt_GorevliListesiSecimiMsg')",
                    SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBar$__PRINT")));

                Dictionary<string, string> secim = new Dictionary<string, string> { { gorevli, "on" }, { hesap, "on" } };
                string rapor = SinavYerleriOrnegi.Rapor(site, site.Post(Modul, sayfa, secim, "actionBar$__PRINT"));
                Assert.Contains("<caption>/BelteRio.SNV.Reports/SinavGorevlileriRpt</caption>", rapor);
                Parametreler(ornek, sorumlular, rapor);

                rapor = SinavYerleriOrnegi.Rapor(site, site.Post(Modul, sayfa, secim, "actionBar$__SPECIAL1"));
                Assert.Contains("<caption>/BelteRio.SNV.Reports/SinavGorevliKartlariRpt</caption>", rapor);
                Parametreler(ornek, sorumlular, rapor);
            }
        }

        private static void Parametreler(SinavYerleriOrnegi ornek, string[] sorumlular, string rapor)
        {
            Assert.Contains("<th>SinavID</th><td>" + ornek.SinavID + "</td>", rapor);
            foreach (string sorumlu in sorumlular)
                Assert.Contains("<ID VALUE=\"" + sorumlu + "\"", rapor);
        }

        /// <summary>The posted name of the checkbox of the row of the person, who sits in room A.</summary>
        private static string Kutu(string sayfa, string adi, string ek)
        {
            Match m = Regex.Match(sayfa, "<tr[^>]*>(?:(?!</tr>).)*name=\"([^\"]*chkSec)\"(?:(?!</tr>).)*>" + adi + "<(?:(?!</tr>).)*/ A" + ek + "<",
                RegexOptions.Singleline);
            Assert.True(m.Success, "the grid does not list " + adi);
            return m.Groups[1].Value;
        }
    }
}
