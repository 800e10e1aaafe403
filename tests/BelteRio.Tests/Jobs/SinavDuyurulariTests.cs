using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "announce the exam" (Menu_SinavYonetimi_SinavDuyurulari, DesktopModules/Sinav/SinavDuyurulari.ascx)
    /// through the running site, as the seeded teacher with the active exam SNVLRM1 (db/43_sinavlarim.sql):
    /// pick the student-specific type, pick the exam's student (db/47_duyuru.sql), type the message,
    /// Duyur (no e-mail); the announcement is stored for the student and shows on the student's home page.
    /// </summary>
    public class SinavDuyurulariTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=17&tabindex=14";
        private const string SinavID = "c4300000-0001-4c5e-8a9b-000000000001";
        private const string OgrenciUserID = "c4700000-0002-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void OgrenciyeOzelDuyuru_KaydedilirVeOgrencininAnaSayfasindaGorunur()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123").StatusCode);
            site.Get("Main.aspx");
            string sayfa = site.Get(Modul);
            Assert.Contains("value=\"" + SinavID + "\"", sayfa);

            // The student-specific type (SinavDuyuruTurleri.OgrenciyeOzelDuyuru) lists the exam's students.
            string liste = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "ddlDuyuruTuru", "4" } }, "ddlDuyuruTuru"));
            Match satir = Regex.Match(liste, "<tr[^>]*data-idx=\"([^\"]+)\"(?:(?!</tr>).)*" + OgrenciUserID, RegexOptions.Singleline);
            Assert.True(satir.Success, "the grid does not list the exam's student");
            Assert.Contains("veli@belterio.example", satir.Value);

            string anahtar = Guid.NewGuid().ToString("N");
            string mesaj = "Sayın {0}, " + anahtar + " {2} sınavı {1} tarihindedir.";
            string sonuc = SiteClient.Read(site.Post(Modul, liste, new Dictionary<string, string>
            {
                { "GRD_OGR", satir.Groups[1].Value }, { "txtMesaj", mesaj }
            }, "actionBar$__Save"));
            Assert.Contains("alert('SinavDuyurulari_DuyuruYapildi')", sonuc);

            DataRow duyuru = new SinavDuyurulariBLL().Find(OgrenciUserID).Tables[0].Rows.Cast<DataRow>()
                .SingleOrDefault(r => r["Mesaj"].ToString().Contains(anahtar));
            Assert.NotNull(duyuru);
            Assert.StartsWith("Sayın Duyuru Öğrenci, " + anahtar + " SNVLRM1(Sınavlarım deneme sınavı) sınavı ", duyuru["Mesaj"].ToString());
            Assert.Equal(4, Convert.ToInt32(duyuru["SinavDuyuruTuruID"]));

            // The student signs in: the home page's announcements list it.
            SiteClient ogrenci = new SiteClient();
            Assert.Equal(HttpStatusCode.OK, ogrenci.SignIn(SiteClient.KurumKodu, "ogrenci", "ogretmen123").StatusCode);
            Assert.Contains("value=\"" + duyuru["SinavDuyuruID"] + "\"", ogrenci.Get("DesktopDefault.aspx"));
        }

        /// <summary>A typed message with a lone brace: the page says the announcement failed, nothing is stored.</summary>
        [Fact]
        public void OgrenciyeOzelDuyuru_TekParantezliMesajHataMesajiVerir()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123").StatusCode);
            site.Get("Main.aspx");
            string liste = SiteClient.Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string> { { "ddlDuyuruTuru", "4" } }, "ddlDuyuruTuru"));
            Match satir = Regex.Match(liste, "<tr[^>]*data-idx=\"([^\"]+)\"(?:(?!</tr>).)*" + OgrenciUserID, RegexOptions.Singleline);
            Assert.True(satir.Success, "the grid does not list the exam's student");

            string anahtar = Guid.NewGuid().ToString("N");
            string sonuc = SiteClient.Read(site.Post(Modul, liste, new Dictionary<string, string>
            {
                { "GRD_OGR", satir.Groups[1].Value }, { "txtMesaj", "Sayın {0, " + anahtar }
            }, "actionBar$__Save"));
            Assert.Contains("alert('SinavDuyurulari_DuyuruSirasindaHataOlustu')", sonuc);
            Assert.DoesNotContain(new SinavDuyurulariBLL().Find(OgrenciUserID).Tables[0].Rows.Cast<DataRow>(), r => r["Mesaj"].ToString().Contains(anahtar));
        }
    }
}
