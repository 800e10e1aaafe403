using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "build the exam's booklets with the step wizard" (KitapcikOlusturma,
    /// DesktopModules/Sinav/SinavKitapcigiOlusturma.ascx and its steps) through the running site, as
    /// the seeded teacher does it: a new exam of its own (YeniSinav; its topics come from outside),
    /// the course Matematik with two questions (blank ones are made), ten points shared out over
    /// them, the booklets A and B with the questions in their order, and the Word file of booklet A.
    /// </summary>
    public class SinavKitapcigiOlusturmaTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=17&tabindex=17";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SinavKitapcigi_DerslerSorularPuanlarKitapciklarVeWordDosyasi()
        {
            string sinavID = SinavVeSihirbaz(out string page);

            // Courses: Matematik ticked with two questions; the exam gets the course and two
            // blank questions, and the wizard goes on to the question list.
            page = SiteClient.Read(site.Post(Modul, page,
                new Dictionary<string, string> { { "grdDersler", "0" }, { "txtSoruSayisi", "2" } }, "btnIleri"));
            DataTable dersler = new SinavDersleriBLL().Find_KayitliOlanlarBySinavID(sinavID).Tables[0];
            DataRow ders = Assert.Single(dersler.Rows.Cast<DataRow>());
            Assert.Equal("Matematik", ders["DersAdi"]);
            Assert.Equal(2, Convert.ToInt32(ders["DersSoruSayisi"]));
            Assert.Contains("İlköğretim - Matematik", page);
            Assert.Equal(2, SinavSorulari(sinavID).Rows.Count);
            // A blank question's swap window asks for a topic first.
            Assert.Contains("SoruGirisi_AktifKonuSeciniz", site.Get(DegistirmePenceresi(page, out _)));

            // The question list: both questions ticked, ten points shared out (5 each).
            page = SiteClient.Read(site.Post(Modul, page,
                new Dictionary<string, string> { { "grdSorular", "0,1" }, { "txtToplamPuan", "10" } }, "btnPuanlariDagit"));
            Assert.All(SinavSorulari(sinavID).Rows.Cast<DataRow>(), r => Assert.Equal(5m, Convert.ToDecimal(r["SoruPuani"])));
            SinavDersleriBLL sinavDersi = new SinavDersleriBLL();
            sinavDersi.Get(ders["SinavDersID"].ToString());
            Assert.Equal(10m, sinavDersi.BasariPuani);

            // Next: the booklets A and B, each with the two questions numbered 1 and 2.
            page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { "grdSorular", "0,1" } }, "btnIleri"));
            DataTable kitapciklar = new SinavKitapciklariBLL().Find(sinavID).Tables[0];
            Assert.Equal(new[] { "A", "B" }, kitapciklar.Rows.Cast<DataRow>().Select(r => r["KitapcikAdi"].ToString()));
            foreach (DataRow kitapcik in kitapciklar.Rows)
            {
                DataTable sorular = new SinavKitapcikSorulariBLL().Find(kitapcik["SinavKitapcikID"].ToString()).Tables[0];
                Assert.Equal(new[] { 1, 2 }, sorular.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Sira"])));
            }
            Assert.Matches("<option value=\"[0-9a-f-]{36}\" selected=\"selected\">A</option>", page);

            // Save: the booklet's order is kept and its Word file comes back and is stored.
            HttpResponseMessage word = site.Post(Modul, page, new Dictionary<string, string>(), "btnIleri");
            Assert.Equal(HttpStatusCode.OK, word.StatusCode);
            Assert.Contains("attachment; filename=Template1.docx", string.Join(";", word.Content.Headers.Concat(word.Headers).Select(h => h.Key + ": " + string.Join(",", h.Value))));
            byte[] docx = word.Content.ReadAsByteArrayAsync().Result;
            Assert.Equal((byte)'P', docx[0]);
            SinavKitapciklariBLL a = new SinavKitapciklariBLL();
            a.Get(kitapciklar.Rows[0]["SinavKitapcikID"].ToString());
            Assert.Equal(docx.Length, a.KitapcikIcerigi.Length);
        }

        /// <summary>
        /// Job "view the booklets, download one as Word, delete all" (Menu_SinavYonetimi_SinavKitapcikViewer,
        /// DesktopModules/Sinav/SinavKitapcikViewer.ascx) on the booklets the wizard made.
        /// </summary>
        [Fact]
        public void SinavKitapcikViewer_KitapcikSorulariWordVeHepsiniSilme()
        {
            string sinavID = SinavVeSihirbaz(out string page);
            page = SiteClient.Read(site.Post(Modul, page,
                new Dictionary<string, string> { { "grdDersler", "0" }, { "txtSoruSayisi", "2" } }, "btnIleri"));
            site.Post(Modul, page, new Dictionary<string, string> { { "grdSorular", "0,1" } }, "btnIleri");
            const string viewer = "DesktopDefault.aspx?tabid=17&tabindex=8";

            // The booklets A and B; booklet A's two Matematik questions numbered 1 and 2.
            page = site.Get(viewer);
            Assert.Matches(">A</option>[^<]*<option value=\"[0-9a-f-]{36}\">B</option>", page);
            Assert.Matches("<td>1</td>(<td[^>]*>[^<]*</td>)*<td>Matematik</td>", page);
            Assert.Matches("<td>2</td>(<td[^>]*>[^<]*</td>)*<td>Matematik</td>", page);

            // The action bar's button gives booklet A's Word file.
            HttpResponseMessage word = site.Post(viewer, page, new Dictionary<string, string>(), "actionBar$__Delete");
            Assert.Equal((byte)'P', word.Content.ReadAsByteArrayAsync().Result[0]);

            // Deleting all booklets (after the page's confirm) opens the wizard again.
            page = site.Get(viewer);
            string silLinki = Regex.Match(page, "__doPostBack\\(&#39;([^&]*\\$lBtnKitapcikSil)&#39;").Groups[1].Value;
            HttpResponseMessage sil = site.Post(viewer, page, new Dictionary<string, string> { { "__EVENTTARGET", silLinki } });
            Assert.Empty(new SinavKitapciklariBLL().Find(sinavID).Tables[0].Rows);
            Assert.Contains("tabindex=17", sil.RequestMessage.RequestUri.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The same Word file asked for with a Host header that names another host (127.0.0.2,
        /// where no site answers): the page reads the booklet from the site itself and gives the file.
        /// </summary>
        [Fact]
        public void SinavKitapcikViewer_BaskaHostAdiylaWord()
        {
            KitapcikliSinav();
            const string viewer = "DesktopDefault.aspx?tabid=17&tabindex=8";
            string page = site.Get(viewer);
            site.Client.DefaultRequestHeaders.Host = "127.0.0.2";
            HttpResponseMessage word = site.Post(viewer, page, new Dictionary<string, string>(), "actionBar$__Delete");
            Assert.Equal((byte)'P', word.Content.ReadAsByteArrayAsync().Result[0]);
        }

        /// <summary>
        /// Job "the answer key" (Menu_SinavYonetimi_SinavCevapAnahtari, DesktopModules/SinavCevapAnahtari.ascx)
        /// on the two questions of the booklets A and B: the key read from an optical reader's file
        /// (its line with student number 0 in booklet A), each booklet's numbers, keys and points
        /// saved from the list, the topics and keys of a CSV file, and the printed key. Before the
        /// exam has an optical form the page asks for one.
        /// </summary>
        [Fact]
        public void SinavCevapAnahtari_OptikDosyaListeCsvVeRapor()
        {
            string sinavID = KitapcikliSinav();
            byte[] optikDosya = System.Text.Encoding.ASCII.GetBytes("1234567890ABD\r\n0000000000ACA\r\n");
            string page = site.Get(CevapAnahtari);
            page = SiteClient.Read(site.PostFile(CevapAnahtari, page, new Dictionary<string, string>(), "cevapAnahtariUploader$file0", "anahtar.txt", optikDosya, "btnCevapAnahtariYukle"));
            Assert.Contains("SinavCevapAnahtari_OptikFormEksikMsg", page);

            // The exam's optical form, as OpticFormDefinitions attaches it (Matematik in columns 12-13).
            SinavOptikFormlariBLL form = new SinavOptikFormlariBLL { SinavOptikFormID = Guid.NewGuid().ToString(), SinavID = sinavID, OptikFormID = 10 };
            form.SinavOptikFormDetaylari = OptikFormDetaylariBLL.FindByOptikFormIDUseListForSinavOptikFormu(form);
            SinavOptikFormDetaylariBLL matematik = form.SinavOptikFormDetaylari.Single(d => d.SinavDersSabitID == 61601);
            matematik.Baslangic = 12;
            matematik.Bitis = 13;
            SinavOptikFormlariBLL.Save(new List<SinavOptikFormlariBLL> { form }, sinavID);

            // The key's line gives booklet A the answers C and A; booklet B, in its own order of the
            // choices, has the same right choices.
            page = site.Get(CevapAnahtari);
            page = SiteClient.Read(site.PostFile(CevapAnahtari, page, new Dictionary<string, string>(), "cevapAnahtariUploader$file0", "anahtar.txt", optikDosya, "btnCevapAnahtariYukle"));
            Assert.Equal(new[] { "C-C", "A-A" }, Anahtar(sinavID).Select(r => r["CevapSiklariSirasi"].ToString()));
            Assert.Matches(">\\s*C-C\\s*<", site.Get(CevapAnahtari));

            // The list: in booklet B the questions change places, the first one's key is D; points 4 and 6.
            page = site.Get(CevapAnahtari);
            string[] satirlar = Regex.Matches(page, "name=\"([^\"]*)\\$SA\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            Assert.Equal(2, satirlar.Length);
            string kaydet = Regex.Match(page, "__doPostBack\\(&#39;([^&]*\\$bLinkButtonKaydet)&#39;").Groups[1].Value;
            page = SiteClient.Read(site.Post(CevapAnahtari, page, new Dictionary<string, string>
            {
                { satirlar[0] + "$SA", "1" }, { satirlar[0] + "$CA", "C" }, { satirlar[0] + "$SB", "2" }, { satirlar[0] + "$CB", "D" }, { satirlar[0] + "$txtPuan", "4" },
                { satirlar[1] + "$SA", "2" }, { satirlar[1] + "$CA", "A" }, { satirlar[1] + "$SB", "1" }, { satirlar[1] + "$CB", "A" }, { satirlar[1] + "$txtPuan", "6" },
                { "__EVENTTARGET", kaydet }
            }));
            DataRow[] anahtar = Anahtar(sinavID);
            Assert.Equal(new[] { "C-D", "A-A" }, anahtar.Select(r => r["CevapSiklariSirasi"].ToString()));
            Assert.Equal(new[] { "2", "1" }, anahtar.Select(r => r["SiraB"].ToString()));
            Assert.Equal(new[] { 4m, 6m }, anahtar.Select(r => Convert.ToDecimal(r["SoruPuani"])));

            // The CSV file: each question's topic, and each booklet's number and key.
            byte[] csv = System.Text.Encoding.ASCII.GetBytes("Ders;Konu;A Sira;A Cevap;B Sira;B Cevap;;\r\n"
                + "Matematik;Kesirler;1;B;1;A;;\r\nMatematik;Ondalik sayilar;2;D;2;D;;\r\n");
            page = SiteClient.Read(site.PostFile(CevapAnahtari, site.Get(CevapAnahtari), new Dictionary<string, string>(), "BUploadSinavDosyasi$file0", "konular.csv", csv, "BButton_SinavCSVYukle"));
            anahtar = Anahtar(sinavID);
            Assert.Equal(new[] { "Kesirler", "Ondalik sayilar" }, anahtar.Select(r => r["DugumAciklama"].ToString()));
            Assert.Equal(new[] { "B-A", "D-D" }, anahtar.Select(r => r["CevapSiklariSirasi"].ToString()));

            // The printed key goes to the report window with the exam.
            string rapor = SiteClient.Read(site.Post(CevapAnahtari, site.Get(CevapAnahtari), new Dictionary<string, string>(), "bButton_Liste"));
            Match pencere = Regex.Match(rapor, "window.open\\('([^']+)'\\);");
            Assert.True(pencere.Success, "no report window is opened");
            rapor = site.Get(pencere.Groups[1].Value.TrimStart('/'));
            Assert.Contains("<caption>/BelteRio.OD.Reports/CevapAnahtariRpt</caption>", rapor);
            Assert.Contains("<th>SinavID</th><td>" + sinavID + "</td>", rapor);
        }

        /// <summary>
        /// The answer key's page keeps a booklet's own file (booklet A's, uploaded) and deletes a
        /// question from the exam (its course then asks one question fewer).
        /// </summary>
        [Fact]
        public void SinavCevapAnahtari_KitapcikDosyasiVeSoruSilme()
        {
            string sinavID = KitapcikliSinav();
            byte[] dosya = System.Text.Encoding.ASCII.GetBytes("%PDF-1.4 kitapcik A");
            string page = SiteClient.Read(site.PostFile(CevapAnahtari, site.Get(CevapAnahtari), new Dictionary<string, string>(), "buKitapcikA$file0", "kitapcikA.pdf", dosya, "btnKitapciklariYukle"));
            SinavKitapciklariBLL a = new SinavKitapciklariBLL();
            a.Get(new SinavKitapciklariBLL().Find(sinavID).Tables[0].Rows[0]["SinavKitapcikID"].ToString());
            Assert.Equal("kitapcikA.pdf", a.KitapcikAdi);
            Assert.Equal(dosya, a.KitapcikIcerigi);

            string sil = Regex.Match(page, "__doPostBack\\(&#39;([^&]*\\$b)&#39;").Groups[1].Value;
            page = SiteClient.Read(site.Post(CevapAnahtari, page, new Dictionary<string, string> { { "__EVENTTARGET", sil } }));
            Assert.Contains("SinavCevapAnahtari_SoruSilindi", page);
            Assert.Single(Anahtar(sinavID));
            Assert.Equal(1, Convert.ToInt32(new SinavDersleriBLL().Find_KayitliOlanlarBySinavID(sinavID).Tables[0].Rows[0]["DersSoruSayisi"]));
        }

        /// <summary>
        /// The wizard on the bank's questions (job KitapcikOlusturma, an exam with the curriculum's
        /// topics): two questions of the course's topic "Ondalık Gösterim" approved into the school's
        /// bank; the administrator's exam type Okul bazında başarı değerlendirme (76, whose topic
        /// step offers the grades 5-8) asks two questions of Matematik drawn at random; the topic
        /// step lists the grade-5 curriculum with the bank's questions under it; with no topic
        /// ticked it stays; the curriculum ticked, two of its questions are drawn, listed, and go
        /// into the booklets A and B.
        /// </summary>
        [Fact]
        public void SinavKitapcigi_KonulardanRastgeleSorular()
        {
            using (SoruOnayi komisyon = new SoruOnayi())
            {
                foreach (string soru in new[] { komisyon.Gonder("Rastgele birinci " + komisyon.Ek), komisyon.Gonder("Rastgele ikinci " + komisyon.Ek) })
                    komisyon.Oyla(komisyon.Liste(), soru, true, "Uygun", true);

                string page = KonuAdimi("6", out string sinavID);
                Match matematik = Regex.Match(page, "-Matematik 5 \\(([0-9]+)\\)");
                Assert.True(matematik.Success, "the topic step lists no curriculum");
                Assert.True(int.Parse(matematik.Groups[1].Value) >= 2);

                // No topic ticked: the step stays and no question is drawn.
                string bos = Regex.Replace(page, "(<input[^>]*tvKn[^>]*) checked=\"checked\"", "$1");
                Assert.Contains("tvKn", SiteClient.Read(site.Post(Modul, bos, new Dictionary<string, string>(), "btnIleri")));
                Assert.Empty(SinavSorulari(sinavID).Rows);

                page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string>(), "btnIleri"));
                DataRow[] sorular = SinavSorulari(sinavID).Rows.Cast<DataRow>().ToArray();
                Assert.Equal(2, sorular.Length);
                Assert.All(sorular, soru => Assert.Equal(SoruGirisi.OkulBankasi, new BelteRio.SB.Data.SorularDAL().GetByID(soru["SoruID"].ToString())["OkulSoruBankaID"].ToString()));
                Assert.Matches("grdSorular\" id=\"[^\"]*_sel\" value=\"0,1\"", page);

                site.Post(Modul, page, new Dictionary<string, string> { { "grdSorular", "0,1" } }, "btnIleri");
                foreach (DataRow kitapcik in new SinavKitapciklariBLL().Find(sinavID).Tables[0].Rows)
                    Assert.Equal(2, new SinavKitapcikSorulariBLL().Find(kitapcik["SinavKitapcikID"].ToString()).Tables[0].Rows.Count);
            }
        }

        /// <summary>
        /// The wizard's counts by topic and difficulty (SinavKitapcigiOlusturma_KonuKazanimSoruSayilari):
        /// two questions of middle difficulty approved into the school's bank; the exam of the
        /// administrator's type asks two Matematik questions by topic counts; the count step lists
        /// the chosen curriculum with its middle-difficulty questions; two of them asked and drawn,
        /// the question list and the booklets follow.
        /// </summary>
        [Fact]
        public void SinavKitapcigi_KonuSoruSayilarinaGoreSorular()
        {
            using (SoruOnayi komisyon = new SoruOnayi())
            {
                foreach (string soru in new[] { komisyon.Gonder("Sayili birinci " + komisyon.Ek), komisyon.Gonder("Sayili ikinci " + komisyon.Ek) })
                    komisyon.Oyla(komisyon.Liste(), soru, true, "Uygun", true);

                string page = SiteClient.Read(site.Post(Modul, KonuAdimi("2", out string sinavID), new Dictionary<string, string>(), "btnIleri"));
                Match orta = Regex.Match(page, "name=\"([^\"]*)\\$hO\"[^>]* value=\"([0-9]+)\"");
                Assert.True(orta.Success, "the count step lists no topic");
                Assert.True(int.Parse(orta.Groups[2].Value) >= 2);
                page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { orta.Groups[1].Value + "$ddlO", "2" } }, "btnKaydet"));
                Assert.Contains("SinavKitapcigiOlusturma_KonuKazanimSoruSayilari_SorularOlusturuldu", page);
                DataRow[] sorular = SinavSorulari(sinavID).Rows.Cast<DataRow>().ToArray();
                Assert.Equal(2, sorular.Length);
                Assert.All(sorular, soru => Assert.InRange(Convert.ToDecimal(soru["ZorlukDerecesi"]), 40.01m, 60m));

                page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string>(), "btnIleri"));
                site.Post(Modul, page, new Dictionary<string, string> { { "grdSorular", "0,1" } }, "btnIleri");
                Assert.Equal(2, new SinavKitapciklariBLL().Find(sinavID).Tables[0].Rows.Count);
            }
        }

        /// <summary>
        /// A count changed after a postback of the count step: two middle-difficulty questions
        /// asked, the page posted back, then one asked and saved; one question is drawn.
        /// </summary>
        [Fact]
        public void SinavKitapcigi_KonuSoruSayisiDegistirilir()
        {
            string page = SiteClient.Read(site.Post(Modul, KonuAdimi("2", out string sinavID), new Dictionary<string, string>(), "btnIleri"));
            Match orta = Regex.Match(page, "name=\"([^\"]*)\\$hO\"[^>]* value=\"([0-9]+)\"");
            Assert.True(int.Parse(orta.Groups[2].Value) >= 2);
            page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { orta.Groups[1].Value + "$ddlO", "2" } }));
            page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { orta.Groups[1].Value + "$ddlO", "1" } }, "btnKaydet"));
            Assert.Contains("SinavKitapcigiOlusturma_KonuKazanimSoruSayilari_SorularOlusturuldu", page);
            Assert.Single(SinavSorulari(sinavID).Rows);
        }

        /// <summary>
        /// Job "another question of the topic in place of one" (SinavKitapcigiOlusturma_SoruDegistir):
        /// three hard questions approved into the school's bank on "Ondalık Gösterim" (the seeded
        /// bank questions are of middle difficulty), two of them drawn by the counts; the question
        /// list's swap link opens the window on the first one's topic, the one not in the exam is
        /// chosen in the selector and saved in its place.
        /// </summary>
        [Fact]
        public void SinavKitapcigi_SoruDegistir_KonununBaskaSorusu()
        {
            using (SoruOnayi komisyon = new SoruOnayi())
            {
                string[] kendi = new[] { "birinci", "ikinci", "üçüncü" }.Select(s => komisyon.Gonder("Değişen " + s + " " + komisyon.Ek, zorluk: "40")).ToArray();
                foreach (string soru in kendi)
                    komisyon.Oyla(komisyon.Liste(), soru, true, "Uygun", true);
                string page = SiteClient.Read(site.Post(Modul, KonuAdimi("2", out string sinavID), new Dictionary<string, string>(), "btnIleri"));
                Match zor = Regex.Match(page, "name=\"([^\"]*)\\$hZ\"[^>]* value=\"([0-9]+)\"");
                page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { zor.Groups[1].Value + "$ddlZ", "2" } }, "btnKaydet"));
                page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string>(), "btnIleri"));
                string[] secilenler = SinavSorulari(sinavID).Rows.Cast<DataRow>().Select(r => r["SoruID"].ToString()).ToArray();

                string pencere = DegistirmePenceresi(page, out string sinavSoruID);
                string secim = site.Get(pencere);
                Assert.Contains("Ondalık Gösterim", secim);
                List<string> konuSorulari = new BelteRio.SB.Business.Entities.SorularBLL().FindDugumSorulariByDugumID(SoruOnayi.Dugum, SoruGirisi.OkulBankasi)
                    .Tables[0].Rows.Cast<DataRow>().Select(r => r["SoruID"].ToString()).ToList();
                // One of this test's questions that was not drawn (the topic may hold other tests' questions too).
                string yeni = konuSorulari.First(id => kendi.Contains(id) && !secilenler.Contains(id));

                secim = SiteClient.Read(site.Post(pencere, secim, new Dictionary<string, string>(), "soruSelector$Soru" + (konuSorulari.IndexOf(yeni) + 1)));
                Assert.Contains(Regex.Replace(SoruGirisi.Metin(yeni), "<[^>]*>", ""), WebUtility.HtmlDecode(secim));
                secim = SiteClient.Read(site.Post(pencere, secim, new Dictionary<string, string>(), "actionBar$__Save"));
                Assert.Contains("SinavKitapcigiOlusturma_SoruDegistir_DegistirmeTamam", secim);
                SinavSorulariBLL sinavSorusu = new SinavSorulariBLL();
                sinavSorusu.Get(sinavSoruID);
                Assert.Equal(yeni, sinavSorusu.SoruID);
            }
        }

        /// <summary>
        /// The same window on a seeded question of the school's bank (db/624_ogrenciyonlendirme.sql):
        /// all the middle-difficulty questions of the curriculum drawn, the list's first is the
        /// seeded one of the lowest computer number (on the outcome "Kesirleri karşılaştırır.");
        /// its swap link opens the window on that outcome, the outcome's other seeded question is
        /// chosen and saved in its place.
        /// </summary>
        [Fact]
        public void SinavKitapcigi_SoruDegistir_BankaninKayitliSorusu()
        {
            const string kazanim = "6b1d2f3a-6125-4c5e-8a9b-000000000012";
            const string soru = "6b1d2f3a-6244-4c5e-8a9b-000000000011", diger = "6b1d2f3a-6244-4c5e-8a9b-000000000012";
            string page = SiteClient.Read(site.Post(Modul, KonuAdimi("2", out string sinavID), new Dictionary<string, string>(), "btnIleri"));
            Match orta = Regex.Match(page, "name=\"([^\"]*)\\$hO\"[^>]* value=\"([0-9]+)\"");
            page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { orta.Groups[1].Value + "$ddlO", orta.Groups[2].Value } }, "btnKaydet"));
            page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string>(), "btnIleri"));

            string pencere = DegistirmePenceresi(page, out string sinavSoruID);
            SinavSorulariBLL sinavSorusu = new SinavSorulariBLL();
            sinavSorusu.Get(sinavSoruID);
            Assert.Equal(soru, sinavSorusu.SoruID);
            string secim = site.Get(pencere);
            Assert.Contains("Kesirleri karşılaştırır.", secim);
            List<string> kazanimSorulari = new BelteRio.SB.Business.Entities.SorularBLL().FindDugumSorulariByDugumID(kazanim, SoruGirisi.OkulBankasi)
                .Tables[0].Rows.Cast<DataRow>().Select(r => r["SoruID"].ToString()).ToList();
            secim = SiteClient.Read(site.Post(pencere, secim, new Dictionary<string, string>(), "soruSelector$Soru" + (kazanimSorulari.IndexOf(diger) + 1)));
            secim = SiteClient.Read(site.Post(pencere, secim, new Dictionary<string, string>(), "actionBar$__Save"));
            Assert.Contains("SinavKitapcigiOlusturma_SoruDegistir_DegistirmeTamam", secim);
            sinavSorusu.Get(sinavSoruID);
            Assert.Equal(diger, sinavSorusu.SoruID);
        }

        /// <summary>
        /// The same window on the seeded question, saved without another question chosen: the exam
        /// keeps its question.
        /// </summary>
        [Fact]
        public void SinavKitapcigi_SoruDegistir_SecimsizKayitSoruyuKorur()
        {
            const string soru = "6b1d2f3a-6244-4c5e-8a9b-000000000011";
            string page = SiteClient.Read(site.Post(Modul, KonuAdimi("2", out string sinavID), new Dictionary<string, string>(), "btnIleri"));
            Match orta = Regex.Match(page, "name=\"([^\"]*)\\$hO\"[^>]* value=\"([0-9]+)\"");
            page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { orta.Groups[1].Value + "$ddlO", orta.Groups[2].Value } }, "btnKaydet"));
            page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string>(), "btnIleri"));

            string pencere = DegistirmePenceresi(page, out string sinavSoruID);
            string secim = site.Get(pencere);
            secim = SiteClient.Read(site.Post(pencere, secim, new Dictionary<string, string>(), "actionBar$__Save"));
            Assert.Contains("SinavKitapcigiOlusturma_SoruDegistir_DegistirmeTamam", secim);
            SinavSorulariBLL sinavSorusu = new SinavSorulariBLL();
            sinavSorusu.Get(sinavSoruID);
            Assert.Equal(soru, sinavSorusu.SoruID);
        }

        /// <summary>
        /// The same window's topic button opens the topic window (KonuSecimiSoruGirisi) on the
        /// course and grades with the school's bank, as its script builds the address: the
        /// curriculum's top nodes with their numbers of the bank's questions; a top node opens a
        /// level. Opened with a quote in the bank's value, the window lists them the same.
        /// </summary>
        [Fact]
        public void SinavKitapcigi_SoruDegistir_KonuPenceresiBankaninKonulari()
        {
            string page = SiteClient.Read(site.Post(Modul, KonuAdimi("2", out string sinavID), new Dictionary<string, string>(), "btnIleri"));
            Match orta = Regex.Match(page, "name=\"([^\"]*)\\$hO\"[^>]* value=\"([0-9]+)\"");
            page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { orta.Groups[1].Value + "$ddlO", orta.Groups[2].Value } }, "btnKaydet"));
            page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string>(), "btnIleri"));

            string secim = site.Get(DegistirmePenceresi(page, out _));
            Match konu = Regex.Match(WebUtility.HtmlDecode(secim), "ShowWindowForKonu\\('([^']*)','([^']*)','([^']*)','([^']*)'\\)");
            Assert.True(konu.Success, "the swap window has no topic button");
            string pencere = konu.Groups[4].Value.TrimStart('/') + "&drs=" + Uri.EscapeDataString(konu.Groups[1].Value) + "&svy=" + Uri.EscapeDataString(konu.Groups[3].Value) + "&whCl=";
            string banka = pencere + Uri.EscapeDataString(konu.Groups[2].Value.Replace('|', '\''));
            string konular = site.Get(banka);
            MatchCollection dugumler = Regex.Matches(konular, "'0@[0-9a-f-]{36}'\\)\">[^<]*\\([0-9]+\\)<");
            Assert.NotEmpty(dugumler);
            // The first top node opened a level, as the tree's + posts: its children are listed.
            Match ac = Regex.Match(konular, "__doPostBack\\('([^']*)','Expand:0'\\)");
            string acik = SiteClient.Read(site.Post(banka, konular, new Dictionary<string, string> { { "__EVENTTARGET", ac.Groups[1].Value }, { "__EVENTARGUMENT", "Expand:0" } }));
            Assert.Matches("'0_0',[^)]*'[01]@[0-9a-f-]{36}'\\)\">[^<]*\\([0-9]+\\)<", acik);
            string tirnakli = site.Get(pencere + Uri.EscapeDataString("O'Brien"));
            Assert.Equal(dugumler.Cast<Match>().Select(m => m.Value), Regex.Matches(tirnakli, "'0@[0-9a-f-]{36}'\\)\">[^<]*\\([0-9]+\\)<").Cast<Match>().Select(m => m.Value));
        }

        /// <summary>
        /// The same window from a question-bank booklet's page (KitapcikSorulariKayit, tip 1): the
        /// booklet of the teacher's two questions, a third question entered on the topic; the first
        /// row's swap link, the third chosen and saved in its place, and the page lists it when
        /// the window closes.
        /// </summary>
        [Fact]
        public void KitapcikSorusu_SoruDegistir_KonununBaskaSorusu()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> sorular = new List<string>();
            try
            {
                sorular = Kitapcik.SorulariGir(site, "Kitapçıkta birinci " + ek, "Kitapçıkta ikinci " + ek);
                string kitapcikID = Kitapcik.KitapcikID(Kitapcik.Olustur(site, Kitapcik.KonuyuSec(site)));
                SoruGirisi.Kaydet(site, Kitapcik.Dugum, SoruGirisi.Ac(site, Kitapcik.Dugum), "Yerine giren " + ek, "2", "60");
                sorular.Add(SoruGirisi.SoruID(Kitapcik.Dugum, "Yerine giren " + ek));
                string modul = Kitapcik.Kayit + "&SoruKitapcikID=" + kitapcikID;
                string kayit = site.Get(modul);

                Match degistir = Regex.Match(WebUtility.HtmlDecode(kayit), "Change\\('([0-9a-f-]{36})','([^']*)','([^']*)','([^']*)',1\\)");
                Assert.True(degistir.Success, "the booklet has no swap link");
                string pencere = degistir.Groups[4].Value.TrimStart('/') + "&ssid=" + degistir.Groups[1].Value + "&sdid=" + degistir.Groups[2].Value
                    + "&svy=" + Uri.EscapeDataString(degistir.Groups[3].Value) + "&tip=1";
                string secim = site.Get(pencere);
                secim = SiteClient.Read(site.Post(pencere, secim, new Dictionary<string, string>(), "soruSelector$Soru" + SoruGirisi.Sira(Kitapcik.Dugum, sorular[2])));
                secim = SiteClient.Read(site.Post(pencere, secim, new Dictionary<string, string>(), "actionBar$__Save"));
                Assert.Contains("KitapcikSorulariKayit_SoruDegistir_DegistirmeTamam", secim);
                BelteRio.SB.Business.Entities.KitapcikSorulariBLL kitapcikSorusu = new BelteRio.SB.Business.Entities.KitapcikSorulariBLL();
                kitapcikSorusu.Get(degistir.Groups[1].Value);
                Assert.Equal(sorular[2], kitapcikSorusu.SoruID);
                Assert.Contains(sorular[2], Kitapcik.Sorulari(kitapcikID));
                string ram = Regex.Match(kayit, "__doPostBack\\('([^']*RAM)',a\\)").Groups[1].Value;
                Assert.Contains(">" + sorular[2] + "<", SiteClient.Read(site.Post(modul, kayit,
                    new Dictionary<string, string> { { "__EVENTTARGET", ram }, { "__EVENTARGUMENT", "RefreshKS" } })));
            }
            finally
            {
                Kitapcik.Sil(sorular);
            }
        }

        /// <summary>
        /// Job "the older one-control wizard" (Menu_SinavYonetimi_YeniKitapcikOlusturma,
        /// DesktopModules/Sinav/SinavYeniKitapcikOlusturma.ascx): two questions approved into the
        /// school's bank on "Ondalık Gösterim"; the administrator's exam of the type Sınav asks two
        /// Matematik questions; the grade-5 curriculum opened down to the topic, which is ticked
        /// with the random choice (with none ticked the step stays); two questions are drawn, the
        /// booklets A and B made with them, and the last step gives booklet A's Word file.
        /// </summary>
        [Fact]
        public void SinavYeniKitapcik_KonudanRastgeleSorularKitapciklarVeWord()
        {
            const string eskiSihirbaz = "DesktopDefault.aspx?tabid=17&tabindex=16";
            using (SoruOnayi komisyon = new SoruOnayi())
            {
                foreach (string soru in new[] { komisyon.Gonder("Eski birinci " + komisyon.Ek), komisyon.Gonder("Eski ikinci " + komisyon.Ek) })
                    komisyon.Oyla(komisyon.Liste(), soru, true, "Uygun", true);
                Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "takvim", "admin123").StatusCode);
                string sinavID = YeniSinav("E" + Guid.NewGuid().ToString("N").Substring(0, 10), "135", "6");

                string page = SiteClient.Read(site.Post(eskiSihirbaz, site.Get(eskiSihirbaz),
                    new Dictionary<string, string> { { "grdDersler", "0" }, { "txtSoruSayisi", "2" } }, "btnIleri"));
                Assert.Equal(2, Convert.ToInt32(new SinavDersleriBLL().Find_KayitliOlanlarBySinavID(sinavID).Tables[0].Rows[0]["DersSoruSayisi"]));
                foreach (string dugum in new[] { "6b1d2f3a-6123-4c5e-8a9b-000000000001", "6b1d2f3a-6123-4c5e-8a9b-000000000002" })
                {
                    Match yol = Regex.Match(page, "'([0-9_]+)',(?:true|false),event,[^)]*'" + dugum + "'\\)");
                    Assert.True(yol.Success, "the tree has no node " + dugum);
                    page = SiteClient.Read(site.Post(eskiSihirbaz, page, new Dictionary<string, string>
                    {
                        { "__EVENTTARGET", Regex.Match(page, "__doPostBack\\('([^']*tvKn)','Expand:").Groups[1].Value },
                        { "__EVENTARGUMENT", "Expand:" + yol.Groups[1].Value }
                    }));
                }
                // No topic ticked: the step says so and stays.
                page = SiteClient.Read(site.Post(eskiSihirbaz, page, new Dictionary<string, string>(), "btnIleri"));
                Assert.Contains("SinavYeniKitapcikOlusturma_KonuSecimiYapilmadiMsg", page);
                Match kutu = Regex.Match(page, "<input type=\"checkbox\" name=\"([^\"]*\\$cb)\" value=\"([^\"]*)\"[^>]*data-value=\"" + SoruGirisi.OndalikGosterim + "\"");
                Assert.True(kutu.Success, "the topic cannot be ticked");
                page = SiteClient.Read(site.Post(eskiSihirbaz, page, new Dictionary<string, string>
                    { { kutu.Groups[1].Value, kutu.Groups[2].Value }, { "chkSorulariRasgeleSec", "on" } }, "btnIleri"));
                Assert.Equal(2, SinavSorulari(sinavID).Rows.Count);

                page = SiteClient.Read(site.Post(eskiSihirbaz, page, new Dictionary<string, string>(), "btnIleri"));
                DataTable kitapciklar = new SinavKitapciklariBLL().Find(sinavID).Tables[0];
                Assert.Equal(new[] { "A", "B" }, kitapciklar.Rows.Cast<DataRow>().Select(r => r["KitapcikAdi"].ToString()));
                Assert.Equal(2, new SinavKitapcikSorulariBLL().Find(kitapciklar.Rows[0]["SinavKitapcikID"].ToString()).Tables[0].Rows.Count);

                HttpResponseMessage word = site.Post(eskiSihirbaz, page, new Dictionary<string, string>(), "btnIleri");
                Assert.Equal((byte)'P', word.Content.ReadAsByteArrayAsync().Result[0]);
                SinavKitapciklariBLL a = new SinavKitapciklariBLL();
                a.Get(kitapciklar.Rows[0]["SinavKitapcikID"].ToString());
                Assert.NotNull(a.KitapcikIcerigi);
            }
        }

        [Fact]
        public void SinavKitapcigi_SoruSayisiYoksaIlerlemez()
        {
            string sinavID = SinavVeSihirbaz(out string page);

            // Next without a ticked course: no question count, the page says so and stays.
            page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { "grdDersler", "" } }, "btnIleri"));

            Assert.Contains("SinavKitapcikOlusturma_DersMSG", page);
            Assert.Contains("txtSoruSayisi", page);
            Assert.Empty(new SinavDersleriBLL().Find_KayitliOlanlarBySinavID(sinavID).Tables[0].Rows);
        }

        /// <summary>
        /// As the school's manager and administrator (takvim): a new exam of the type Okul bazında
        /// başarı değerlendirme with the bank's questions chosen in the given way, two Matematik
        /// questions asked on the wizard's first step; returns the topic step's page.
        /// </summary>
        private string KonuAdimi(string secimTuru, out string sinavID)
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "takvim", "admin123").StatusCode);
            sinavID = YeniSinav("R" + Guid.NewGuid().ToString("N").Substring(0, 10), "76", secimTuru);
            return SiteClient.Read(site.Post(Modul, site.Get(Modul),
                new Dictionary<string, string> { { "grdDersler", "0" }, { "txtSoruSayisi", "2" } }, "btnIleri"));
        }

        /// <summary>The swap window of the question list's first question (its link's script: tip 0); gives the exam question.</summary>
        private static string DegistirmePenceresi(string page, out string sinavSoruID)
        {
            Match degistir = Regex.Match(WebUtility.HtmlDecode(page), "rdirectDegistir\\('([0-9a-f-]{36})','([^']*)','([^']*)','([^']*)',0\\)");
            Assert.True(degistir.Success, "the question list has no swap link");
            sinavSoruID = degistir.Groups[1].Value;
            return degistir.Groups[4].Value.TrimStart('/') + "&ssid=" + sinavSoruID + "&sdid=" + degistir.Groups[2].Value
                + "&svy=" + Uri.EscapeDataString(degistir.Groups[3].Value) + "&tip=0";
        }

        private const string CevapAnahtari = "DesktopDefault.aspx?tabid=17&tabindex=9";

        /// <summary>A new exam with two blank Matematik questions in its booklets A and B (the wizard).</summary>
        private string KitapcikliSinav()
        {
            string sinavID = SinavVeSihirbaz(out string page);
            page = SiteClient.Read(site.Post(Modul, page,
                new Dictionary<string, string> { { "grdDersler", "0" }, { "txtSoruSayisi", "2" } }, "btnIleri"));
            site.Post(Modul, page, new Dictionary<string, string> { { "grdSorular", "0,1" } }, "btnIleri");
            return sinavID;
        }

        /// <summary>The exam's questions with their numbers and keys in each booklet, as the answer key lists them.</summary>
        private static DataRow[] Anahtar(string sinavID)
        {
            string ders = new SinavDersleriBLL().Find_KayitliOlanlarBySinavID(sinavID).Tables[0].Rows[0]["SinavDersID"].ToString();
            return new SinavSorulariBLL().FindBySinavIDSinavDersID(sinavID, ders).Tables[0].Rows.Cast<DataRow>().ToArray();
        }

        /// <summary>
        /// Makes a new exam in YeniSinav as SiteClient.YeniSinav does, of the type (İlköğretim,
        /// level 5, unless told) with its boxes "registered questions" and "registered topics"
        /// unticked (its questions are written for it and its topics come from outside) or, for
        /// the bank's questions, left ticked with the way they are chosen. Returns its SinavID.
        /// </summary>
        private string YeniSinav(string kod, string tur = "136", string secimTuru = null)
        {
            const string yeniSinav = "DesktopDefault.aspx?tabid=17&tabindex=1";
            string page = SiteClient.Read(site.Post(yeniSinav, site.Get(yeniSinav), new Dictionary<string, string>(), "__New"));
            page = SiteClient.Read(site.Post(yeniSinav, page, new Dictionary<string, string> { { "bDropDownList_SinavTuru", tur } }, "bDropDownList_SinavTuru"));
            if (secimTuru == null)
                page = Regex.Replace(page, "(<input[^>]*BCheckBox_IsKayitli(Soru|Konu)\"[^>]*) checked=\"checked\"", "$1");
            page = SiteClient.Read(site.Post(yeniSinav, page, new Dictionary<string, string>
            {
                { "bDropDownList_SinavTuru", tur }, { "bDropDownList_SinavSeviyesi", tur == "136" ? "5" : "" },
                { "bDropDownList_SinavUygulamaSekli", "6" }, { "bDropDownListKitapcikSayisi", "2" },
                { "bTextBox_SinavKodu", kod }, { "bTextBox_SinavAciklamasi", "Kitapçık sınavı " + kod },
                { "bDateTimePicker_SinavTarihi", "2012-03-15" }, { "radTimePicker_SinavSaati", "09:30" },
                { "dtpSinavBitisTarihi", "2012-03-15" }, { "tpSinavBitisSaati", "11:00" },
                { "bDropDownList_SoruNumaralandirmaBicimi", "1" }, { "bDropDownList_SinavSoruSecimTuru", secimTuru ?? "3" }
            }, "__Save"));
            Match yenile = Regex.Match(page, @"parent\.location\.href='Main\.aspx[^']*sid=([0-9a-f-]{36})'");
            Assert.True(yenile.Success, "the new exam was not saved");
            Assert.Equal(secimTuru != null, new SinavlarBLL().Get(yenile.Groups[1].Value).IsKayitliKonu);
            return yenile.Groups[1].Value;
        }

        /// <summary>Signs in as the teacher, makes a new exam (the active one) and opens the wizard on it.</summary>
        private string SinavVeSihirbaz(out string page)
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123").StatusCode);
            string sinavID = YeniSinav("K" + Guid.NewGuid().ToString("N").Substring(0, 10));
            page = site.Get(Modul);
            Assert.Contains(">Matematik<", page);
            return sinavID;
        }

        private static DataTable SinavSorulari(string sinavID)
        {
            DataTable sorular = new DataTable();
            foreach (DataRow ders in new SinavDersleriBLL().Find_KayitliOlanlarBySinavID(sinavID).Tables[0].Rows)
                sorular.Merge(new SinavSorulariBLL().Find_SinavSorulari_FindBySinavDersIDForSinavKitapcik(ders["SinavDersID"].ToString()).Tables[0]);
            return sorular;
        }
    }
}
