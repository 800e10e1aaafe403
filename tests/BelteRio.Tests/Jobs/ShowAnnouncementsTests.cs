using System;
using System.Net;
using System.Net.Http;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The older portal's announcement page (DesktopModules/ShowAnnouncements.aspx?id=) through the
    /// running site: it frames the file of the announcement (Portal_GetSingleAnnouncement; the one
    /// seeded in db/609_portal.sql), nothing for an id without one, and fails on an id that is not a
    /// number.
    /// </summary>
    public class ShowAnnouncementsTests
    {
        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void DuyurununDosyasiGosterilir()
        {
            string sayfa = site.Get("DesktopModules/ShowAnnouncements.aspx?id=60901");
            Assert.Contains("src=\"duyuru60901.htm\"", sayfa);
            Assert.Contains("Portal kuruldu.", site.Get("DesktopModules/duyuru60901.htm"));

            Assert.Contains("src=\"\"", site.Get("DesktopModules/ShowAnnouncements.aspx?id=60999"));

            HttpResponseMessage bozuk = site.Client.GetAsync(new Uri(site.Site, "DesktopModules/ShowAnnouncements.aspx?id=bir")).Result;
            Assert.Equal(HttpStatusCode.InternalServerError, bozuk.StatusCode);
            Assert.Contains("FormatException", SiteClient.Read(bozuk));
        }

        /// <summary>
        /// The page reads the announcement with a reader that its code never closes: after more
        /// openings than the connection pool holds (100), the request's end has given their
        /// connections back, and the site still answers, the log-in too.
        /// </summary>
        [Fact]
        public void HavuzdanFazlaAcilistanSonraSiteCalisir()
        {
            int baglantilar = EgitimYiliBilgisiTests.Baglantilar();
            for (int i = 0; i < 150; i++)
                Assert.Contains("src=\"duyuru60901.htm\"", site.Get("DesktopModules/ShowAnnouncements.aspx?id=60901"));
            Assert.True(EgitimYiliBilgisiTests.Baglantilar() - baglantilar < 10);
            Assert.Equal(HttpStatusCode.OK, site.SignIn().StatusCode);
        }
    }
}
