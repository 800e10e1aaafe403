using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "a student takes an online exam and then sees per-question statistics"
    /// (Menu_SinavYonetimi_OnlineSinav, DesktopModules/Sinav/OnlineSinav.ascx, its window
    /// DesktopModules/Sinav/OnlineSinav.aspx with SinavDersSoruSelector.ascx): the teacher's exam of
    /// class 5-A with the key B, C, D (PuanliSinavOrnegi); its student ogrenci answers the first
    /// question right, the second wrong, leaves the third and finishes; before the evaluation the
    /// page sends him back with its message, after it (SinavPuanHesaplama) he sees each question.
    /// Another student's user (uid) or exam record (soid) in the address opens none of the other's
    /// results or answers to a student; the staff, from the student page, see them.
    /// </summary>
    public class OnlineSinavTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=17&tabindex=26&sid=";

        [Fact]
        public void OgrenciOnlineSinaviCozerDegerlendirmedenSonraIstatistikleriGorur()
        {
            SiteClient ogretmen = new SiteClient();
            string sinavID = PuanliSinavOrnegi.Sinav(ogretmen, "", "BA ");
            SiteClient ogrenci = new SiteClient();
            Assert.Equal(HttpStatusCode.OK, ogrenci.SignIn(SiteClient.KurumKodu, "ogrenci", "ogretmen123").StatusCode);

            // The start button opens the exam's window on the student's booklet.
            string page = ogrenci.Get(Modul + sinavID);
            Match pencere = Regex.Match(page, "(DesktopModules/Sinav/OnlineSinav\\.aspx\\?sid=" + sinavID + ".*?)&quot;");
            Assert.True(pencere.Success, "the start button opens no exam window");
            string sinav = WebUtility.HtmlDecode(pencere.Groups[1].Value);
            page = ogrenci.Get(sinav);
            Assert.Contains("OnlineSinav_Soru 1", page);

            // B to the first question, A to the second; the third is left.
            page = SiteClient.Read(ogrenci.Post(sinav, page, new Dictionary<string, string> { { "hdnSoruSure", "20" } }, "btnBSikki"));
            Assert.Matches("class=\"B_Sikki_Blue\"", page);
            page = SiteClient.Read(ogrenci.Post(sinav, page, new Dictionary<string, string> { { "hdnSoruSure", "50" } }, "btnSoru2"));
            Assert.Contains("OnlineSinav_Soru 2", page);
            page = SiteClient.Read(ogrenci.Post(sinav, page, new Dictionary<string, string> { { "hdnSoruSure", "50" } }, "btnASikki"));
            page = SiteClient.Read(ogrenci.Post(sinav, page, new Dictionary<string, string> { { "__EVENTTARGET", "RAM" }, { "__EVENTARGUMENT", "Bitir" } }));
            Assert.Contains("radCloseWindow()", page);
            string sinavOgrenciID = PuanliSinavOrnegi.SinavOgrenciID(sinavID, PuanliSinavOrnegi.DuyuruOgrenciUserID);
            Assert.Equal(3, PuanliSinavOrnegi.Sorgu("SELECT 1 FROM SNV_SinavOgrenciSoruCevaplari WHERE SinavOgrenciID = '" + sinavOgrenciID + "'").Rows.Count);

            // Not evaluated yet: the page says so and goes back.
            Assert.Contains("alert('OnlineSinav_Degerlendirilmemis');history.back();", ogrenci.Get(Modul + sinavID));

            // Evaluated by the teacher: the student's figures and each question.
            const string hesaplama = "DesktopDefault.aspx?tabid=17&tabindex=13";
            try
            {
                Assert.Contains("alert('YeniSinav_HesaplamaTamamlandi')",
                    SiteClient.Read(ogretmen.Post(hesaplama, ogretmen.Get(hesaplama), new Dictionary<string, string>(), "actionBarHesaplama$__Save")));
                page = ogrenci.Get(Modul + sinavID);
                Assert.Matches("value=\"1\"[^>]*txtDogruCevap\"", page);
                Assert.Matches("value=\"1\"[^>]*txtYanlisCevap\"", page);
                Assert.Matches("value=\"1\"[^>]*txtBosBirakilan\"", page);
                string[] satirlar = Regex.Matches(page, "<tr[^>]*data-idx=\"[0-9]+\"[^>]*>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                    .Select(m => string.Join("|", Regex.Matches(m.Groups[1].Value, "<td[^>]*>([^<]*)</td>").Cast<Match>().Select(t => t.Groups[1].Value.Trim()))).ToArray();
                Assert.Equal(3, satirlar.Length);
                Assert.EndsWith("|1|Matematik|&nbsp;|B|B|30|", satirlar[0]);
                Assert.EndsWith("|2|Matematik|&nbsp;|C|A|0|", satirlar[1]);
                Assert.EndsWith("|3|Matematik|&nbsp;|D||0|", satirlar[2]);
                Assert.Equal(new object[] { true, false, DBNull.Value }, PuanliSinavOrnegi.Sorgu("SELECT c.isDogru FROM SNV_SinavOgrenciSoruCevaplari c"
                    + " JOIN SNV_SinavOgrencileri so ON so.SinavOgrenciID = c.SinavOgrenciID JOIN SNV_SinavKitapcikSorulari ks"
                    + " ON ks.SinavKitapcikID = so.SinavKitapcikID AND ks.SinavSoruID = c.SinavSoruID WHERE c.SinavOgrenciID = '" + sinavOgrenciID
                    + "' ORDER BY ks.Sira").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
            }
            finally
            {
                // The evaluation is cancelled as the teacher does it, so the student's other results stand alone.
                page = ogretmen.Get(hesaplama);
                ogretmen.Post(hesaplama, page, new Dictionary<string, string>
                    { { "__EVENTTARGET", Regex.Match(page, "__doPostBack\\(&#39;([^&]*\\$bLinkButton_SinavPuanHesaplama_Iptal)&#39;").Groups[1].Value } });
            }
        }

        [Fact]
        public void OgrenciBaskaOgrencininSonucunuGoremez()
        {
            SiteClient ogretmen = new SiteClient();
            string sinavID = PuanliSinavOrnegi.Sinav(ogretmen, "", "BA ");
            SiteClient ogrenci = new SiteClient();
            Assert.Equal(HttpStatusCode.OK, ogrenci.SignIn(SiteClient.KurumKodu, "ogrenci", "ogretmen123").StatusCode);
            string baskasi = Modul + sinavID + "&uid=" + PuanliSinavOrnegi.DenemeOgrenciUserID;

            const string hesaplama = "DesktopDefault.aspx?tabid=17&tabindex=13";
            try
            {
                Assert.Contains("alert('YeniSinav_HesaplamaTamamlandi')",
                    SiteClient.Read(ogretmen.Post(hesaplama, ogretmen.Get(hesaplama), new Dictionary<string, string>(), "actionBarHesaplama$__Save")));

                // The teacher, from the student's page, sees the other student's figures.
                string page = ogretmen.Get(baskasi);
                Assert.Matches("value=\"1\"[^>]*txtDogruCevap\"", page);
                Assert.Matches("value=\"10000000452\"[^>]*txtSinavaKatilan\"", page);

                // The student with the other student's id in the address gets his own exam: its
                // start button on his own record, none of the other's figures or answers.
                page = ogrenci.Get(baskasi);
                Assert.DoesNotContain("10000000452", page);
                Assert.DoesNotMatch("value=\"1\"[^>]*txtDogruCevap\"", page);
                Assert.DoesNotMatch("<tr[^>]*data-idx=", page);
                Assert.Contains("soid=" + PuanliSinavOrnegi.SinavOgrenciID(sinavID, PuanliSinavOrnegi.DuyuruOgrenciUserID), page);
            }
            finally
            {
                string page = ogretmen.Get(hesaplama);
                ogretmen.Post(hesaplama, page, new Dictionary<string, string>
                    { { "__EVENTTARGET", Regex.Match(page, "__doPostBack\\(&#39;([^&]*\\$bLinkButton_SinavPuanHesaplama_Iptal)&#39;").Groups[1].Value } });
            }
        }

        [Fact]
        public void OgrenciBaskaOgrencininSinavKaydindaCevapVeremez()
        {
            SiteClient ogretmen = new SiteClient();
            string sinavID = PuanliSinavOrnegi.Sinav(ogretmen, "", "");
            SiteClient ogrenci = new SiteClient();
            Assert.Equal(HttpStatusCode.OK, ogrenci.SignIn(SiteClient.KurumKodu, "ogrenci", "ogretmen123").StatusCode);

            // The other student has opened the exam: his record has its booklet (A), as the module gives it.
            string baskasininID = PuanliSinavOrnegi.SinavOgrenciID(sinavID, PuanliSinavOrnegi.DenemeOgrenciUserID);
            BelteRio.SNV.Business.Entities.SinavOgrencileriBLL baskasininKaydi = new BelteRio.SNV.Business.Entities.SinavOgrencileriBLL();
            baskasininKaydi.Get(baskasininID);
            baskasininKaydi.SinavKitapcikID = PuanliSinavOrnegi.Sorgu("SELECT SinavKitapcikID FROM SNV_SinavKitapciklari WHERE SinavID = '" + sinavID
                + "' AND KitapcikTurID = 1").Rows[0][0].ToString();
            baskasininKaydi.Save();

            // The window of the student's start button, with the other student's record in its address.
            Match pencere = Regex.Match(ogrenci.Get(Modul + sinavID), "(DesktopModules/Sinav/OnlineSinav\\.aspx\\?sid=" + sinavID + ".*?)&quot;");
            Assert.True(pencere.Success, "the start button opens no exam window");
            string kendi = "soid=" + PuanliSinavOrnegi.SinavOgrenciID(sinavID, PuanliSinavOrnegi.DuyuruOgrenciUserID);
            string sinav = WebUtility.HtmlDecode(pencere.Groups[1].Value);
            Assert.Contains(kendi, sinav);
            string baskasi = sinav.Replace(kendi, "soid=" + baskasininID);

            // He sees none of the other's questions; his own window's answer and finish, posted to
            // that address, write nothing on the other's record.
            Assert.DoesNotContain("OnlineSinav_Soru 1", ogrenci.Get(baskasi));
            string page = ogrenci.Get(sinav);
            Assert.Contains("OnlineSinav_Soru 1", page);
            ogrenci.Post(baskasi, page, new Dictionary<string, string> { { "hdnSoruSure", "20" } }, "btnBSikki");
            ogrenci.Post(baskasi, page, new Dictionary<string, string> { { "__EVENTTARGET", "RAM" }, { "__EVENTARGUMENT", "Bitir" } });
            Assert.Equal(0, PuanliSinavOrnegi.Sorgu("SELECT 1 FROM SNV_SinavOgrenciSoruCevaplari WHERE SinavOgrenciID = '" + baskasininID + "'").Rows.Count);
        }
    }
}
