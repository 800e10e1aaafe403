using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The teaching year (Menu_EgitimYiliBilgisi, DesktopModules/Sabitler/EgitimYiliBilgisi.ascx) and
    /// its course-pool window (Menu_DersHavuzuEdit, DesktopModules/Sabitler/DersHavuzuEdit.ascx)
    /// through the running site, as the seeded school manager "takvim" (who holds the Admin role the
    /// saves ask for):
    /// the terms' weeks of the current year are saved; at grade 5 two school courses of the test's
    /// own are put in the pool, one has its weekly hours changed, the other is deleted.
    /// </summary>
    public class EgitimYiliBilgisiTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=2&tabindex=4";
        private const string OkulID = "6b1d2f3a-0002-4c5e-8a9b-000000000001";
        private const string KisiID = "6b1d2f3a-0035-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        public EgitimYiliBilgisiTests()
        {
            site.SignIn(kullaniciAdi: "takvim", sifre: SiteClient.Sifre);
        }

        [Fact]
        public void DonemlerinHaftaSayilariKaydedilir()
        {
            string sayfa = site.Get(Modul);
            string birinci = Deger(sayfa, "txtBirinciDonemHaftaSayisi"), ikinci = Deger(sayfa, "txtIkinciDonemHaftaSayisi");
            try
            {
                string sonuc = Read(site.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { "txtBirinciDonemHaftaSayisi", "17" }, { "txtIkinciDonemHaftaSayisi", "20" }
                }, "actionBar$__Save"));
                // The saved year reloads the main page.
                Assert.Contains("parent.location.href='Main.aspx", sonuc);
                Assert.Equal(new[] { 17, 20 }, HaftaSayilari());

                sayfa = site.Get(Modul);
                Assert.Equal("17", Deger(sayfa, "txtBirinciDonemHaftaSayisi"));
                Assert.Equal("20", Deger(sayfa, "txtIkinciDonemHaftaSayisi"));
            }
            finally
            {
                // Back to the seeded weeks, through the same Save.
                sayfa = site.Get(Modul);
                Read(site.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { "txtBirinciDonemHaftaSayisi", birinci }, { "txtIkinciDonemHaftaSayisi", ikinci }
                }, "actionBar$__Save"));
            }
        }

        /// <summary>
        /// Each Save runs in a transaction on a connection of its own (DAL.GetTransaction): after more
        /// saves than the connection pool holds (100), the site still answers, the log-in and a module too.
        /// </summary>
        [Fact]
        public void HavuzdanFazlaKayittanSonraSiteCalisir()
        {
            string sayfa = site.Get(Modul);
            var haftalar = new Dictionary<string, string>
            {
                { "txtBirinciDonemHaftaSayisi", Deger(sayfa, "txtBirinciDonemHaftaSayisi") },
                { "txtIkinciDonemHaftaSayisi", Deger(sayfa, "txtIkinciDonemHaftaSayisi") }
            };
            int baglantilar = Baglantilar();
            for (int i = 0; i < 150; i++)
                Assert.Contains("parent.location.href='Main.aspx", Read(site.Post(Modul, sayfa, haftalar, "actionBar$__Save")));
            // The saves' connections went back to the pool, to be taken again: the pool did not fill up
            // with them, waiting for the collector.
            Assert.True(Baglantilar() - baglantilar < 10);

            SiteClient yeni = new SiteClient();
            yeni.SignIn(kullaniciAdi: "takvim", sifre: SiteClient.Sifre);
            Assert.Contains("txtBirinciDonemHaftaSayisi", yeni.Get(Modul));
        }

        [Fact]
        public void BosHaftaSayisiylaKaydedilmez()
        {
            int[] once = HaftaSayilari();
            string sonuc = Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>
            {
                { "txtBirinciDonemHaftaSayisi", "17" }, { "txtIkinciDonemHaftaSayisi", "" }
            }, "actionBar$__Save"));
            // Save's catch shows the error and rolls the year back.
            Assert.Contains("alert('Input string was not in a correct format.');", sonuc);
            Assert.Equal(once, HaftaSayilari());
        }

        [Fact]
        public void DersHavuzunaIkiDersEklenirBiriDuzenlenirDigeriSilinir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string fizik = OkulDersi("Fizik " + ek), kimya = OkulDersi("Kimya " + ek);
            try
            {
                // Grade 5's tab, then a pool entry for each course.
                string sayfa = site.Get(Modul);
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "dhTabs", "4" } }, "dhTabs", "4"));
                sayfa = Ekle(sayfa, fizik, "3");
                sayfa = Ekle(sayfa, kimya, "2");
                Assert.Matches("<td>Fizik " + ek + "</td><td>IlkOgretim5</td><td>3</td>", sayfa);
                Assert.Matches("<td>Kimya " + ek + "</td><td>IlkOgretim5</td><td>2</td>", sayfa);
                Assert.Equal(3m, Convert.ToDecimal(Havuz(fizik)["HaftalikDersSaati"]));

                // Fizik's row, Edit: the window shows its hours; 5, Save.
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "G", Satir(sayfa, "Fizik " + ek) } }, "actionBarDersHavuzlari$__Edit"));
                string url = Pencere(sayfa);
                string pencere = site.Get(url);
                Assert.Contains("value=\"3\"", Regex.Match(pencere, "<input[^>]*txtHDS[^>]*>").Value);
                Read(site.Post(url, pencere, new Dictionary<string, string> { { "txtHDS", "5" } }, "actionBar$__Save"));
                sayfa = Ajax(sayfa);
                Assert.Matches("<td>Fizik " + ek + "</td><td>IlkOgretim5</td><td>5</td>", sayfa);

                // Kimya's row, Delete: it leaves the grid and the pool.
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "G", Satir(sayfa, "Kimya " + ek) } }, "actionBarDersHavuzlari$__Delete"));
                Assert.DoesNotContain(">Kimya " + ek + "<", sayfa);
                Assert.Null(Havuz(kimya));
                Assert.NotNull(Havuz(fizik));
            }
            finally
            {
                Sil(fizik);
                Sil(kimya);
            }
        }

        /// <summary>Add: opens the pool window for the grade, picks the course, hours, Save; the window closes and the grid is bound again.</summary>
        private string Ekle(string sayfa, string okulDersID, string saat)
        {
            sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBarDersHavuzlari$__Add"));
            string url = Pencere(sayfa);
            string pencere = site.Get(url);
            string sonuc = Read(site.Post(url, pencere, new Dictionary<string, string>
            {
                { "ddlOkulDersleri", okulDersID }, { "txtHDS", saat }
            }, "actionBar$__Save"));
            Assert.Contains("<script type=\"text/javascript\">radCloseWindow();</script>", sonuc);
            return Ajax(sayfa);
        }

        private static string Pencere(string sayfa)
        {
            Match pencere = Regex.Match(sayfa, "ShowWindow\\('([^']*)'\\);");
            Assert.True(pencere.Success, "the module opened no window");
            return pencere.Groups[1].Value;
        }

        /// <summary>The window's callback: RAM.AjaxRequest(''), as the module's script posts it.</summary>
        private string Ajax(string sayfa)
        {
            Match ram = Regex.Match(sayfa, "AjaxRequest:function\\(a\\)\\{__doPostBack\\('([^']*\\$RAM)',a\\)");
            Assert.True(ram.Success, "the module has no RAM");
            return Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "__EVENTTARGET", ram.Groups[1].Value }, { "__EVENTARGUMENT", "" } }));
        }

        /// <summary>The index of the pool grid's row of that course.</summary>
        private static string Satir(string sayfa, string dersAdi)
        {
            Match satir = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"[^>]*>\\s*<td>\\d+</td><td>" + Regex.Escape(dersAdi) + "</td>");
            Assert.True(satir.Success, "the pool grid has no row for " + dersAdi);
            return satir.Groups[1].Value;
        }

        private static string Deger(string sayfa, string id)
        {
            return Regex.Match(Regex.Match(sayfa, "<input[^>]*name=\"[^\"]*\\$" + id + "\"[^>]*>").Value, "value=\"([^\"]*)\"").Groups[1].Value;
        }

        /// <summary>The database's open connections of the program's user (the site's and the tests' own).</summary>
        internal static int Baglantilar()
        {
            return Convert.ToInt32(new GNL.Data.DAL().DALDatabase.ExecuteScalar(CommandType.Text,
                "SELECT COUNT(*) FROM information_schema.PROCESSLIST WHERE USER = 'belterio'"));
        }

        private static int[] HaftaSayilari()
        {
            return new EgitimDonemleriBLL().Find_ByOkulIDEgitimYili(OkulID, EgitimYillari._2011).Tables[0].Rows.Cast<DataRow>()
                .OrderBy(r => Convert.ToInt32(r["DonemID"])).Select(r => Convert.ToInt32(r["HaftaSayisi"])).ToArray();
        }

        /// <summary>A course of the test's own, given to the school (the catalogue's and the school courses' Save).</summary>
        private static string OkulDersi(string dersAdi)
        {
            string dersID = new DersBLL(string.Empty, dersAdi, string.Empty, "T" + dersAdi.Substring(dersAdi.Length - 8)).Save();
            return new OkulDersleriBLL(string.Empty, OkulID, dersID).Save();
        }

        private static DataRow Havuz(string okulDersID)
        {
            return DersHavuzlariBLL.FindUsingOgretmenDersYetkileri(KisiID, OkulID, EgitimYillari._2011, Seviyeler.Sinif5).Tables[0].Rows.Cast<DataRow>()
                .SingleOrDefault(r => r["OkulDersID"].ToString() == okulDersID);
        }

        private static void Sil(string okulDersID)
        {
            DataRow havuz = Havuz(okulDersID);
            if (havuz != null)
                DersHavuzlariBLL.Delete(havuz["DersHavuzuID"].ToString());
            OkulDersleriBLL okulDersi = new OkulDersleriBLL();
            okulDersi.Get(okulDersID);
            new OkulDersleriBLL().Delete(okulDersID);
            new DersBLL().Delete(okulDersi.DersID);
        }

        private static string Read(HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return SiteClient.Read(response);
        }
    }
}
