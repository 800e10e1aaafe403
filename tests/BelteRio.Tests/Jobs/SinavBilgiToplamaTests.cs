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
    /// Job "register exam students by hand" (Menu_SinavYonetimi_SinavBilgiToplama,
    /// DesktopModules/Sinav/SinavBilgiToplama.ascx with its panels) through the running site, as
    /// the main institution's user kayit (db/615_sinavogrencileri.sql) with a new exam of its own:
    /// take the school's student Üç Öğrenci from class 5-A, register a new person in class 5-B (a
    /// T.C. number of a student of the school is refused), find him, delete Üç Öğrenci from the
    /// list; in a second exam, take the new person from those who sat an exam before.
    /// </summary>
    public class SinavBilgiToplamaTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=17&tabindex=7";
        private const string Agac = "SinavOgrencileri$bTreeView_SinavOgrencileri";
        private const string UcOgrenciUserID = "6b1d2f3a-6156-4c5e-8a9b-000000000012";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SinavOgrencileriElleKaydedilirAranirSilinir()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn("615000", "kayit", "admin123").StatusCode);
            string sinavID = site.YeniSinav("O" + Guid.NewGuid().ToString("N").Substring(0, 8));

            // From the school's students: class 5-A of the exam's school is offered; take Üç Öğrenci.
            string sayfa = site.Get(Modul);
            sayfa = Post(sayfa, new Dictionary<string, string> { { "sistemdekiOgrencilerdenAktarma$GRD_OGR", Satir(sayfa, "Üç") } },
                "sistemdekiOgrencilerdenAktarma$actionBar$__SaveAs");
            Assert.Contains("alert('SistemdekiOgrencilerdenAktarma_KayitTamam')", sayfa);
            Assert.Equal("5-A", Ogrenciler(sinavID)[UcOgrenciUserID]);

            // A new registration with the T.C. number of the school's student Dört Öğrenci is refused.
            sayfa = Post(sayfa, new Dictionary<string, string> { { "ddlOgrBilgiGirisTuru", "3" } }, "ddlOgrBilgiGirisTuru");
            string tc = "3" + (DateTime.Now.Ticks % 10000000000).ToString("D10");
            Dictionary<string, string> kayit = new Dictionary<string, string>
            {
                { "txtAdi", "Yeni" }, { "txtSoyadi", "Aday" + tc }, { "txtTCKimlikNo", "10000006159" }, { "BTextBox_SinavSinifi", "5-B" },
                { "txtKullaniciAdi", "aday" + tc }, { "txtSifre", "aday123" }, { "dtpKayitTarihi", "2012-03-01" }, { "ddlCinsiyeti", "1" }
            };
            string red = Post(sayfa, kayit, "sinavYeniKayit$actionBar$__Save");
            Assert.Contains("alert('SinavYeniKayit_SinavOgrencisiKurumdaKayitli')", red);
            Assert.Single(Ogrenciler(sinavID));

            // With a number of its own the person is registered in class 5-B.
            kayit["txtTCKimlikNo"] = tc;
            sayfa = Post(sayfa, kayit, "sinavYeniKayit$actionBar$__Save");
            string adayUserID = Ogrenciler(sinavID).Single(o => o.Value == "5-B").Key;
            Assert.Matches("(?s)Merkez Deneme Okulu \\(2\\).*5-A \\(1\\).*5-B \\(1\\)", sayfa);

            // The search finds him by name.
            string arama = Post(sayfa, new Dictionary<string, string>
            {
                { "SinavOgrencileri$bTextBox_OgrendiAdi", "Aday" + tc }, { "SinavOgrencileri$bButton_Search", "SinavOgrencileri_Ara" }
            });
            Assert.Contains(">5-B-Yeni Aday" + tc + "<", arama);

            // Üç Öğrenci is deleted from the list: open class 5-A, select him, delete.
            sayfa = Post(sayfa, new Dictionary<string, string> { { "__EVENTTARGET", AgacAdi(sayfa) }, { "__EVENTARGUMENT", "Expand:0_0" } });
            Assert.Contains(">Üç Öğrenci - 10000006158<", sayfa);
            Post(sayfa, new Dictionary<string, string> { { Agac + "$sel", "0_0_0" } }, "SinavOgrencileri$bActionBar$__Custom");
            Assert.Equal(new[] { adayUserID }, Ogrenciler(sinavID).Keys);

            // In a second exam, the new person is among those who sat an exam before.
            string ikinciSinavID = site.YeniSinav("O" + Guid.NewGuid().ToString("N").Substring(0, 8));
            sayfa = Post(site.Get(Modul), new Dictionary<string, string> { { "ddlOgrBilgiGirisTuru", "2" } }, "ddlOgrBilgiGirisTuru");
            Post(sayfa, new Dictionary<string, string> { { "sinavDahaOnceSinavaGirmisOgrenciler$GRD_OGR", Satir(sayfa, tc) } },
                "sinavDahaOnceSinavaGirmisOgrenciler$actionBar$__Save");
            Assert.Equal(new[] { adayUserID }, Ogrenciler(ikinciSinavID).Keys);
        }

        private string Post(string sayfa, Dictionary<string, string> alanlar, string hedef = null)
        {
            return SiteClient.Read(site.Post(Modul, sayfa, alanlar, hedef));
        }

        /// <summary>The data-idx of the grid row that holds the text.</summary>
        private static string Satir(string sayfa, string metin)
        {
            Match m = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"(?:(?!</tr>).)*>" + metin + "<", RegexOptions.Singleline);
            Assert.True(m.Success, "the grid does not list " + metin);
            return m.Groups[1].Value;
        }

        /// <summary>The posted name of the students' tree (it posts back by name, as its links do).</summary>
        private static string AgacAdi(string sayfa)
        {
            return SiteClient.FieldName(sayfa, Agac + "$sel").Replace("$sel", "");
        }

        /// <summary>The exam's students (UserID) with their exam class.</summary>
        private static Dictionary<string, string> Ogrenciler(string sinavID)
        {
            return SinavOgrencileriBLL.Find(sinavID).Tables[0].Rows.Cast<DataRow>()
                .ToDictionary(r => r["UserID"].ToString(), r => r["SinifKodu"].ToString());
        }
    }
}
