using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.SB.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The review commissions of the school's question bank (Menu_KomisyonTanimlari,
    /// DesktopModules/KomisyonDuzenle.ascx, with its window SB/KomisyonEkleme.ascx) through the
    /// running site, as the administrator uses them: New opens the window, the name is saved there,
    /// and when the window closes the grid lists the commission; then it is renamed (Edit) and
    /// deleted (PRC_SB_Komisyonlar_Find_ByOkulSoruBankaID / _Get / _Save / _Delete).
    /// </summary>
    public class KomisyonDuzenleTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=14&tabindex=0";
        /// <summary>The seeded school (db/90_seed.sql), whose question bank the login takes.</summary>
        private const string OkulID = "6b1d2f3a-0002-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        public KomisyonDuzenleTests()
        {
            site.SignIn();
        }

        [Fact]
        public void KomisyonOlusturulurYenidenAdlandirilirVeSilinir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string adi = "Matematik Komisyonu " + ek, yeniAdi = "Fen Komisyonu " + ek;

            // New: the window opens; the name is typed and saved; the window closes and the grid
            // lists the commission of the school's bank.
            string sayfa = site.Get(Modul);
            sayfa = KomisyonKaydet(Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBar$__New")), adi);
            DataRow komisyon = Komisyon(adi);
            Assert.NotNull(komisyon);
            Assert.Contains(WebUtility.HtmlEncode(adi), sayfa);

            // Edit: the row is picked (a row click posts back, then the page lists its members and
            // courses), Edit opens the window with the name; the new name is saved.
            sayfa = SatirSec(sayfa, adi);
            sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBar$__Edit"));
            sayfa = KomisyonKaydet(sayfa, yeniAdi, adi);
            Assert.Null(Komisyon(adi));
            Assert.Equal(komisyon["KomisyonID"].ToString(), Komisyon(yeniAdi)["KomisyonID"].ToString());
            Assert.Contains(WebUtility.HtmlEncode(yeniAdi), sayfa);

            // Delete: the row is picked and Delete pressed; the commission leaves the grid and the table.
            sayfa = SatirSec(sayfa, yeniAdi);
            sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBar$__Delete"));
            Assert.Null(Komisyon(yeniAdi));
            Assert.DoesNotContain(WebUtility.HtmlEncode(yeniAdi), sayfa);
        }

        /// <summary>
        /// Opens the window that the module's answer shows (showWindow), checks the name it shows,
        /// saves the name there, and closes it: the module lists its grids again (RAM's request).
        /// </summary>
        private string KomisyonKaydet(string sayfa, string adi, string eskiAdi = "")
        {
            Match pencere = Regex.Match(sayfa, "showWindow\\('([^']*)'\\)");
            Assert.True(pencere.Success, "the module opened no window");
            string url = pencere.Groups[1].Value;
            string form = site.Get(url);
            Match ad = Regex.Match(form, "<input[^>]*name=\"[^\"]*\\$txtKomisyonAdi\"[^>]*>");
            Assert.True(ad.Success, "the window has no txtKomisyonAdi");
            if (eskiAdi != "")
                Assert.Contains("value=\"" + WebUtility.HtmlEncode(eskiAdi) + "\"", ad.Value);
            Read(site.Post(url, form, new Dictionary<string, string> { { "txtKomisyonAdi", adi } }, "actionBar$__Save"));
            return Ajax(sayfa, "");
        }

        /// <summary>A click on the grid's row, and the request for its members and courses that follows it.</summary>
        private string SatirSec(string sayfa, string adi)
        {
            Match m = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"[^>]*>(?:(?!</tr>).)*>" + Regex.Escape(WebUtility.HtmlEncode(adi)) + "<", RegexOptions.Singleline);
            Assert.True(m.Success, "the grid does not list " + adi);
            sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "GRD_KMS", m.Groups[1].Value } }, "GRD_KMS", "RowClick:" + m.Groups[1].Value));
            Assert.Contains("refreshDersUye();", sayfa);
            return Ajax(sayfa, "DersUye");
        }

        /// <summary>The module's RAM.AjaxRequest(argument), as its script posts it.</summary>
        private string Ajax(string sayfa, string argument)
        {
            Match ram = Regex.Match(sayfa, "AjaxRequest:function\\(a\\)\\{__doPostBack\\('([^']*\\$RAM)',a\\)");
            Assert.True(ram.Success, "the module has no RAM");
            return Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "__EVENTTARGET", ram.Groups[1].Value }, { "__EVENTARGUMENT", argument }
            }));
        }

        private static DataRow Komisyon(string adi)
        {
            OkulSoruBankasiBLL banka = new OkulSoruBankasiBLL();
            banka.GetBy_OkulID(OkulID);
            return KomisyonBLL.Find_BySoruBankaID(banka.OkulSoruBankaID).Tables[0].Rows.Cast<DataRow>()
                .SingleOrDefault(r => r["KomisyonAdi"].ToString() == adi);
        }

        private static string Read(System.Net.Http.HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return SiteClient.Read(response);
        }
    }
}
