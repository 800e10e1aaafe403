using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Net.Http;
using BelteRio.GNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The schema upgrade through the running site: with the database's version row one behind the
    /// site's (0.9.0.0, scripts/Version/Revision.xml), login.aspx sends to INSTALL/Upgrade.aspx, whose
    /// frame (UpgradeFrame.aspx) runs the newer version's script from the database resource
    /// (App_Data/Resources/ResourceDB.resx); then the login lets the user in. On an up-to-date
    /// database the frame runs nothing.
    /// </summary>
    public class UpgradeFrameTests
    {
        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void EskiVeritabaniGuncellenirSonraGirisYapilir()
        {
            DataTable surumler = Calistir("SELECT VersionNumber, VersionDate FROM GNL_Version");
            try
            {
                Calistir("UPDATE GNL_Version SET VersionNumber = '0.9.0.0'");

                HttpResponseMessage login = site.Client.GetAsync(new Uri(site.Site, "login.aspx")).Result;
                Assert.Equal("/INSTALL/Upgrade.aspx", login.RequestMessage.RequestUri.AbsolutePath);
                Assert.Contains("src=\"../UpgradeFrame.aspx\"", SiteClient.Read(login));

                string cikti = site.Get("UpgradeFrame.aspx");
                Assert.StartsWith("Version_1_0_0_0GNL_Version: 1.0.0.0<br>", cikti);
                Assert.Equal("1.0.0.0", new VersionBLL().GetLatestVersion().VersionNumber);
                Assert.EndsWith("/Main.aspx", site.SignIn().RequestMessage.RequestUri.AbsolutePath);

                // Up to date: nothing to run, no version row added.
                int satir = Calistir("SELECT VersionNumber FROM GNL_Version").Rows.Count;
                Assert.DoesNotContain("Version_", site.Get("UpgradeFrame.aspx"));
                Assert.Equal(satir, Calistir("SELECT VersionNumber FROM GNL_Version").Rows.Count);
            }
            finally
            {
                Calistir("DELETE FROM GNL_Version");
                foreach (DataRow r in surumler.Rows)
                    Calistir("INSERT INTO GNL_Version (VersionNumber, VersionDate) VALUES ('" + r[0] + "', '"
                        + ((DateTime)r[1]).ToString("yyyy-MM-dd HH:mm:ss") + "')");
            }
        }

        /// <summary>Runs SQL on the database as the upgrade frame does (VersionBLL.DAL's database).</summary>
        private static DataTable Calistir(string sql)
        {
            DbCommand komut = VersionBLL.DAL.DALDatabase.GetSqlStringCommand(sql);
            return VersionBLL.DAL.DALDatabase.ExecuteDataSet(komut).Tables.Cast<DataTable>().FirstOrDefault() ?? new DataTable();
        }
    }
}
