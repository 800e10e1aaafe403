using System;
using System.Net.Http;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A student's programmes (Menu_OgrenciOgretimProgramlari, DesktopModules/OgrenciOgretimProgramlari.ascx)
    /// through the running site: the student (db/47_duyuru.sql) finds it in the curriculum tab of the
    /// menu and opens it; the module's code declares no control and does nothing on load.
    /// </summary>
    public class OgrenciOgretimProgramlariTests
    {
        [Fact]
        public void OgrenciMenudenAcar()
        {
            SiteClient site = new SiteClient();
            site.SignIn(SiteClient.KurumKodu, "ogrenci", "ogretmen123");

            Assert.Contains("tabid=8&amp;tabindex=17", site.Get("Main.aspx"));
            HttpResponseMessage yanit = site.Client.GetAsync(new Uri(site.Site, "DesktopDefault.aspx?tabid=8&tabindex=17")).Result;
            string sayfa = OgretimProgramiOrnegi.Oku(yanit);
            Assert.DoesNotContain("AccessDenied", yanit.RequestMessage.RequestUri.AbsolutePath);
            Assert.Contains("<div class=\"Module\">", sayfa);
        }
    }
}
