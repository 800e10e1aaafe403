using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Connected schools (Menu_SinavYonetimi_BagliOkulTanimlari, DesktopModules/Sinav/BagliOkullar.ascx)
    /// and the sub-institution definition it opens (DesktopModules/Sabitler/KurumTanimlama.ascx)
    /// through the running site, as the administrator: add two sub-institutions (institution,
    /// school, contact records, its "admin" user with password 12345, the link under the
    /// institution); the grid lists them; pick one, change its name and its admin's password; its
    /// admin signs in with the new password.
    /// </summary>
    public class BagliOkullarTests
    {
        internal const string Modul = "DesktopDefault.aspx?tabid=18&tabindex=0";
        private const string KurumID = "6b1d2f3a-0001-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void IkiAltKurumTanimlanirListelenirBirininAdiVeSifresiDegisir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            long kod1 = YeniKod(), kod2 = kod1 + 1;
            try
            {
                site.SignIn();
                Assert.Contains("alert('KurumTanimlama_KayitBasarili');", AltKurumTanimla(site, "Alt Kurum A " + ek, kod1));
                Assert.Contains("alert('KurumTanimlama_KayitBasarili');", AltKurumTanimla(site, "Alt Kurum B " + ek, kod2));

                // The institution, its school and its admin are stored, linked under the institution.
                KurumBLL kurum = KurumBLL.FindByAlriniaKodu(kod1);
                Assert.Equal("Alt Kurum A " + ek, kurum.KurumAdi);
                Assert.Equal("Alt Kurum A " + ek, OkulBLL.Find_ByKurumID(kurum.KurumID).Tables[0].Rows[0]["OkulAdi"]);
                Assert.Contains(new BagliKurumBLL().findByAltKurumID(kurum.KurumID).Tables[0].Rows.Cast<DataRow>(),
                    r => r["UstKurumID"].ToString() == KurumID);

                // The grid lists both; pick the first, open its admin password form.
                string sayfa = site.Get(Modul);
                string satir = Satir(sayfa, kod1);
                Assert.Contains(">Alt Kurum A " + ek + "<", satir);
                Assert.Contains(">Alt Kurum B " + ek + "<", Satir(sayfa, kod2));
                string grid = SiteClient.FieldName(sayfa, "BKRM_GRD");
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { grid, Regex.Match(satir, "data-idx=\"([^\"]+)\"").Groups[1].Value }
                }, "actionBar$__BagliKurumSifre"));
                Assert.DoesNotContain("value=\"12345\"", Regex.Match(sayfa, "<input[^>]*BTextBox_KurumSifresi[^>]*>").Value);

                // New name and password, Save: the admin signs in with the new password.
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { "BagliOkullar_OkulAdi", "Alt Kurum C " + ek }, { "BTextBox_KurumSifresi", "sifre" + ek }
                }, "bactionbar_BagliOkullar_Sifre$__Save"));
                Assert.Contains("alert('BagliOkullar_PasswordChanged');", sayfa);
                Assert.Equal("Alt Kurum C " + ek, KurumBLL.FindByAlriniaKodu(kod1).KurumAdi);
                Assert.Equal("Alt Kurum C " + ek, OkulBLL.Find_ByKurumID(kurum.KurumID).Tables[0].Rows[0]["OkulAdi"]);
                HttpResponseMessage giris = new SiteClient().SignIn(kod1.ToString(), "admin", "sifre" + ek);
                Assert.EndsWith("/Main.aspx", giris.RequestMessage.RequestUri.AbsolutePath);
            }
            finally
            {
                Sil(kod1);
                Sil(kod2);
            }
        }

        /// <summary>
        /// The password form does not show the admin's stored password; saved with the box left
        /// empty (a new name only), the admin keeps the password and signs in with it.
        /// </summary>
        [Fact]
        public void SifreFormuSifreyiGostermezBosKutuSifreyiKorur()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            long kod = YeniKod();
            try
            {
                site.SignIn();
                Assert.Contains("alert('KurumTanimlama_KayitBasarili');", AltKurumTanimla(site, "Alt Kurum D " + ek, kod));

                string sayfa = site.Get(Modul);
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { SiteClient.FieldName(sayfa, "BKRM_GRD"), Regex.Match(Satir(sayfa, kod), "data-idx=\"([^\"]+)\"").Groups[1].Value }
                }, "actionBar$__BagliKurumSifre"));
                Assert.Contains("BTextBox_KurumSifresi", sayfa);
                Assert.DoesNotContain("12345", sayfa);

                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { "BagliOkullar_OkulAdi", "Alt Kurum E " + ek }, { "BTextBox_KurumSifresi", "" }
                }, "bactionbar_BagliOkullar_Sifre$__Save"));
                Assert.Contains("alert('BagliOkullar_PasswordChanged');", sayfa);
                Assert.Equal("Alt Kurum E " + ek, KurumBLL.FindByAlriniaKodu(kod).KurumAdi);
                HttpResponseMessage giris = new SiteClient().SignIn(kod.ToString(), "admin", "12345");
                Assert.EndsWith("/Main.aspx", giris.RequestMessage.RequestUri.AbsolutePath);
            }
            finally
            {
                Sil(kod);
            }
        }

        [Fact]
        public void KayitliKurumKoduKabulEdilmez()
        {
            site.SignIn();
            string sayfa = Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>(), "actionBar$__BagliKurumEkle"));

            // The seeded institution's code, typed in: the code's message, and the field is emptied.
            sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "txtAlriniaKodu", SiteClient.KurumKodu } }, "txtAlriniaKodu"));
            Assert.Contains("alert('KurumTanimlama_AlriniaKoduKayitli');", sayfa);
            Assert.DoesNotContain("value=", Regex.Match(sayfa, "<input[^>]*txtAlriniaKodu[^>]*>").Value);
        }

        /// <summary>
        /// The sub-institution form runs only inside the connected schools (its host calls its
        /// load()): the main menu offers the connected schools and not the form alone (Menu_KurumTanimlama).
        /// </summary>
        [Fact]
        public void MenudeKurumTanimlamaYalnizBagliOkullarIcinde()
        {
            site.SignIn();
            string menu = site.Get("Main.aspx");
            Assert.Contains("DesktopDefault.aspx?tabid=18&amp;tabindex=0\"", menu);
            Assert.DoesNotContain("DesktopDefault.aspx?tabid=2&amp;tabindex=3\"", menu);
        }

        /// <summary>An institution code no institution has.</summary>
        internal static long YeniKod()
        {
            return 700000000 + (Guid.NewGuid().GetHashCode() & 0x7fffffff) % 99000000;
        }

        /// <summary>As the signed-in administrator: Bağlı kurum ekle, fill the form, Save; then Cancel (the grid is bound again).</summary>
        internal static string AltKurumTanimla(SiteClient site, string kurumAdi, long kod)
        {
            string sayfa = Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>(), "actionBar$__BagliKurumEkle"));
            string sonuc = Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "txtKurumAdi", kurumAdi }, { "txtAlriniaKodu", kod.ToString() }, { "txtAdres", "Cumhuriyet Cad. 1" },
                { "txtEPosta", "kurum" + kod + "@belterio.example" }
            }, "userControl_KurumTanimlama$actionBarKurumTanimlama$__Save"));
            Read(site.Post(Modul, sonuc, new Dictionary<string, string>(), "actionBar$__Cancel"));
            return sonuc;
        }

        /// <summary>Removes the institution as the institution page's Delete does.</summary>
        internal static void Sil(long kod)
        {
            KurumBLL kurum = KurumBLL.FindByAlriniaKodu(kod);
            if (kurum.KurumID != string.Empty)
                KurumBLL.DAL.Delete(kurum.KurumID);
        }

        private static string Satir(string sayfa, long kod)
        {
            Match satir = Regex.Match(sayfa, "<tr[^>]*data-idx=\"[^\"]+\"[^>]*>(?:(?!</tr>).)*<td>" + kod + "</td>(?:(?!</tr>).)*</tr>", RegexOptions.Singleline);
            Assert.True(satir.Success, "the grid has no row for " + kod);
            return satir.Value;
        }

        internal static string Read(HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return SiteClient.Read(response);
        }
    }
}
