using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.OD.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Jobs "calculate the active exam's scores" and "cancel them" (Menu_SinavYonetimi_SinavPuanHesaplama,
    /// DesktopModules/SinavPuanHesaplama.ascx) through the running site, as the seeded teacher on an
    /// exam of its own with three students' answers (PuanliSinavOrnegi).
    /// </summary>
    public class SinavPuanHesaplamaTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=17&tabindex=13";

        private readonly SiteClient site = new SiteClient();

        /// <summary>
        /// The calculation drops the student who did not sit and announces the results: each
        /// student's correct, wrong, blank and net (wrong / 3 off), each score (50 + 10 x (net -
        /// mean) / deviation times the multiplier of "Matematik ve fen") and ranks; once evaluated
        /// the exam cannot be calculated again.
        /// </summary>
        [Fact]
        public void PuanlarHesaplanirSinavaGirmeyenSilinirDuyuruYapilir()
        {
            string sinavID = PuanliSinavOrnegi.Sinav(site, "BCD", "BA ");
            try
            {
                string sayfa = SiteClient.Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>
                {
                    { "BCheckBox_SinavaGirmeyenler", "on" }, { "chkDuyurular", "on" }
                }, "actionBarHesaplama$__Save"));
                Assert.Contains("alert('YeniSinav_HesaplamaTamamlandi')", sayfa);
                Assert.Matches("<input[^>]*actionBarHesaplama\\$__Save[^>]*disabled", site.Get(Modul));

                string duyuru = PuanliSinavOrnegi.SinavOgrenciID(sinavID, PuanliSinavOrnegi.DuyuruOgrenciUserID);
                string deneme = PuanliSinavOrnegi.SinavOgrenciID(sinavID, PuanliSinavOrnegi.DenemeOgrenciUserID);
                Assert.Equal("3 0 0 3.0000", Sonuc(duyuru));
                Assert.Equal("1 1 1 0.6667", Sonuc(deneme));
                Assert.Empty(PuanliSinavOrnegi.Sorgu("SELECT 1 FROM SNV_SinavOgrencileri WHERE UserID = '" + PuanliSinavOrnegi.GirmeyenOgrenciUserID
                    + "' AND SinavSinifID IN (SELECT SinavSinifID FROM SNV_SinavSiniflari WHERE SinavID = '" + sinavID + "')").Rows);

                // The scores of Tamamı (3) and Yetenekliliği geliştirme (6), by the exam's parameters.
                DataRow kategori = PuanliSinavOrnegi.Sorgu("SELECT AritmetikOrtalama, StandartSapma FROM SNV_SinavKategorileri WHERE SinavID = '"
                    + sinavID + "' AND BolumKategoriID = 1360201").Rows[0];
                foreach (int puanTipi in new[] { 3, 6 })
                {
                    decimal katsayi = SinavBolumKategoriCarpimKatsayilariBLL.FindBySinavIDPuanTipID(sinavID, puanTipi).Tables[0].Rows.Cast<DataRow>()
                        .Where(r => Convert.ToInt32(r["BolumKategoriID"]) == 1360201).Select(r => (decimal)r["Katsayi"]).Single();
                    foreach (var ogrenci in new[] { new { ID = duyuru, Net = 3m, Sira = 1 }, new { ID = deneme, Net = 0.6667m, Sira = 2 } })
                    {
                        DataRow puan = PuanliSinavOrnegi.Sorgu("SELECT p.Puan, (SELECT GROUP_CONCAT(s.PuanSiralamaTipID, ':', s.Sira ORDER BY s.PuanSiralamaTipID)"
                            + " FROM OD_OgrenciPuanSiralari s WHERE s.OgrenciPuanID = p.OgrenciPuanID) AS Siralar FROM OD_OgrenciPuanlari p"
                            + " JOIN OD_SinavPuanTipleri t ON t.SinavPuanTipID = p.SinavPuanTipID"
                            + " WHERE p.SinavOgrenciID = '" + ogrenci.ID + "' AND t.PuanTipID = " + puanTipi).Rows[0];
                        decimal beklenen = (50 + 10 * (ogrenci.Net - (decimal)kategori["AritmetikOrtalama"]) / (decimal)kategori["StandartSapma"]) * katsayi;
                        Assert.InRange((decimal)puan["Puan"], beklenen - 0.001m, beklenen + 0.001m);
                        Assert.Equal(string.Format("1:{0},5:{0},7:{0}", ogrenci.Sira), puan["Siralar"].ToString());
                    }
                }

                // The announcement: to each student with results, and to the exam's school.
                DataTable duyurular = PuanliSinavOrnegi.Sorgu("SELECT d.UserID, d.SinavOkulID, d.Mesaj FROM SNV_SinavDuyurulari d"
                    + " WHERE d.Baslik = 'YeniSinav_SinavDuyurusu' AND d.Mesaj LIKE CONCAT('%', (SELECT s.SinavAciklamasi FROM SNV_Sinavlar s WHERE s.SinavID = '"
                    + sinavID + "'), '%')");
                Assert.Equal(3, duyurular.Rows.Count);
                Assert.Contains(duyurular.Rows.Cast<DataRow>(), r => r["UserID"].ToString() == PuanliSinavOrnegi.DuyuruOgrenciUserID
                    && r["Mesaj"].ToString().StartsWith("YeniSinav_SayinOgrencimiz Duyuru Öğrenci, 15.03.2012 YeniSinav_TarihindeGirmisOldugunuz Puan sınavı"));
                Assert.Contains(duyurular.Rows.Cast<DataRow>(), r => r["SinavOkulID"].ToString() != "");
            }
            finally
            {
                PuanliSinavOrnegi.Iptal(sinavID);
            }
        }

        /// <summary>
        /// Cancelling: unticking "the optical evaluation too" gets the page's warning, and the
        /// cancel then removes the results and scores but keeps the answers; calculated again and
        /// cancelled with the box ticked, the answers go too.
        /// </summary>
        [Fact]
        public void HesaplananPuanlarIptalEdilir()
        {
            string sinavID = PuanliSinavOrnegi.Sinav(site, "BCD", "BA ");
            SiteClient.Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>(), "actionBarHesaplama$__Save"));
            string duyuru = PuanliSinavOrnegi.SinavOgrenciID(sinavID, PuanliSinavOrnegi.DuyuruOgrenciUserID);
            Assert.Equal("3 0 0 3.0000", Sonuc(duyuru));

            string sayfa = Regex.Replace(site.Get(Modul), "(<input[^>]*bcheckboxOptikFormDegerlendirme\"[^>]*) checked=\"checked\"", "$1");
            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "bcheckboxOptikFormDegerlendirme"));
            Assert.Contains("alert('SinavPuanHesaplama_Iptal_Uyarisi')", sayfa);
            sayfa = SiteClient.Read(Tikla(sayfa, "bLinkButton_SinavPuanHesaplama_Iptal"));
            Assert.Contains("alert('YeniSinav_IptalSuccessMsg')", sayfa);
            Assert.Equal("0 0 6", Sayilar(sinavID));

            SiteClient.Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>(), "actionBarHesaplama$__Save"));
            Assert.Equal("1 4 6", Sayilar(sinavID));
            SiteClient.Read(Tikla(site.Get(Modul), "bLinkButton_SinavPuanHesaplama_Iptal"));
            Assert.Equal("0 0 0", Sayilar(sinavID));
        }

        /// <summary>
        /// Results by SMS (?SMS=1) to the students who sat: before the calculation the page says
        /// there are no scores; after it, the SMS of each selected student with a mobile number
        /// (Duyuru Öğrenci's, set as the account page saves it) reaches the SMS stand-in, the
        /// student without one is skipped.
        /// </summary>
        [Fact]
        public void SonuclarSmsIleGonderilir()
        {
            string sinavID = PuanliSinavOrnegi.Sinav(site, "BCD", "BA ");
            Dictionary<string, string> secim = new Dictionary<string, string> { { "grdSinavOgrencileri", "0,1" }, { "ddlMesajGondermeSecenekleri", "1" } };
            string sayfa = site.Get(Modul + "&SMS=1");
            Assert.Contains(">Deneme</td>", sayfa);
            Assert.Contains("alert('SinavPuanHesaplama_SmsPuanYokMsg')", SiteClient.Read(site.Post(Modul + "&SMS=1", sayfa, secim, "btnSmsGonder")));

            SiteClient.Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>(), "actionBarHesaplama$__Save"));
            const string kisiID = "c4700000-0001-4c5e-8a9b-000000000001";
            string numara = "0555" + new Random().Next(1000000, 9999999);
            Telefon(kisiID, numara);
            try
            {
                string klasor = SiteClient.SiteKlasoru("SmsPickupDirectory");
                string[] onceki = Directory.Exists(klasor) ? Directory.GetFiles(klasor) : new string[0];
                sayfa = SiteClient.Read(site.Post(Modul + "&SMS=1", site.Get(Modul + "&SMS=1"), secim, "btnSmsGonder"));
                Assert.Contains("alert('SMSManager_SUCCESS')", sayfa);
                string[] sms = File.ReadAllLines(Directory.GetFiles(klasor).Except(onceki).Single());
                Assert.Equal("6b1d2f3a-0001-4c5e-8a9b-000000000001\tYeniSinavSonuclari\tOgrenci", sms[0]);
                Assert.Equal(numara + "\tDuyuru Öğrenci SMSManager_Ogrenci 3/15/2012 SMSManager_Tarih IlkOgretim SMSManager_SinavSonuclari ", sms[1]);
                Assert.Equal(2, sms.Length);
            }
            finally
            {
                Telefon(kisiID, "");
                PuanliSinavOrnegi.Iptal(sinavID);
            }
        }

        /// <summary>
        /// Result links by e-mail, with the institution's mail settings: to an
        /// administrator's address one mail with the selected students' certificate links; to the
        /// students each one's own link, the student without an address skipped. An empty
        /// administrator's address sends nothing.
        /// </summary>
        [Fact]
        public void SonucBelgesiLinkleriEpostaIleGonderilir()
        {
            string sinavID = PuanliSinavOrnegi.Sinav(site, "BCD", "BA ");
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            Smtp("sinav" + ek + "@belterio.example", "smtp.belterio.example");
            try
            {
                string klasor = SiteClient.SiteKlasoru("MailPickupDirectory");
                Directory.CreateDirectory(klasor);
                string[] onceki = Directory.GetFiles(klasor);
                string sayfa = site.Get(Modul + "&SMS=1");
                Dictionary<string, string> secim = new Dictionary<string, string> { { "grdSinavOgrencileri", "0,1" } };
                Assert.DoesNotContain("alert(", SiteClient.Read(site.Post(Modul + "&SMS=1", sayfa, secim, "BButton_EmailAdmin")));
                Assert.Empty(Directory.GetFiles(klasor).Except(onceki));

                secim["bTextBox_EMailAdmin"] = "yonetim" + ek + "@belterio.example";
                Assert.Contains("alert('SinavPuanHesaplama_MSGOK')", SiteClient.Read(site.Post(Modul + "&SMS=1", sayfa, secim, "BButton_EmailAdmin")));
                secim.Remove("bTextBox_EMailAdmin");
                Assert.Contains("alert('SinavPuanHesaplama_MSGOK')", SiteClient.Read(site.Post(Modul + "&SMS=1", sayfa, secim, "BButton_EmailOgrenci")));
                string[] postalar = Directory.GetFiles(klasor).Except(onceki).Select(File.ReadAllText).ToArray();
                Assert.Equal(2, postalar.Length);
                string link = "/DesktopModules/Reports/ExternalReports.aspx?ReportType=1&SID=" + sinavID + "&UID=";
                string yonetim = postalar.Single(p => p.Contains("yonetim" + ek + "@belterio.example"));
                Assert.Contains("sinav" + ek + "@belterio.example", yonetim);
                Assert.Contains(link + PuanliSinavOrnegi.DuyuruOgrenciUserID + "&STID=136", Govde(yonetim));
                Assert.Contains(link + PuanliSinavOrnegi.DenemeOgrenciUserID + "&STID=136", Govde(yonetim));
                string ogrenci = postalar.Single(p => p.Contains("To: ogrenci@belterio.example"));
                Assert.Contains(link + PuanliSinavOrnegi.DuyuruOgrenciUserID + "&STID=136", Govde(ogrenci));
                Assert.DoesNotContain(PuanliSinavOrnegi.DenemeOgrenciUserID, Govde(ogrenci));
            }
            finally
            {
                Smtp(null, null);
            }
        }

        /// <summary>A mail's body, its quoted-printable or base64 text decoded.</summary>
        private static string Govde(string posta)
        {
            string govde = posta.Substring(posta.IndexOf("\r\n\r\n") + 4);
            if (posta.Contains("Content-Transfer-Encoding: base64"))
                return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(govde.Trim()));
            govde = Regex.Replace(govde, "=\r\n", "");
            return Regex.Replace(govde, "=([0-9A-F]{2})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
        }

        /// <summary>
        /// Sets the seeded institution's mail account and server (null: none, as seeded); its page
        /// (KurumBilgisi) cannot save this institution, which has no contact record, and a save of
        /// the whole record would change its other columns.
        /// </summary>
        private static void Smtp(string kullanici, string sunucu)
        {
            new BelteRio.GNL.Data.DAL().DALDatabase.ExecuteNonQuery(CommandType.Text, "UPDATE GNL_Kurumlar SET SmtpUserName = "
                + (kullanici == null ? "NULL" : "'" + kullanici + "'") + ", SmtpHost = " + (sunucu == null ? "NULL" : "'" + sunucu + "'")
                + " WHERE KurumID = '6b1d2f3a-0001-4c5e-8a9b-000000000001'");
        }

        /// <summary>Sets the person's mobile number as the account page (KullaniciBilgisi) saves it.</summary>
        private static void Telefon(string kisiID, string numara)
        {
            BelteRio.GNL.Data.DAL dal = new BelteRio.GNL.Data.DAL();
            System.Data.Common.DbTransaction islem = dal.GetTransaction();
            BelteRio.GNL.Business.Entities.KisilerBLL kisi = new BelteRio.GNL.Business.Entities.KisilerBLL();
            kisi.ConvertToEntity(kisi.Get(kisiID));
            kisi.CepTelefonu = numara;
            kisi.Save(islem);
            islem.Commit();
        }

        /// <summary>
        /// The parents' result documents, school by school: on the administrator yonetici's SBS
        /// exam (SBSSinavi, 18) with the three students of 5-A, each student's certificate, topic
        /// and outcome analysis are written as PDFs into the exam's folder of WordDocs, and the
        /// page sends the window back to the exam list.
        /// </summary>
        [Fact]
        public void VeliRaporlariOkulOkulHazirlanir()
        {
            Assert.Equal(System.Net.HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "yonetici", "admin123").StatusCode);
            string sinavID = site.YeniSinav("V" + Guid.NewGuid().ToString("N").Substring(0, 8), sinavTuru: "18");
            PuanliSinavOrnegi.Ogrenciler(sinavID);

            string sayfa = SiteClient.Read(Tikla(site.Get(Modul), "bLinkButton_SinavVeliRaporlariniHazirlama"));
            Assert.Contains("parent.window.location.href='", sayfa);
            string klasor = Path.Combine(Path.GetDirectoryName(SiteClient.SiteKlasoru("MailPickupDirectory")), sinavID);
            foreach (string userID in new[] { PuanliSinavOrnegi.DuyuruOgrenciUserID, PuanliSinavOrnegi.DenemeOgrenciUserID, PuanliSinavOrnegi.GirmeyenOgrenciUserID })
            {
                string sinavOgrenciID = PuanliSinavOrnegi.SinavOgrenciID(sinavID, userID);
                foreach (string dosya in new[] { userID + "__BelteRio.OD.Reports_SBS_SinavSonucBelgesi_OgrenciRpt", sinavOgrenciID + "_KonuAnalizi", sinavOgrenciID + "_KazanimAnalizi" })
                    Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(klasor, dosya + ".pdf")));
            }
            Assert.Equal(9, Directory.GetFiles(klasor).Length);
            Directory.Delete(klasor, true);
        }

        /// <summary>A click on the page's link of that ID (after its confirm).</summary>
        private System.Net.Http.HttpResponseMessage Tikla(string sayfa, string id)
        {
            string hedef = Regex.Match(sayfa, "__doPostBack\\(&#39;([^&]*\\$" + id + ")&#39;").Groups[1].Value;
            return site.Post(Modul, sayfa, new Dictionary<string, string> { { "__EVENTTARGET", hedef } });
        }

        /// <summary>The exam student's result: correct, wrong, blank and net.</summary>
        private static string Sonuc(string sinavOgrenciID)
        {
            DataRow r = PuanliSinavOrnegi.Sorgu("SELECT DogruSayisi, YanlisSayisi, BosSayisi, Net FROM OD_OgrenciSonuclari WHERE SinavOgrenciID = '"
                + sinavOgrenciID + "'").Rows[0];
            return string.Join(" ", r.ItemArray.Select(v => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>Whether the exam is evaluated, its number of scores, and of answers.</summary>
        private static string Sayilar(string sinavID)
        {
            return string.Join(" ", PuanliSinavOrnegi.Sorgu("SELECT s.isDegerlendirildi,"
                + " (SELECT COUNT(*) FROM OD_OgrenciPuanlari p JOIN OD_SinavPuanTipleri t ON t.SinavPuanTipID = p.SinavPuanTipID WHERE t.SinavID = s.SinavID),"
                + " (SELECT COUNT(*) FROM SNV_SinavOgrenciSoruCevaplari c JOIN SNV_SinavSorulari q ON q.SinavSoruID = c.SinavSoruID WHERE q.SinavID = s.SinavID)"
                + " FROM SNV_Sinavlar s WHERE s.SinavID = '" + sinavID + "'").Rows[0].ItemArray.Select(v => Convert.ToInt32(v).ToString()));
        }
    }
}
