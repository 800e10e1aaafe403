using System.Net;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A student's average per field against the field's (Menu_Yonlendirme_GenelYonlendirme,
    /// DesktopModules/Yonlendirme/OgrenciAlanYonlendirme.ascx) through the running site, as the seeded
    /// student, on OgrenciAlanYonlendirme.xml: an average below the field's shows red, one above green.
    /// </summary>
    public class OgrenciAlanYonlendirmeTests
    {
        [Fact]
        public void OgrenciAlanOrtalamasi_AlanOrtalamasinaGoreRenklenir()
        {
            SiteClient site = new SiteClient();
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogrenci", "ogretmen123").StatusCode);
            site.Get("Main.aspx");
            string sayfa = site.Get("DesktopDefault.aspx?tabid=7&tabindex=9");
            Assert.Contains(">Sayısal</td><td>65.0</td><td style=\"color:Red;\">58.5<", sayfa);
            Assert.Contains(">Sözel</td><td>62.0</td><td style=\"color:Green;\">74.5<", sayfa);
        }
    }
}
