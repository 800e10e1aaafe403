using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.OD.Business;
using BelteRio.OD.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "the institution's success screen" (Menu_Izleme_KazanimEkranGenel,
    /// DesktopModules/Reports/Izleme/KazanimAnalizleriEkran.ascx with Ogrenci/OgrenciIzlemeDers.ascx)
    /// through the running site, as the seeded administrator: the seeded teacher makes two exams of
    /// class 5-A with Matematik (two questions each) and the seeded student's results in them (2 right;
    /// 1 right 1 wrong) are saved as the result entry saves them. The exams' tab drills down from the
    /// school to its exams, the class, the student and the course (the school's other exams, of
    /// other tests, may be there too); the course charts' tab draws, for
    /// the school clicked, Matematik's success and ranks in each exam; the class charts' tab draws the
    /// grades' success of the school clicked and the student's charts of the student clicked. The
    /// hidden fields name the chart header's print links by the IDs they render with.
    /// </summary>
    public class KazanimAnalizleriEkranTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=19&tabindex=10";
        private const string Okul = "Belterio Deneme İlköğretim Okulu";

        [Fact]
        public void OkulSinavSinifOgrenciDersDetayiVeGrafikler()
        {
            SiteClient ogretmen = new SiteClient();
            string[] sinavlar = { AnalizSinaviOrnegi.Sinav(ogretmen), AnalizSinaviOrnegi.Sinav(ogretmen) };
            List<OgrenciSonuclariBLL> sonuclar = new List<OgrenciSonuclariBLL> { OgrenciIzlemeDersTests.Sonuc(sinavlar[0], 2, 0), OgrenciIzlemeDersTests.Sonuc(sinavlar[1], 1, 1) };
            try
            {
                DbTransaction tx = ((BelteRio.GNL.Data.DAL)OgrenciSonuclariBLL.DAL).GetTransaction();
                using (DbConnection baglanti = tx.Connection)
                {
                    OgrenciSonuclariBLL.Save(OD_XMLConverter.MakeXmlForOgrenciSonuclari(sonuclar), tx);
                    tx.Commit();
                }
                SiteClient site = new SiteClient();
                Assert.Equal(HttpStatusCode.OK, site.SignIn().StatusCode);

                // The exams: each exam of the school and its class, the student in each exam, the
                // course in each (among the school's other exams).
                string sayfa = site.Get(Modul);
                Assert.Single(IzlemeVerisi.Satirlar(sayfa, ">" + Okul + "<"));
                Assert.Equal(new[] { "100.00", "100.00" }, IzlemeVerisi.Satirlar(sayfa, sinavlar[0]).Select(h => h.Last()));
                string[] sinif = IzlemeVerisi.Satirlar(sayfa, sinavlar[1])[1];
                Assert.Equal("5-A", sinif[4]);
                Assert.Equal("50.00", sinif[6]);
                foreach (string ogrenciDersi in new[] { "2/0/2.00/100.00", "1/1/0.67/50.00" })
                {
                    Assert.Contains(ogrenciDersi, IzlemeVerisi.Satirlar(sayfa, ">Duyuru<").Select(h => string.Join("/", h.Skip(5))));
                    Assert.Contains(ogrenciDersi, IzlemeVerisi.Satirlar(sayfa, ">Matematik<").Select(h => string.Join("/", h.Skip(1))));
                }

                // The course charts: the school clicked, Matematik's success and ranks in each exam.
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "RadTabStrip1", "2"));
                sayfa = SiteClient.Read(site.RowClick(Modul, sayfa, "CK", Satir(sayfa, ">" + Okul + "<")));
                string[][] grafik = OgrenciIzlemeDersTests.Grafik(sayfa, "Matematik");
                Assert.Contains("100.00%", grafik[1]);
                Assert.Contains("50.00%", grafik[1]);
                Assert.Equal("GenelSıra", grafik[2][0]);
                Assert.All(grafik[2].Skip(1), sira => Assert.Equal("1", sira));

                // The class charts: the grades of the school clicked, the charts of the student clicked.
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "RadTabStrip1", "3"));
                string seviyeler = SiteClient.Read(site.RowClick(Modul, sayfa, "CS", Satir(sayfa, ">" + Okul + "<")));
                Assert.Equal(new[] { "", "5" }, OgrenciIzlemeDersTests.Grafik(seviyeler, "KazanimAnalizleri_SeviyeBasarilari")[0]);
                string ogrenci = SiteClient.Read(site.RowClick(Modul, sayfa, "CS", Satir(sayfa, ">Duyuru<")));
                Assert.Contains(">47 Duyuru Öğrenci (10000000478)<", WebUtility.HtmlDecode(ogrenci));
                Assert.Contains("2", OgrenciIzlemeDersTests.Grafik(ogrenci, "KazanimAnalizleri_OgrenciSinavBasarilari")[1]);
            }
            finally
            {
                foreach (OgrenciSonuclariBLL sonuc in sonuclar)
                    new OgrenciSonuclariBLL().Delete(sonuc.OgrenciSonucID);
            }
        }

        [Fact]
        public void GrafikBasligininBaglantilariGizliAlanlardaSayfadakiAdlariyla()
        {
            SiteClient site = new SiteClient();
            site.SignIn();
            string sayfa = SiteClient.Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>(), "RadTabStrip1", "2"));
            sayfa = SiteClient.Read(site.RowClick(Modul, sayfa, "CK", Satir(sayfa, ">" + Okul + "<")));

            // The prepare and print links of the chart panel's header: each hidden field holds its
            // link's ID with the naming prefix that the link's postback name carries.
            foreach (string[] alan in new[] { new[] { "hdnblinkPrepare", "blinkPrintPrepare" }, new[] { "hdnblinkPrint", "blinkPrint" } })
            {
                Match deger = Regex.Match(sayfa, "<input[^>]*id=\"[^\"]*" + alan[0] + "\"[^>]*value=\"([^\"]*)\"");
                Match ad = Regex.Match(sayfa, "__doPostBack\\(&#39;([^&]*\\$" + alan[1] + ")&#39;");
                Assert.True(deger.Success && ad.Success, "no value in " + alan[0] + " or no link " + alan[1]);
                Assert.Equal(ad.Groups[1].Value.Replace('$', '_'), deger.Groups[1].Value);
                Assert.Matches("<a[^>]* id=\"" + Regex.Escape(deger.Groups[1].Value) + "\"", sayfa);
            }
        }

        /// <summary>The index (as the grid's rows carry it) of the first row that holds <paramref name="metin"/>.</summary>
        private static string Satir(string sayfa, string metin)
        {
            Match satir = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"[^>]*>(?:(?!</tr>).)*" + Regex.Escape(metin), RegexOptions.Singleline);
            Assert.True(satir.Success, "no row holds " + metin);
            return satir.Groups[1].Value;
        }
    }
}
