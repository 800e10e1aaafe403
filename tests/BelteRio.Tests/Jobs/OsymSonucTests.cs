using System.Collections.Generic;
using System.Net.Http;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The results web service's log-in (WebServices/OsymSonuc.asmx, method Login) through the
    /// running site, called as a client does (HTTP POST): a user's T.C. number and password, as the
    /// site's T.C. number log-in takes them, pass; a wrong password or a user name without its
    /// institution code does not.
    /// </summary>
    public class OsymSonucTests
    {
        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void Login_YalnizDogruTcKimlikNoVeSifreyleGecer()
        {
            // The seeded administrator (db/90_seed.sql), T.C. number 10000000146.
            Assert.Equal("true", Login("10000000146", SiteClient.Sifre));
            Assert.Equal("false", Login("10000000146", "yanlis-sifre"));
            Assert.Equal("false", Login(SiteClient.KullaniciAdi, "yanlis-sifre"));
        }

        private string Login(string userName, string password)
        {
            HttpResponseMessage cevap = site.Client.PostAsync(new System.Uri(site.Site, "WebServices/OsymSonuc.asmx/Login"),
                new FormUrlEncodedContent(new Dictionary<string, string> { { "userName", userName }, { "password", password } })).Result;
            return System.Xml.Linq.XDocument.Parse(SiteClient.Read(cevap)).Root.Value;
        }
    }
}
