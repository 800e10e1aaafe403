using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Question approval (Menu_SoruOnayi, DesktopModules/SB/SoruOnayi/SoruSecimi.ascx with its window
    /// SB/SoruOnayi.ascx) through the running site: the seeded teacher sends two questions for
    /// approval; a member of the commission that reviews the course lists them, approves the first
    /// (moved into the school's bank) and returns the second with a reason.
    /// </summary>
    public class SoruOnayiTests
    {
        [Fact]
        public void IkiSoru_KomisyonUyesiBiriniOnaylarDigeriniGerekcesiyleIadeEder()
        {
            using (SoruOnayi komisyon = new SoruOnayi())
            {
                string birinci = komisyon.Gonder("Ondalık birinci " + komisyon.Ek);
                string ikinci = komisyon.Gonder("Ondalık ikinci " + komisyon.Ek);

                // The member's list shows both with the member's vote to give, under the topic.
                string liste = komisyon.Liste();
                Assert.Contains(">Matematik 5 -> Sayılar -> Ondalık Gösterim<", liste);
                Assert.Matches("SoruID=\"" + birinci + "\" KomisyonUyeID=\"[^\"]+\"", liste);
                Assert.Matches("SoruID=\"" + ikinci + "\" KomisyonUyeID=\"[^\"]+\"", liste);

                // The first is approved and moved into the school's bank.
                string cevap = komisyon.Oyla(liste, birinci, true, "Uygun", true);
                Assert.Contains("alert('SoruOnayi_OnayBasarili');;closeWindow();", cevap);
                SorularBLL soru = new SorularBLL();
                soru.GetByID(birinci);
                Assert.Equal(SoruDurumlari.Onaylandi, soru.SoruDurumu);
                Assert.Equal(SoruGirisi.OkulBankasi, soru.OkulSoruBankaID);

                // The second is returned with a reason longer than the 100 characters a vote keeps:
                // the first 100 are kept; the question stays in the teacher's bank.
                string gerekce = "Şıklar birbirine çok yakın, soru kökü belirsiz. " + new string('x', 80);
                cevap = komisyon.Oyla(komisyon.Liste(), ikinci, false, gerekce, false);
                Assert.Contains("alert('SoruOnayi_IadeBasarili');;closeWindow();", cevap);
                soru.GetByID(ikinci);
                Assert.Equal(SoruDurumlari.IadeEdildi, soru.SoruDurumu);
                Assert.Equal(SoruGirisi.OgretmenBankasi, soru.OkulSoruBankaID);
                DataRow oy = new SoruOnaylariBLL().Find(ikinci).Tables[0].Rows.Cast<DataRow>().Single();
                Assert.False((bool)oy["isOnaylandi"]);
                Assert.Equal(gerekce.Substring(0, 100), oy["IslemAciklamasi"]);

                // The list no longer offers either: the approved one left it, the returned one shows
                // the vote given, with no link.
                liste = komisyon.Liste();
                Assert.DoesNotContain(birinci, liste);
                Assert.DoesNotMatch("SoruID=\"" + ikinci + "\" KomisyonUyeID", liste);
                Assert.Contains(ikinci, liste);
            }
        }

        /// <summary>
        /// The approval window opened on a seeded question (db/624_ogrenciyonlendirme.sql) with a
        /// quote after its ID in the address: each similarity link's click script keeps the
        /// address whole in its string.
        /// </summary>
        [Fact]
        public void SoruNumarasindakiTirnakBenzerlikBetiginiBozmaz()
        {
            SiteClient site = new SiteClient();
            site.SignIn();
            string pencere = WebUtility.HtmlDecode(site.Get("bWindowLoader.aspx?tabid=6&tabindex=4&kuid=x&sid=" + Uri.EscapeDataString("6b1d2f3a-6244-4c5e-8a9b-000000000011'")));
            Assert.Equal(10, Regex.Matches(pencere, "return RadShowWindow\\(").Count);
            Assert.Equal(10, Regex.Matches(pencere, "return RadShowWindow\\('(?:[^'\\\\]|\\\\.)*', 800, 500\\);").Count);
        }
    }

    /// <summary>
    /// A commission at work, for the approval jobs' tests: the administrator defines a teacher (the
    /// member, Menu_OgretmenTanimlari) and a commission of the school's bank with that member and the
    /// grade-5 Matematik course (KomisyonDuzenle and its windows); the seeded teacher sends questions
    /// on a topic of that course; the member votes in the approval window. Disposing removes the
    /// questions, the commission and the member.
    /// </summary>
    internal sealed class SoruOnayi : IDisposable
    {
        public const string Dugum = SoruGirisi.OndalikGosterim;
        public const string ListeModulu = "DesktopDefault.aspx?tabid=6&tabindex=3";
        private const string OgretmenModulu = "DesktopDefault.aspx?tabid=6&tabindex=8";
        private const string KomisyonModulu = "DesktopDefault.aspx?tabid=14&tabindex=0";
        /// <summary>The grade-5 Matematik course pool (db/50_kazanim.sql) of the curriculum of 612_soru.sql.</summary>
        private const string DersHavuzu = "6b1d2f3a-5003-4c5e-8a9b-000000000005";

        public readonly string Ek = Guid.NewGuid().ToString("N").Substring(0, 8);
        public readonly SiteClient Yonetici = new SiteClient(), Uye = new SiteClient(), Ogretmen = new SiteClient();
        public readonly List<string> Sorular = new List<string>();
        private string komisyonID, giris;

        public SoruOnayi()
        {
            Yonetici.SignIn();
            string sayfa = Oku(Yonetici.Post(OgretmenModulu, Yonetici.Get(OgretmenModulu), new Dictionary<string, string>(), "actionBarOgretmenler$__New"));
            sayfa = Oku(Yonetici.Post(OgretmenModulu, sayfa, new Dictionary<string, string>
            {
                { "txtTcKimlikNo", "8" + (DateTime.UtcNow.Ticks % 10000000000L).ToString("D10") }, { "txtAd", "Komisyon" },
                { "txtSoyAd", "Üyesi " + Ek }, { "txtEPosta", "uye@belterio.example" }, { "txtKullaniciAdi", "uye" + Ek },
                { "txtKullaniciSifre", "sifre" + Ek }, { "txtSoru", "İlk okulum?" }, { "txtCevap", "Atatürk" }
            }, "actionBarOgretmen$__Save"));
            Assert.Contains("alert('Ogretmenler_KayitBasarili');", sayfa);

            // The commission: New opens its window, the name is saved; the row is picked, and the
            // member and the course are each chosen in their window.
            sayfa = Yonetici.Get(KomisyonModulu);
            Pencere(Oku(Yonetici.Post(KomisyonModulu, sayfa, new Dictionary<string, string>(), "actionBar$__New")), "showWindow",
                (url, form) => Yonetici.Post(url, form, new Dictionary<string, string> { { "txtKomisyonAdi", "Komisyon " + Ek } }, "actionBar$__Save"));
            sayfa = Ajax(sayfa, "");
            Match satir = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"[^>]*>(?:(?!</tr>).)*>Komisyon " + Ek + "<", RegexOptions.Singleline);
            Assert.True(satir.Success, "the commission was not saved");
            sayfa = Ajax(Oku(Yonetici.RowClick(KomisyonModulu, sayfa, "GRD_KMS", satir.Groups[1].Value)), "DersUye");
            komisyonID = KomisyonBLL.Find_BySoruBankaID(SoruGirisi.OkulBankasi).Tables[0].Rows.Cast<DataRow>()
                .Single(r => r["KomisyonAdi"].ToString() == "Komisyon " + Ek)["KomisyonID"].ToString();
            Pencere(Oku(Yonetici.Post(KomisyonModulu, sayfa, new Dictionary<string, string>(), "actionBarUyeler$__New")), "showWindowForOgretmen",
                (url, form) => SatirSecKaydet(url, form, "uye" + Ek));
            Pencere(Oku(Yonetici.Post(KomisyonModulu, sayfa, new Dictionary<string, string>(), "actionBarDersler$__New")), "showWindow",
                (url, form) => SatirSecKaydet(url, Oku(Yonetici.Post(url, form, new Dictionary<string, string> { { "ddlSeviye", "5" } }, "ddlSeviye")), DersHavuzu));

            Uye.SignIn(SiteClient.KurumKodu, "uye" + Ek, "sifre" + Ek);
            giris = SoruGirisi.Ac(Ogretmen, Dugum);
        }

        /// <summary>The seeded teacher enters a question with the text (keywords, difficulty) and sends it for approval.</summary>
        public string Gonder(string metin, string anahtarKelimeler = "", string zorluk = "60")
        {
            giris = SoruGirisi.Kaydet(Ogretmen, Dugum, giris, metin, "2", zorluk,
                new Dictionary<string, string> { { "BTextBoxAnahtarKelimeler", anahtarKelimeler } });
            Sorular.Add(SoruGirisi.SoruID(Dugum, metin));
            giris = Oku(Ogretmen.Post(SoruGirisi.Modul(Dugum), giris, new Dictionary<string, string>(), "abCustom$__Onay"));
            return Sorular.Last();
        }

        /// <summary>The member's list of the questions waiting for approval.</summary>
        public string Liste()
        {
            return Uye.Get(ListeModulu);
        }

        /// <summary>
        /// The member's "approve" link of the question opens the window (the list's hdnSoruOnayURL with
        /// the link's question and seat); the reason is written, the move box set, and Save (approve)
        /// or Cancel (return) pressed. Returns the window's answer.
        /// </summary>
        public string Oyla(string liste, string soruID, bool onayla, string aciklama, bool tasi)
        {
            Match link = Regex.Match(liste, "SoruID=\"" + soruID + "\" KomisyonUyeID=\"([^\"]+)\"");
            Assert.True(link.Success, "the list offers no vote on " + soruID);
            string url = WebUtility.HtmlDecode(Regex.Match(liste, "name=\"[^\"]*hdnSoruOnayURL\" value=\"([^\"]*)\"").Groups[1].Value)
                + "&sid=" + soruID + "&kuid=" + link.Groups[1].Value;
            Dictionary<string, string> alanlar = new Dictionary<string, string> { { "txtIslemAciklamasi", aciklama } };
            if (tasi)
                alanlar["bcheckbox_moveSoru"] = "on";
            return Oku(Uye.Post(url, Uye.Get(url), alanlar, onayla ? "actionBar$__Save" : "abIade$__Cancel"));
        }

        public void Dispose()
        {
            SoruGirisi.Sil(Sorular);
            if (komisyonID != null)
                KomisyonBLL.Delete(komisyonID);
            // The member is removed as the administrator does: Düzenle on its row, then Delete.
            string sayfa = Yonetici.Get(OgretmenModulu);
            List<Match> satirlar = Regex.Matches(sayfa, "<tr[^>]*data-idx=\"[^\"]+\"[^>]*>((?:(?!</tr>).)*)</tr>", RegexOptions.Singleline).Cast<Match>().ToList();
            int satir = satirlar.FindIndex(m => m.Value.Contains(">uye" + Ek + "<"));
            if (satir < 0)
                return;
            string duzenle = Regex.Matches(sayfa, "__doPostBack\\(&#39;([^&]*\\$duzenle)&#39;")[satir].Groups[1].Value;
            sayfa = Oku(Yonetici.Post(OgretmenModulu, sayfa, new Dictionary<string, string> { { "__EVENTTARGET", duzenle }, { "__EVENTARGUMENT", "" } }));
            Oku(Yonetici.Post(OgretmenModulu, sayfa, new Dictionary<string, string>(), "actionBarOgretmen$__Delete"));
        }

        /// <summary>Opens the window the module's answer shows (function(url)) and does the job there.</summary>
        private void Pencere(string cevap, string fonksiyon, Func<string, string, HttpResponseMessage> is_)
        {
            Match pencere = Regex.Match(cevap, fonksiyon + "\\('([^']*)'\\)");
            Assert.True(pencere.Success, "the module opened no window");
            Oku(is_(pencere.Groups[1].Value, Yonetici.Get(pencere.Groups[1].Value)));
        }

        /// <summary>Picks the window grid's row that shows the text and presses Save.</summary>
        private HttpResponseMessage SatirSecKaydet(string url, string form, string metin)
        {
            Match satir = Regex.Match(form, "<tr[^>]*data-idx=\"([^\"]+)\"[^>]*>(?:(?!</tr>).)*>" + metin + "<", RegexOptions.Singleline);
            Assert.True(satir.Success, "the window does not list " + metin);
            string grid = Regex.Match(form, "name=\"([^\"]*)\" id=\"[^\"]*_sel\"").Groups[1].Value;
            return Yonetici.Post(url, form, new Dictionary<string, string> { { grid, satir.Groups[1].Value } }, "actionBar$__Save");
        }

        /// <summary>The commission module's RAM.AjaxRequest(argument), as its script posts it.</summary>
        private string Ajax(string sayfa, string argument)
        {
            string ram = Regex.Match(sayfa, "AjaxRequest:function\\(a\\)\\{__doPostBack\\('([^']*\\$RAM)',a\\)").Groups[1].Value;
            return Oku(Yonetici.Post(KomisyonModulu, sayfa, new Dictionary<string, string> { { "__EVENTTARGET", ram }, { "__EVENTARGUMENT", argument } }));
        }

        public static string Oku(HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return SiteClient.Read(response);
        }
    }
}
