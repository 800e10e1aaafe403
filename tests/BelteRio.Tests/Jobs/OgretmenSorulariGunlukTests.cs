/*
 * Drives the daily-questions booklet window through the running site. Questions are saved for one
 * topic node through the question entry helpers, the btnGunlukSorular post gives the window's
 * address, and a date-range search lists them. The first test saves the listed questions as a
 * booklet and checks its database row, question order and Word text, then posts an empty name. The
 * second test enters eleven questions and reads both grid pages. Question IDs are recorded as each
 * one is saved, so the finally blocks delete them; booklets are deleted by SQL, both those with
 * the test's name and those with an empty one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.SB.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The questions the teacher entered in a date range, made into a Word booklet
    /// (Menu_SB_OgretmenSorulariGunluk, DesktopModules/SB/OgretmenSorulariGunluk.ascx), opened from
    /// the question entry as the teacher does: today's two questions of its own are listed and saved
    /// as a booklet whose Word file holds both. The booklet's name is required.
    /// </summary>
    public class OgretmenSorulariGunlukTests
    {
        private const string Dugum = SoruGirisi.GeometrikCisimler;

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void GunlukIkiSoruWordKitapcigiOlur_KitapcikAdiGerekir()
        {
            string birinci = "Gunluk " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ikinci = "Gunluk " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string kitapcik = "Kitapcik " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Starts empty so the finally block's delete gets a list even if the first save
            // throws.
            List<string> sorular = new List<string>();
            try
            {
                string sayfa = SoruGirisi.Ac(site, Dugum);
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, birinci, "1", "60");
                // Reading the ID right after each save means cleanup still covers the first
                // question if the second save fails.
                sorular.Add(SoruGirisi.SoruID(Dugum, birinci));
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, ikinci, "2", "60");
                sorular.Add(SoruGirisi.SoruID(Dugum, ikinci));

                string pencere = SoruGirisi.Pencere(SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "btnGunlukSorular")));
                // The asserted prefix shows that the helper returns the window loader's address,
                // and the later Get and Post calls go to that address.
                Assert.StartsWith("bWindowLoader.aspx", pencere);
                // Today's questions, searched for from today to today: both, with their topic.
                string bugun = DateTime.Today.ToString("yyyy-MM-dd");
                string gunluk = SiteClient.Read(site.Post(pencere, site.Get(pencere), new Dictionary<string, string>
                {
                    { "dtpFirstDate", bugun }, { "dtpLastDate", bugun }
                }, "btnAra"));
                Assert.Contains(sorular[0], gunluk);
                Assert.Contains(sorular[1], gunluk);
                Assert.Contains(">Matematik 5 -> Sayılar -> Geometrik Cisimler<", gunluk);

                // Saved as a booklet: its two questions in order, and its Word file with both.
                string sonuc = SiteClient.Read(site.Post(pencere, gunluk, new Dictionary<string, string> { { "txtKitapcikAdi", kitapcik } }, "abOgretmenSorulariGunluk$__Save"));
                // Single fails on zero or several rows; the random suffix in the name makes one
                // row the expected case.
                DataRow kayit = Kitapciklar(kitapcik).Single();
                Assert.Contains("Download(&#39;" + kayit["SoruKitapcikID"] + "&#39;)", sonuc);
                Assert.True(Convert.ToBoolean(kayit["isHazir"]));
                // Equal compares the sequences in order, so the booklet must list the first saved
                // question before the second.
                Assert.Equal(sorular, new KitapcikSorulariBLL().FindByKitapcikID(kayit["SoruKitapcikID"].ToString()).Tables[0].Rows.Cast<DataRow>()
                    .Select(r => r["SoruID"].ToString()));
                string belge = SoruViewerWordTests.Metin((byte[])kayit["KitapcikIcerigi"]);
                Assert.Contains(birinci, belge);
                Assert.Contains(ikinci, belge);

                // No name: the page marks the name as required (the browser's check keeps it from the server).
                Assert.DoesNotMatch("id=\"[^\"]*rfvKitapcikAdi\"", gunluk);
                sonuc = SiteClient.Read(site.Post(pencere, gunluk, new Dictionary<string, string> { { "txtKitapcikAdi", "" } }, "abOgretmenSorulariGunluk$__Save"));
                Assert.Matches("id=\"[^\"]*rfvKitapcikAdi\"", sonuc);
            }
            finally
            {
                SoruGirisi.Sil(sorular);
                // Child rows go before their booklets; the empty name also catches a booklet that
                // the nameless post might have saved.
                Sql("DELETE FROM SB_KitapcikSorulari WHERE SoruKitapcikID IN (SELECT SoruKitapcikID FROM SB_SoruKitapciklari WHERE KitapcikAdi IN (@a, ''))", kitapcik);
                Sql("DELETE FROM SB_SoruKitapciklari WHERE KitapcikAdi IN (@a, '')", kitapcik);
            }
        }

        /// <summary>
        /// Eleven questions entered today, searched for from yesterday to today: the grid pages ten
        /// rows, and its second page lists the eleventh.
        /// </summary>
        [Fact]
        public void OnbirSoruIkinciSayfadaDaListelenir()
        {
            // Each text gets its own random suffix, so every saved question can be found and told
            // apart from the others.
            List<string> metinler = Enumerable.Range(1, 11).Select(i => "Sayfa " + i + " " + Guid.NewGuid().ToString("N").Substring(0, 8)).ToList();
            List<string> sorular = new List<string>();
            try
            {
                string sayfa = SoruGirisi.Ac(site, Dugum);
                foreach (string metin in metinler)
                {
                    sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, metin, "1", "60");
                    sorular.Add(SoruGirisi.SoruID(Dugum, metin));
                }

                string pencere = SoruGirisi.Pencere(SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "btnGunlukSorular")));
                string birinci = SiteClient.Read(site.Post(pencere, site.Get(pencere), new Dictionary<string, string>
                {
                    { "dtpFirstDate", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") }, { "dtpLastDate", DateTime.Today.ToString("yyyy-MM-dd") }
                }, "btnAra"));
                // Posted from the first page's markup; with ten rows on the first page, "Page::1"
                // should bring the second page holding the eleventh.
                string ikinci = SiteClient.Read(site.Post(pencere, birinci, new Dictionary<string, string>(), "grdSorular", "Page::1"));

                Assert.Equal(10, Listelenen(birinci, sorular).Count);
                Assert.Single(Listelenen(ikinci, sorular));
                // Sorting both sides makes the check ignore order, while still requiring that the
                // two pages together hold each of the eleven IDs exactly once.
                Assert.Equal(sorular.OrderBy(id => id), Listelenen(birinci, sorular).Concat(Listelenen(ikinci, sorular)).OrderBy(id => id));
            }
            finally
            {
                SoruGirisi.Sil(sorular);
            }
        }

        /// <summary>The questions of <paramref name="sorular"/> that the grid's rows hold.</summary>
        private static List<string> Listelenen(string sayfa, List<string> sorular)
        {
            // Only rows with a numeric data-idx count, and a row adds one entry for each listed ID
            // its markup contains.
            return Regex.Matches(sayfa, "<tr[^>]*data-idx=\"[0-9]+\"[^>]*>(?:(?!</tr>).)*</tr>", RegexOptions.Singleline).Cast<Match>()
                .SelectMany(m => sorular.Where(id => m.Value.Contains(id))).ToList();
        }

        private static IEnumerable<DataRow> Kitapciklar(string ad)
        {
            // Queries by name with a bound parameter through the question DAL's database object.
            DbCommand komut = SorularBLL.DAL.DALDatabase.GetSqlStringCommand("SELECT * FROM SB_SoruKitapciklari WHERE KitapcikAdi = @a");
            SorularBLL.DAL.DALDatabase.AddInParameter(komut, "a", DbType.String, ad);
            return SorularBLL.DAL.DALDatabase.ExecuteDataSet(komut).Tables[0].Rows.Cast<DataRow>();
        }

        private static void Sql(string sorgu, string ad)
        {
            DbCommand komut = SorularBLL.DAL.DALDatabase.GetSqlStringCommand(sorgu);
            SorularBLL.DAL.DALDatabase.AddInParameter(komut, "a", DbType.String, ad);
            SorularBLL.DAL.DALDatabase.ExecuteNonQuery(komut);
        }
    }
}
