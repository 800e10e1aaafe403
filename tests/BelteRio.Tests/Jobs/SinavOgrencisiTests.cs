using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.OD.Business;
using BelteRio.OD.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// One student's answers entered or corrected by hand (Menu_OlcmeDegerlendime_OgrenciCevapGirisi,
    /// DesktopModules/OD/SinavOgrencisi.ascx) through the running site, on the teacher's exam with its
    /// students' answers (PuanliSinavOrnegi: key B, C, D; Deneme Öğrenci answered B, A and none) and
    /// Deneme's Matematik result as its evaluation saves it, the exam given the type SinavGenel (an
    /// answer is chosen from A to D; the type the helper makes offers no choices): the student chosen in the tree is given
    /// booklet A; the course shows his right, wrong and empty counts and his answers beside the key;
    /// the second and third answers corrected to C and D and saved make the course three right.
    /// </summary>
    public class SinavOgrencisiTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=16&tabindex=1";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void OgrencininCevaplariDuzeltilirVeSonucuGosterilir()
        {
            string sinavID = PuanliSinavOrnegi.Sinav(site, "BCD", "BA ");
            try
            {
                // The exam given a type whose answers are chosen from A to D (SinavGenel), as its save keeps it.
                BelteRio.SNV.Business.Entities.SinavlarBLL sinav = new BelteRio.SNV.Business.Entities.SinavlarBLL();
                sinav.Get(sinavID);
                sinav.SinavTurID = BelteRio.SNV.Enumeration.SinavTurleri.SinavGenel;
                sinav.Save();
                string sinavOgrenciID = PuanliSinavOrnegi.SinavOgrenciID(sinavID, PuanliSinavOrnegi.DenemeOgrenciUserID);
                string sinavDersID = PuanliSinavOrnegi.Sorgu("SELECT d.SinavDersID FROM SNV_SinavKategorileri k JOIN SNV_SinavDersleri d"
                    + " ON d.SinavKategoriID = k.SinavKategoriID WHERE k.SinavID = '" + sinavID + "'").Rows[0][0].ToString();
                using (System.Data.Common.DbTransaction islem = OgrenciSonuclariBLL.DAL.GetTransaction())
                {
                    OgrenciSonuclariBLL.Save(OD_XMLConverter.MakeXmlForOgrenciSonuclari(new List<OgrenciSonuclariBLL>
                {
                    new OgrenciSonuclariBLL { OgrenciSonucID = System.Guid.NewGuid().ToString(), SinavOgrenciID = sinavOgrenciID, SinavDersID = sinavDersID,
                        DogruSayisi = 1, YanlisSayisi = 1, BosSayisi = 1, Net = 1 }
                    }), islem);
                    islem.Commit();
                }

                string sayfa = Agac(Agac(site.Get(Modul), "5-A (3)", "Expand"), "Deneme Öğrenci - 10000000452", "Click");
                Assert.Contains("<input type=\"text\" value=\"10000000452\"", sayfa);
                Assert.Equal("Matematik ve fen|Matematik|3|1|1|1|1.0000", Dersler(sayfa));

                // The booklet A saved: his answers beside its key.
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "ddlKitapcik", "1" } }, "btnKitapcikKaydet"));
                Assert.Equal("1", PuanliSinavOrnegi.Sorgu("SELECT k.KitapcikTurID FROM SNV_SinavOgrencileri so JOIN SNV_SinavKitapciklari k"
                    + " ON k.SinavKitapcikID = so.SinavKitapcikID WHERE so.SinavOgrenciID = '" + sinavOgrenciID + "'").Rows[0][0].ToString());
                Assert.Equal(new[] { "B", "A" }, Regex.Matches(sayfa, "<option value=\"([A-E])\" selected=\"selected\">").Cast<Match>().Select(m => m.Groups[1].Value));
                Assert.Matches(new Regex("<td align=\"center\">1</td><td[^>]*><select[^>]*>(?:(?!</select>).)*</select></td><td align=\"center\">B</td>", RegexOptions.Singleline), sayfa);

                // The second and third answers corrected to C and D, and saved.
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { "GRD_OC$GRD_OC_MTV$ctl02$00_0_t", "B" }, { "GRD_OC$GRD_OC_MTV$ctl03$00_1_t", "C" }, { "GRD_OC$GRD_OC_MTV$ctl04$00_2_t", "D" }
                }, "actionBarOgrenciCevaplari$__Save"));
                Assert.Contains("alert('SinavOgrencisi_KayitBasariliMsg')", sayfa);
                Assert.Equal("Matematik ve fen|Matematik|3|3|0|0|3.0000", Dersler(sayfa));
                DataRow sonuc = PuanliSinavOrnegi.Sorgu("SELECT r.DogruSayisi, r.YanlisSayisi, r.BosSayisi, (SELECT COUNT(*) FROM SNV_SinavOgrenciSoruCevaplari c"
                    + " WHERE c.SinavOgrenciID = r.SinavOgrenciID AND c.isDogru = 1) AS Dogrular FROM OD_OgrenciSonuclari r WHERE r.SinavOgrenciID = '" + sinavOgrenciID + "'").Rows[0];
                Assert.Equal("3/0/0/3", sonuc[0] + "/" + sonuc[1] + "/" + sonuc[2] + "/" + sonuc[3]);
            }
            finally
            {
                PuanliSinavOrnegi.Iptal(sinavID);
                BelteRio.SNV.Business.Entities.SinavlarBLL sinav = new BelteRio.SNV.Business.Entities.SinavlarBLL();
                sinav.Get(sinavID);
                sinav.SinavTurID = (BelteRio.SNV.Enumeration.SinavTurleri)136;
                sinav.Save();
            }
        }

        /// <summary>The course grid's row: its cells joined by |.</summary>
        private static string Dersler(string sayfa)
        {
            string tablo = Regex.Match(sayfa, "GRD_SD_GRD_SD_MTV.*?<tbody>(.*?)</tbody>", RegexOptions.Singleline).Groups[1].Value;
            return string.Join("|", Regex.Matches(tablo, "<td[^>]*>([^<]*)</td>").Cast<Match>().Select(m => m.Groups[1].Value.Trim()).Where(v => v != "" && v != "&nbsp;"));
        }

        /// <summary>Posts the student tree's Click or Expand of the node whose text begins so, as its script does.</summary>
        private string Agac(string sayfa, string dugum, string olay)
        {
            Match m = olay == "Expand"
                ? Regex.Match(sayfa, "__doPostBack\\('([^']*)','Expand:([^']*)'\\)\">\\+</a> <span[^>]*>" + Regex.Escape(dugum))
                : Regex.Match(sayfa, "RadTreeStub\\.select\\(this,'[^']*','([^']*)',[^,]*,event,'([^']*)'[^>]*>" + Regex.Escape(dugum));
            Assert.True(m.Success, "the tree has no " + olay + " for " + dugum);
            return SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "__EVENTTARGET", olay == "Expand" ? m.Groups[1].Value : m.Groups[2].Value },
                { "__EVENTARGUMENT", olay + ":" + (olay == "Expand" ? m.Groups[2].Value : m.Groups[1].Value) }
            }));
        }
    }
}
