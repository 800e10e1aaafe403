using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "give teachers the exam-proctor role" (Menu_SinavYonetimi_OgretmenSinavGorevlisiSecimi,
    /// DesktopModules/Sinav/OgretmenSinavGorevlisiSecimi.ascx, the exam staff page's teacher picker)
    /// through the running site, as the main institution's user merkez: its two teachers
    /// (db/615_ogretmengorevli.sql) are listed; the Add button asks for a chosen teacher first; each
    /// in turn gets the role SinavGorevlisi and leaves the list. The roles are taken back after.
    /// </summary>
    public class OgretmenSinavGorevlisiSecimiTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=18&tabindex=9";
        private static readonly string[] Ogretmenler = { "6b1d2f3a-6156-4c5e-8a9b-000000000021", "6b1d2f3a-6156-4c5e-8a9b-000000000022" };

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void OgretmenlereSinavGorevlisiRoluVerilir()
        {
            try
            {
                Assert.Equal(HttpStatusCode.OK, site.SignIn("615000", "merkez", "admin123").StatusCode);
                string sayfa = site.Get(Modul);
                Assert.Matches("__Add\"[^>]*onclick=\"if\\(SelectedRowsCount\\(\\) == 0\\)\\s*\\{alert\\(&#39;OgretmenSinavGorevlisiSecimi_OgretmenSecimiMsg&#39;\\); return false;\\}", sayfa);

                foreach (string ogretmen in new[] { "birinci", "ikinci" })
                {
                    Match satir = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"(?:(?!</tr>).)*>" + ogretmen + "<", RegexOptions.Singleline);
                    Assert.True(satir.Success, "the grid does not list " + ogretmen);
                    sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "GRD_GRV", satir.Groups[1].Value } }, "actionBar$__Add"));
                    Assert.DoesNotContain(">" + ogretmen + "<", site.Get(Modul));
                }
                Assert.All(Ogretmenler, o => Assert.Equal(new[] { "Ogretmen", "SinavGorevlisi" }, new PortalUsersDAL().GetRolesByUserId(o)));
            }
            finally
            {
                // The teachers lose the role again, as the exam staff page's role save would take it.
                PortalRolesBLL roller = new PortalRolesBLL();
                foreach (string o in Ogretmenler)
                    roller.UserPortalRoles.Add(new PortalRolesBLL { UserID = o, RoleID = 5, Selected = false });
                using (System.Data.Common.DbTransaction tx = new DAL().GetTransaction())
                {
                    roller.AddDeleteUserRoles(tx);
                    tx.Commit();
                }
            }
        }
    }
}
