using System;
using System.Net;
using System.Net.Http;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The first install (INSTALL/NewInstall.aspx with two INSTALL/LisansKurumBilgileri.ascx) through
    /// the running site. Each part finds the institution of its group
    /// (PRC_GNL_FindLicensedKurum_ByKurumGrubu: the seeded 123456 for the primary schools) and, as it
    /// loads, checks the institution's licence, which reads the machine's disk serial through
    /// System.Management: Mono does not implement it, so the page stops there and no institution
    /// code, name or password can be set on this machine. The licence stays in force.
    /// </summary>
    public class NewInstallTests
    {
        [Fact]
        public void Kurulum_LisansDenetimindeDiskSeriNumarasiOkunamazSayfaDurur()
        {
            SiteClient site = new SiteClient();
            HttpResponseMessage kurulum = site.Client.GetAsync(new Uri(site.Site, "INSTALL/NewInstall.aspx")).Result;
            string sayfa = SiteClient.Read(kurulum);

            Assert.Equal(HttpStatusCode.InternalServerError, kurulum.StatusCode);
            Assert.Contains("System.NotImplementedException", sayfa);
            Assert.Contains("System.Management.ManagementObject.Get", sayfa);
            Assert.Contains("FenrarioLisans.checkKurumLicense", sayfa);
            Assert.Contains("LisansKurumBilgileri.load", sayfa);
        }
    }
}
