using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The monitoring tests' data that no page of the program saves (grades and success counts that
    /// come from outside), written and removed with SQL, and the rows of a grid as the page shows them.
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
    }
}
