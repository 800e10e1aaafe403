using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.OD.Business;
using BelteRio.OD.Business.Entities;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A student's success chart per course (Menu_Izleme_KisiselDersIstatistik,
    /// DesktopModules/Izleme/KisiselDersIstatistik.ascx) through the running site: the seeded teacher
    /// makes two exams of class 5-A with Matematik (two questions each); the seeded student's results
    /// in them (2 right; 1 right 1 wrong) are saved as the result entry saves them; the student's chart
    /// of all courses shows Matematik at 75 %, and Matematik's chart each exam's right and wrong
    /// answers with the mean of right answers.
    /// </summary>
    public class KisiselDersIstatistikTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=1&tabindex=7";
        private const string OgrenciUserID = "c4700000-0002-4c5e-8a9b-000000000001";

        [Fact]
        public void IkiSinavinSonuclariDersGrafigindeGorulur()
        {
            SiteClient ogretmen = new SiteClient();
            string[] sinavlar = { AnalizSinaviOrnegi.Sinav(ogretmen), AnalizSinaviOrnegi.Sinav(ogretmen) };
            List<OgrenciSonuclariBLL> sonuclar = new List<OgrenciSonuclariBLL>
            {
                Sonuc(sinavlar[0], 2, 0), Sonuc(sinavlar[1], 1, 1)
            };
            try
            {
                DbTransaction tx = ((BelteRio.GNL.Data.DAL)OgrenciSonuclariBLL.DAL).GetTransaction();
                using (DbConnection baglanti = tx.Connection)
                {
                    OgrenciSonuclariBLL.Save(OD_XMLConverter.MakeXmlForOgrenciSonuclari(sonuclar), tx);
                    tx.Commit();
                }

                SiteClient ogrenci = new SiteClient();
                ogrenci.SignIn(SiteClient.KurumKodu, "ogrenci", "ogretmen123");
                string sayfa = ogrenci.Get(Modul);
                Assert.Contains("<option value=\"" + OgretimProgramiOrnegi.Matematik + "\">Matematik</option>", sayfa);
                Assert.Contains("<caption>KisiselDersIstatistik_TumDersler</caption><tr><th></th><th>Matem</th></tr>", sayfa);
                Assert.Contains(">KisiselDersIstatistik_OrtYuzde</th><td>75</td></tr>", sayfa);

                sayfa = SiteClient.Read(ogrenci.Post(Modul, sayfa, new Dictionary<string, string> { { "ddlRaporlar", OgretimProgramiOrnegi.Matematik } }, "ddlRaporlar"));
                // The two exams (of one date, in code order): right and wrong answers of each.
                Assert.Equal(new[] { "1/1", "2/0" }, Seri(sayfa, "Dogru").Zip(Seri(sayfa, "Yanlis"), (d, y) => d + "/" + y).OrderBy(s => s));
                Assert.Equal(new[] { "1.5", "1.5" }, Seri(sayfa, "GenelOrt"));
            }
            finally
            {
                foreach (OgrenciSonuclariBLL sonuc in sonuclar)
                    new OgrenciSonuclariBLL().Delete(sonuc.OgrenciSonucID);
            }
        }

        /// <summary>The values of the chart's series (its row of the chart stand-in's table).</summary>
        private static string[] Seri(string sayfa, string seri)
        {
            Match satir = Regex.Match(sayfa, ">KisiselDersIstatistik_" + seri + "</th>((?:<td>[^<]*</td>)*)</tr>");
            Assert.True(satir.Success, "the chart has no series " + seri);
            return Regex.Matches(satir.Groups[1].Value, "<td>([^<]*)</td>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        /// <summary>The seeded student's result in the exam's Matematik.</summary>
        private static OgrenciSonuclariBLL Sonuc(string sinavID, int dogru, int yanlis)
        {
            string sinavDersID = new SinavDersleriBLL().Find_BySinavID(sinavID).Tables[0].Rows[0]["SinavDersID"].ToString();
            string sinavOgrenciID = SinavOgrencileriBLL.Find(sinavID).Tables[0].Rows.Cast<DataRow>()
                .Single(r => r["UserID"].ToString() == OgrenciUserID)["SinavOgrenciID"].ToString();
            return new OgrenciSonuclariBLL(System.Guid.NewGuid().ToString(), sinavOgrenciID, sinavDersID, dogru, yanlis, 2 - dogru - yanlis, dogru - yanlis / 3m);
        }
    }
}
