using System.Collections.Generic;
using System.Linq;
using System.Net;
using BelteRio.KA.Business;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A programme node's content and time slots (Menu_OgretimProgramiIliskiIcerikZamanlari,
    /// DesktopModules/KA/OgretimProgramiIliskiIcerikZamanlari.ascx) through the running site, as the
    /// seeded teacher opens it: the course's programme tree shows and a node can be clicked; the
    /// code's slot list is an empty data set, so the slots' column stays hidden.
    /// </summary>
    public class OgretimProgramiIliskiIcerikZamanlariTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=8&tabindex=12";

        [Fact]
        public void ProgramAgaciGosterilirDugumSecilir()
        {
            using (OgretimProgramiOrnegi ornek = new OgretimProgramiOrnegi())
            {
                SiteClient site = new SiteClient();
                site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
                string sayfa = site.Get(Modul);

                // A course with no programme: the content part is hidden. The tabs start at grade 1.
                int programsiz = Enumerable.Range(1, 8).First(s => s != ornek.Seviye
                    && OgretimProgramiBLL.FindByDersHavuzuID("6b1d2f3a-5003-4c5e-8a9b-00000000000" + s).Tables[0].Rows.Count == 0);
                string bos = Sec(site, Sec(site, sayfa, "dhTabs", (programsiz - 1).ToString()), "ddlDersler", "6b1d2f3a-5003-4c5e-8a9b-00000000000" + programsiz);
                Assert.Contains("IcerikVisible(false);", bos);

                sayfa = Sec(site, Sec(site, sayfa, "dhTabs", (ornek.Seviye - 1).ToString()), "ddlDersler", ornek.DersHavuzuID);
                Assert.Contains("IcerikVisible(true);", sayfa);
                Assert.Contains(ornek.UniteAdi + " (5.00)", WebUtility.HtmlDecode(sayfa));
                Assert.Contains(ornek.KazanimAdlari[0] + " (3.00)", WebUtility.HtmlDecode(sayfa));

                sayfa = OgretimProgramiOrnegi.DugumTikla(site, Modul, sayfa, "tvOgretimProgrami", "0_0_0");
                Assert.Contains("tdGrdIcerikZamanlari.style.display = 'none'", sayfa);
            }
        }

        private static string Sec(SiteClient site, string sayfa, string kontrol, string deger)
        {
            return OgretimProgramiOrnegi.Oku(kontrol == "dhTabs"
                ? site.Post(Modul, sayfa, new Dictionary<string, string>(), kontrol, deger)
                : site.Post(Modul, sayfa, new Dictionary<string, string> { { kontrol, deger } }, kontrol));
        }
    }
}
