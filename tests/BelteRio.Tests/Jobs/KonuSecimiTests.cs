using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Choosing the active curriculum topic (Menu_SB_AktifKonuSecimi, DesktopModules/SB/KonuSecimi.ascx)
    /// through the running site, as the seeded teacher with two questions of its own on a topic:
    /// the teacher's course lists its topics that hold questions, with their question counts; a
    /// topic clicked and OK closes the window.
    /// </summary>
    public class KonuSecimiTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=6&tabindex=0";
        private const string Dugum = SoruGirisi.Kesirler;

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void OgretmeninDersi_SorusuOlanKonulariSoruSayilariylaListelenirKonuSecilir()
        {
            List<string> sorular = new List<string>();
            try
            {
                string giris = SoruGirisi.Ac(site, Dugum);
                foreach (string metin in new[] { "Kesir " + Guid.NewGuid().ToString("N").Substring(0, 8), "Kesir " + Guid.NewGuid().ToString("N").Substring(0, 8) })
                {
                    giris = SoruGirisi.Kaydet(site, Dugum, giris, metin, "1", "60");
                    sorular.Add(SoruGirisi.SoruID(Dugum, metin));
                }

                // The teacher's course is offered; its topics with questions are listed with their counts.
                string modul = site.Get(Modul);
                Assert.Matches("<option[^>]*value=\"6b1d2f3a-5002-4c5e-8a9b-000000000001\"[^>]*>Matematik</option>", modul);
                string agac = SiteClient.Read(site.Post(Modul, modul, new Dictionary<string, string>(), "btnOkulDersGoster"));
                Assert.Contains(">Kesirler (2)<", agac);
                Assert.DoesNotContain(">Geometrik Cisimler (", agac);

                // The ticked courses' topics: none with no course ticked, the course's when it is.
                string bos = SiteClient.Read(site.Post(Modul, modul, new Dictionary<string, string>(), "btnSeciliDerslerGoster"));
                Assert.DoesNotContain(">Kesirler (", bos);
                string secili = SiteClient.Read(site.Post(Modul, modul, new Dictionary<string, string> { { "cblDersler$0", "6b1d2f3a-5002-4c5e-8a9b-000000000001" } }, "btnSeciliDerslerGoster"));
                Assert.Contains(">Kesirler (2)<", secili);

                // The topic clicked and OK: the window closes.
                string sonuc = SiteClient.Read(site.Post(Modul, agac, new Dictionary<string, string> { { "hdnDugumID", Dugum } }, "bActionBar$__Tamam"));
                Assert.Contains("radCloseWindow();", sonuc);
            }
            finally
            {
                SoruGirisi.Sil(sorular);
            }
        }
    }
}
