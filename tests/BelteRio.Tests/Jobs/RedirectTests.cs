/*
 * Checks the redirect page by sending each target through Yonlendir and reading the final
 * response's request URI, which shows whether the page moved on or answered by itself.
 */
using System;
using System.Net;
using System.Net.Http;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The portal's redirect page (DesktopModules/Redirect.aspx?p=) through the running site: an
    /// address of this site, whose "{MA}" stands for "&amp;", is followed; another host's is refused
    /// with 400.
    /// </summary>
    public class RedirectTests
    {
        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void YerelAdresIzlenir_BaskaSunucununkiReddedilir()
        {
            site.SignIn();

            // The {MA} turns into "&" on the site, so the target keeps both of its query
            // parameters, tabid and tabindex.
            HttpResponseMessage yerel = Yonlendir("/DesktopDefault.aspx?tabid=1{MA}tabindex=0");
            Assert.Equal(HttpStatusCode.OK, yerel.StatusCode);
            Assert.Equal("/DesktopDefault.aspx?tabid=1&tabindex=0", yerel.RequestMessage.RequestUri.PathAndQuery);
            Assert.Contains("Sistem Yöneticisi", SiteClient.Read(yerel));

            // An absolute address on the site's own host is accepted as local, just like a
            // relative path.
            HttpResponseMessage mutlak = Yonlendir(new Uri(site.Site, "Main.aspx").ToString());
            Assert.Equal(HttpStatusCode.OK, mutlak.StatusCode);
            Assert.Equal("/Main.aspx", mutlak.RequestMessage.RequestUri.AbsolutePath);

            // A scheme-relative "//host" address has no scheme but still names another host, so it
            // is refused too.
            foreach (string baska in new[] { "http://example.com/Main.aspx", "//example.com/Main.aspx" })
            {
                HttpResponseMessage red = Yonlendir(baska);
                Assert.Equal(HttpStatusCode.BadRequest, red.StatusCode);
                // The URI stays on Redirect.aspx, so no move to the other host took place.
                Assert.Equal("/DesktopModules/Redirect.aspx", red.RequestMessage.RequestUri.AbsolutePath);
            }
        }

        private HttpResponseMessage Yonlendir(string adres)
        {
            // EscapeDataString keeps the target's "?", "&" and "/" inside the one p value, so they
            // do not split the outer query.
            return site.Client.GetAsync(new Uri(site.Site, "DesktopModules/Redirect.aspx?p=" + Uri.EscapeDataString(adres))).Result;
        }
    }
}
