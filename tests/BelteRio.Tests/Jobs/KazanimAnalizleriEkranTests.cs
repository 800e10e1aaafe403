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
    /// school to its exams, the class, the student and the course; the course charts' tab draws, for
    /// the school clicked, Matematik's success and ranks in each exam; the class charts' tab draws the
    /// grades' success of the school clicked and the student's charts of the student clicked.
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

                // The exams: the school (2 exams, 1 student, 75 %), each exam and its class, the
                // student in each exam, the course in each.
                string sayfa = site.Get(Modul);
                Assert.Equal(new[] { "2", "1", "75.00" }, Assert.Single(IzlemeVerisi.Satirlar(sayfa, ">" + Okul + "<")).Skip(3));
                Assert.Equal(new[] { "100.00", "100.00" }, IzlemeVerisi.Satirlar(sayfa, sinavlar[0]).Select(h => h.Last()));
                Assert.Equal("5-A", IzlemeVerisi.Satirlar(sayfa, sinavlar[1])[1][4]);
                Assert.Equal(new[] { "1/1/0.67/50.00", "2/0/2.00/100.00" }, IzlemeVerisi.Satirlar(sayfa, ">Duyuru<")
                    .Select(h => string.Join("/", h.Skip(5))).OrderBy(s => s));
                Assert.Equal(new[] { "1/1/0.67/50.00", "2/0/2.00/100.00" }, IzlemeVerisi.Satirlar(sayfa, ">Matematik<")
                    .Select(h => string.Join("/", h.Skip(1))).OrderBy(s => s));

                // The course charts: the school clicked, Matematik's success and ranks in each exam.
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "RadTabStrip1", "2"));
                sayfa = SiteClient.Read(site.RowClick(Modul, sayfa, "CK", Satir(sayfa, ">" + Okul + "<")));
                string[][] grafik = OgrenciIzlemeDersTests.Grafik(sayfa, "Matematik");
                Assert.Equal(new[] { "100.00%", "50.00%" }, grafik[1].Skip(1).OrderBy(s => s));
                Assert.Equal(new[] { "GenelSıra", "1", "1" }, grafik[2]);

                // The class charts: the grades of the school clicked, the charts of the student clicked.
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "RadTabStrip1", "3"));
                string sinif = SiteClient.Read(site.RowClick(Modul, sayfa, "CS", Satir(sayfa, ">" + Okul + "<")));
                Assert.Equal(new[] { "2011", "75.00%" }, OgrenciIzlemeDersTests.Grafik(sinif, "KazanimAnalizleri_SeviyeBasarilari")[1]);
                string ogrenci = SiteClient.Read(site.RowClick(Modul, sayfa, "CS", Satir(sayfa, ">Duyuru<")));
                Assert.Contains(">47 Duyuru Öğrenci (10000000478)<", WebUtility.HtmlDecode(ogrenci));
                Assert.Equal(new[] { "1", "2" }, OgrenciIzlemeDersTests.Grafik(ogrenci, "KazanimAnalizleri_OgrenciSinavBasarilari")[1].Skip(1).OrderBy(s => s));
            }
            finally
            {
                foreach (OgrenciSonuclariBLL sonuc in sonuclar)
                    new OgrenciSonuclariBLL().Delete(sonuc.OgrenciSonucID);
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
