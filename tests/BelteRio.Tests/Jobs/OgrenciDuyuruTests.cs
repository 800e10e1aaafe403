using System.Net;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Guidance announcements (Menu_Yonlendirme_OgrenciDuyuru, DesktopModules/Yonlendirme/OgrenciDuyuru.ascx)
    /// through the running site, as the seeded student, on OgrenciDuyuruData.xml: both are listed.
    /// </summary>
    public class OgrenciDuyuruTests
    {
        [Fact]
        public void OgrenciDuyurulari_Listelenir()
        {
            SiteClient site = new SiteClient();
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogrenci", "ogretmen123").StatusCode);
            site.Get("Main.aspx");
            string sayfa = site.Get("DesktopDefault.aspx?tabid=7&tabindex=15");
            Assert.Contains(">10.01.2012</td><td>Lise tanıtım günleri<", sayfa);
            Assert.Contains(">02.02.2012</td><td>Meslek seçimi semineri<", sayfa);
        }
    }
}
