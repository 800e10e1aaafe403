using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Students into the new year (Menu_YeniYilOgrenciAktarimIslemleri,
    /// DesktopModules/Aktarim/YeniYilOgrenciAktarimIslemleri.ascx) through the running site, as the
    /// seeded administrator: the grade 5 tab lists last year's two students of class 5-G
    /// (db/611_aktarim.sql); each given a class of this year and saved, they are in that class and
    /// leave the list.
    /// </summary>
    public class YeniYilOgrenciAktarimIslemleriTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=23&tabindex=0";
        /// <summary>The seeded school's grade 6 in the current year (db/32_sinif.sql).</summary>
        private const string OkulSeviye6ID = "6b1d2f3a-3201-4c5e-8a9b-000000000006";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SinifSecilenOgrencilerYeniYilinSinifinaAktarilir()
        {
            string sinifID = YeniSinif();
            try
            {
                string sayfa = BesinciSiniflar();
                Dictionary<string, string> secimler = new Dictionary<string, string>
                {
                    { SinifSecimi(sayfa, "6111"), sinifID }, { SinifSecimi(sayfa, "6112"), sinifID }
                };

                string sonuc = SiteClient.Read(site.Post(Modul, sayfa, secimler, "abYeniYilOgrenciAktarim$__Save"));

                // The students moved leave last year's list.
                Assert.DoesNotContain(">6111<", sonuc);
                Assert.DoesNotContain(">6112<", sonuc);
                DataRow[] ogrenciler = new OgrencilerBLL().FindBySinifID(sinifID, false).Tables[0].Rows.Cast<DataRow>().ToArray();
                Assert.Equal(new[] { "6111", "6112" }, ogrenciler.Select(r => r["OgrenciNumarasi"].ToString()));
                Assert.Equal(new[] { "Yılın Birincisi", "Yılın İkincisi" }, ogrenciler.Select(r => r["Soyadi"].ToString()));
            }
            finally
            {
                Sil(sinifID);
            }
        }

        [Fact]
        public void SinifSecilmedenKaydedilinceHicbirOgrenciAktarilmaz()
        {
            string sinifID = YeniSinif();
            try
            {
                string sayfa = BesinciSiniflar();

                string sonuc = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "abYeniYilOgrenciAktarim$__Save"));

                // No class chosen: nothing is saved and the list stays as it was.
                Assert.Contains(">6111<", sonuc);
                Assert.Contains(">6112<", sonuc);
                Assert.Empty(new OgrencilerBLL().FindBySinifID(sinifID, false).Tables[0].Rows);
            }
            finally
            {
                Sil(sinifID);
            }
        }

        /// <summary>A grade 6 class of this year, made as the class page saves one.</summary>
        private static string YeniSinif()
        {
            return new SiniflarBLL(string.Empty, OkulSeviye6ID, string.Empty, "6-" + Guid.NewGuid().ToString("N").Substring(0, 6), 30, null).Save();
        }

        /// <summary>Signs in, opens the module and picks the grade 5 tab (the fifth).</summary>
        private string BesinciSiniflar()
        {
            site.SignIn();
            string sayfa = SiteClient.Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>(), "dhTabs", "4"));
            Assert.Contains(">Geçen<", sayfa);
            return sayfa;
        }

        /// <summary>The posted name of the class list in the row of the student with this number.</summary>
        private static string SinifSecimi(string sayfa, string ogrenciNumarasi)
        {
            Match satir = Regex.Match(sayfa, "<tr[^>]*>(?:(?!</tr>).)*>" + ogrenciNumarasi + "<(?:(?!</tr>).)*<select name=\"([^\"]*ddlSiniflar)\"", RegexOptions.Singleline);
            Assert.True(satir.Success, "no row for student " + ogrenciNumarasi);
            return satir.Groups[1].Value;
        }

        private static void Sil(string sinifID)
        {
            foreach (DataRow ogrenci in new OgrencilerBLL().FindBySinifID(sinifID, false).Tables[0].Rows)
                new OgrencilerBLL().Delete(ogrenci["OgrenciID"].ToString());
            new SiniflarBLL().Delete(sinifID);
        }
    }
}
