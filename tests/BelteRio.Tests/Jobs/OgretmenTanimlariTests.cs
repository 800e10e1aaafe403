using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using BelteRio.SB.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Teacher definitions (Menu_OgretmenTanimlari, DesktopModules/SB/Ogretmenler.ascx) through the
    /// running site, as the administrator uses it: New, fill the form, Save (OgretmenBLL.Save: person,
    /// user, role Ogretmen, teacher, school link, question bank); the grid lists the teacher and the
    /// teacher can sign in. A user name already taken in the institution is refused with a warning.
    /// </summary>
    public class OgretmenTanimlariTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=6&tabindex=8";
        private const string KurumID = "6b1d2f3a-0001-4c5e-8a9b-000000000001";
        private const string OkulID = "6b1d2f3a-0002-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        public OgretmenTanimlariTests()
        {
            site.SignIn();
        }

        [Fact]
        public void YeniOgretmenKaydedilirListelenirVeGirisYapabilir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string kullaniciAdi = "ogr" + ek, sifre = "sifre" + ek;
            string tcKimlikNo = TcKimlikNo();

            string sayfa = Kaydet(YeniFormu(), tcKimlikNo, kullaniciAdi, sifre);
            try
            {
                Assert.Contains("alert('Ogretmenler_KayitBasarili');", sayfa);
                // The grid lists the teacher.
                Assert.Matches("<tr[^>]*data-idx=\"[^\"]+\"[^>]*>(?:(?!</tr>).)*>" + kullaniciAdi + "<", sayfa.Replace("\n", " "));

                // The database holds the person, the user with the role Ogretmen, the teacher of
                // the school and the teacher's question bank.
                DataRow ogretmen = Ogretmen(kullaniciAdi);
                Assert.NotNull(ogretmen);
                Assert.Equal(tcKimlikNo, ogretmen["TCKimlikNo"].ToString());
                Assert.Equal("Ayşe", ogretmen["Adi"]);
                Assert.Equal(ogretmen["KisiID"].ToString(), ogretmen["OgretmenID"].ToString());
                Assert.Contains("Ogretmen", new PortalUsersBLL().GetRolesByUserID(ogretmen["UserID"].ToString()));
                Assert.NotEmpty(OkulSoruBankasiBLL.DAL.Find_ByUserID(ogretmen["UserID"].ToString()).Tables[0].Rows);

                // The new teacher signs in with the institution code, user name and password.
                SiteClient ogretmenSitesi = new SiteClient();
                HttpResponseMessage giris = ogretmenSitesi.SignIn(kullaniciAdi: kullaniciAdi, sifre: sifre);
                Assert.Equal(HttpStatusCode.OK, giris.StatusCode);
                Assert.EndsWith("/Main.aspx", giris.RequestMessage.RequestUri.AbsolutePath);
            }
            finally
            {
                Sil(kullaniciAdi);
            }
        }

        [Fact]
        public void KullanilanKullaniciAdiylaKaydedilmez()
        {
            string tcKimlikNo = TcKimlikNo();

            // "ogretmen" is the seeded teacher's user name in the institution.
            string sayfa = Kaydet(YeniFormu(), tcKimlikNo, "ogretmen", "sifre123");

            Match uyari = Regex.Match(sayfa, "id=\"[^\"]*lblWarning\"[^>]*>([^<]*)<");
            Assert.Equal("Ogretmen_KullaniciAdiTekrari", uyari.Groups[1].Value);
            Assert.DoesNotContain("Ogretmenler_KayitBasarili", sayfa);
            Assert.Equal(string.Empty, KisilerBLL.FindByTcKimlikNo(long.Parse(tcKimlikNo)).KisiID);
        }

        /// <summary>Opens the module and presses New: the page with the empty teacher form.</summary>
        private string YeniFormu()
        {
            string modul = site.Get(Modul);
            return Read(site.Post(Modul, modul, new Dictionary<string, string>(), "actionBarOgretmenler$__New"));
        }

        /// <summary>Fills the teacher form and presses its Save button.</summary>
        private string Kaydet(string sayfa, string tcKimlikNo, string kullaniciAdi, string sifre)
        {
            return Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "txtTcKimlikNo", tcKimlikNo }, { "txtAd", "Ayşe" }, { "txtSoyAd", "Yılmaz" },
                { "txtEPosta", "ayse@belterio.example" }, { "txtKullaniciAdi", kullaniciAdi },
                { "txtKullaniciSifre", sifre }, { "txtSoru", "İlk okulum?" }, { "txtCevap", "Atatürk" }
            }, "actionBarOgretmen$__Save"));
        }

        /// <summary>Removes the teacher as the user does: Düzenle on its row, then Delete.</summary>
        private void Sil(string kullaniciAdi)
        {
            if (Ogretmen(kullaniciAdi) == null)
                return;
            string sayfa = site.Get(Modul);
            MatchCollection satirlar = Regex.Matches(sayfa, "<tr[^>]*data-idx=\"[^\"]+\"[^>]*>((?:(?!</tr>).)*)</tr>", RegexOptions.Singleline);
            MatchCollection linkler = Regex.Matches(sayfa, "__doPostBack\\(&#39;([^&]*\\$duzenle)&#39;");
            int satir = satirlar.Cast<Match>().ToList().FindIndex(m => m.Value.Contains(">" + kullaniciAdi + "<"));
            sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "__EVENTTARGET", linkler[satir].Groups[1].Value }, { "__EVENTARGUMENT", "" }
            }));
            Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBarOgretmen$__Delete"));
        }

        /// <summary>A TC no no person has yet.</summary>
        private static string TcKimlikNo()
        {
            return "9" + (DateTime.UtcNow.Ticks % 10000000000L).ToString("D10");
        }

        private static DataRow Ogretmen(string kullaniciAdi)
        {
            return OgretmenBLL.Find_KurumIDOkulIDIsActive(KurumID, OkulID, 2).Tables[0].Rows.Cast<DataRow>()
                .SingleOrDefault(r => r["UserName"].ToString() == kullaniciAdi);
        }

        private static string Read(HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return SiteClient.Read(response);
        }
    }
}
