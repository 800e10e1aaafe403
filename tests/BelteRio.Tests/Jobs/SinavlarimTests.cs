using System.Collections.Generic;
using System.Net;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "list / search my exams" (Menu_SinavYonetimi_Sinavlarim, DesktopModules/Sinavlarim.ascx)
    /// through the running site, as the seeded teacher (db/33_sinav.sql) does it: open the main page
    /// (it keeps the user's exams) and the module, which lists the teacher's exam (db/43_sinavlarim.sql);
    /// a search by a word of it keeps it, a search by another word leaves it out.
    /// </summary>
    public class SinavlarimTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=17&tabindex=0";
        private const string Sinav = "SNVLRM1 (Sınavlarım deneme sınavı)";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void Sinavlarim_SinavlariListelerVeKelimeyleArar()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123").StatusCode);
            site.Get("Main.aspx");
            string page = site.Get(Modul);
            Assert.Contains(Sinav, page);

            string bulunan = SiteClient.Read(site.Post(Modul, page,
                new Dictionary<string, string> { { "txtAranacakKelime", "deneme" }, { "btnAra", "Sinavlarim_Ara" } }));
            Assert.Contains(Sinav, bulunan);

            string bulunmayan = SiteClient.Read(site.Post(Modul, bulunan,
                new Dictionary<string, string> { { "txtAranacakKelime", "yokboylebirsinav" }, { "btnAra", "Sinavlarim_Ara" } }));
            Assert.Contains("txtAranacakKelime", bulunmayan);
            Assert.DoesNotContain(Sinav, bulunmayan);
        }
    }
}
