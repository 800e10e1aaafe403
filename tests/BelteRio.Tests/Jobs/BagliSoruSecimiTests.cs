using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using BelteRio.SB.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The linked question (Menu_SB_BagliSoruSecimi, DesktopModules/SB/BagliSoruSecimi.ascx), opened
    /// from the question entry as the teacher does: the topic's other question is shown and chosen,
    /// handed back to the entry and saved as the second question's link; opened again, the window
    /// shows the linked one. The question itself cannot be chosen (its button is disabled).
    /// </summary>
    public class BagliSoruSecimiTests
    {
        private const string Dugum = SoruGirisi.OndalikGosterim;

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void KonununDigerSorusuBaglanir_SorununKendisiSecilemez()
        {
            string birinci = "Bagli " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ikinci = "Bagli " + Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> sorular = new List<string>();
            try
            {
                string sayfa = SoruGirisi.Ac(site, Dugum);
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, birinci, "1", "60");
                sorular.Add(SoruGirisi.SoruID(Dugum, birinci));
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, ikinci, "2", "60");
                sorular.Add(SoruGirisi.SoruID(Dugum, ikinci));

                string pencere = SoruGirisi.Pencere(SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "imgBagliSoru")));
                Assert.Contains("SoruID=" + sorular[1], pencere);
                string secim = site.Get(pencere);
                // The second (the question itself) is disabled; the first is chosen and shown.
                Assert.Matches("<input[^>]*name=\"[^\"]*soruSelector\\$Soru" + SoruGirisi.Sira(Dugum, sorular[1]) + "\"[^>]*disabled", secim);
                secim = SiteClient.Read(site.Post(pencere, secim, new Dictionary<string, string>(), "soruSelector$Soru" + SoruGirisi.Sira(Dugum, sorular[0])));
                Assert.Contains(birinci, secim);
                Assert.DoesNotContain(ikinci, secim);
                string secilen = Regex.Match(secim, "name=\"[^\"]*hdnBagliSoruID\"[^>]*value=\"([^\"]*)\"|value=\"([^\"]*)\"[^>]*name=\"[^\"]*hdnBagliSoruID\"").Value;
                Assert.Contains(sorular[0], secilen);
                Assert.Contains("window.parent.bagliSoruEkle(", secim);

                // The entry takes the choice (bagliSoruEkle) and saves it as the second's link.
                SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string> { { "hdnBagliSoru", sorular[0] } }, "abSoruGirisi$__Save"));
                SorularBLL soru = new SorularBLL();
                soru.GetByID(sorular[1]);
                Assert.Equal(sorular[0], soru.BagliSoruID);

                // Opened again with the link: the linked question is shown.
                sayfa = SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), site.Get(SoruGirisi.Modul(Dugum)), new Dictionary<string, string>(),
                    "soruSelector$Soru" + SoruGirisi.Sira(Dugum, sorular[1])));
                pencere = SoruGirisi.Pencere(SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "imgBagliSoru")));
                Assert.Contains("BagliSoruID=" + sorular[0], pencere);
                Assert.Contains(birinci, site.Get(pencere));
            }
            finally
            {
                SoruGirisi.Sil(sorular);
            }
        }
    }
}
