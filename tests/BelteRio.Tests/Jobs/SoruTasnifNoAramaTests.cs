using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using BelteRio.SB.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Finding the teacher's questions (Menu_SB_TasnifNoArama, DesktopModules/SB/SoruTasnifNoArama.ascx)
    /// through the running site, as the seeded teacher in its own bank with two questions of its
    /// own: by computer number and by classification number, each found with its topic's path; a
    /// computer number that is not a number finds nothing.
    /// </summary>
    public class SoruTasnifNoAramaTests
    {
        private const string Dugum = SoruGirisi.GeometrikCisimler;
        private const string Modul = "DesktopDefault.aspx?tabid=13&tabindex=10";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void IkiSoru_BilgisayarNosuVeTasnifNosuylaBulunur()
        {
            string birinci = "Cisim " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ikinci = "Cisim " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string unite = new Random().Next(1, 99).ToString();
            List<string> sorular = new List<string>();
            try
            {
                string giris = SoruGirisi.Ac(site, Dugum);
                giris = SoruGirisi.Kaydet(site, Dugum, giris, birinci, "1", "60");
                sorular.Add(SoruGirisi.SoruID(Dugum, birinci));
                giris = SoruGirisi.Kaydet(site, Dugum, giris, ikinci, "1", "60", new Dictionary<string, string>
                {
                    { "kullanimYeriDdl", "2" }, { "uniteDdl", unite }, { "testDdl", "3" }, { "soruNoDdl", "45" }
                });
                sorular.Add(SoruGirisi.SoruID(Dugum, ikinci));
                SorularBLL soru = new SorularBLL();
                soru.GetByID(sorular[0]);

                string modul = site.Get(Modul);
                string bulunan = SiteClient.Read(site.Post(Modul, modul, new Dictionary<string, string> { { "txtBilgisayarNo", soru.BilgisayarNo.ToString() } }, "btnBilgisayarNoAra"));
                Assert.Contains(">" + soru.BilgisayarNo + "<", bulunan);
                Assert.Contains("Geometrik Cisimler", bulunan);
                Assert.Contains(sorular[0], bulunan);
                Assert.DoesNotContain(sorular[1], bulunan);

                bulunan = SiteClient.Read(site.Post(Modul, modul, new Dictionary<string, string>
                {
                    { "ddlKullanimYeri", "2" }, { "ddlUnite", unite }, { "ddlTest", "3" }, { "ddlSoruNo", "45" }
                }, "btnTasnifNoAra"));
                Assert.Contains(">2." + unite + ".3.45<", bulunan);
                Assert.Contains(sorular[1], bulunan);
                Assert.DoesNotContain(sorular[0], bulunan);

                // A computer number that is not a number: the search is not run, nothing is listed.
                bulunan = SiteClient.Read(site.Post(Modul, modul, new Dictionary<string, string> { { "txtBilgisayarNo", "bir" } }, "btnBilgisayarNoAra"));
                Assert.DoesNotMatch("Geometrik Cisimler|" + Regex.Escape(sorular[0]), bulunan);
            }
            finally
            {
                SoruGirisi.Sil(sorular);
            }
        }
    }
}
