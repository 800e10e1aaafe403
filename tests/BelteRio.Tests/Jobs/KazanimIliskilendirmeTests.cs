using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.GNL.Enumeration;
using BelteRio.KA.Business;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Learning outcomes per course and grade (Menu_KazanimIliskilendirme,
    /// DesktopModules/KazanimIliskilendirme.ascx) through the running site, as the administrator uses
    /// it: pick the 5th grade tab (the seeded course Matematik is preselected), press New, fill the
    /// outcome, press Insert; the grid lists it (PRC_KA_Kazanimlar_Save / _Find). A row picked in the
    /// grid and Edit fill the form with its texts, which Insert saves over it; Delete removes the
    /// other (PRC_KA_Kazanimlar_Delete).
    /// </summary>
    public class KazanimIliskilendirmeTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=8&tabindex=10";
        private const string Matematik = "6b1d2f3a-5001-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        public KazanimIliskilendirmeTests()
        {
            site.SignIn();
        }

        [Fact]
        public void KazanimEklenirListelenirDuzenlenirVeSilinir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            string kazanim = "Kesirleri siralar & karsilastirir " + ek;
            // Codes that the grid (by code) lists before the seeded M.5.1.x, on its first page.
            string kod = "M.5.0.1." + ek, ikinciKod = "M.5.0.2." + ek, ikinci = "Oranlari yazar " + ek;
            try
            {
                string sayfa = site.Get(Modul);
                // Tab index 4 is the 5th grade (the tabs start at grade 1).
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "dhTabs", "4"));
                Assert.Contains("value=\"" + Matematik + "\"", sayfa);
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBarKazanim$__New"));
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { "txtKazanimKodu", kod }, { "txtKazanim", kazanim }, { "txtBeceri", "Karşılaştırma" }
                }, "actionBarIslem$__Insert"));
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBarKazanim$__New"));
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { "txtKazanimKodu", ikinciKod }, { "txtKazanim", ikinci }, { "txtBeceri", "Oran" }
                }, "actionBarIslem$__Insert"));

                DataRow satir = Kazanim(kod);
                Assert.NotNull(satir);
                Assert.Equal(kazanim, satir["KazanimAciklama"]);
                Assert.Equal("Karşılaştırma", satir["KazanilanBeceri"]);
                // The grid lists both outcomes with their code, text and skill.
                Assert.Contains(">" + kod + "</td><td>" + kazanim + "</td><td>Karşılaştırma</td>", sayfa);
                Assert.Contains(">" + ikinciKod + "</td><td>" + ikinci + "</td><td>Oran</td>", sayfa);

                // Edit: the picked row's texts come into the form; the changed text is saved over it.
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "grdKazanim", Satir(sayfa, kod) } }, "actionBarKazanim$__Edit"));
                Assert.Matches("<textarea[^>]*txtKazanim\"[^>]*>\\s*" + Regex.Escape(WebUtility.HtmlEncode(kazanim)) + "</textarea>", sayfa);
                Assert.Contains("value=\"" + kod + "\"", sayfa);
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "txtKazanim", "Kesirleri siralar " + ek } }, "actionBarIslem$__Insert"));
                Assert.Equal("Kesirleri siralar " + ek, Kazanim(kod)["KazanimAciklama"]);
                Assert.Equal(satir["KazanimID"], Kazanim(kod)["KazanimID"]);
                Assert.Contains(">" + kod + "</td><td>Kesirleri siralar " + ek + "</td>", sayfa);

                // Delete: the other row goes from the table and the grid.
                sayfa = Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "grdKazanim", Satir(sayfa, ikinciKod) } }, "actionBarKazanim$__Delete"));
                Assert.Null(Kazanim(ikinciKod));
                Assert.DoesNotContain(ikinciKod, sayfa);
                Assert.Contains(">" + kod + "<", sayfa);
            }
            finally
            {
                foreach (string k in new[] { kod, ikinciKod })
                    if (Kazanim(k) != null) KazanimlarBLL.Delete(Kazanim(k)["KazanimID"].ToString());
            }
        }

        private static DataRow Kazanim(string kod)
        {
            return KazanimlarBLL.Find(Matematik, (Seviyeler)5).Tables[0].Rows.Cast<DataRow>()
                .FirstOrDefault(r => r["KazanimKodu"].ToString() == kod);
        }

        /// <summary>The grid's index of the row that shows the code.</summary>
        private static string Satir(string sayfa, string kod)
        {
            Match m = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([0-9]+)\"[^>]*>(?:(?!</tr>).)*>" + Regex.Escape(kod) + "<", RegexOptions.Singleline);
            Assert.True(m.Success, "the grid has no outcome " + kod);
            return m.Groups[1].Value;
        }

        private static string Read(System.Net.Http.HttpResponseMessage response)
        {
            return SiteClient.Read(response);
        }
    }
}
