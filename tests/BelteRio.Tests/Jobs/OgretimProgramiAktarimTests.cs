using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.KA.Business;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Copy course pools and programmes (Menu_OgretimProgramiKopyalama, DesktopModules/KA/OgretimProgramiAktarim.ascx)
    /// through the running site, as Şube Bir's administrator (615_sinavkurumlari.sql): Next with no
    /// institution chosen stays on the first step; the institution's own school chosen, the page
    /// offers the earlier year; on the grade 5 tab Matematik and Türkçe of 2010-2011 (611_aktarim.sql)
    /// ticked and copied, Matematik comes with its programme's two nodes and Türkçe, which has none,
    /// alone, as the results say.
    /// </summary>
    public class OgretimProgramiAktarimTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=8&tabindex=14";
        private const string OkulID = "6b1d2f3a-6151-4c5e-8a9b-000000000002";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void OncekiYilinDersHavuzlariProgramlariylaAktarilir()
        {
            site.SignIn("615001", "sube", "admin123");
            string sayfa = site.Get(Modul);

            // Next with no institution chosen does nothing.
            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "btnIleri"));
            Assert.DoesNotContain("ddlEgitimYili", sayfa);
            Match kurum = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"[^>]*>(?:(?!</tr>).)*>Şube Bir<", RegexOptions.Singleline);
            Assert.True(kurum.Success, "the institution is not listed");

            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "grdKurumlar", kurum.Groups[1].Value } }, "btnIleri"));
            // The own school: the current year is left out and the one before it chosen.
            Assert.Contains("<option value=\"2010\" selected=\"selected\">", sayfa);
            Assert.DoesNotContain("<option value=\"2011\"", sayfa);
            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "dhTabs", "4"));
            try
            {
                foreach (string ders in new[] { "Matematik", "Türkçe" })
                {
                    string kutu = Regex.Match(sayfa, "<tr[^>]*data-idx[^>]*>(?:(?!</tr>).)*name=\"([^\"]*chkSec)\"(?:(?!</tr>).)*>" + ders + "<",
                        RegexOptions.Singleline).Groups[1].Value;
                    Assert.NotEmpty(kutu);
                    sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { kutu, "on" } }, kutu));
                }
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "btnIleri"));
                Assert.Contains(">Matematik<", sayfa);
                Assert.Contains(">Türkçe<", sayfa);

                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "btnIleri"));
                Assert.Matches(">Matematik</td><td>OgretimProgramiAktarim_DersHavuzuOgretimProgramiBasarili<", sayfa);
                Assert.Matches(">Türkçe</td><td>OgretimProgramiAktarim_DersHavuzuBasarili<", sayfa);

                DataRow[] havuzlar = Havuzlar();
                Assert.Equal(new[] { "Matematik", "Türkçe" }, havuzlar.Select(r => r["DersAdi"].ToString()));
                DataRow[] programlar = OgretimProgramiBLL.FindByDersHavuzuID(havuzlar[0]["DersHavuzuID"].ToString()).Tables[0].Rows.Cast<DataRow>().ToArray();
                DataRow[] dugumler = DugumBLL.FindByOgretimProgramiID(Assert.Single(programlar)["OgretimProgramiID"].ToString(), false).Tables[0].Rows.Cast<DataRow>().ToArray();
                // The nodes keep the earlier year's as OncekiDugumID, the topic under the copied unit.
                Assert.Equal(new[] { "6b1d2f3a-611e-4c5e-8a9b-000000000001", "6b1d2f3a-611e-4c5e-8a9b-000000000002" },
                    dugumler.Select(r => r["OncekiDugumID"].ToString()));
                Assert.Equal(dugumler[0]["DugumID"].ToString(), dugumler[1]["ParentDugumID"].ToString());
                Assert.Empty(OgretimProgramiBLL.FindByDersHavuzuID(havuzlar[1]["DersHavuzuID"].ToString()).Tables[0].Rows);
            }
            finally
            {
                foreach (DataRow havuz in Havuzlar())
                {
                    foreach (DataRow program in OgretimProgramiBLL.FindByDersHavuzuID(havuz["DersHavuzuID"].ToString()).Tables[0].Rows)
                        new OgretimProgramiBLL().Delete(program["OgretimProgramiID"].ToString());
                    DersHavuzlariBLL.Delete(havuz["DersHavuzuID"].ToString());
                }
            }
        }

        /// <summary>Şube Bir's grade 5 course pools in 2011-2012.</summary>
        private static DataRow[] Havuzlar()
        {
            return DersHavuzlariBLL.Find(OkulID, EgitimYillari._2011, Seviyeler.Sinif5).Tables[0].Rows.Cast<DataRow>().ToArray();
        }
    }
}
