using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.SB.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The teacher's approved questions (Menu_OnaylananSorular, DesktopModules/SB/OnaylananSorular.ascx)
    /// through the running site: two questions the commission approved (one moved into the school's
    /// bank, one copied there) are listed once each with the member who approved them; a third
    /// question's approval window counts the approved questions like it by similarity band, and the
    /// band's link lists the similar one.
    /// </summary>
    public class OnaylananSorularTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=6&tabindex=1";

        [Fact]
        public void OnaylananIkiSoruListelenir_BenzerSoruBenzerlikBandindaBulunur()
        {
            using (SoruOnayi komisyon = new SoruOnayi())
            {
                string birinci = komisyon.Gonder("Ondalık kesirler birinci " + komisyon.Ek, "ondalık kesir " + komisyon.Ek);
                string ikinci = komisyon.Gonder("Yüzde hesapları ikinci " + komisyon.Ek, "yüzde " + komisyon.Ek);
                komisyon.Oyla(komisyon.Liste(), birinci, true, "Uygun", true);
                komisyon.Oyla(komisyon.Liste(), ikinci, true, "Uygun", false);

                // The teacher's list: each once, with its computer number and the approving member.
                string liste = komisyon.Ogretmen.Get(Modul);
                foreach (string soruID in new[] { birinci, ikinci })
                {
                    SorularBLL soru = new SorularBLL();
                    soru.GetByID(soruID);
                    Assert.Single(Regex.Matches(liste, ">" + soruID + "<"));
                    Assert.Matches("<tr[^>]*>(?:(?!</tr>).)*>Üyesi " + komisyon.Ek + "<(?:(?!</tr>).)*>" + soru.BilgisayarNo + "<(?:(?!</tr>).)*>" + soruID + "<",
                        liste.Replace("\n", " "));
                }

                // A third question with keywords much like the first's: its approval window counts one
                // question in the 80-90 % band (3 words shared of 3 and 4), and the band's link lists
                // the first.
                string ucuncu = komisyon.Gonder("Ondalık kesirler üçüncü " + komisyon.Ek, "ondalık kesir " + komisyon.Ek + " tekrar");
                string liste2 = komisyon.Liste();
                Match link = Regex.Match(liste2, "SoruID=\"" + ucuncu + "\" KomisyonUyeID=\"([^\"]+)\"");
                string pencere = komisyon.Uye.Get(WebUtility.HtmlDecode(Regex.Match(liste2, "name=\"[^\"]*hdnSoruOnayURL\" value=\"([^\"]*)\"").Groups[1].Value)
                    + "&sid=" + ucuncu + "&kuid=" + link.Groups[1].Value);
                Match bant = Regex.Match(pencere, "bLinkButtonYuzde_2\"[^>]*RadShowWindow\\(&#39;([^>]*)&#39;, 800, 500\\);\"[^>]*>([^<]*)<");
                Assert.Equal("%80-90 SoruOnayi_Benzerlik (1 SoruOnayi_AdetSoru)", bant.Groups[2].Value);
                string benzerler = komisyon.Uye.Get(WebUtility.HtmlDecode(bant.Groups[1].Value));
                Assert.Contains(">" + birinci + "<", benzerler);
                Assert.DoesNotContain(">" + ikinci + "<", benzerler);
            }
        }
    }
}
