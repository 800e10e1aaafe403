using System.Net;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Guidance fields and their courses (Menu_Yonlendirme_AlanTanimlama,
    /// DesktopModules/Yonlendirme/AlanTanimlama.ascx) through the running site, as the seeded
    /// administrator, on AlanTanimlama.xml: with no field selected the course grid is empty; a click on
    /// a field lists that field's courses only.
    /// </summary>
    public class AlanTanimlamaTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=7&tabindex=10";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void AlanTanimlama_SecilenAlaninDersleriListelenir()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn().StatusCode);
            site.Get("Main.aspx");
            string sayfa = site.Get(Modul);
            Assert.Contains(">Sözel<", sayfa);
            Assert.Contains("bGrid_NoMasterRecordsText", sayfa);

            string sayisal = SiteClient.Read(site.RowClick(Modul, sayfa, "grdAlanlar", "0"));
            Assert.Contains(">Fen ve Teknoloji<", sayisal);
            Assert.DoesNotContain(">Türkçe<", sayisal);

            string sozel = SiteClient.Read(site.RowClick(Modul, sayisal, "grdAlanlar", "1"));
            Assert.Contains(">Sosyal Bilgiler<", sozel);
            Assert.DoesNotContain(">Matematik<", sozel);
        }
    }
}
