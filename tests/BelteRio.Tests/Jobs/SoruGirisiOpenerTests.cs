using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The new-question window (Menu_SB_SoruGirisiOpener, DesktopModules/SB/SoruGirisiOpener.ascx)
    /// through the running site, as the seeded teacher: the module opens SB/SoruGirisi.aspx, which
    /// holds the question entry.
    /// </summary>
    public class SoruGirisiOpenerTests
    {
        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void YeniSoruPenceresi_SoruGirisiniAcar()
        {
            site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
            string modul = site.Get("DesktopDefault.aspx?tabid=13&tabindex=3");
            Match pencere = Regex.Match(modul, "window.open \\('([^']+)','SORUGIRISIWINDOW'");
            Assert.True(pencere.Success, "the module opens no window");
            Assert.EndsWith("/DesktopModules/SB/SoruGirisi.aspx", pencere.Groups[1].Value);

            string sayfa = site.Get(pencere.Groups[1].Value.TrimStart('/'));
            Match giris = Regex.Match(sayfa, "<iframe[^>]*src=\"([^\"]+)\"");
            Assert.True(giris.Success, "the window holds no entry");
            // The entry it holds: with no topic chosen yet it asks for one.
            Assert.Contains("SoruGirisi_AktifKonuSeciniz", site.Get(giris.Groups[1].Value.TrimStart('/')));
        }
    }
}
