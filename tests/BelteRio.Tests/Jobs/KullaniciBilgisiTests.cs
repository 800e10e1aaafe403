using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The user's own account (Menu_KullaniciBilgisiEdit, DesktopModules/Sabitler/KullaniciBilgisi.ascx)
    /// through the running site: the user hesap of db/42_hesap.sql changes his e-mail and password
    /// (PRC_Portal_Users_Save + PRC_GNL_Kisi_Save in one transaction), then signs in with the new
    /// password; at the end he changes them back.
    /// </summary>
    public class KullaniciBilgisiTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=2&tabindex=11";
        private const string KullaniciAdi = "hesap", Sifre = "hesap123", EPosta = "hesap@belterio.example";
        private const string UserID = "c4200000-0002-4c5e-8a9b-000000000001", KisiID = "c4200000-0001-4c5e-8a9b-000000000001";

        [Fact]
        public void EPostaVeSifreDegistirilirYeniSifreyleGirilir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string yeniSifre = "yeni" + ek, yeniEPosta = "hesap." + ek + "@belterio.example";

            SiteClient site = new SiteClient();
            Assert.EndsWith("/Main.aspx", site.SignIn(kullaniciAdi: KullaniciAdi, sifre: Sifre).RequestMessage.RequestUri.AbsolutePath);
            try
            {
                // The form shows the signed-in user's account; change e-mail and password, press Save.
                string sayfa = site.Get(Modul);
                Assert.Equal(KullaniciAdi, Deger(sayfa, "txtKullaniciAdi"));
                Assert.Equal(EPosta, Deger(sayfa, "txtEMail"));
                sayfa = Kaydet(site, sayfa, yeniSifre, yeniEPosta);

                // The form and the database hold the new values.
                Assert.Equal(yeniEPosta, Deger(sayfa, "txtEMail"));
                KisilerBLL kisi = new KisilerBLL();
                kisi.ConvertToEntity(kisi.Get(KisiID));
                Assert.Equal(yeniEPosta, kisi.EPosta);
                Assert.Equal("Hesap", kisi.Adi);
                DataRow user = PortalUsersBLL.Get(UserID);
                Assert.Equal(PortalSecurity.Encrypt(yeniSifre), user["Password"].ToString());
                Assert.Equal(KullaniciAdi, user["UserName"].ToString());

                // The old password no longer signs in; the new one does, and the module (form and
                // viewer) shows the new e-mail.
                Assert.DoesNotContain("/Main.aspx", new SiteClient().SignIn(kullaniciAdi: KullaniciAdi, sifre: Sifre).RequestMessage.RequestUri.AbsolutePath);
                SiteClient yeni = new SiteClient();
                Assert.EndsWith("/Main.aspx", yeni.SignIn(kullaniciAdi: KullaniciAdi, sifre: yeniSifre).RequestMessage.RequestUri.AbsolutePath);
                sayfa = yeni.Get(Modul);
                Assert.Equal(yeniEPosta, Deger(sayfa, "txtEMail"));
                Assert.Contains(">" + yeniEPosta + "<", sayfa);
            }
            finally
            {
                // Back to the seeded password and e-mail, the same way.
                Kaydet(site, site.Get(Modul), Sifre, EPosta);
            }
            Assert.Equal(PortalSecurity.Encrypt(Sifre), PortalUsersBLL.Get(UserID)["Password"].ToString());
        }

        /// <summary>
        /// The form does not write the stored password nor the reminder answer into the page; saved
        /// with the password box left empty (a new e-mail), both are kept and the old password signs in.
        /// </summary>
        [Fact]
        public void SayfaSifreyiGostermezBosKutuSifreyiKorur()
        {
            string yeniEPosta = "hesap." + Guid.NewGuid().ToString("N").Substring(0, 8) + "@belterio.example";
            SiteClient site = new SiteClient();
            Assert.EndsWith("/Main.aspx", site.SignIn(kullaniciAdi: KullaniciAdi, sifre: Sifre).RequestMessage.RequestUri.AbsolutePath);
            try
            {
                string sayfa = site.Get(Modul);
                Assert.Equal(KullaniciAdi, Deger(sayfa, "txtKullaniciAdi"));
                Assert.DoesNotContain(Sifre, sayfa);
                Assert.DoesNotContain("Ataturk", sayfa);

                Kaydet(site, sayfa, "", yeniEPosta);
                DataRow user = PortalUsersBLL.Get(UserID);
                Assert.Equal(PortalSecurity.Encrypt(Sifre), user["Password"].ToString());
                Assert.Equal(PortalSecurity.Encrypt("Ataturk"), user["Cevap"].ToString());
                SiteClient yeni = new SiteClient();
                Assert.EndsWith("/Main.aspx", yeni.SignIn(kullaniciAdi: KullaniciAdi, sifre: Sifre).RequestMessage.RequestUri.AbsolutePath);
                Assert.Equal(yeniEPosta, Deger(yeni.Get(Modul), "txtEMail"));
            }
            finally
            {
                Kaydet(site, site.Get(Modul), Sifre, EPosta);
            }
        }

        /// <summary>Fills password and e-mail and presses the action bar's Save button.</summary>
        private static string Kaydet(SiteClient site, string sayfa, string sifre, string ePosta)
        {
            HttpResponseMessage cevap = site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "txtPassword", sifre }, { "txtEMail", ePosta }
            }, "actionBar$__Save");
            Assert.Equal(HttpStatusCode.OK, cevap.StatusCode);
            return SiteClient.Read(cevap);
        }

        private static string Deger(string sayfa, string id)
        {
            Match m = Regex.Match(sayfa, "<input[^>]*name=\"[^\"]*\\$" + id + "\"[^>]*>");
            Assert.True(m.Success, "the page has no field " + id);
            Match v = Regex.Match(m.Value, "\\svalue=\"([^\"]*)\"");
            return v.Success ? WebUtility.HtmlDecode(v.Groups[1].Value) : "";
        }
    }
}
