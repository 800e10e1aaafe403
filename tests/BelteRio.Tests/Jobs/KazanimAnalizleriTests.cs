using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "outcome lists for the school" (Menu_Izleme_KazanimListeleriGenel,
    /// DesktopModules/Reports/Izleme/KazanimAnalizleri.ascx with the topic tree SB/KonuSecimi.ascx and
    /// the class selector Reports/OD/SinifSelector.ascx) through the running site, as the seeded
    /// teacher: the teacher's course shows its topics (db/612_soru.sql); with two topics and their
    /// unit ticked and the class 5-A, the lists by class, by student and in general get the topics
    /// (the unit left out: it is no leaf), the school and the class as the page writes them. Without
    /// a class the lists by class ask for one.
    /// </summary>
    public class KazanimAnalizleriTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=19&tabindex=11";
        private const string OkulID = "6b1d2f3a-0002-4c5e-8a9b-000000000001";
        private const string SinifID = "6b1d2f3a-4401-4c5e-8a9b-000000000001";

        [Fact]
        public void SecilenKonularVeSinifRaporaGider()
        {
            SiteClient site = new SiteClient();
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123").StatusCode);
            string sayfa = SiteClient.Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>(), "btnOkulDersGoster"));
            Dictionary<string, string> secim = new Dictionary<string, string>
            {
                { "konuSecimi$TK$cb", string.Join("\0", Kutu(sayfa, "TK", SoruGirisi.Kesirler), Kutu(sayfa, "TK", SoruGirisi.Yuzdeler), Kutu(sayfa, "TK", "6b1d2f3a-6123-4c5e-8a9b-000000000002")) },
                { "SinifSelector$TV$cb", Kutu(sayfa, "TV", SinifID) }
            };
            const string dugumXml = "<?xml version=\"1.0\" encoding=\"utf-16\"?><IDLIST><ID VALUE=\"" + SoruGirisi.Kesirler + "\" /><ID VALUE=\"" + SoruGirisi.Yuzdeler + "\" /></IDLIST>";
            const string okulXml = "<?xml version=\"1.0\" encoding=\"utf-16\"?><IDLIST><ID VALUE=\"" + OkulID + "\" /></IDLIST>";

            foreach (string[] dugme in new[] { new[] { "BButton1", "KazanimListeleri_Sinif_Dugum_Sinav", "SINIF" }, new[] { "BButton2", "KazanimListeleri_Sinif_Ogrenci_Dugum_Sinav", "ÖĞRENCİ" } })
            {
                string rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, dugme[0], secim);
                Assert.Contains("<caption>/EVRORIO.ZL.Reports/" + dugme[1] + "</caption>", rapor);
                Assert.Equal("Belterio Deneme İlköğretim Okulu\n" + dugme[2] + " BAZINDA KAZANIM LİSTESİ", IzlemeVerisi.Parametre(rapor, "ReportHeader"));
                Assert.Equal(dugumXml, IzlemeVerisi.Parametre(rapor, "dugumXML"));
                Assert.Equal(okulXml, IzlemeVerisi.Parametre(rapor, "okulXML"));
                Assert.Equal("<VALUES><ID SinavSinifID=\"" + SinifID + "\" /></VALUES>", IzlemeVerisi.Parametre(rapor, "sinifXML"));
                Assert.Equal("2011", IzlemeVerisi.Parametre(rapor, "EgitimYiliID"));
            }

            string genel = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "BButton_KazanimListesi", secim);
            Assert.Contains("<caption>/EVRORIO.ZL.Reports/KazanimListeleri_Dugum_Sinav</caption>", genel);
            Assert.Equal(dugumXml, IzlemeVerisi.Parametre(genel, "dugumXML"));
            Assert.DoesNotContain("<th>sinifXML</th>", genel);

            // No class ticked: the page asks for one and opens no report.
            secim.Remove("SinifSelector$TV$cb");
            string cevap = SiteClient.Read(site.Post(Modul, sayfa, secim, "BButton1"));
            Assert.Contains("KazanimAnalizi_SinifDugumSecilmedi", cevap);
            Assert.DoesNotContain("window.open(", cevap);
        }

        /// <summary>The box's value (its path) of the node <paramref name="deger"/> of the tree <paramref name="agac"/>.</summary>
        private static string Kutu(string sayfa, string agac, string deger)
        {
            Match kutu = Regex.Match(sayfa, "name=\"[^\"]*\\$" + agac + "\\$cb\" value=\"([^\"]+)\" data-value=\"" + deger + "\"");
            Assert.True(kutu.Success, "the tree " + agac + " has no node " + deger);
            return kutu.Groups[1].Value;
        }
    }
}
