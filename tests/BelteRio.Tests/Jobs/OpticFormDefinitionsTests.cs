using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "attach optical forms to the exam and set its fields' positions"
    /// (Menu_SinavYonetimi_SinavOptikFormlari, DesktopModules/OpticFormDefinitions.ascx) as kayit on
    /// an optical exam of its own (OptikSinavOrnegi): its form IOTC taken off the exam, added again
    /// from the exam type's forms, its Matematik field (two questions) put at other columns and
    /// saved; a field longer than the course's questions is refused with the page's message.
    /// </summary>
    public class OpticFormDefinitionsTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=17&tabindex=10";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SinavOptikFormu_EklenirAlanYerleriKaydedilirSilinir()
        {
            string sinavID = OptikSinavOrnegi.Sinav(site, false);

            // The exam's form, taken off the exam.
            string page = site.Get(Modul);
            Assert.Contains(">IOTC<", page);
            page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { "SOF", "0" } }, "bActionBarOptikFormTanimlari$__Delete"));
            Assert.Empty(SinavOptikFormlariBLL.FindBySinavIDUseList(sinavID));

            // Added again with the template's columns.
            page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { "ddlOptikFormlar", "61700" } }, "btnEkle"));
            string[] kutular = Regex.Matches(page, "name=\"([^\"]*\\$SOFD\\$[^\"]*_t)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            Assert.Equal(12, kutular.Length);
            Assert.Contains("value=\"38\" maxlength=\"3\" name=\"" + kutular[10] + "\"", page);

            // The Matematik field starting after its end is refused, and nothing is saved.
            string sonuc = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { kutular[10], "40" }, { kutular[11], "39" } },
                "bActionBarOptikFormTanimlari$__Save"));
            Assert.Contains("OptikFormTanimlari_BaslangicBuyukOlamaz", sonuc);
            Assert.Empty(SinavOptikFormlariBLL.FindBySinavIDUseList(sinavID));

            // At columns 40-41 it is saved with the other fields at the template's columns.
            sonuc = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { kutular[10], "40" }, { kutular[11], "41" } },
                "bActionBarOptikFormTanimlari$__Save"));
            Assert.Contains("OptikFormTanimlari_KayitBasariliMsg", sonuc);
            SinavOptikFormlariBLL form = Assert.Single(SinavOptikFormlariBLL.FindBySinavIDUseList(sinavID));
            Assert.Equal(61700, form.OptikFormID);
            Assert.Equal(new[] { "1-11", "12-31", "32-32", "33-33", "34-37", "40-41" },
                form.SinavOptikFormDetaylari.OrderBy(d => d.Sira).Select(d => d.Baslangic + "-" + d.Bitis).ToArray());
        }
    }
}
