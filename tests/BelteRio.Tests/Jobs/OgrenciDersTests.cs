using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A student's course success by year, topic and outcome (Menu_Yonlendirme_OgrenciDers and the
    /// pages it opens, DesktopModules/Yonlendirme/Ogrenci_Ders.ascx, Ogrenci_Ders_DetayEgitimYili.ascx,
    /// Ogrenci_Ders_DetayKonu.ascx, IlceDersDetayKazanim.ascx) through the running site, as the seeded
    /// student (db/47_duyuru.sql), on the XML files that ship beside them: a click on a row opens the
    /// next level; a click that selects no row stays on the page.
    /// </summary>
    public class OgrenciDersTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=7&tabindex=1";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void OgrenciDers_YilKonuVeKazanimBasarilarinaInilir()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogrenci", "ogretmen123").StatusCode);
            site.Get("Main.aspx");
            string sayfa = site.Get(Modul);
            Assert.Contains(">Matematik</td><td>68<", sayfa);
            Assert.Contains(">Türkçe</td><td>81<", sayfa);

            // The row click's postback without the row selected: the page stays.
            Assert.Contains(">Türkçe</td><td>81<", SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "bGrid", "RowClick:0")));

            HttpResponseMessage yillar = site.RowClick(Modul, sayfa, "bGrid");
            sayfa = SiteClient.Read(yillar);
            Assert.Contains(">2011-2012</td><td>68<", sayfa);

            HttpResponseMessage konular = site.RowClick(yillar.RequestMessage.RequestUri.PathAndQuery, sayfa, "bGrid");
            sayfa = SiteClient.Read(konular);
            Assert.Contains(">Üslü Sayılar</td><td>59<", sayfa);

            sayfa = SiteClient.Read(site.RowClick(konular.RequestMessage.RequestUri.PathAndQuery, sayfa, "bGrid", "1"));
            Assert.Contains(">Üslü ifadelerle işlem yapar.</td><td>55<", sayfa);
        }
    }
}
