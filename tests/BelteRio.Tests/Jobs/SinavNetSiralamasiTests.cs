using System.Collections.Generic;
using System.Data;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The net lists of the active exam (Menu_OD_SinavNetSiralamasi,
    /// DesktopModules/Reports/OD/SinavNetSiralamasi.ascx with the class selector) through the running
    /// site, on the teacher's exam with its scores calculated (SinavBasariSiralamasiTests.HesaplanmisSinav):
    /// the course list offers the exam's course Matematik alone; the total-net list, the list of that
    /// course and the students' list (not on A4) of the class ticked go to the report window.
    /// </summary>
    public class SinavNetSiralamasiTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=16&tabindex=9";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void ToplamNetDersVeOgrenciNetListeleri()
        {
            string sinavID = SinavBasariSiralamasiTests.HesaplanmisSinav(site);
            try
            {
                DataRow sinav = PuanliSinavOrnegi.Sorgu("SELECT s.SinavKodu, s.SinavAciklamasi, d.SinavDersID FROM SNV_Sinavlar s"
                    + " JOIN SNV_SinavKategorileri k ON k.SinavID = s.SinavID JOIN SNV_SinavDersleri d ON d.SinavKategoriID = k.SinavKategoriID"
                    + " WHERE s.SinavID = '" + sinavID + "'").Rows[0];
                string sayfa = site.Get(Modul);
                Assert.Equal(new[] { "Matematik=" + sinav["SinavDersID"] }, SinavBasariSiralamasiTests.Secenekler(sayfa, "bDropDownList_Ders"));
                string xml = AnalizSinaviOrnegi.SinifXml(sayfa);

                string rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "bButton_ToplamNetBazinda", AnalizSinaviOrnegi.Sinif(sayfa));
                Assert.Contains("<caption>/BelteRio.OD.Reports/NetListeleri_ToplamNetSirali_A4</caption>", rapor);
                Assert.Contains("<th>SinavID</th><td>" + sinavID + "</td>", rapor);
                Assert.Contains("<th>sinifxml</th><td>" + xml + "</td>", rapor);
                Assert.Matches("<th>ReportHeader</th><td>[^<]*\n" + sinav["SinavKodu"] + "/" + sinav["SinavAciklamasi"] + "</td>", rapor);

                rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "bButton1", AnalizSinaviOrnegi.Sinif(sayfa));
                Assert.Contains("<caption>/BelteRio.OD.Reports/NetListeleri_DersSirali_A4</caption>", rapor);
                Assert.Contains("<th>SinavDersID</th><td>" + sinav["SinavDersID"] + "</td>", rapor);
                Assert.Contains("<th>sinifxml</th><td>" + xml + "</td>", rapor);

                Dictionary<string, string> alanlar = AnalizSinaviOrnegi.Sinif(sayfa);
                alanlar["chknetListesiOgrenciA4"] = "on";
                rapor = AnalizSinaviOrnegi.Rapor(site, Modul, sayfa, "bButton2", alanlar);
                Assert.Contains("<caption>/BelteRio.OD.Reports/NetListeleri_OgrenciBazinda</caption>", rapor);
                Assert.Contains("<th>sinifxml</th><td>" + xml + "</td>", rapor);
            }
            finally
            {
                SinavBasariSiralamasiTests.HesaplamaIptal(site);
            }
        }
    }
}
