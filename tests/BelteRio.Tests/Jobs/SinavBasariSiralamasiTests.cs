using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The success rankings of the active exam (Menu_OD_SinavBasariSiralamasi,
    /// DesktopModules/Reports/OD/SinavBasariSiralamasi.ascx with the class and category selectors)
    /// through the running site, on the teacher's exam with its scores calculated (PuanliSinavOrnegi,
    /// SinavPuanHesaplama): the score lists offer the exam's score types; the course list by class
    /// rank, the general list by overall rank of a category, the schools' list over past exams and
    /// the general test list go to the report window with the choices made.
    /// </summary>
    public class SinavBasariSiralamasiTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=16&tabindex=8";
        private const string Hesaplama = "DesktopDefault.aspx?tabid=17&tabindex=13";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void PuanTurlerineGoreBasariSiralamalari()
        {
            string sinavID = HesaplanmisSinav(site);
            try
            {
                string sayfa = site.Get(Modul);

                // The score types that the calculation gave the exam: Tamamı and Yetenekliliği geliştirme.
                string[] tipler = PuanliSinavOrnegi.Sorgu("SELECT t.SinavPuanTipID, p.PuanTipKodu FROM OD_SinavPuanTipleri t JOIN OD_PuanTipleri p"
                    + " ON p.PuanTipID = t.PuanTipID WHERE t.SinavID = '" + sinavID + "' ORDER BY p.PuanTipID").Rows.Cast<DataRow>()
                    .Select(r => r[1] + "=" + r[0]).ToArray();
                Assert.Equal(new[] { "TAM", "YG" }, tipler.Select(t => t.Split('=')[0]));
                foreach (string liste in new[] { "bDropDownList_PuanTuru", "bDropDownList_GenelListePuanTuru", "bDropDownList_PuanTuru2" })
                    Assert.Equal(tipler, Secenekler(sayfa, liste));
                string tam = tipler[0].Split('=')[1], yg = tipler[1].Split('=')[1];
                string xml = AnalizSinaviOrnegi.SinifXml(sayfa);

                // By course, in the order of the class ranks (2), on A4: the score type YG.
                Dictionary<string, string> alanlar = AnalizSinaviOrnegi.Sinif(sayfa);
                alanlar["bDropDownList_PuanTuru"] = yg;
                alanlar["bDropDownList_OgrenciSirasi"] = "2";
                string rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "bButton1", alanlar);
                Assert.Contains("<caption>/BelteRio.OD.Reports/BasariAnalizleri_SinifBazinda_DersOgrenciRpt_A4</caption>", rapor);
                Assert.Contains("<th>SinavID</th><td>" + sinavID + "</td>", rapor);
                Assert.Contains("<th>SinavPuanTipID</th><td>" + yg + "</td>", rapor);
                Assert.Contains("<th>PuanTipKodu</th><td>YG</td>", rapor);
                Assert.Contains("<th>xml</th><td>" + xml + "</td>", rapor);
                Assert.Contains("<th>genel</th><td>0</td>", rapor);

                // The general list in the overall rank order (3) of the category "Matematik ve fen", not on A4.
                string sira = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([0-9]+)\"[^>]*>(?:(?!</tr>).)*>Matematik ve fen<", RegexOptions.Singleline).Groups[1].Value;
                string kategori = PuanliSinavOrnegi.Sorgu("SELECT SinavKategoriID FROM SNV_SinavKategorileri WHERE SinavID = '" + sinavID
                    + "' AND BolumKategoriID = 1360201").Rows[0][0].ToString();
                alanlar = AnalizSinaviOrnegi.Sinif(sayfa);
                alanlar["bDropDownList_GenelListePuanTuru"] = tam;
                alanlar["bDropDownList_GenelListeOgrenciSirasi"] = "3";
                alanlar["chkToplamBasariA4"] = "on";
                alanlar["bGrid_Kategori"] = sira;
                rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "bButton2", alanlar);
                Assert.Contains("<caption>/BelteRio.OD.Reports/BasariAnalizleri_Puan_KategoriOgrenciGenelRpt</caption>", rapor);
                Assert.Contains("<th>SinavPuanTipID</th><td>" + tam + "</td>", rapor);
                Assert.Contains("<th>genel</th><td>2</td>", rapor);
                Assert.Contains("<th>kxml</th><td>&lt;VALUES&gt;&lt;ID SinavKategoriID=&quot;" + kategori + "&quot; /&gt;&lt;/VALUES&gt;</td>", rapor);

                // The schools over past exams: the box enables "on A4"; left unticked, the A4 report.
                string gecmis = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "BCheckBox_GecmisSinavlar", "on" } }, "BCheckBox_GecmisSinavlar"));
                Assert.DoesNotMatch("<input[^>]*BCheckBox_OkullaraGoreBasariListesiA4\"[^>]*disabled", gecmis);
                rapor = AnalizSinaviOrnegi.Rapor(site, Modul, gecmis, "bButton4", AnalizSinaviOrnegi.Sinif(gecmis));
                Assert.Contains("<caption>/BelteRio.OD.Reports/BasariAnalizleri_OkulBazindaOrtalama_Puan_GecmisSinavlar_Rpt_A4</caption>", rapor);
                Assert.Contains("<th>ReportHeader</th><td>BasariListeleri_OkulGecmisSinavlar</td>", rapor);

                // The general lists chosen: the test list is general (1).
                rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "bButton_TestBazindaBasariListesi",
                    new Dictionary<string, string> { { "Liste", "bRadioButton_GenelListeler" } });
                Assert.Contains("<caption>/BelteRio.OD.Reports/BasariAnalizleri_KategoriOgrenciRpt</caption>", rapor);
                Assert.Contains("<th>genel</th><td>1</td>", rapor);
            }
            finally
            {
                HesaplamaIptal(site);
            }
        }

        /// <summary>PuanliSinavOrnegi's exam with its scores calculated as SinavPuanHesaplama does it; returns its SinavID.</summary>
        internal static string HesaplanmisSinav(SiteClient site)
        {
            string sinavID = PuanliSinavOrnegi.Sinav(site, "BCD", "BA ");
            Assert.Contains("alert('YeniSinav_HesaplamaTamamlandi')",
                SiteClient.Read(site.Post(Hesaplama, site.Get(Hesaplama), new Dictionary<string, string>(), "actionBarHesaplama$__Save")));
            return sinavID;
        }

        /// <summary>
        /// Cancels the active exam's calculation as SinavPuanHesaplama's cancel does (its results,
        /// scores and answers go), so that the seeded students' results stay as other tests expect.
        /// </summary>
        internal static void HesaplamaIptal(SiteClient site)
        {
            string sayfa = site.Get(Hesaplama);
            site.Post(Hesaplama, sayfa, new Dictionary<string, string>
            {
                { "__EVENTTARGET", Regex.Match(sayfa, "__doPostBack\\(&#39;([^&]*\\$bLinkButton_SinavPuanHesaplama_Iptal)&#39;").Groups[1].Value }
            });
        }

        /// <summary>The options of the page's list: text=value.</summary>
        internal static string[] Secenekler(string sayfa, string liste)
        {
            return Regex.Matches(Regex.Match(sayfa, "<select[^>]*" + liste + "\"(?:(?!</select>).)*", RegexOptions.Singleline).Value,
                "<option[^>]*value=\"([^\"]*)\"[^>]*>([^<]*)</option>").Cast<Match>()
                .Select(m => System.Net.WebUtility.HtmlDecode(m.Groups[2].Value) + "=" + m.Groups[1].Value).ToArray();
        }
    }
}
