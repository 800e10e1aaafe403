using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Exam seating (Menu_SinavYonetimi_SinavYerleriTanimlama, DesktopModules/SinavYerleri/SinavYerleriTanimlama.ascx)
    /// through the running site, as the user yerlesim (db/618_sinavyerleri.sql) with a new exam of his
    /// and two students registered for it (SinavBilgiToplama): two rooms of a new building are chosen
    /// for the exam, the exam staff gorevli and hesap (db/615_sinavkurumlari.sql, db/42_hesap.sql)
    /// become a room's proctors, the students are distributed (room A holds one), a second
    /// distribution is refused, they are put in groups of one, and one student's seat is changed; the
    /// planning list (OkulSinavOgrencileri) shows the rooms' students.
    /// </summary>
    public class SinavYerleriTanimlamaTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=21&tabindex=0";
        private const string Listeler = "DesktopDefault.aspx?tabid=21&tabindex=3";
        private const string GorevliUserID = "6b1d2f3a-6156-4c5e-8a9b-000000000006";
        private const string HesapUserID = "c4200000-0002-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void OgrencilerSinavYerlerineDagitilirGruplanirYeriDegistirilir()
        {
            using (SinavYerleriOrnegi ornek = new SinavYerleriOrnegi(site, yerlestir: false))
            {
                string ek = ornek.Ek, sinavID = ornek.SinavID, mekanA = ornek.MekanA, mekanB = ornek.MekanB;

                // The two rooms are chosen for the exam: their boxes checked, Save.
                string sayfa = site.Get(Modul);
                sayfa = Post(sayfa, new Dictionary<string, string> { { "tvMekanlar$cb", Yol(sayfa, "A" + ek) + "\0" + Yol(sayfa, "B" + ek) } },
                    "actionBar$__Kaydet");
                Assert.Matches("<input type=\"checkbox\"[^>]*value=\"" + Yol(sayfa, "A" + ek) + "\" checked", sayfa);

                // Room A's proctors: its name opens the users who may be, the two are chosen and saved.
                string yol = Yol(sayfa, "A" + ek);
                sayfa = Tikla(sayfa, yol, "A" + ek);
                sayfa = Post(sayfa, new Dictionary<string, string> { { "GRD_SNV_YER_TNM", Satir(sayfa, "gorevli") + "," + Satir(sayfa, "hesap") } },
                    "actionBarYeniGorevli$__Kaydet");
                Assert.Equal(new[] { GorevliUserID, HesapUserID }, Sorumlular(sinavID, mekanA));

                // The students are distributed: room A holds one, the other goes to room B.
                sayfa = Post(sayfa, new Dictionary<string, string>(), "actionBar$__SinavYeriDagit");
                Assert.Contains("SinavYerleriTanimlama_SinavDagitimOK", sayfa);
                Assert.Equal(new[] { "Bir" + ek + " " + mekanA + " 1", "Iki" + ek + " " + mekanB + " 1" }, Yerler(sinavID));
                // A second distribution is refused.
                sayfa = Post(sayfa, new Dictionary<string, string>(), "actionBar$__SinavYeriDagit");
                Assert.Contains("SinavYerleriTanimlama_SinavDagitimERROR", sayfa);

                // Groups of one student.
                sayfa = Post(sayfa, new Dictionary<string, string> { { "bTextBox_GruptakiOgrenciSayisi", "1" } }, "actionBar$__SinavYeriOgrenciGruplandir");
                Assert.Contains("SinavYerleriTanimlama_GruplandirmaOK", sayfa);
                Assert.Equal(new[] { "Bir" + ek + " 1", "Iki" + ek + " 2" }, Ogrenciler(sinavID).Select(r => r["Soyadi"] + " " + r["GrupNo"]).OrderBy(g => g));

                // Room B lists Iki; his seat becomes room A's seat 2.
                sayfa = Tikla(sayfa, Yol(sayfa, "B" + ek), "B" + ek);
                sayfa = Post(sayfa, new Dictionary<string, string> { { "O", Satir(sayfa, "Iki" + ek) } }, "BActionBarOgrenci$__Duzenle");
                Assert.Matches("<option[^>]*value=\"" + mekanA + "\"", sayfa);
                sayfa = Post(sayfa, new Dictionary<string, string> { { "bDropDownList_Mekan", mekanA }, { "bTextBox_MekanSiraNo", "2" } },
                    "bActionBar_OgrenciEdit$__Kaydet");
                Assert.Equal(new[] { "Bir" + ek + " " + mekanA + " 1", "Iki" + ek + " " + mekanA + " 2" }, Yerler(sinavID));

                // The planning list shows room A with its two students; the room opens them with their seats.
                string liste = site.Get(Listeler);
                Match oda = Regex.Match(liste, "__doPostBack\\('([^']*)','Expand:([0-9_]+)'\\)\">\\+</a> <span[^>]*>[^<]*A" + ek + " \\(2\\)<");
                Assert.True(oda.Success, "the list has no room A" + ek);
                liste = SiteClient.Read(site.Post(Listeler, liste, new Dictionary<string, string>
                {
                    { "__EVENTTARGET", oda.Groups[1].Value }, { "__EVENTARGUMENT", "Expand:" + oda.Groups[2].Value }
                }));
                Assert.Matches("Öğrenci Bir" + ek + " - 5-A/[^<]*SinavYerleriTanimlama_MekanYeriSiraNo: 1\\)<(?:(?!</ul>).)*Öğrenci Iki" + ek + " - 5-A/[^<]*: 2\\)<", liste);

                // The distribution page offers its button to the school that made the exam.
                Assert.Contains("action$__Deploy", site.Get("DesktopDefault.aspx?tabid=21&tabindex=2"));
            }
        }

        /// <summary>
        /// The room picker window of the class definitions (Menu_SinavYonetimi_MekanSecimi,
        /// DesktopModules/Sinav/MekanSecimi.ascx): a floor chosen is refused with its message, a room
        /// chosen goes back to the opener's MekanSec.
        /// </summary>
        [Fact]
        public void MekanSecimi_KatReddedilirOdaSecilir()
        {
            const string pencere = "bWindowLoader.aspx?tabid=18&tabindex=2&noloadmenu=1";
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string binaID = new BinalarBLL { BinaID = string.Empty, KurumID = SinavYerleriOrnegi.KurumID, Aciklama = "Bina" + ek }.Save();
            string katID = new KatlarBLL(string.Empty, binaID, "Kat" + ek).Save();
            string mekanID = new MekanlarBLL { MekanID = string.Empty, KatID = katID, MekanKodu = "C" + ek, MekanAciklama = "Sınıf C" + ek, Kapasite = 20 }
                .Save(null, "<SinavMekanOkul />");
            try
            {
                site.SignIn();
                string sayfa = site.Get(pencere);
                string kat = SecVeOnayla(pencere, sayfa, "Kat" + ek);
                Assert.Contains("MekanSecimi_MekanSecimiMsg", kat);
                Assert.DoesNotContain("MekanSec('", kat);
                Assert.Contains("MekanSec('" + mekanID + "');", SecVeOnayla(pencere, sayfa, "Sınıf C" + ek));
            }
            finally
            {
                new MekanlarBLL().Delete(mekanID);
                new KatlarBLL().Delete(katID);
                new BinalarBLL().Delete(binaID);
            }
        }

        private string SecVeOnayla(string pencere, string sayfa, string metin)
        {
            Match m = Regex.Match(sayfa, "RadTreeStub\\.select\\(this,'[^']*','([0-9_]+)'[^>]*>" + metin + "<");
            Assert.True(m.Success, "the tree has no node " + metin);
            return SiteClient.Read(site.Post(pencere, sayfa, new Dictionary<string, string> { { "tvBinalar$sel", m.Groups[1].Value } }, "actionBar$__Onayla"));
        }

        private string Post(string sayfa, Dictionary<string, string> alanlar, string hedef)
        {
            return SiteClient.Read(site.Post(Modul, sayfa, alanlar, hedef));
        }


        /// <summary>The tree path of the node whose name is (or begins with) the text.</summary>
        private static string Yol(string sayfa, string metin)
        {
            Match m = Regex.Match(sayfa, "RadTreeStub\\.select\\(this,'[^']*','([0-9_]+)'[^>]*><a[^>]*>" + metin);
            Assert.True(m.Success, "the tree has no node " + metin);
            return m.Groups[1].Value;
        }

        /// <summary>A click on the node's name: the node is selected and its link posts back.</summary>
        private string Tikla(string sayfa, string yol, string metin)
        {
            Match m = Regex.Match(sayfa, "__doPostBack\\(&#39;([^&]*blbGorevliler)&#39;,&#39;&#39;\\)\">" + metin);
            Assert.True(m.Success, "the tree has no link " + metin);
            return Post(sayfa, new Dictionary<string, string> { { "tvMekanlar$sel", yol }, { "__EVENTTARGET", m.Groups[1].Value }, { "__EVENTARGUMENT", "" } }, null);
        }

        /// <summary>The data-idx of the grid row that holds the text.</summary>
        private static string Satir(string sayfa, string metin)
        {
            Match m = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"(?:(?!</tr>).)*>" + metin + "<", RegexOptions.Singleline);
            Assert.True(m.Success, "the grid does not list " + metin);
            return m.Groups[1].Value;
        }

        private static string[] Sorumlular(string sinavID, string mekanID)
        {
            return MekanSorumlulariBLL.DAL.Find_BySinavIDMekanID(sinavID, mekanID).Tables[0].Rows.Cast<DataRow>()
                .Where(r => Convert.ToInt32(r["SEC"]) == 1).Select(r => r["UserID"].ToString()).OrderBy(u => u).ToArray();
        }

        /// <summary>"Soyadi MekanID seat" of each of the exam's students, as the seating lists read them.</summary>
        private static string[] Yerler(string sinavID)
        {
            return Ogrenciler(sinavID).Select(r => r["Soyadi"] + " " + r["MekanID"] + " " + r["MekanYeriSiraNo"]).OrderBy(s => s).ToArray();
        }

        private static IEnumerable<DataRow> Ogrenciler(string sinavID)
        {
            SinavlarBLL sinav = new SinavlarBLL();
            sinav.Get(sinavID);
            return new SinavOgrencileriBLL().FindByOkulIDSinavIDForBinaKatMekan(sinav.OkulID, sinavID).Tables[0].Rows.Cast<DataRow>()
                .Where(r => !r.IsNull("SinavOgrenciID"));
        }
    }
}
