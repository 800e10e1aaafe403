using System.Net;
using System.Text.RegularExpressions;
using BelteRio.SB.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The teacher's returned questions (Menu_IadeEdilenSorular, DesktopModules/SB/IadeEdilenSorular.ascx)
    /// through the running site: two questions a commission member returned are listed, each with
    /// the member, its reason and a link to the question; an approved one is not.
    /// </summary>
    public class IadeEdilenSorularTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=6&tabindex=2";

        [Fact]
        public void IadeEdilenIkiSoruGerekcesiyleListelenir()
        {
            using (SoruOnayi komisyon = new SoruOnayi())
            {
                string[] sorular = { komisyon.Gonder("İade birinci " + komisyon.Ek), komisyon.Gonder("İade ikinci " + komisyon.Ek) };
                string[] gerekceler = { "Cevap şıkları hatalı", "Konu dışı, başka kazanım" };
                string onaylanan = komisyon.Gonder("Onaylanan " + komisyon.Ek);
                for (int i = 0; i < 2; i++)
                    komisyon.Oyla(komisyon.Liste(), sorular[i], false, gerekceler[i], false);
                komisyon.Oyla(komisyon.Liste(), onaylanan, true, "Uygun", false);

                string liste = komisyon.Ogretmen.Get(Modul).Replace("\n", " ");
                for (int i = 0; i < 2; i++)
                {
                    SorularBLL soru = new SorularBLL();
                    soru.GetByID(sorular[i]);
                    Assert.Matches("<tr[^>]*>(?:(?!</tr>).)*>Üyesi " + komisyon.Ek + "<(?:(?!</tr>).)*>" + soru.BilgisayarNo + "<(?:(?!</tr>).)*>"
                        + gerekceler[i] + "<(?:(?!</tr>).)*SoruID=\"" + sorular[i] + "\"", liste);
                }
                Assert.DoesNotContain(onaylanan, liste);
                Assert.Contains("name=\"" + SiteClient.FieldName(liste, "hdnSoruGostermeURL") + "\" value=\"bWindowLoader.aspx?tabid=6&amp;tabindex=13\"", liste);
            }
        }
    }
}
