using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.OD.Business.Entities;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "check and correct the students in the uploaded files, then evaluate one file or all"
    /// (Menu_SinavYonetimi_SinavOgrenciSoruCevaplari, DesktopModules/Sinav/SinavOgrenciSoruCevaplari.ascx)
    /// as kayit on an optical exam of its own (OptikSinavOrnegi) whose school's reader file names
    /// its students by student number only: the check by student number writes the school's
    /// students Üç Öğrenci (63) and Dört Öğrenci (64) into their lines; the line of a number that
    /// matches nobody keeps its empty T.C. number, which the file's evaluation refuses; the empty
    /// booklet gets the one chosen, the line nobody matches is deleted, and the evaluation of all
    /// files stores the two students' answers and results.
    /// </summary>
    public class SinavOgrenciSoruCevaplariTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=17&tabindex=12";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void OgrenciCevaplari_DenetlenirDuzeltilirDegerlendirilir()
        {
            // The booklet wizard offers the courses of the exam's school: its school teaches Matematik
            // while the test runs (saved through the school course's business class).
            string okulDersID = new OkulDersleriBLL(string.Empty, "6b1d2f3a-6151-4c5e-8a9b-000000000001", "6b1d2f3a-5001-4c5e-8a9b-000000000001").Save();
            try
            {
                string sinavID = OptikSinavOrnegi.Sinav(site);
                const string dosyalar = "DesktopDefault.aspx?tabid=17&tabindex=11";
                string page = site.Get(dosyalar);
                site.PostFile(dosyalar, page, new Dictionary<string, string>(), Regex.Match(page, "name=\"[^\"]*SOD[^\"]*\\$([^\"$]+\\$file0)\"").Groups[1].Value,
                    "okul.txt", OptikSinavOrnegi.Dosya(
                        OptikSinavOrnegi.Satir("", "", "", "A", "0063", "CA"),
                        OptikSinavOrnegi.Satir("", "", "", "", "0064", "BD"),
                        OptikSinavOrnegi.Satir("", "", "", "A", "6399", "AA")), "actionBarSinavOptikDosyalari$__Save");

                // The file's three lines, read in the form's fields.
                page = site.Get(Modul);
                Assert.Contains(">6399<", page);

                // The check by student number: the school's students' T.C. numbers, names and genders.
                page = Post(page, "btnOgrencilerOgrenciNoControl");
                Assert.Contains(">10000006158<", page);
                Assert.Contains(">10000006159<", page);
                Assert.Matches(">6399</td>", page);

                // The file's evaluation refuses the line with no T.C. number, the third.
                string degerlendir = Regex.Match(page, "__doPostBack\\(&#39;([^&]*SOD[^&]*)&#39;").Groups[1].Value;
                page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { "__EVENTTARGET", degerlendir } }));
                Assert.Contains("SinavOptikDosyalari_TCKimlikNoBosMsg", page);
                Assert.Empty(new SinavOgrenciSoruCevaplariBLL().Find(sinavID).Tables[0].Rows);

                // The empty booklet gets booklet B; the line nobody matches is deleted.
                page = Post(page, "btnKitapcikAta", new Dictionary<string, string> { { "ddlSinavKitapciklari", "2" } });
                page = SiteClient.Read(site.RowClick(Modul, page, "grdOgrenciOptikDosya", "2"));
                page = Post(page, "actionBarEditItemFields$__Delete");
                Assert.DoesNotContain(">6399<", page);

                // All files evaluated, one at each tick of the timer, then back to the files' page.
                page = Post(page, "bLinkButton_TopluDegerlendirme");
                for (int i = 0; i < 3 && page.Contains("RadAjaxTimer1"); i++)
                    page = Post(page, "RadAjaxTimer1");
                DataRow[] cevaplar = new SinavOgrenciSoruCevaplariBLL().Find(sinavID).Tables[0].Rows.Cast<DataRow>().ToArray();
                Assert.Equal(4, cevaplar.Length);
                Assert.True(Assert.Single(SinavOptikDosyalariBLL.FindSinavOptikDosyalariBySinavID(sinavID)).IsDegerlendirildi);
            }
            finally
            {
                new OkulDersleriBLL().Delete(okulDersID);
            }
        }

        /// <summary>
        /// A reader file with a blank line between two students: the booklet chosen for the empty
        /// booklet is written into the second student's own line, the other lines kept as read.
        /// </summary>
        [Fact]
        public void BosSatirliDosyada_KitapcikKendiSatirinaYazilir()
        {
            string okulDersID = new OkulDersleriBLL(string.Empty, "6b1d2f3a-6151-4c5e-8a9b-000000000001", "6b1d2f3a-5001-4c5e-8a9b-000000000001").Save();
            try
            {
                string sinavID = OptikSinavOrnegi.Sinav(site);
                const string dosyalar = "DesktopDefault.aspx?tabid=17&tabindex=11";
                string page = site.Get(dosyalar);
                string birinci = OptikSinavOrnegi.Satir("", "", "", "A", "0063", "CA");
                site.PostFile(dosyalar, page, new Dictionary<string, string>(), Regex.Match(page, "name=\"[^\"]*SOD[^\"]*\\$([^\"$]+\\$file0)\"").Groups[1].Value,
                    "okul.txt", OptikSinavOrnegi.Dosya(birinci, "", OptikSinavOrnegi.Satir("", "", "", "", "0064", "BD")), "actionBarSinavOptikDosyalari$__Save");

                string[] satirlar = Satirlar(sinavID);
                Post(site.Get(Modul), "btnKitapcikAta", new Dictionary<string, string> { { "ddlSinavKitapciklari", "2" } });
                Assert.Equal(new[] { birinci, satirlar[1], OptikSinavOrnegi.Satir("", "", "", "B", "0064", "BD") }, Satirlar(sinavID).Take(3));
            }
            finally
            {
                new OkulDersleriBLL().Delete(okulDersID);
            }
        }

        /// <summary>
        /// A reader file's line with a T.C. number nobody has: the file's evaluation registers the
        /// student (a person, a user of the type Ogrenci named by the T.C. number, with a password
        /// of its own and not the T.C. number's, the role Öğrenci), makes it the exam's student and
        /// stores its answers.
        /// </summary>
        [Fact]
        public void KayitsizOgrenci_DegerlendirmedeKaydedilir()
        {
            string okulDersID = new OkulDersleriBLL(string.Empty, "6b1d2f3a-6151-4c5e-8a9b-000000000001", "6b1d2f3a-5001-4c5e-8a9b-000000000001").Save();
            try
            {
                string sinavID = OptikSinavOrnegi.Sinav(site);
                string tc = "9" + (DateTime.Now.Ticks % 10000000000L).ToString("D10");
                const string dosyalar = "DesktopDefault.aspx?tabid=17&tabindex=11";
                string page = site.Get(dosyalar);
                site.PostFile(dosyalar, page, new Dictionary<string, string>(), Regex.Match(page, "name=\"[^\"]*SOD[^\"]*\\$([^\"$]+\\$file0)\"").Groups[1].Value,
                    "okul.txt", OptikSinavOrnegi.Dosya(OptikSinavOrnegi.Satir(tc, "YENI OGRENCI", "K", "A", "0077", "CA")), "actionBarSinavOptikDosyalari$__Save");

                page = site.Get(Modul);
                string degerlendir = Regex.Match(page, "__doPostBack\\(&#39;([^&]*SOD[^&]*)&#39;").Groups[1].Value;
                page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { "__EVENTTARGET", degerlendir } }));
                Assert.DoesNotContain("SinavOgrenciSoruCevaplari_SaveErrorMSG", page);

                DataRow kullanici = Assert.Single(Sorgu("SELECT k.Adi, k.Soyadi, k.CinsiyetID, u.UserID, u.UserName, u.Password, u.KullaniciTurID, u.IsActive " +
                    "FROM GNL_Kisiler k JOIN Portal_Users u ON u.KisiID = k.KisiID WHERE k.TCKimlikNo = @p0", tc).Rows.Cast<DataRow>());
                Assert.Equal("YENI", kullanici["Adi"]);
                Assert.Equal("OGRENCI", kullanici["Soyadi"]);
                Assert.Equal((int)CinsiyetKodlari.Kiz, Convert.ToInt32(kullanici["CinsiyetID"]));
                Assert.Equal(tc, kullanici["UserName"]);
                Assert.Equal((int)KullaniciTuru.Ogrenci, Convert.ToInt32(kullanici["KullaniciTurID"]));
                Assert.True(Convert.ToBoolean(kullanici["IsActive"]));
                string sifre = kullanici["Password"].ToString();
                Assert.NotEqual(string.Empty, sifre);
                Assert.NotEqual(BelteRio.GNL.Business.PortalSecurity.Encrypt(tc), sifre);
                string userID = kullanici["UserID"].ToString();
                Assert.Equal((int)Roller.Ogrenci, Convert.ToInt32(Assert.Single(Sorgu("SELECT RoleID FROM Portal_UserRoles WHERE UserID = @p0", userID).Rows.Cast<DataRow>())["RoleID"]));
                DataRow sinavOgrencisi = Assert.Single(Sorgu("SELECT so.SinavOgrenciID, so.OgrenciNumarasi FROM SNV_SinavOgrencileri so " +
                    "JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID WHERE so.UserID = @p0 AND ss.SinavID = @p1", userID, sinavID).Rows.Cast<DataRow>());
                Assert.Equal(77L, Convert.ToInt64(sinavOgrencisi["OgrenciNumarasi"]));

                DataRow[] cevaplar = new SinavOgrenciSoruCevaplariBLL().Find(sinavID).Tables[0].Rows.Cast<DataRow>().ToArray();
                Assert.Equal(2, cevaplar.Length);
                Assert.All(cevaplar, c => Assert.Equal(sinavOgrencisi["SinavOgrenciID"].ToString(), c["SinavOgrenciID"].ToString()));
                Assert.True(Assert.Single(SinavOptikDosyalariBLL.FindSinavOptikDosyalariBySinavID(sinavID)).IsDegerlendirildi);
            }
            finally
            {
                new OkulDersleriBLL().Delete(okulDersID);
            }
        }

        /// <summary>
        /// A reader file sent in a zip (entry named by the school's code), its lines ending before the
        /// Matematik answers (nothing marked, the trailing blanks not written; the zip upload fills the
        /// lines up to the longest only): the file's evaluation stores the student, its two questions
        /// not answered.
        /// </summary>
        [Fact]
        public void KisaSatir_CevaplariBosDegerlendirilir()
        {
            string okulDersID = new OkulDersleriBLL(string.Empty, "6b1d2f3a-6151-4c5e-8a9b-000000000001", "6b1d2f3a-5001-4c5e-8a9b-000000000001").Save();
            try
            {
                string sinavID = OptikSinavOrnegi.Sinav(site);
                string tc = "9" + (DateTime.Now.Ticks % 10000000000L).ToString("D10");
                string satir = OptikSinavOrnegi.Satir(tc, "KISA SATIR", "E", "A", "0078", "").TrimEnd();
                Assert.Equal(37, satir.Length);
                byte[] zip;
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    using (System.IO.Compression.ZipArchive z = new System.IO.Compression.ZipArchive(ms, System.IO.Compression.ZipArchiveMode.Create, true))
                    using (System.IO.Stream giris = z.CreateEntry(OptikSinavOrnegi.KurumKodu + ".dat").Open())
                        giris.Write(OptikSinavOrnegi.Dosya(satir), 0, OptikSinavOrnegi.Dosya(satir).Length);
                    zip = ms.ToArray();
                }
                const string dosyalar = "DesktopDefault.aspx?tabid=17&tabindex=11";
                site.PostFile(dosyalar, site.Get(dosyalar), new Dictionary<string, string>(), "zipUploader$file0", "okullar.zip", zip, "btnZipUploader");

                string page = site.Get(Modul);
                string degerlendir = Regex.Match(page, "__doPostBack\\(&#39;([^&]*SOD[^&]*)&#39;").Groups[1].Value;
                page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { "__EVENTTARGET", degerlendir } }));
                Assert.DoesNotContain("SinavOgrenciSoruCevaplari_SaveErrorMSG", page);
                Assert.True(Assert.Single(SinavOptikDosyalariBLL.FindSinavOptikDosyalariBySinavID(sinavID)).IsDegerlendirildi);

                DataRow[] cevaplar = Sorgu("SELECT c.OgrenciYaniti, c.isDogru FROM SNV_SinavOgrenciSoruCevaplari c " +
                    "JOIN SNV_SinavOgrencileri so ON so.SinavOgrenciID = c.SinavOgrenciID JOIN SNV_SinavSiniflari ss ON ss.SinavSinifID = so.SinavSinifID " +
                    "JOIN Portal_Users u ON u.UserID = so.UserID JOIN GNL_Kisiler k ON k.KisiID = u.KisiID WHERE ss.SinavID = @p0 AND k.TCKimlikNo = @p1",
                    sinavID, tc).Rows.Cast<DataRow>().ToArray();
                Assert.Equal(2, cevaplar.Length);
                Assert.All(cevaplar, c => { Assert.Equal(DBNull.Value, c["OgrenciYaniti"]); Assert.Equal(DBNull.Value, c["isDogru"]); });
            }
            finally
            {
                new OkulDersleriBLL().Delete(okulDersID);
            }
        }

        /// <summary>The rows of a query of the database, its values @p0, @p1.. as parameters.</summary>
        private static DataTable Sorgu(string sql, params string[] degerler)
        {
            Microsoft.Practices.EnterpriseLibrary.Data.Database db = new BelteRio.GNL.Data.DAL().DALDatabase;
            System.Data.Common.DbCommand komut = db.GetSqlStringCommand(sql);
            for (int i = 0; i < degerler.Length; i++)
                db.AddInParameter(komut, "p" + i, DbType.String, degerler[i]);
            return db.ExecuteDataSet(komut).Tables[0];
        }

        /// <summary>The lines of the exam's one stored reader file.</summary>
        private static string[] Satirlar(string sinavID)
        {
            byte[] dosya = Assert.Single(SinavOptikDosyalariBLL.FindSinavOptikDosyalariBySinavID(sinavID)).OptikDosya;
            return System.Text.Encoding.GetEncoding("iso-8859-9").GetString(dosya).Split(new[] { "\r\n" }, StringSplitOptions.None);
        }

        private string Post(string page, string hedef, Dictionary<string, string> alanlar = null)
        {
            // A link button or a running timer posts back by its name in __doPostBack, a button by its field.
            alanlar = alanlar ?? new Dictionary<string, string>();
            Match link = Regex.Match(page, "__doPostBack\\((?:&#39;|')([^&']*\\$" + hedef + ")(?:&#39;|')");
            if (link.Success)
                alanlar["__EVENTTARGET"] = link.Groups[1].Value;
            return SiteClient.Read(site.Post(Modul, page, alanlar, link.Success ? null : hedef));
        }
    }
}
