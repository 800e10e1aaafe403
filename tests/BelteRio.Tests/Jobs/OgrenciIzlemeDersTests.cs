using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.OD.Business;
using BelteRio.OD.Business.Entities;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "a student's exam-success charts" (Menu_Izleme_OgrenciIzlemeDers,
    /// DesktopModules/Ogrenci/OgrenciIzlemeDers.ascx) through the running site: the seeded teacher
    /// makes two exams of class 5-A with Matematik (two questions each); the seeded student's results
    /// in them (2 right; 1 right 1 wrong) are saved as the result entry saves them. The student sees
    /// the header with number, name and T.C. number, the chart of all exams and Matematik's chart
    /// (right, wrong, blank, net and success of each exam); no SBS exam, no SBS chart. A user who is
    /// no student gets no charts.
    /// </summary>
    public class OgrenciIzlemeDersTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=19&tabindex=12";
        private const string OgrenciUserID = "c4700000-0002-4c5e-8a9b-000000000001";

        [Fact]
        public void OgrencininSinavBasarilariGrafiklerdeGorulur()
        {
            SiteClient ogretmen = new SiteClient();
            string[] sinavlar = { AnalizSinaviOrnegi.Sinav(ogretmen), AnalizSinaviOrnegi.Sinav(ogretmen) };
            List<OgrenciSonuclariBLL> sonuclar = new List<OgrenciSonuclariBLL> { Sonuc(sinavlar[0], 2, 0), Sonuc(sinavlar[1], 1, 1) };
            try
            {
                DbTransaction tx = ((BelteRio.GNL.Data.DAL)OgrenciSonuclariBLL.DAL).GetTransaction();
                using (DbConnection baglanti = tx.Connection)
                {
                    OgrenciSonuclariBLL.Save(OD_XMLConverter.MakeXmlForOgrenciSonuclari(sonuclar), tx);
                    tx.Commit();
                }

                SiteClient ogrenci = new SiteClient();
                Assert.Equal(HttpStatusCode.OK, ogrenci.SignIn(SiteClient.KurumKodu, "ogrenci", "ogretmen123").StatusCode);
                string sayfa = ogrenci.Get(Modul);
                Assert.Contains(">47 Duyuru Öğrenci (10000000478)<", WebUtility.HtmlDecode(sayfa));
                // The two exams (among the student's others): right/wrong/blank/net/success of each.
                foreach (string grafik in new[] { "KazanimAnalizleri_OgrenciSinavBasarilari", "Matematik" })
                {
                    string[][] seriler = Grafik(sayfa, grafik);
                    Assert.Equal(new[] { "Dogru", "Yanlış", "Boş", "Net", "BasariYuzde" }, seriler.Skip(1).Select(s => s[0]));
                    string[] sinavlarinDegerleri = Enumerable.Range(1, seriler[0].Length - 1).Select(i => string.Join("/", seriler.Skip(1).Select(s => s[i]))).ToArray();
                    Assert.Contains("2/0/0/2/100", sinavlarinDegerleri);
                    Assert.Contains("1/1/0/0.67/50", sinavlarinDegerleri);
                }
                Assert.DoesNotContain("KazanimAnalizleri_OgrenciSBSSinavBasarilari", sayfa);

                // The administrator is no student: no charts.
                SiteClient yonetici = new SiteClient();
                yonetici.SignIn();
                Assert.DoesNotContain("<caption>", yonetici.Get(Modul));
            }
            finally
            {
                foreach (OgrenciSonuclariBLL sonuc in sonuclar)
                    new OgrenciSonuclariBLL().Delete(sonuc.OgrenciSonucID);
            }
        }

        /// <summary>The rows of the chart (the stand-in's table) titled <paramref name="baslik"/>: the
        /// exams, then each series' name and values.</summary>
        internal static string[][] Grafik(string sayfa, string baslik)
        {
            Match grafik = Regex.Match(sayfa, "<caption>" + Regex.Escape(baslik) + "</caption>(.*?)</table>", RegexOptions.Singleline);
            Assert.True(grafik.Success, "no chart of " + baslik);
            return Regex.Matches(grafik.Groups[1].Value, "<tr>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(r => Regex.Matches(r.Groups[1].Value, "<t[hd][^>]*>(.*?)</t[hd]>", RegexOptions.Singleline).Cast<Match>()
                    .Select(h => WebUtility.HtmlDecode(h.Groups[1].Value)).ToArray()).ToArray();
        }

        /// <summary>The seeded student's result in the exam's Matematik.</summary>
        internal static OgrenciSonuclariBLL Sonuc(string sinavID, int dogru, int yanlis)
        {
            string sinavDersID = new SinavDersleriBLL().Find_BySinavID(sinavID).Tables[0].Rows[0]["SinavDersID"].ToString();
            string sinavOgrenciID = SinavOgrencileriBLL.Find(sinavID).Tables[0].Rows.Cast<DataRow>()
                .Single(r => r["UserID"].ToString() == OgrenciUserID)["SinavOgrenciID"].ToString();
            return new OgrenciSonuclariBLL(System.Guid.NewGuid().ToString(), sinavOgrenciID, sinavDersID, dogru, yanlis, 2 - dogru - yanlis, dogru - yanlis / 3m);
        }
    }
}
