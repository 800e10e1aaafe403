using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Switching the teaching year and the active exam from the main page's selectors (Main.Master
    /// dersYillariDdl, sinavlarDdl) through the running site, as the seeded teacher: the year
    /// 2010-2011 (db/609_portal.sql) lists its exams, the exam picked there is the one the next
    /// module opened (YeniSinav) works on; 2009-2010 has no active term and is not taken.
    /// </summary>
    public class MainMasterTests
    {
        private const string OkulID = "6b1d2f3a-0002-4c5e-8a9b-000000000001";
        private const string OgretmenUserID = "c3300000-0002-4c5e-8a9b-000000000001";
        private const string SNVLRM1 = "c4300000-0001-4c5e-8a9b-000000000001";
        private const string YeniSinav = "DesktopDefault.aspx?tabid=17&tabindex=1";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void DersYiliVeSinavSecimi_SonrakiModuldeGecerlidir()
        {
            string kod = "Y" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string sinav1 = Sinav(kod + "A", 10), sinav2 = Sinav(kod + "B", 11);
            try
            {
                site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
                string main = site.Get("Main.aspx");
                Assert.Contains("<option value=\"2011\" selected=\"selected\">2011-2012</option>", main);
                Assert.Contains("<option value=\"2010\">2010-2011</option>", main);

                // The year 2010-2011 lists its exams and not those of 2011-2012.
                main = Sec(main, "dersYillariDdl", "2010");
                Assert.Contains("<option value=\"2010\" selected=\"selected\">", main);
                Assert.Contains("<option value=\"" + sinav1 + "\"", main);
                Assert.Contains("<option value=\"" + sinav2 + "\"", main);
                Assert.DoesNotContain(SNVLRM1, main);

                // The exam picked (the list shows the later one first) is the one the next module
                // works on.
                main = Sec(main, "sinavlarDdl", sinav1);
                Assert.Contains("<option value=\"" + sinav1 + "\" selected=\"selected\">", main);
                Assert.Contains(kod + "A -> Sınav " + kod + "A", site.Get(YeniSinav));

                // 2009-2010 has no active term: the year stays 2010-2011, the exam stays.
                site.Post("Main.aspx", main, new Dictionary<string, string> { { "dersYillariDdl", "2009" } }, "dersYillariDdl");
                main = site.Get("Main.aspx");
                Assert.Contains("<option value=\"2010\" selected=\"selected\">", main);
                Assert.Contains(kod + "A -> Sınav " + kod + "A", site.Get(YeniSinav));
            }
            finally
            {
                new SinavlarBLL().Delete(sinav1);
                new SinavlarBLL().Delete(sinav2);
            }
        }

        /// <summary>Chooses the value in the main page's selector; the page reloads itself.</summary>
        private string Sec(string main, string secici, string deger)
        {
            return SiteClient.Read(site.Post("Main.aspx", main, new Dictionary<string, string> { { secici, deger } }, secici));
        }

        /// <summary>The teacher's exam of 2010-2011, saved as YeniSinav saves one.</summary>
        private static string Sinav(string kod, int ay)
        {
            SinavlarBLL sinav = new SinavlarBLL(Guid.NewGuid().ToString(), OkulID, OgretmenUserID, SinavTurleri.IlkOgretim, (Seviyeler)5,
                SinavUygulamaSekilleri.FenrarioKarneliDegerlendirme, SinavKitapcikTurleri.IkiKitapcik, kod, "Sınav " + kod,
                new DateTime(2010, ay, 15, 9, 30, 0), new DateTime(2010, ay, 15, 11, 0, 0), 90, 2, 3, false, false, false, false);
            sinav.EgitimYiliID = EgitimYillari._20102011;
            sinav.SoruNumaralandirmaBicimleriID = (SoruNumaralandirmaBicimleri)1;
            sinav.SinavSoruSecimTuru = (SinavSoruOlusturmaTurleri)3;
            return sinav.Save();
        }
    }
}
