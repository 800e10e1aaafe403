using System.Collections.Generic;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The classes of the active exam compared (Menu_OD_KarsilastirmaliSinifSonuclari,
    /// DesktopModules/Reports/OD/KarsilastirmaliSinifSonuclari.ascx with the class selector) through
    /// the running site, on the teacher's exam that the class 5-A takes (AnalizSinaviOrnegi): the
    /// success list by test of the class ticked (on A4), the classes' course nets and the students
    /// above the threshold typed go to the report window.
    /// </summary>
    public class KarsilastirmaliSinifSonuclariTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=16&tabindex=10";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SiniflarinBasariNetVeBarajListeleri()
        {
            string sinavID = AnalizSinaviOrnegi.Sinav(site);
            string sayfa = site.Get(Modul);
            string xml = AnalizSinaviOrnegi.SinifXml(sayfa);

            string rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "bButton_TestBazindaBasariListesi", AnalizSinaviOrnegi.Sinif(sayfa));
            Assert.Contains("<caption>/BelteRio.OD.Reports/SinifAnalizleri_Genel_OkulKategoriRpt_A4</caption>", rapor);
            Assert.Contains("<th>SinavID</th><td>" + sinavID + "</td>", rapor);
            Assert.Contains("<th>xml</th><td>" + xml + "</td>", rapor);

            rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "bButton2", AnalizSinaviOrnegi.Sinif(sayfa));
            Assert.Contains("<caption>/BelteRio.OD.Reports/SinifAnalizleri_Genel_DersNetleri_OkulDersRpt</caption>", rapor);
            Assert.Contains("<th>xml</th><td>" + xml + "</td>", rapor);

            Dictionary<string, string> alanlar = AnalizSinaviOrnegi.Sinif(sayfa);
            alanlar["bTextBox_Baraj"] = "70";
            rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "bButton1", alanlar);
            Assert.Contains("<caption>/BelteRio.OD.Reports/SinifAnalizleri_Genel_BarajiGecenler_OkulKategoriRpt</caption>", rapor);
            Assert.Contains("<th>xml</th><td>" + xml + "</td>", rapor);
            Assert.Contains("<th>baraj</th><td>70</td>", rapor);
        }
    }
}
