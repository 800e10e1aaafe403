using System.Collections.Generic;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The topic and item analyses of the active exam (Menu_OD_MaddeAnalizi,
    /// DesktopModules/Reports/OD/Konu/MaddeAnalizi.ascx with the class selector) through the running
    /// site, on the teacher's exam that the class 5-A takes (AnalizSinaviOrnegi): the general topic
    /// analysis with the exam's wrong answers per cancelled right one and the detailed item analysis,
    /// then, after switching to the class lists, the analyses of the class ticked.
    /// </summary>
    public class MaddeAnaliziTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=16&tabindex=11";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void GenelVeSinifBazindaKonuMaddeAnalizleri()
        {
            string sinavID = AnalizSinaviOrnegi.Sinav(site);
            string sayfa = site.Get(Modul);

            string rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "bButton_GenelKonuAnalizi", new Dictionary<string, string>());
            Assert.Contains("<caption>/BelteRio.OD.Reports/KonuAnalizleriRpt</caption>", rapor);
            Assert.Contains("<th>SinavID</th><td>" + sinavID + "</td>", rapor);
            Assert.Contains("<th>DogruSilenYanlisSayisi</th><td>3</td>", rapor);

            // The detailed item analysis of the general lists covers the whole exam.
            rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "bButton5", new Dictionary<string, string>());
            Assert.Contains("<caption>/BelteRio.OD.Reports/MaddeAnalizleriRpt_Detayli</caption>", rapor);
            Assert.Contains("<th>genel</th><td>1</td>", rapor);

            // The class lists: the item analysis of the class ticked, by class.
            string grup = SiteClient.FieldName(sayfa, "Listeler");
            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { grup, "bRadioButton_SinifListeleri" }, { "__EVENTTARGET", grup.Replace("Listeler", "bRadioButton_SinifListeleri") }
            }));
            rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "bButton1", AnalizSinaviOrnegi.Sinif(sayfa));
            Assert.Contains("<caption>/BelteRio.OD.Reports/MaddeAnalizleriRpt</caption>", rapor);
            Assert.Contains("<th>xml</th><td>" + AnalizSinaviOrnegi.SinifXml(sayfa) + "</td>", rapor);
            Assert.Contains("<th>genel</th><td>0</td>", rapor);

            // Each student's topics in the class.
            rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "bButton4", AnalizSinaviOrnegi.Sinif(sayfa));
            Assert.Contains("<caption>/BelteRio.OD.Reports/KonuAnalizleri_OkulOgrenciKonuRpt</caption>", rapor);
            Assert.Contains("<th>xml</th><td>" + AnalizSinaviOrnegi.SinifXml(sayfa) + "</td>", rapor);
        }
    }
}
