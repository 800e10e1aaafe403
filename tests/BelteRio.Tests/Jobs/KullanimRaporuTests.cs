using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The school usage report (Menu_KullaniciRaporu, DesktopModules/Reports/Sabit/KullanimRaporu.ascx)
    /// through the running site: the seeded administrator and a sub-institution's admin each get
    /// /BelteRio.SNV.Reports/KullanimRaporu_KullanicilarOkulBazindaRpt for their own school in the
    /// report window (the report stand-in); a teacher may not open it.
    /// </summary>
    public class KullanimRaporuTests
    {
        internal const string Modul = "DesktopDefault.aspx?tabid=20&tabindex=8";
        private const string OkulID = "6b1d2f3a-0002-4c5e-8a9b-000000000001";

        [Fact]
        public void HerKullaniciKendiOkulununRaporunuAlir()
        {
            long kod = BagliOkullarTests.YeniKod();
            try
            {
                SiteClient site = new SiteClient();
                site.SignIn();
                Assert.Contains("<th>OkulID</th><td>" + OkulID + "</td>", Rapor(site));

                BagliOkullarTests.AltKurumTanimla(site, "Alt Kurum " + Guid.NewGuid().ToString("N").Substring(0, 8), kod);
                string altOkulID = OkulBLL.Find_ByKurumID(KurumBLL.FindByAlriniaKodu(kod).KurumID).Tables[0].Rows[0]["OkulID"].ToString();
                SiteClient altKurum = new SiteClient();
                altKurum.SignIn(kod.ToString(), "admin", "12345");
                Assert.Contains("<th>OkulID</th><td>" + altOkulID + "</td>", Rapor(altKurum));

                // A teacher: the portal refuses the module.
                SiteClient ogretmen = new SiteClient();
                ogretmen.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
                Assert.Contains("AccessDenied", ogretmen.Client.GetAsync(new Uri(ogretmen.Site, Modul)).Result.RequestMessage.RequestUri.AbsolutePath);
            }
            finally
            {
                BagliOkullarTests.Sil(kod);
            }
        }

        /// <summary>Opens the module, clicks the report button, opens the report window.</summary>
        private static string Rapor(SiteClient site)
        {
            string sonuc = BagliOkullarTests.Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>(), "bButtonSonKullanimRaporu"));
            Match pencere = Regex.Match(sonuc, "window.open\\('([^']+)'\\);");
            Assert.True(pencere.Success, "no report window is opened");
            string rapor = site.Get(pencere.Groups[1].Value.TrimStart('/'));
            Assert.Contains("<caption>/BelteRio.SNV.Reports/KullanimRaporu_KullanicilarOkulBazindaRpt</caption>", rapor);
            return rapor;
        }
    }
}
