using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The monitoring tests' data that no page of the program saves (grades and success counts that
    /// come from outside), written and removed with SQL; the rows of a grid as the page shows them; a
    /// report button's report window.
    /// </summary>
    internal static class IzlemeVerisi
    {
        /// <summary>Runs <paramref name="sorgu"/> with its values as @p0, @p1, ... (null as NULL).</summary>
        public static void Sql(string sorgu, params object[] degerler)
        {
            Database db = BelteRio.GNL.Business.Entities.SiniflarBLL.DAL.DALDatabase;
            DbCommand komut = db.GetSqlStringCommand(sorgu);
            for (int i = 0; i < degerler.Length; i++)
                db.AddInParameter(komut, "p" + i, degerler[i] is int ? DbType.Int32 : DbType.String, degerler[i] ?? DBNull.Value);
            db.ExecuteNonQuery(komut);
        }

        /// <summary>The cells' texts of each grid row of <paramref name="sayfa"/> that holds <paramref name="metin"/>.</summary>
        public static string[][] Satirlar(string sayfa, string metin)
        {
            return Regex.Matches(sayfa, "<tr[^>]*data-idx=[^>]*>(?:(?!</tr>).)*" + Regex.Escape(metin) + "(?:(?!</tr>).)*</tr>", RegexOptions.Singleline)
                .Cast<Match>().Select(m => Regex.Matches(m.Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline).Cast<Match>()
                    .Select(h => WebUtility.HtmlDecode(h.Groups[1].Value).Trim()).ToArray()).ToArray();
        }

        /// <summary>
        /// Clicks the link button <paramref name="dugme"/> of the module at <paramref name="url"/> with the
        /// fields given and opens the report window the page opens (the report stand-in: the report's
        /// path and parameters); null when the page opens none.
        /// </summary>
        public static string Rapor(SiteClient site, string url, string sayfa, string dugme, IDictionary<string, string> alanlar)
        {
            Match hedef = Regex.Match(sayfa, "__doPostBack\\(&#39;([^&]*\\$" + dugme + ")&#39;");
            Assert.True(hedef.Success, "the page has no button " + dugme);
            alanlar = new Dictionary<string, string>(alanlar) { { "__EVENTTARGET", hedef.Groups[1].Value }, { "__EVENTARGUMENT", "" } };
            Match pencere = Regex.Match(SiteClient.Read(site.Post(url, sayfa, alanlar)), "window.open\\('([^']+)'\\);");
            return pencere.Success ? site.Get(pencere.Groups[1].Value.TrimStart('/')) : null;
        }

        /// <summary>The value of the report stand-in's parameter <paramref name="ad"/>.</summary>
        public static string Parametre(string rapor, string ad)
        {
            Match m = Regex.Match(rapor, "<th>" + ad + "</th><td>(.*?)</td>", RegexOptions.Singleline);
            Assert.True(m.Success, "the report has no parameter " + ad);
            return WebUtility.HtmlDecode(m.Groups[1].Value);
        }
    }
}
