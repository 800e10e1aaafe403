using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "a class's written and oral grades" (Menu_Izleme_SinifDersNot, DesktopModules/Izleme/SinifDersNot.ascx)
    /// through the running site, as the teacher ogretmen. No page of the program saves these grades
    /// (they come from outside): the test writes two classes' grades into IZL_OgretmenDersNotlari;
    /// the class list offers both, choosing one shows its students with their grades, not the
    /// other's, and an empty grade shows empty.
    /// </summary>
    public class SinifDersNotTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=19&tabindex=5";

        [Fact]
        public void SecilenSinifinYaziliVeSozluNotlariGorunur()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string sinifA = "A" + ek, sinifB = "B" + ek;
            try
            {
                Not(sinifA, 1, "Ali " + ek, 70, 85);
                Not(sinifB, 7, "Ayşe " + ek, 90, null);
                Not(sinifB, 3, "Veli " + ek, 55, 60);

                SiteClient site = new SiteClient();
                Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123").StatusCode);
                string sayfa = site.Get(Modul);
                Assert.Contains(">" + sinifA + "</option>", sayfa);
                Assert.Contains(">" + sinifB + "</option>", sayfa);

                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "bDDLSiniflar", sinifB } }, "bDDLSiniflar"));
                Assert.Contains("<option value=\"" + sinifB + "\" selected=\"selected\">", sayfa);
                Assert.DoesNotContain("Ali " + ek, sayfa);
                // By number: Veli (3) before Ayşe (7); the first written, the first oral, the term grade.
                string[] satirlar = Satirlar(sayfa, ek);
                Assert.Equal(2, satirlar.Length);
                Assert.Equal(new[] { "3", "Veli " + ek, "55", "60", "55" }, Hucreler(satirlar[0]));
                Assert.Equal(new[] { "7", "Ayşe " + ek, "90", "", "90" }, Hucreler(satirlar[1]));
                // The grouped headers over the grid's columns.
                Assert.Matches("colspan=\"6\">YAZILI</td>\\s*<td class=\"GridHeader\" colspan=\"6\">SÖZLÜ</td>", sayfa);
            }
            finally
            {
                Sql("DELETE FROM IZL_OgretmenDersNotlari WHERE Sinif IN (@a, @b)", sinifA, sinifB);
            }
        }

        /// <summary>The rows of the grid that hold the test's students.</summary>
        private static string[] Satirlar(string sayfa, string ek)
        {
            return Regex.Matches(sayfa, "<tr[^>]*data-idx=[^>]*>(?:(?!</tr>).)*" + ek + "(?:(?!</tr>).)*</tr>", RegexOptions.Singleline)
                .Cast<Match>().Select(m => m.Value).ToArray();
        }

        /// <summary>The number, name, first written and oral grade and term grade of a row.</summary>
        private static string[] Hucreler(string satir)
        {
            string[] hucre = Regex.Matches(satir, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline).Cast<Match>()
                .Select(m => WebUtility.HtmlDecode(m.Groups[1].Value).Trim()).ToArray();
            return new[] { hucre[0], hucre[1], hucre[2], hucre[8], hucre[16] };
        }

        private static void Not(string sinif, int no, string adSoyad, int yazili, int? sozlu)
        {
            DbCommand komut = Db().GetSqlStringCommand(
                "INSERT INTO IZL_OgretmenDersNotlari (Sinif, OgrNo, AdSoyad, Yazili1, Sozlu1, DonemNot) VALUES (@s, @n, @a, @y, @z, @y)");
            Db().AddInParameter(komut, "s", DbType.String, sinif);
            Db().AddInParameter(komut, "n", DbType.Int32, no);
            Db().AddInParameter(komut, "a", DbType.String, adSoyad);
            Db().AddInParameter(komut, "y", DbType.Int32, yazili);
            Db().AddInParameter(komut, "z", DbType.Int32, (object)sozlu ?? DBNull.Value);
            Db().ExecuteNonQuery(komut);
        }

        private static void Sql(string sorgu, string a, string b)
        {
            DbCommand komut = Db().GetSqlStringCommand(sorgu);
            Db().AddInParameter(komut, "a", DbType.String, a);
            Db().AddInParameter(komut, "b", DbType.String, b);
            Db().ExecuteNonQuery(komut);
        }

        private static Microsoft.Practices.EnterpriseLibrary.Data.Database Db()
        {
            return BelteRio.GNL.Business.Entities.SiniflarBLL.DAL.DALDatabase;
        }
    }
}
