using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "a school's exams" (Menu_Izleme_OkulSinav, DesktopModules/Izleme/OkulSinav.ascx) through
    /// the running site, as the main institution's user merkez (db/615_sinavkurumlari.sql): of its
    /// two new exams one gets the school's students (SinavKurumlari); the list shows both with their
    /// student counts, none under another exam type, and a row opens the exam's results. The results
    /// module (Menu_Izleme_OkulSinavDetay) has no host class in the code, so only the address the
    /// page sends the user to is checked.
    /// </summary>
    public class OkulSinavTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=19&tabindex=7";
        private const string Kurumlar = "DesktopDefault.aspx?tabid=17&tabindex=5";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void OkulunSinavlariOgrenciSayilariylaGorunur()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn("615000", "merkez", "admin123").StatusCode);
            string kodA = "O" + Guid.NewGuid().ToString("N").Substring(0, 8), kodB = "O" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The grid shows ten exams, the latest first: these two are dated after the others.
            site.YeniSinav(kodA, tarih: "2012-04-20");
            site.Post(Kurumlar, site.Get(Kurumlar), new Dictionary<string, string>(), "__Custom");
            string sinavB = site.YeniSinav(kodB, tarih: "2012-04-20");

            string liste = site.Get(Modul);
            Assert.Matches(">" + kodA + "<(?:(?!</tr>).)*<td>2</td>", liste);
            Assert.Matches(">" + kodB + "<(?:(?!</tr>).)*<td>0</td>", liste);

            string baska = SiteClient.Read(site.Post(Modul, liste, new Dictionary<string, string> { { "sinavTuruDDL", "138" } }, "sinavTuruDDL"));
            Assert.DoesNotContain(">" + kodA + "<", baska);

            string satir = Regex.Match(liste, "<tr[^>]*data-idx=\"([^\"]+)\"(?:(?!</tr>).)*>" + kodB + "<", RegexOptions.Singleline).Groups[1].Value;
            HttpResponseMessage sonuc = site.RowClick(Modul, liste, "BGrid1", satir);
            Assert.EndsWith("&sinavid=" + sinavB, sonuc.RequestMessage.RequestUri.ToString());
        }
    }
}
