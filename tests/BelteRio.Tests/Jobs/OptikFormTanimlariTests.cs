using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "optical-form templates" (Menu_SinavYonetimi_OptikFormTanimlari,
    /// DesktopModules/Sinav/OptikFormTanimlari.ascx) as the administrator: the program's own form
    /// IOTC (db/617_optikformlar.sql) copied under a code and name of the test's own, the copy's T.C.
    /// number field moved and saved, put back at its default columns, and the copy deleted; the
    /// program's own form is refused with the page's message.
    /// </summary>
    public class OptikFormTanimlariTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=18&tabindex=10";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void OptikForm_KopyalanirAlanlariKaydedilirVarsayilaninaDonerSilinir()
        {
            string kod = "K" + Guid.NewGuid().ToString("N").Substring(0, 8);
            site.SignIn();
            try
            {
                // The program's own form with its fields.
                string page = site.Get(Modul);
                page = SiteClient.Read(site.RowClick(Modul, page, "grdOptikFormlar", Satir(page, "IOTC")));
                Assert.Contains(">TCKimlikNo<", page);
                Assert.Equal(6, Regex.Matches(page, "name=\"[^\"]*txtBaslangic\"").Count);

                // Its copy under the test's code and name, with the same fields.
                page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string>
                    { { "txtOptikFormKodu", kod }, { "txtOptikFormAdi", "Kopya " + kod } }, "abOptikFormKopyala$__Save"));
                Assert.Contains(">" + kod + "<", page);
                int optikFormID = Form(kod);
                DataTable alanlar = OptikFormDetaylariBLL.FindByOptikFormID(optikFormID).Tables[0];
                Assert.Equal(6, alanlar.Rows.Count);
                Assert.Equal("TCKimlikNo", alanlar.Rows[0]["AlanAdi"]);
                Assert.False(Convert.ToBoolean(OptikFormlarBLL.Find().Tables[0].Select("OptikFormID = " + optikFormID)[0]["isFenrario"]));

                // The copy's T.C. number field at columns 2-12.
                string baslangic = Regex.Match(page, "name=\"([^\"]*txtBaslangic)\"").Groups[1].Value;
                string bitis = Regex.Match(page, "name=\"([^\"]*txtBitis)\"").Groups[1].Value;
                page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { baslangic, "2" }, { bitis, "12" } }, "abOptikFormTanimlari$__Save"));
                Assert.Matches("value=\"2\" name=\"[^\"]*txtBaslangic\"", page);
                alanlar = OptikFormDetaylariBLL.FindByOptikFormID(optikFormID).Tables[0];
                Assert.Equal(new object[] { 2, 12, 1, 11 }, new[] { "Baslangic", "Bitis", "BaslangicOrg", "BitisOrg" }.Select(c => alanlar.Rows[0][c]).ToArray());

                // Back at the form's default columns.
                string varsayilan = Regex.Match(page, "name=\"([^\"]*abOptikFormTanimlari\\$__Custom2[^\"]*)\"").Groups[1].Value;
                page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string>(), varsayilan));
                Assert.Equal(1, OptikFormDetaylariBLL.FindByOptikFormID(optikFormID).Tables[0].Rows[0]["Baslangic"]);
                Assert.Matches("value=\"1\" name=\"[^\"]*txtBaslangic\"", page);

                // The program's own form is not deleted.
                string sayfa = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { "grdOptikFormlar", Satir(page, "IOTC") } }, "abOptikFormTanimlari$__Delete"));
                Assert.Contains("OptikFormTanimlari_FenrarioFormSilinemezMsg", sayfa);
                Assert.Single(OptikFormlarBLL.Find().Tables[0].Select("OptikFormKodu = 'IOTC'"));

                // The copy is.
                page = SiteClient.Read(site.RowClick(Modul, sayfa, "grdOptikFormlar", Satir(sayfa, kod)));
                page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { "grdOptikFormlar", Satir(page, kod) } }, "abOptikFormTanimlari$__Delete"));
                Assert.DoesNotContain(">" + kod + "<", page);
                Assert.Empty(OptikFormlarBLL.Find().Tables[0].Select("OptikFormKodu = '" + kod + "'"));
                Assert.Equal(0, OptikFormDetaylariBLL.FindByOptikFormID(optikFormID).Tables[0].Rows.Count);
            }
            finally
            {
                foreach (DataRow kalan in OptikFormlarBLL.Find().Tables[0].Select("OptikFormKodu = '" + kod + "'"))
                    OptikFormlarBLL.Delete(Convert.ToInt32(kalan["OptikFormID"]));
            }
        }

        /// <summary>The index of the list's row of the form with the code.</summary>
        private static string Satir(string page, string kod)
        {
            Match m = Regex.Match(page, "<tr[^>]*data-idx=\"([0-9]+)\"[^>]*>(?:(?!</tr>).)*>" + kod + "<", RegexOptions.Singleline);
            Assert.True(m.Success, "the list has no form " + kod);
            return m.Groups[1].Value;
        }

        private static int Form(string kod)
        {
            return Convert.ToInt32(Assert.Single(OptikFormlarBLL.Find().Tables[0].Select("OptikFormKodu = '" + kod + "'"))["OptikFormID"]);
        }
    }
}
