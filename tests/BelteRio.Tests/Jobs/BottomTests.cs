using System;
using System.Net;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The footer (bottom.aspx with DesktopModules/bottom.ascx, framed by the main page) through the
    /// running site: the signed-in user's school code and name and the user's name, and the version
    /// service's answer (its stand-in in stubs/ws.k12kds.com reports nothing newer).
    /// </summary>
    public class BottomTests
    {
        [Fact]
        public void AltBilgi_OkuluVeKullaniciyiGosterir()
        {
            SiteClient yonetici = new SiteClient();
            yonetici.SignIn();
            Assert.Contains("src=\"bottom.aspx\"", yonetici.Get("Main.aspx"));
            string alt = yonetici.Get("bottom.aspx");
            Assert.Contains(">123456-BELTERIO DENEME İLKÖĞRETIM OKULU<", alt);
            Assert.Contains(">(Sistem Yöneticisi)<", alt);
            Assert.Contains("VersiyonGuncelMsg", alt);

            SiteClient ogretmen = new SiteClient();
            ogretmen.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
            alt = ogretmen.Get("bottom.aspx");
            Assert.Contains(">123456-BELTERIO DENEME İLKÖĞRETIM OKULU<", alt);
            Assert.DoesNotContain("Sistem Yöneticisi", alt);

            // Not signed in: the footer shows no school and no user.
            alt = new SiteClient().Get("bottom.aspx");
            Assert.DoesNotContain("123456-", alt);
            Assert.Contains("<span id=\"bottom1_userLbl\"></span>", alt);
        }
    }
}
