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
    /// The school-year calendar (Menu_EgitimYiliTakvimi, DesktopModules/Sabitler/EgitimYiliTakvimi.ascx)
    /// through the running site: one box per day of the seeded school's 2011-2012 terms; a day is
    /// marked as holiday with the letter T and the page's Save writes the days of the year
    /// (PRC_GNL_Takvim_Find / _SaveBatch). The page enables Save for teachers only, so the job is
    /// done as db/35_takvim.sql's user takvim (school administrator and teacher).
    /// </summary>
    public class EgitimYiliTakvimiTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=2&tabindex=5";
        /// <summary>The seeded school's teaching year 2011-2012 (db/90_seed.sql).</summary>
        private const string DersYiliID = "6b1d2f3a-0003-4c5e-8a9b-000000000001";
        /// <summary>A Wednesday in the second term (6 February - 15 June 2012); its box's ID is yyyyMMdd.</summary>
        private static readonly DateTime Gun = new DateTime(2012, 5, 16);
        private const string Kutu = "20120516";
        /// <summary>The Sunday after it.</summary>
        private const string Pazar = "20120520";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void GunTatilOlarakIsaretlenirVeKaydedilir()
        {
            site.SignIn(SiteClient.KurumKodu, "takvim", SiteClient.Sifre);

            // Type T in the day's box and press Save: the page reports the save; after a reload the
            // box shows T, and the day is stored as a holiday.
            string sayfa = Kaydet(site.Get(Modul), "T");
            Assert.Matches("id=\"[^\"]*BLabelKaydedildi\"[^>]*>[^<]+<", sayfa);
            Assert.Equal("T", Deger(site.Get(Modul), Kutu));
            Assert.Equal("T", TatilKodu(Gun));

            // Clear the box and save: the day is a school day again (stored as N, shown blank).
            Kaydet(site.Get(Modul), " ");
            Assert.Equal(" ", Deger(site.Get(Modul), Kutu));
            Assert.Equal("N", TatilKodu(Gun));
        }

        [Fact]
        public void PazarKaydedildiktenSonraDaPazarKalir()
        {
            site.SignIn(SiteClient.KurumKodu, "takvim", SiteClient.Sifre);

            // Sundays show the letter of TakvimComponent_Pazar_Harf (App_Data/Resources) and are
            // stored as P; after a save the page reads the letter back and keeps the day locked.
            Kaydet(site.Get(Modul), " ");
            string sayfa = site.Get(Modul);
            Match pazar = Regex.Match(sayfa, "<input[^>]*name=\"[^\"]*\\$" + Pazar + "\"[^>]*>");
            Assert.True(pazar.Success, "the page has no box for the Sunday " + Pazar);
            Assert.Contains("value=\"P\"", pazar.Value);
            Assert.Contains("readonly", pazar.Value);
            Assert.Equal("P", TatilKodu(new DateTime(2012, 5, 20)));
        }

        [Fact]
        public void OgretmenOlmayanKaydedemez()
        {
            // The seeded administrator is not a teacher: the calendar shows, its Save is disabled.
            site.SignIn();

            string sayfa = site.Get(Modul);

            Assert.Contains("name=\"" + SiteClient.FieldName(sayfa, Kutu) + "\"", sayfa);
            Match kaydet = Regex.Match(sayfa, "<input[^>]*name=\"[^\"]*\\$__Kaydet\"[^>]*>");
            Assert.True(kaydet.Success, "the page has no Save button");
            Assert.Contains("disabled=\"disabled\"", kaydet.Value);
        }

        /// <summary>Types the letter in the day's box and presses the action bar's Save (Kaydet).</summary>
        private string Kaydet(string sayfa, string harf)
        {
            var response = site.Post(Modul, sayfa, new Dictionary<string, string> { { Kutu, harf } }, "bActionBar$__Kaydet");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return SiteClient.Read(response);
        }

        private static string Deger(string sayfa, string id)
        {
            Match m = Regex.Match(sayfa, "<input[^>]*name=\"[^\"]*\\$" + id + "\"[^>]*>");
            Assert.True(m.Success, "the page has no box " + id);
            Match v = Regex.Match(m.Value, "\\svalue=\"([^\"]*)\"");
            return v.Success ? WebUtility.HtmlDecode(v.Groups[1].Value) : "";
        }

        /// <summary>The stored letter of the day in the school's calendar, or null.</summary>
        private static string TatilKodu(DateTime gun)
        {
            DataRow satir = TakvimBLL.Find(DersYiliID).Tables[0].Rows.Cast<DataRow>()
                .SingleOrDefault(r => Convert.ToDateTime(r["Tarih"]).Date == gun);
            return satir == null ? null : satir["TatilKodu"].ToString();
        }
    }
}
