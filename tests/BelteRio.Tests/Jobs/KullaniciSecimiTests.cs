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
    /// The institution's user list (Menu_Kullanicilar, DesktopModules/Sabitler/KullaniciSecimi.ascx)
    /// through the running site, as the administrator uses it: the grid lists the institution's
    /// users (PRC_Portal_Users_FindByKurumID); picking one and pressing Edit opens the account
    /// edit module (Menu_KullaniciBilgileri) on the picked user, whose change it saves.
    /// </summary>
    public class KullaniciSecimiTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=2&tabindex=9";
        private const string KurumID = "6b1d2f3a-0001-4c5e-8a9b-000000000001";
        // takvim's and the administrator's persons (db/35_takvim.sql, db/90_seed.sql).
        private const string TakvimKisiID = "6b1d2f3a-0035-4c5e-8a9b-000000000001", AdminKisiID = "6b1d2f3a-0005-4c5e-8a9b-000000000001";
        private const string TakvimEPosta = "takvim@belterio.example";

        private readonly SiteClient site = new SiteClient();

        public KullaniciSecimiTests()
        {
            site.SignIn();
        }

        [Fact]
        public void KurumKullanicilariListelenirVeSecilenDuzenlenir()
        {
            string sayfa = null;
            DataRow[] kullanicilar = PortalUsersBLL.Find_ByKurumID(KurumID).Tables[0].Rows.Cast<DataRow>().ToArray();

            // The seeded users are listed with their user type and their (hidden) user ID (on the
            // grid's page that shows them, ten users a page).
            foreach (var beklenen in new[] { new[] { "admin", "Çalışan" }, new[] { "ogretmen", "Öğretmen" }, new[] { "takvim", "Çalışan" } })
            {
                DataRow kullanici = kullanicilar.Single(r => r["UserName"].ToString() == beklenen[0]);
                sayfa = KullanicininSayfasi(beklenen[0]);
                string satir = SatirHtml(sayfa, beklenen[0]);
                Assert.Contains(">" + beklenen[1] + "<", satir);
                Assert.Contains(">" + kullanici["UserID"] + "<", satir);
                Assert.Contains("checked=\"checked\"", satir);
            }

            // Pick the teacher, press Edit: the account edit module opens.
            sayfa = KullanicininSayfasi("ogretmen");
            HttpResponseMessage cevap = site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "grdKullanicilar", Regex.Match(SatirHtml(sayfa, "ogretmen"), "data-idx=\"([^\"]+)\"").Groups[1].Value }
            }, "actionBar$__EditSelected");
            Assert.Contains("DesktopDefault.aspx?tabid=2&tabIndex=10", cevap.RequestMessage.RequestUri.ToString());
        }

        [Fact]
        public void SecilenKullaniciDuzenlenirKendiHesabiDegismez()
        {
            string yeniEPosta = "takvim." + Guid.NewGuid().ToString("N").Substring(0, 8) + "@belterio.example";

            // Pick takvim, press Edit: the editor shows takvim's account, not the administrator's.
            string sayfa = KullanicininSayfasi("takvim");
            HttpResponseMessage cevap = site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "grdKullanicilar", Regex.Match(SatirHtml(sayfa, "takvim"), "data-idx=\"([^\"]+)\"").Groups[1].Value }
            }, "actionBar$__EditSelected");
            string duzenleme = cevap.RequestMessage.RequestUri.PathAndQuery;
            sayfa = SiteClient.Read(cevap);
            Assert.Equal("takvim", Deger(sayfa, "txtKullaniciAdi"));
            Assert.Equal("Takvim", Deger(sayfa, "txtAdi"));
            Assert.Equal(TakvimEPosta, Deger(sayfa, "txtEMail"));
            try
            {
                // Change takvim's e-mail and save: takvim's person holds it (his password stays), the
                // administrator's person is as seeded.
                sayfa = SiteClient.Read(site.Post(duzenleme, sayfa, new Dictionary<string, string> { { "txtEMail", yeniEPosta } }, "actionBar$__Save"));
                Assert.Equal(yeniEPosta, Deger(sayfa, "txtEMail"));
                Assert.Equal(yeniEPosta, Kisi(TakvimKisiID).EPosta);
                Assert.Equal(PortalSecurity.Encrypt("admin123"), PortalUsersBLL.Get_ByKurumIDUserName(KurumID, "takvim")["Password"].ToString());
                Assert.Equal("yonetici@belterio.example", Kisi(AdminKisiID).EPosta);
                Assert.Equal("Sistem", Kisi(AdminKisiID).Adi);

                // The own account shows the administrator's data.
                sayfa = site.Get("DesktopDefault.aspx?tabid=2&tabindex=11");
                Assert.Equal("admin", Deger(sayfa, "txtKullaniciAdi"));
                Assert.Equal("Sistem", Deger(sayfa, "txtAdi"));
                Assert.Equal("yonetici@belterio.example", Deger(sayfa, "txtEMail"));
            }
            finally
            {
                // takvim's data back as seeded (the save also wrote empty texts for the empty question,
                // answer and mobile phone).
                IzlemeVerisi.Sql("UPDATE GNL_Kisiler SET EPosta = @p0, CepTelefonu = NULL WHERE KisiID = @p1", TakvimEPosta, TakvimKisiID);
                IzlemeVerisi.Sql("UPDATE Portal_Users SET Soru = NULL, Cevap = NULL WHERE KisiID = @p0", TakvimKisiID);
            }
        }

        private static KisilerBLL Kisi(string kisiID)
        {
            KisilerBLL kisi = new KisilerBLL();
            kisi.ConvertToEntity(kisi.Get(kisiID));
            return kisi;
        }

        private static string Deger(string sayfa, string id)
        {
            Match m = Regex.Match(sayfa, "<input[^>]*name=\"[^\"]*\\$" + id + "\"[^>]*>");
            Assert.True(m.Success, "the page has no field " + id);
            Match v = Regex.Match(m.Value, "\\svalue=\"([^\"]*)\"");
            return v.Success ? WebUtility.HtmlDecode(v.Groups[1].Value) : "";
        }

        /// <summary>The list's page that shows the user: the grid's pager posts the page back for the next page.</summary>
        private string KullanicininSayfasi(string kullaniciAdi)
        {
            string sayfa = site.Get(Modul);
            for (int p = 1; !sayfa.Contains("<td>" + kullaniciAdi + "</td>") && sayfa.Contains("'Page::" + p + "'"); p++)
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "grdKullanicilar", "Page::" + p));
            return sayfa;
        }

        /// <summary>The grid row (its HTML) that shows the user name.</summary>
        private static string SatirHtml(string sayfa, string kullaniciAdi)
        {
            Match m = Regex.Match(sayfa, "<tr[^>]*data-idx=\"[^\"]+\"[^>]*>(?:(?!</tr>).)*<td>" + Regex.Escape(kullaniciAdi) + "</td>(?:(?!</tr>).)*</tr>", RegexOptions.Singleline);
            Assert.True(m.Success, "the grid does not list " + kullaniciAdi);
            return m.Value;
        }
    }
}
