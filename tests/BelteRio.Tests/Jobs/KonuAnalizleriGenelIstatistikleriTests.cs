using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The curriculum statistics from the analysis cubes (Menu_KonuAnalizleriGenelIstatistikleri,
    /// DesktopModules/Reports/KA/KonuAnalizleriGenelIstatistikleri.ascx) through the running site:
    /// the page asks its MDX through the AdomdClient, which the stand-in of stubs/msmdpump answers
    /// from the database (db/613_olap.sql). Two summer days of the seeded school's 2011-2012 are
    /// saved as the school-year calendar saves them, a school day and a holiday: the year's open
    /// and holiday days each grow by one. The teaching hours of grade 5 show the seeded Matematik
    /// curriculum's 144 hours (db/612_soru.sql). The statistic's placeholder draws nothing.
    /// </summary>
    public class KonuAnalizleriGenelIstatistikleriTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=8&tabindex=7";
        /// <summary>The seeded school's teaching year 2011-2012 (db/90_seed.sql) and its grade 5 (db/32_sinif.sql).</summary>
        private const string DersYiliID = "6b1d2f3a-0003-4c5e-8a9b-000000000001";
        private const string Seviye5 = "6b1d2f3a-3201-4c5e-8a9b-000000000005";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void AcikTatilGunleriVeDersSaatleriKuptenTabloyaGelir()
        {
            site.SignIn();
            // The year has a row once a day of it is stored (the calendar's test may have stored some).
            string[] once = Satirlar(Sec("1")).SingleOrDefault() ?? new[] { "2011-2012", "0", "0" };

            new TakvimBLL().SaveBatch("<IDLIST><TAKVIM Tarih=\"02.07.2012\" TatilTur=\" \"/><TAKVIM Tarih=\"03.07.2012\" TatilTur=\"T\"/></IDLIST>", DersYiliID);
            try
            {
                string[] sonra = Satirlar(Sec("1")).Single();
                Assert.Equal("2011-2012", sonra[0]);
                Assert.Equal(int.Parse(once[1]) + 1, int.Parse(sonra[1]));
                Assert.Equal(int.Parse(once[2]) + 1, int.Parse(sonra[2]));
            }
            finally
            {
                IzlemeVerisi.Sql("DELETE FROM GNL_Takvimler WHERE DersYiliID = @p0 AND Tarih IN ('2012-07-02', '2012-07-03')", DersYiliID);
            }

            Assert.Contains(new[] { "Matematik", "144" }, Satirlar(Sec("0")));
            Assert.Empty(Satirlar(Sec("-1")));
        }

        /// <summary>The page after choosing the statistic (for the year 2011 and grade 5).</summary>
        private string Sec(string istatistik)
        {
            string sayfa = site.Get(Modul);
            return SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { SiteClient.FieldName(sayfa, "ddlListeTurleri"), istatistik },
                { SiteClient.FieldName(sayfa, "ddlDersYillari"), "2011" },
                { SiteClient.FieldName(sayfa, "ddlSeviye"), Seviye5 }
            }, SiteClient.FieldName(sayfa, "ddlListeTurleri")));
        }

        /// <summary>The data rows of the statistic's table (R0, R1, ...; the header row left out).</summary>
        private static List<string[]> Satirlar(string sayfa)
        {
            return Regex.Matches(sayfa, "<tr id=\"[^\"]*_R\\d+\"[^>]*>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(m => Regex.Matches(m.Groups[1].Value, "<td[^>]*>([^<]*)</td>").Cast<Match>().Select(c => c.Groups[1].Value).ToArray())
                .ToList();
        }
    }
}
