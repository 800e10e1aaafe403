using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The signed-in user's card on the home page (DesktopModules/Sabitler/KullaniciBilgisiViewer.ascx
    /// inside announcements.ascx) through the running site: the administrator's sessions
    /// (PRC_GNL_Logs_Find) in a grid whose columns the viewer adds in Page_Load on every request.
    /// After a postback (the home page's first tab) the grid keeps its rows. A teacher's card shows
    /// the teacher's branch (PRC_GNL_Ogretmen_Get, PRC_GNL_Branslar_Get).
    /// </summary>
    public class KullaniciBilgisiViewerTests
    {
        private const string AnaSayfa = "DesktopDefault.aspx";
        private const string KisiID = "6b1d2f3a-0005-4c5e-8a9b-000000000001";

        [Fact]
        public void OturumlarListelenirVeGeriGonderimdeKalir()
        {
            SiteClient site = new SiteClient();
            site.SignIn();
            string sayfa = site.Get(AnaSayfa);
            List<string> oturumlar = Oturumlar(sayfa);

            // Each row is one of the administrator's sessions as the database holds it.
            CultureInfo en = CultureInfo.GetCultureInfo("en-US");
            List<string> kayitlar = LogsBLL.Find(KisiID).Tables[0].Rows.Cast<DataRow>()
                .Select(r => string.Join("|", new[] { "SessionIP", "SessionStart", "SessionEnd", "Platform", "Browser" }
                    .Select(f => r[f] == DBNull.Value || r[f].ToString() == "" ? "&nbsp;" : Convert.ToString(r[f], en)))).ToList();
            Assert.NotEmpty(oturumlar);
            Assert.All(oturumlar, o => Assert.Contains(o, kayitlar));

            // The tab strip posts the page back: the rows come back from view state with their cells.
            string geri = SiteClient.Read(site.Post(AnaSayfa, sayfa, new Dictionary<string, string>(), "RadTabStrip1", "0"));
            Assert.Equal(oturumlar, Oturumlar(geri));
        }

        [Fact]
        public void OgretmeninKartindaBransiGorunur()
        {
            SiteClient site = new SiteClient();
            site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
            string sayfa = site.Get(AnaSayfa);

            Assert.Equal("Deneme Öğretmen", Metin(sayfa, "bLinkButton_Adi"));
            Assert.Equal("KullaniciBilgisiViewer_Brans", Metin(sayfa, "blabel_Custom1"));
            Assert.Equal("MAT Matematik", Metin(sayfa, "bLegendLabel_Custom1"));
        }

        /// <summary>The text of the card's control with that ID.</summary>
        private static string Metin(string sayfa, string id)
        {
            Match m = Regex.Match(sayfa, "id=\"[^\"]*kBV_" + id + "\"[^>]*>([^<]*)<");
            Assert.True(m.Success, "the card has no " + id);
            return m.Groups[1].Value;
        }

        /// <summary>The session grid's rows, each as its cells' texts joined with "|".</summary>
        private static List<string> Oturumlar(string sayfa)
        {
            Match grid = Regex.Match(sayfa, "id=\"[^\"]*kBV_bGrid_OgrenciLog\".*?</table>", RegexOptions.Singleline);
            Assert.True(grid.Success, "the page has no session grid");
            return Regex.Matches(grid.Value, "<tr[^>]*data-idx=\"[^\"]+\"[^>]*>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(r => string.Join("|", Regex.Matches(r.Groups[1].Value, "<td[^>]*>(.*?)</td>").Cast<Match>().Select(c => c.Groups[1].Value)))
                .ToList();
        }
    }
}
