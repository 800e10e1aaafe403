using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Exam staff definitions (Menu_SinavYonetimi_GorevliTanimlari, DesktopModules/Sinav/GorevliTanimlari.ascx)
    /// through the running site, as the seeded administrator: New, fill the person and user, Save;
    /// the staff member shows in the grid and is a person, a user and a SinavGorevlisi in the database;
    /// Edit shows the reminder question saved.
    /// </summary>
    public class GorevliTanimlariTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=18&tabindex=8";
        private const string KurumID = "6b1d2f3a-0001-4c5e-8a9b-000000000001";
        // The seeded administrator's TC number (90_seed.sql): in use.
        private const long KullanilanTc = 10000000146;

        private readonly SiteClient site = new SiteClient();

        public GorevliTanimlariTests()
        {
            site.SignIn();
        }

        [Fact]
        public void YeniGorevli_KaydedilirVeListelenir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            long tc = YeniTc();
            string form = YeniGorevliFormu();

            string sonuc = SiteClient.Read(site.Post(Modul, form, new Dictionary<string, string>
            {
                { "txtAdi", "Gözetmen" }, { "txtSoyadi", "Soyad" + ek }, { "txtTCKimlikNo", tc.ToString() },
                { "txtEPosta", ek + "@okul.test" }, { "txtKullaniciAdi", "grv" + ek }, { "txtSifre", "sifre" + ek },
                { "chkAktifMi", "on" }, { "txtHatirlatmaSorusu", "İlk öğretmenim?" }
            }, "actionBarKullanici$__Save"));

            try
            {
                // The grid lists the new staff member with the user name, TC number and e-mail.
                Match satir = Regex.Match(sonuc, "<tr[^>]*>(?:(?!</tr>).)*>grv" + ek + "<(?:(?!</tr>).)*</tr>", RegexOptions.Singleline);
                Assert.True(satir.Success, "the grid has no row for grv" + ek);
                Assert.Contains(">" + tc + "<", satir.Value);
                Assert.Contains(">Soyad" + ek + "<", satir.Value);

                DataRow kullanici = Gorevli("grv" + ek);
                Assert.NotNull(kullanici);
                Assert.Equal("Gözetmen", kullanici["Adi"]);
                Assert.Equal(ek + "@okul.test", kullanici["EPosta"]);
                Assert.Equal(tc, Convert.ToInt64(kullanici["TCKimlikNo"]));
                Assert.Equal((int)KullaniciTuru.SinavGorevlisi, Convert.ToInt32(kullanici["KullaniciTurID"]));

                // Picked and edited, the staff member shows the reminder question again.
                Assert.Equal("İlk öğretmenim?", PortalUsersBLL.Get(kullanici["UserID"].ToString())["Soru"]);
                Match idx = Regex.Match(satir.Value, "data-idx=\"([^\"]+)\"");
                string duzenle = SiteClient.Read(site.Post(Modul, sonuc, new Dictionary<string, string>
                {
                    { "GRD_GRV", idx.Groups[1].Value }, { "txtHatirlatmaSorusu", "" }
                }, "actionBar$__Edit"));
                Match kutu = Regex.Match(duzenle, "<input[^>]*name=\"[^\"]*\\$txtHatirlatmaSorusu\"[^>]*>");
                Assert.Contains("value=\"İlk öğretmenim?\"", kutu.Value);
            }
            finally
            {
                Sil("grv" + ek);
            }
        }

        [Fact]
        public void KayitliTcKimlikNo_MesajGosterilirVeSilinir()
        {
            string form = YeniGorevliFormu();
            long kullanilan = KullanilanTc;

            // Leaving the TC box raises RAM's request "TCK", as the box's script posts it.
            Match ram = Regex.Match(form, "AjaxRequest:function\\(a\\)\\{__doPostBack\\('([^']*\\$RAM)',a\\)");
            Assert.True(ram.Success, "the module has no RAM");
            string sonuc = SiteClient.Read(site.Post(Modul, form, new Dictionary<string, string>
            {
                { "txtAdi", "Gözetmen" }, { "txtTCKimlikNo", kullanilan.ToString() },
                { "__EVENTTARGET", ram.Groups[1].Value }, { "__EVENTARGUMENT", "TCK" }
            }));

            Assert.Contains("alert('Ogretmen_KimlikNoExist')", sonuc);
            Match tcKutusu = Regex.Match(sonuc, "<input[^>]*name=\"[^\"]*\\$txtTCKimlikNo\"[^>]*>");
            Assert.True(tcKutusu.Success);
            Assert.DoesNotContain("value=\"" + kullanilan + "\"", tcKutusu.Value);

            // A free number raises no message.
            sonuc = SiteClient.Read(site.Post(Modul, form, new Dictionary<string, string>
            {
                { "txtTCKimlikNo", YeniTc().ToString() }, { "__EVENTTARGET", ram.Groups[1].Value }, { "__EVENTARGUMENT", "TCK" }
            }));
            Assert.DoesNotContain("Ogretmen_KimlikNoExist", sonuc);
        }

        [Fact]
        public void DuzenlenenGorevlidenSonraYeni_AyriKisiOlarakKaydedilir()
        {
            string ilk = Guid.NewGuid().ToString("N").Substring(0, 8), ikinci = Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                string sonuc = Kaydet(YeniGorevliFormu(), ilk);
                Match idx = Regex.Match(sonuc, "<tr[^>]*data-idx=\"([^\"]+)\"(?:(?!</tr>).)*>grv" + ilk + "<", RegexOptions.Singleline);
                Assert.True(idx.Success, "the grid has no row for grv" + ilk);

                // Edit the first, then New and Save the second: the first keeps its person.
                string duzenle = SiteClient.Read(site.Post(Modul, sonuc, new Dictionary<string, string> { { "GRD_GRV", idx.Groups[1].Value } }, "actionBar$__Edit"));
                Kaydet(SiteClient.Read(site.Post(Modul, duzenle, new Dictionary<string, string>(), "actionBar$__New")), ikinci);

                Assert.Equal("Soyad" + ilk, Gorevli("grv" + ilk)["Soyadi"]);
                Assert.Equal("Soyad" + ikinci, Gorevli("grv" + ikinci)["Soyadi"]);
                Assert.NotEqual(Gorevli("grv" + ilk)["KisiID"].ToString(), Gorevli("grv" + ikinci)["KisiID"].ToString());
            }
            finally
            {
                Sil("grv" + ilk);
                Sil("grv" + ikinci);
            }
        }

        /// <summary>A new member saved, then saved again with a field mended, stays one user.</summary>
        [Fact]
        public void YeniGorevliIkinciKezKaydedilince_TekKullaniciKalir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                string sonuc = Kaydet(YeniGorevliFormu(), ek);
                SiteClient.Read(site.Post(Modul, sonuc, new Dictionary<string, string> { { "txtEPosta", "yeni" + ek + "@okul.test" } }, "actionBarKullanici$__Save"));
                Assert.Single(PortalUsersBLL.Find_ByKurumIDRoleID(KurumID, Roller.SinavGorevlisi).Tables[0].Rows.Cast<DataRow>().Where(r => (string)r["UserName"] == "grv" + ek));
                Assert.Equal("yeni" + ek + "@okul.test", Gorevli("grv" + ek)["EPosta"]);
            }
            finally
            {
                Sil("grv" + ek);
                Sil("grv" + ek);
            }
        }

        /// <summary>
        /// Edit does not write the stored password (nor the reminder answer) into the page; saved
        /// with the boxes left empty, the member keeps them and signs in with the password; a
        /// password typed on Edit replaces it.
        /// </summary>
        [Fact]
        public void DuzenlemeSifreyiGostermezBosKutuSifreyiKorur()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                string sonuc = SiteClient.Read(site.Post(Modul, YeniGorevliFormu(), new Dictionary<string, string>
                {
                    { "txtAdi", "Gözetmen" }, { "txtSoyadi", "Soyad" + ek }, { "txtTCKimlikNo", YeniTc().ToString() },
                    { "txtEPosta", ek + "@okul.test" }, { "txtKullaniciAdi", "grv" + ek }, { "txtSifre", "sifre" + ek },
                    { "chkAktifMi", "on" }, { "txtHatirlatmaSorusu", "Soru?" }, { "txtHatirlatmaSorusuCevabi", "cevap" + ek }
                }, "actionBarKullanici$__Save"));
                Match idx = Regex.Match(sonuc, "<tr[^>]*data-idx=\"([^\"]+)\"(?:(?!</tr>).)*>grv" + ek + "<", RegexOptions.Singleline);
                Assert.True(idx.Success, "the grid has no row for grv" + ek);

                string duzenle = SiteClient.Read(site.Post(Modul, sonuc, new Dictionary<string, string> { { "GRD_GRV", idx.Groups[1].Value } }, "actionBar$__Edit"));
                Assert.Contains("value=\"Soyad" + ek + "\"", duzenle);
                Assert.DoesNotContain("sifre" + ek, duzenle);
                Assert.DoesNotContain("cevap" + ek, duzenle);

                // A new e-mail, the password boxes left empty: the password and the answer are kept.
                SiteClient.Read(site.Post(Modul, duzenle, new Dictionary<string, string>
                {
                    { "txtEPosta", "yeni" + ek + "@okul.test" }, { "txtSifre", "" }, { "txtHatirlatmaSorusuCevabi", "" }
                }, "actionBarKullanici$__Save"));
                Assert.Equal("yeni" + ek + "@okul.test", Gorevli("grv" + ek)["EPosta"]);
                Assert.EndsWith("/Main.aspx", new SiteClient().SignIn(SiteClient.KurumKodu, "grv" + ek, "sifre" + ek).RequestMessage.RequestUri.AbsolutePath);
                Assert.Equal(BelteRio.GNL.Business.PortalSecurity.Encrypt("cevap" + ek), PortalUsersBLL.Get(Gorevli("grv" + ek)["UserID"].ToString())["Cevap"].ToString());

                // A password typed on Edit is saved, and signs in.
                string modul = site.Get(Modul);
                idx = Regex.Match(modul, "<tr[^>]*data-idx=\"([^\"]+)\"(?:(?!</tr>).)*>grv" + ek + "<", RegexOptions.Singleline);
                duzenle = SiteClient.Read(site.Post(Modul, modul, new Dictionary<string, string> { { "GRD_GRV", idx.Groups[1].Value } }, "actionBar$__Edit"));
                SiteClient.Read(site.Post(Modul, duzenle, new Dictionary<string, string> { { "txtSifre", "yeni" + ek } }, "actionBarKullanici$__Save"));
                Assert.EndsWith("/Main.aspx", new SiteClient().SignIn(SiteClient.KurumKodu, "grv" + ek, "yeni" + ek).RequestMessage.RequestUri.AbsolutePath);
            }
            finally
            {
                Sil("grv" + ek);
            }
        }

        /// <summary>Fills the staff form for a new member and presses Save.</summary>
        private string Kaydet(string form, string ek)
        {
            return SiteClient.Read(site.Post(Modul, form, new Dictionary<string, string>
            {
                { "txtAdi", "Gözetmen" }, { "txtSoyadi", "Soyad" + ek }, { "txtTCKimlikNo", YeniTc().ToString() },
                { "txtEPosta", ek + "@okul.test" }, { "txtKullaniciAdi", "grv" + ek }, { "txtSifre", "sifre" + ek }, { "chkAktifMi", "on" }
            }, "actionBarKullanici$__Save"));
        }

        /// <summary>Opens the module and presses New: the page with the empty staff form.</summary>
        private string YeniGorevliFormu()
        {
            string modul = site.Get(Modul);
            Assert.Contains("GRD_GRV", modul);
            string form = SiteClient.Read(site.Post(Modul, modul, new Dictionary<string, string>(), "actionBar$__New"));
            Assert.Contains("setDivVisible(true);", form);
            return form;
        }

        private static long YeniTc()
        {
            return 90000000000L + new Random().Next(0, int.MaxValue) % 999999999L;
        }

        /// <summary>The institution's SinavGorevlisi user with the user name (the grid's procedure).</summary>
        private static DataRow Gorevli(string userName)
        {
            return PortalUsersBLL.Find_ByKurumIDRoleID(KurumID, Roller.SinavGorevlisi).Tables[0].Rows.Cast<DataRow>()
                .FirstOrDefault(r => (string)r["UserName"] == userName);
        }

        /// <summary>Takes the role away, as the module's Delete does.</summary>
        private static void Sil(string userName)
        {
            DataRow gorevli = Gorevli(userName);
            if (gorevli == null)
                return;
            PortalRolesBLL rol = new PortalRolesBLL();
            rol.UserID = gorevli["UserID"].ToString();
            rol.RoleID = (int)Roller.SinavGorevlisi;
            rol.Delete();
        }
    }
}
