using System.Net;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A student's guidance report (Menu_Yonlendirme_OgrenciYonlendirme,
    /// DesktopModules/Yonlendirme/OgrenciYonlendirme.ascx) through the running site: the seeded student
    /// (db/47_duyuru.sql) sees the share of right answers of the exam of db/624_ogrenciyonlendirme.sql
    /// per course, year, topic and outcome; a user who is no student sees the report of his own, which
    /// holds no answers.
    /// </summary>
    public class OgrenciYonlendirmeTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=7&tabindex=0";

        [Fact]
        public void OgrenciYonlendirme_DersYilKonuVeKazanimBasarilariGosterilir()
        {
            SiteClient ogrenci = new SiteClient();
            Assert.Equal(HttpStatusCode.OK, ogrenci.SignIn(SiteClient.KurumKodu, "ogrenci", "ogretmen123").StatusCode);
            ogrenci.Get("Main.aspx");
            string sayfa = ogrenci.Get(Modul);
            Assert.Contains("10000000478 - Duyuru Öğrenci", sayfa);
            Assert.Contains(">Matematik</td><td>75.00<", sayfa);
            Assert.Contains(">2011-2012</td><td>75.00<", sayfa);
            Assert.Contains(">Sayılar</td><td>75.00<", sayfa);
            Assert.Contains(">Kesirleri karşılaştırır.</td><td>50.00<", sayfa);
            Assert.Contains(">Ondalık gösterimleri okur.</td><td>100.00<", sayfa);

            SiteClient yonetici = new SiteClient();
            Assert.Equal(HttpStatusCode.OK, yonetici.SignIn().StatusCode);
            yonetici.Get("Main.aspx");
            sayfa = yonetici.Get(Modul);
            Assert.Contains("bGrid_NoMasterRecordsText", sayfa);
            Assert.DoesNotContain(">Matematik<", sayfa);
        }
    }
}
