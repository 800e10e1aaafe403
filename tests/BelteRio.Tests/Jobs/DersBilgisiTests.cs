using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The course catalogue (Menu_DersBilgisi, DesktopModules/Sabitler/DersBilgisi.ascx) through the
    /// running site, as the administrator uses it: add a course, pick it in the grid and edit it,
    /// pick it and delete it (PRC_GNL_Ders_Find / _Save / _Delete).
    /// </summary>
    public class DersBilgisiTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=2&tabindex=6";

        private readonly SiteClient site = new SiteClient();

        public DersBilgisiTests()
        {
            site.SignIn();
        }

        [Fact]
        public void DersEklenirDuzenlenirVeSilinir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string adi = "Astronomi " + ek, yeniAdi = "Astronomi ve Uzay " + ek;

            // Add: fill the form, press Save; the grid lists the course and the form is cleared.
            string sayfa = site.Get(Modul);
            sayfa = Kaydet(sayfa, adi, "Gök cisimleri & yıldızlar", "AST" + ek.Substring(0, 4));
            DataRow ders = Ders(adi);
            Assert.NotNull(ders);
            Assert.Equal("Gök cisimleri & yıldızlar", ders["DersAciklama"]);
            Assert.Equal("AST" + ek.Substring(0, 4), ders["DersKodu"]);
            Assert.Contains(WebUtility.HtmlEncode(adi), sayfa);
            Assert.Equal("", Deger(sayfa, "txtDersAdi"));

            // Edit: pick the row, press Düzenle; the form shows the course; change it and save.
            sayfa = Tikla(sayfa, "lnkBtnDuzenle", Satir(sayfa, adi));
            Assert.Equal(adi, Deger(sayfa, "txtDersAdi"));
            Assert.Equal("Gök cisimleri & yıldızlar", Deger(sayfa, "txtDersAciklamasi"));
            sayfa = Kaydet(sayfa, yeniAdi, "Gök cisimleri & yıldızlar", "AST" + ek.Substring(0, 4));
            Assert.Null(Ders(adi));
            DataRow duzenlenen = Ders(yeniAdi);
            Assert.NotNull(duzenlenen);
            Assert.Equal(ders["DersID"].ToString(), duzenlenen["DersID"].ToString());
            Assert.Contains(WebUtility.HtmlEncode(yeniAdi), sayfa);

            // Delete: pick the row, press Sil; the course leaves the grid and the table.
            sayfa = Tikla(sayfa, "lnkBtnSil", Satir(sayfa, yeniAdi));
            Assert.Null(Ders(yeniAdi));
            Assert.DoesNotContain(WebUtility.HtmlEncode(yeniAdi), sayfa);
        }

        [Fact]
        public void BosDersAdiKaydedilmez()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            int once = DersBLL.Find().Tables[0].Rows.Count;

            // A name of spaces only: DersKaydet ignores it and keeps the form as typed.
            string sayfa = Kaydet(site.Get(Modul), "   ", "Açıklama " + ek, "K" + ek.Substring(0, 4));

            Assert.Equal(once, DersBLL.Find().Tables[0].Rows.Count);
            Assert.False(DersBLL.Find().Tables[0].Rows.Cast<DataRow>().Any(r => r["DersAciklama"].ToString() == "Açıklama " + ek));
            Assert.Equal("Açıklama " + ek, Deger(sayfa, "txtDersAciklamasi"));
        }

        /// <summary>Fills the form and presses the form's Save button.</summary>
        private string Kaydet(string sayfa, string adi, string aciklama, string kodu)
        {
            return Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "txtDersAdi", adi }, { "txtDersAciklamasi", aciklama }, { "txtDersKodu", kodu }
            }, "actionBarDers$__Save"));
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
                { "GRD_DERSLER", satir }, { "__EVENTTARGET", hedef.Groups[1].Value }, { "__EVENTARGUMENT", "" }
            }));
        }

        /// <summary>The grid row (its index) that shows the course, as the browser's selection posts it.</summary>
        private static string Satir(string sayfa, string adi)
        {
            Match m = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"[^>]*>(?:(?!</tr>).)*>" + Regex.Escape(WebUtility.HtmlEncode(adi)) + "<", RegexOptions.Singleline);
            Assert.True(m.Success, "the grid does not list " + adi);
            return m.Groups[1].Value;
        }

        private static string Deger(string sayfa, string id)
        {
            Match m = Regex.Match(sayfa, "<input[^>]*name=\"[^\"]*\\$" + id + "\"[^>]*>");
            Assert.True(m.Success, "the page has no field " + id);
            Match v = Regex.Match(m.Value, "\\svalue=\"([^\"]*)\"");
            return v.Success ? WebUtility.HtmlDecode(v.Groups[1].Value) : "";
        }

        private static DataRow Ders(string adi)
        {
            return DersBLL.Find().Tables[0].Rows.Cast<DataRow>().SingleOrDefault(r => r["DersAdi"].ToString() == adi);
        }

        private static string Read(System.Net.Http.HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return SiteClient.Read(response);
        }
    }
}
