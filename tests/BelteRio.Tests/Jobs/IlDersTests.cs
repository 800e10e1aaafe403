using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The regional course-success drill-down (Menu_Yonlendirme_IlDers and the pages it opens,
    /// DesktopModules/Yonlendirme/Il_Ders.ascx, IlceDersIlce.ascx, Il_Ders_Ilce_Okullar.ascx,
    /// SinifDersler.ascx) through the running site, as the seeded administrator, on the XML files that
    /// ship beside them: the 8th grade's courses, a click on Matematik lists its districts, a district
    /// its schools, a school its classes, each with its topic success. The schools page opened with no
    /// course ticked lists nothing until a course is ticked.
    /// </summary>
    public class IlDersTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=7&tabindex=5";
        private const string Okullar = "DesktopDefault.aspx?tabid=7&tabindex=7&Ilce=Yenimahalle&Seviye=8";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void IlDers_IlceOkulVeSinifBasarilarinaInilir()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn().StatusCode);
            site.Get("Main.aspx");
            string sayfa = SiteClient.Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string> { { "ddlSeviye", "8" } }, "ddlSeviye"));
            Assert.Contains(">Matematik</td><td>54<", sayfa);
            Assert.Contains(">Üslü Sayılar</td><td>47<", sayfa);

            HttpResponseMessage ilceler = site.RowClick(Modul, sayfa, "bGrid");
            sayfa = SiteClient.Read(ilceler);
            Assert.Contains("8 sınıflarının Matematik", sayfa);
            Assert.Contains(">Yenimahalle</td><td>59<", sayfa);
            Assert.Contains(">Mamak</td><td>49<", sayfa);

            HttpResponseMessage okullar = site.RowClick(ilceler.RequestMessage.RequestUri.PathAndQuery, sayfa, "bGrid");
            sayfa = SiteClient.Read(okullar);
            Assert.Contains(">Mimar Sinan Ortaokulu</td><td>8</td><td>Matematik</td><td>66<", sayfa);
            Assert.Contains(">Cumhuriyet Ortaokulu</td><td>8</td><td>Matematik</td><td>52<", sayfa);
            Assert.DoesNotContain("Gazi Ortaokulu", sayfa);

            sayfa = SiteClient.Read(site.RowClick(okullar.RequestMessage.RequestUri.PathAndQuery, sayfa, "bGrid"));
            Assert.Contains(">8-A</td><td>8</td><td>Matematik</td><td>71<", sayfa);
            Assert.Contains(">8-B</td><td>8</td><td>Matematik</td><td>61<", sayfa);
        }

        [Fact]
        public void IlDers_DersSecilmedenOkulListelenmez()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn().StatusCode);
            site.Get("Main.aspx");
            string sayfa = site.Get(Okullar);
            Assert.Contains("bGrid_NoMasterRecordsText", sayfa);
            Assert.DoesNotContain("Mimar Sinan Ortaokulu", sayfa);

            // Matematik is the first course of DerslerData.xml.
            sayfa = SiteClient.Read(site.Post(Okullar, sayfa, new Dictionary<string, string> { { "chkDersler$0", "Matematik" } }, "chkDersler$0"));
            Assert.Contains(">Mimar Sinan Ortaokulu</td><td>8</td><td>Matematik</td><td>66<", sayfa);
        }
    }
}
