using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The institution choice after a T.C.-number login (KurumSecimi.aspx) through the running site:
    /// the person of db/609_portal.sql is a user of two institutions with the same password; the
    /// login lists both (PRC_Portal_Users_FindByTCKimlikNoPassword), and the one picked is the one
    /// the main page works in. A wrong password is refused by the login.
    /// </summary>
    public class KurumSecimiTests
    {
        private const string TCKimlikNo = "10000006091";

        [Fact]
        public void IkiKurumdanSecilenindeOturumAcilir()
        {
            foreach (string kod in new[] { "609001", "123456" })
            {
                SiteClient site = new SiteClient();
                HttpResponseMessage giris = TcIleGiris(site, SiteClient.Sifre);
                Assert.EndsWith("/KurumSecimi.aspx", giris.RequestMessage.RequestUri.AbsolutePath);
                string sayfa = SiteClient.Read(giris);
                Assert.Contains("<td>Belterio Deneme İlköğretim Okulu</td>", sayfa);
                Assert.Contains("<td>Belterio İkinci Okul</td>", sayfa);

                Match satir = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"[^>]*>\\s*<td>" + kod + "</td>");
                Assert.True(satir.Success, "the grid has no row for " + kod);
                HttpResponseMessage secim = site.Post("KurumSecimi.aspx", sayfa,
                    new Dictionary<string, string> { { "grdKurumlar", satir.Groups[1].Value } }, "abKurumSecimi$__SM_SELECT");
                Assert.EndsWith("/Main.aspx", secim.RequestMessage.RequestUri.AbsolutePath);

                string alt = site.Get("bottom.aspx");
                Assert.Contains(">" + kod + "-", alt);
                Assert.Contains(">(Kurum Seçen)<", alt);
            }

            // A wrong password: the login refuses it and stays on its page.
            HttpResponseMessage yanlis = TcIleGiris(new SiteClient(), "yanlis-sifre");
            Assert.EndsWith("/login.aspx", yanlis.RequestMessage.RequestUri.AbsolutePath);
            Assert.Contains("Giriş Başarısız!", SiteClient.Read(yanlis));
        }

        private static HttpResponseMessage TcIleGiris(SiteClient site, string sifre)
        {
            string login = site.Get("login.aspx");
            return site.Post("login.aspx", login, new Dictionary<string, string>
            {
                { "tcKimlikNo", TCKimlikNo }, { "tcKimlikNoSifre", sifre }, { "LoginButton", "Giriş" }
            });
        }
    }
}
