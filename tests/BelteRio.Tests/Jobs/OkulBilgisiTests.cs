using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The school's info (Menu_OkulBilgisi, DesktopModules/OkulBilgisi.ascx) through the running site,
    /// as the administrator uses it: the teaching length, the contact record and its address
    /// (PRC_GNL_Okul_Get/_Save, PRC_GNL_IletisimBilgi_Get/_Save, PRC_GNL_Adres_Get/_Save, the
    /// province / district lists), and the school's phones (PRC_GNL_OkulTelefon_Find/_Get/_Save/_Delete).
    /// </summary>
    public class OkulBilgisiTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=2&tabindex=2";
        private const string OkulID = "6b1d2f3a-0002-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        public OkulBilgisiTests()
        {
            site.SignIn();
        }

        [Fact]
        public void OkulBilgisiKaydedilir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string adres = "Atatürk Bulvarı No:" + ek, eposta = "okul" + ek + "@ornek.k12.tr", web = "http://okul" + ek + ".k12.tr";

            // Pick Ankara (the district list follows), fill the form, press Save.
            string sayfa = site.Get(Modul);
            sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "ddlIlAdi", "6" } }, "ddlIlAdi"));
            Assert.Contains(WebUtility.HtmlEncode("Çankaya"), sayfa);
            sayfa = Kaydet(sayfa, adres, eposta, web, "601", "5");

            // Open the module again: the form shows what was saved.
            sayfa = site.Get(Modul);
            Assert.Equal(adres, Metin(sayfa, "txtAdres"));
            Assert.Equal("06100", Deger(sayfa, "txtPostaKodu"));
            Assert.Equal("Kızılay", Deger(sayfa, "txtSemt"));
            Assert.Equal(eposta, Deger(sayfa, "txtEPosta"));
            Assert.Equal(web, Deger(sayfa, "txtWebAdresi"));
            Assert.Equal("5", Deger(sayfa, "BTextBox_EgitimSuresi"));
            Assert.Equal("6", Secili(sayfa, "ddlIlAdi"));
            Assert.Equal("601", Secili(sayfa, "ddlIlceAdi"));

            // In the database: the school points at its contact record, which holds the address.
            OkulBLL okul = new OkulBLL();
            okul.ConvertToEntity(OkulBLL.Get(OkulID));
            Assert.Equal(5, okul.OgretimSuresi);
            IletisimBilgiBLL iletisim = new IletisimBilgiBLL();
            iletisim.ConvertToEntity(IletisimBilgiBLL.Get(okul.IletisimBilgiID));
            Assert.Equal(eposta, iletisim.EPosta);
            AdresBLL kayitliAdres = new AdresBLL();
            kayitliAdres.ConvertToEntity(AdresBLL.Get(iletisim.AdresID));
            Assert.Equal(adres, kayitliAdres.Adres);
            Assert.Equal(601, kayitliAdres.IlceID);

            // Saving again (back to 8 years, another district) updates the same records.
            sayfa = Kaydet(sayfa, adres, eposta, web, "603", "8");
            OkulBLL sonra = new OkulBLL();
            sonra.ConvertToEntity(OkulBLL.Get(OkulID));
            Assert.Equal(8, sonra.OgretimSuresi);
            Assert.Equal(okul.IletisimBilgiID, sonra.IletisimBilgiID);
            kayitliAdres.ConvertToEntity(AdresBLL.Get(iletisim.AdresID));
            Assert.Equal(603, kayitliAdres.IlceID);
            Assert.Equal("603", Secili(sayfa, "ddlIlceAdi"));
        }

        [Fact]
        public void TelefonEklenirDuzenlenirVeSilinir()
        {
            string numara = new Random().Next(1000000, 9999999).ToString();
            string yeniNumara = (int.Parse(numara) % 9000000 + 1000000 + 1).ToString();

            // Add: press Ekle, fill the phone form, press its Save; the grid lists the phone.
            string sayfa = site.Get(Modul);
            sayfa = Tikla(sayfa, "lnkBtnEkle", "");
            sayfa = TelefonKaydet(sayfa, "2", numara);
            Assert.Contains("Müdür Odası", sayfa);
            DataRow telefon = Telefon(numara);
            Assert.NotNull(telefon);
            Assert.Equal(2, Convert.ToInt32(telefon["OkulTelefonTurID"]));

            // Edit: pick the row, press Düzenle; the form shows the phone; change it and save.
            sayfa = Tikla(sayfa, "lnkBtnDuzenle", Satir(sayfa, numara));
            Assert.Equal(numara, Deger(sayfa, "txtTelefonNo"));
            Assert.Equal("2", Secili(sayfa, "ddlTelefonTuru"));
            sayfa = TelefonKaydet(sayfa, "4", yeniNumara);
            Assert.Null(Telefon(numara));
            Assert.Equal(telefon["TelefonID"].ToString(), Telefon(yeniNumara)["TelefonID"].ToString());
            Assert.Contains("+90 (312) " + yeniNumara, sayfa);

            // Delete: pick the row, press Sil; the phone leaves the grid and the table.
            sayfa = Tikla(sayfa, "lnkBtnSil", Satir(sayfa, yeniNumara));
            Assert.Null(Telefon(yeniNumara));
            Assert.DoesNotContain("+90 (312) " + yeniNumara, sayfa);
        }

        /// <summary>Fills the school form and presses the module's Save button.</summary>
        private string Kaydet(string sayfa, string adres, string eposta, string web, string ilce, string sure)
        {
            return Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "txtAdres", adres }, { "txtPostaKodu", "06100" }, { "txtSemt", "Kızılay" }, { "txtBeldeAdi", "" },
                { "txtKoyAdi", "" }, { "ddlYerlesimYeri", "1" }, { "ddlIlAdi", "6" }, { "ddlIlceAdi", ilce },
                { "txtEPosta", eposta }, { "txtWebAdresi", web },
                { "BTextBox_EgitimSuresi", sure }
            }, "bactionBar$__Save"));
        }

        /// <summary>Fills the phone form and presses its Save button.</summary>
        private string TelefonKaydet(string sayfa, string tur, string numara)
        {
            return Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "ddlTelefonTuru", tur }, { "txtUlkeKodu", "90" }, { "txtAlanKodu", "312" }, { "txtTelefonNo", numara }
            }, "actionBarTelefon$__Save"));
        }

        /// <summary>
        /// With the grid row picked (the grid's selection field), clicks a link of the module: its
        /// href's __doPostBack target, as the browser posts it.
        /// </summary>
        private string Tikla(string sayfa, string link, string satir)
        {
            Match hedef = Regex.Match(sayfa, "__doPostBack\\(&#39;([^&]*\\$" + link + ")&#39;");
            Assert.True(hedef.Success, "the page has no link " + link);
            return Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "GRD_TLF", satir }, { "__EVENTTARGET", hedef.Groups[1].Value }, { "__EVENTARGUMENT", "" }
            }));
        }

        /// <summary>The grid row (its index) that shows the number, as the browser's selection posts it.</summary>
        private static string Satir(string sayfa, string numara)
        {
            Match m = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"[^>]*>(?:(?!</tr>).)*>[^<]*" + numara + "<", RegexOptions.Singleline);
            Assert.True(m.Success, "the grid does not list " + numara);
            return m.Groups[1].Value;
        }

        private static string Deger(string sayfa, string id)
        {
            Match m = Regex.Match(sayfa, "<input[^>]*name=\"[^\"]*\\$" + id + "\"[^>]*>");
            Assert.True(m.Success, "the page has no field " + id);
            Match v = Regex.Match(m.Value, "\\svalue=\"([^\"]*)\"");
            return v.Success ? WebUtility.HtmlDecode(v.Groups[1].Value) : "";
        }

        private static string Metin(string sayfa, string id)
        {
            Match m = Regex.Match(sayfa, "<textarea[^>]*name=\"[^\"]*\\$" + id + "\"[^>]*>\\s*([^<]*)</textarea>");
            Assert.True(m.Success, "the page has no field " + id);
            return WebUtility.HtmlDecode(m.Groups[1].Value);
        }

        private static string Secili(string sayfa, string id)
        {
            Match m = Regex.Match(sayfa, "<select[^>]*name=\"[^\"]*\\$" + id + "\".*?</select>", RegexOptions.Singleline);
            Assert.True(m.Success, "the page has no list " + id);
            Match o = Regex.Match(m.Value, "<option selected=\"selected\" value=\"([^\"]*)\"|<option value=\"([^\"]*)\" selected=\"selected\"");
            return o.Success ? o.Groups[1].Value + o.Groups[2].Value : null;
        }

        private static DataRow Telefon(string numara)
        {
            return OkulTelefonlariBLL.Find_ByOkulID(OkulID).Tables[0].Rows.Cast<DataRow>()
                .SingleOrDefault(r => r["TelefonTam"].ToString().EndsWith(" " + numara));
        }

        private static string Read(System.Net.Http.HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return SiteClient.Read(response);
        }
    }
}
