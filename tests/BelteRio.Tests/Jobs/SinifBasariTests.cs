using System;
using System.Collections.Generic;
using System.Net;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "class success by level" (Menu_Izleme_SinifBasari, DesktopModules/Izleme/SinifBasari.ascx)
    /// through the running site, as the seeded administrator. No page of the program saves the
    /// success counts (they come from outside): the test writes two classes of grade 5 (IZL level 4)
    /// and one of grade 6 into IZL_SinifBasariAnalizi. The level list is the school's grades; choosing
    /// grade 5 lists its two classes by name with their teachers and counts, not the grade-6 class.
    /// The OD menu's class and teacher success list (Menu_OD_SinifOgretmenBasariListesi), whose
    /// control has no content, opens.
    /// </summary>
    public class SinifBasariTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=19&tabindex=4";

        [Fact]
        public void SeviyeSecilinceSiniflarinSayilariGorunur()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                IzlemeVerisi.Sql("INSERT INTO IZL_SinifBasariAnalizi VALUES (4, @p0, @p1, 10, 12, 8, 6), (4, @p2, @p3, 14, 11, 13, 7), (5, @p4, @p1, 1, 1, 1, 1)",
                    "5-B" + ek, "Ayşe " + ek, "5-A" + ek, "Ali " + ek, "6-A" + ek);

                SiteClient site = new SiteClient();
                Assert.Equal(HttpStatusCode.OK, site.SignIn().StatusCode);
                string sayfa = site.Get(Modul);
                Assert.Contains("<option value=\"4\">5. Sınıf</option>", sayfa);
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "bDDLSeviyeler", "4" } }, "bDDLSeviyeler"));

                string[][] satirlar = IzlemeVerisi.Satirlar(sayfa, ek);
                Assert.Equal(2, satirlar.Length);
                Assert.Equal(new[] { "5-A" + ek, "Ali " + ek, "14", "11", "13", "7" }, satirlar[0]);
                Assert.Equal(new[] { "5-B" + ek, "Ayşe " + ek, "10", "12", "8", "6" }, satirlar[1]);

                Assert.Contains("class=\"Module\"", site.Get("DesktopDefault.aspx?tabid=16&tabindex=16"));
            }
            finally
            {
                IzlemeVerisi.Sql("DELETE FROM IZL_SinifBasariAnalizi WHERE Sinif LIKE @p0", "%" + ek);
            }
        }
    }
}
