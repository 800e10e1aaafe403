using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A course's yearly plan (Menu_YillikPlan, DesktopModules/KA/YillikPlan.ascx, with the school-year
    /// calendar in it) through the running site, as the seeded teacher does it: pick the grade and
    /// the course, distribute the outcomes over the calendar from the first term's start, move one
    /// up, save (PRC_GNL_DersHavuzlari_Find / _Get, PRC_KA_Dugum_FindByOgretimProgramiID / _Save_Xml,
    /// PRC_KA_OgretimProgramiDegisimleri_Save, PRC_GNL_Takvim_Find).
    /// </summary>
    public class YillikPlanTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=8&tabindex=4";

        private readonly SiteClient site = new SiteClient();

        public YillikPlanTests()
        {
            site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
        }

        [Fact]
        public void KazanimlarTakvimeDagitilirSiralanirVeKaydedilir()
        {
            using (OgretimProgramiOrnegi ornek = new OgretimProgramiOrnegi())
            {
                // The tabs start at the kindergarten, so the grade's tab has the grade's index.
                string sayfa = Oku(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>(), "dhTabs", ornek.Seviye.ToString()));
                sayfa = Oku(site.Post(Modul, sayfa, new Dictionary<string, string> { { "ddlDersler", ornek.DersHavuzuID } }, "ddlDersler"));

                // Up on the root, which the page selects with the course: nothing moves.
                sayfa = Oku(site.Post(Modul, sayfa, new Dictionary<string, string>(), "btnYukari"));
                Assert.True(Sira(sayfa, ornek.KazanimAdlari[0]) < Sira(sayfa, ornek.KazanimAdlari[1]));

                // Distributing: the first outcome (3 hours of 4 a week) takes 19 September 2011, the
                // term's first day, the second (2 hours) starts the day after and takes two days.
                sayfa = Oku(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBarYillikPlan$__Custom"));
                Assert.StartsWith(ornek.KazanimAdlari[0], Gun(sayfa, "20110919"));
                Assert.StartsWith(ornek.KazanimAdlari[1], Gun(sayfa, "20110920"));
                Assert.StartsWith(ornek.KazanimAdlari[1], Gun(sayfa, "20110922"));

                // The second outcome moved up, then Save: the dates and the new order are stored.
                sayfa = OgretimProgramiOrnegi.DugumTikla(site, Modul, sayfa, "tvOgretimProgrami", "0_0_1");
                sayfa = Oku(site.Post(Modul, sayfa, new Dictionary<string, string>(), "btnYukari"));
                Assert.True(Sira(sayfa, ornek.KazanimAdlari[1]) < Sira(sayfa, ornek.KazanimAdlari[0]));
                Oku(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBarYillikPlan$__Save"));

                List<DataRow> kazanimlar = ornek.Dugumler().Where(d => Convert.ToBoolean(d["isKazanim"])).ToList();
                DataRow birinci = kazanimlar.Single(d => d["KazanimID"].ToString() == ornek.KazanimIDleri[0]);
                DataRow ikinci = kazanimlar.Single(d => d["KazanimID"].ToString() == ornek.KazanimIDleri[1]);
                Assert.Equal(new DateTime(2011, 9, 19), (DateTime)birinci["EgitimBaslangicTarihi"]);
                Assert.Equal(new DateTime(2011, 9, 20), (DateTime)ikinci["EgitimBaslangicTarihi"]);
                Assert.Equal(1, Convert.ToInt32(ikinci["DugumSira"]));
                Assert.Equal(2, Convert.ToInt32(birinci["DugumSira"]));
            }
        }

        [Fact]
        public void KonununHaftasiAyinPazartesiyleBaslayanHaftasidir()
        {
            using (OgretimProgramiOrnegi ornek = new OgretimProgramiOrnegi())
            {
                string sayfa = Oku(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>(), "dhTabs", ornek.Seviye.ToString()));
                sayfa = Oku(site.Post(Modul, sayfa, new Dictionary<string, string> { { "ddlDersler", ornek.DersHavuzuID } }, "ddlDersler"));

                // The first outcome (3 hours of 4 a week) set to start on Friday 1 June 2012 and saved:
                // it ends on Monday the 4th, so it spans the month's first and second weeks.
                sayfa = OgretimProgramiOrnegi.DugumTikla(site, Modul, sayfa, "tvOgretimProgrami", "0_0_0");
                sayfa = Oku(site.Post(Modul, sayfa, new Dictionary<string, string> { { "dtpEgitimBaslangicTarihi", "2012-06-01" } }, "dtpEgitimBaslangicTarihi"));
                Oku(site.Post(Modul, sayfa, new Dictionary<string, string>(), "actionBarYillikPlan$__Save"));

                sayfa = Oku(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>(), "dhTabs", ornek.Seviye.ToString()));
                sayfa = Oku(site.Post(Modul, sayfa, new Dictionary<string, string> { { "ddlDersler", ornek.DersHavuzuID } }, "ddlDersler"));
                string agac = WebUtility.HtmlDecode(Regex.Match(sayfa, "<div[^>]*tvOgretimProgrami.*?</div>", RegexOptions.Singleline).Value);
                Match hafta = Regex.Match(agac, Regex.Escape(ornek.KazanimAdlari[0]) + " \\(3\\.00\\) \\[([^\\]]*)\\]");
                Assert.True(hafta.Success, "the tree shows no weeks for " + ornek.KazanimAdlari[0] + ": " + agac);
                Assert.Matches("^\\S+ I\\. \\S+ - \\S+ II\\. \\S+$", hafta.Groups[1].Value);
            }
        }

        /// <summary>The topic the calendar shows on the day's box (its title).</summary>
        private static string Gun(string sayfa, string gun)
        {
            Match kutu = Regex.Match(sayfa, "<input[^>]*name=\"[^\"]*\\$" + gun + "\"[^>]*>");
            Assert.True(kutu.Success, "the calendar has no box " + gun);
            Match baslik = Regex.Match(kutu.Value, "\\stitle=\"([^\"]*)\"");
            return baslik.Success ? WebUtility.HtmlDecode(baslik.Groups[1].Value) : "";
        }

        /// <summary>Where the tree shows the node's text.</summary>
        private static int Sira(string sayfa, string metin)
        {
            int yer = WebUtility.HtmlDecode(Regex.Match(sayfa, "<div[^>]*tvOgretimProgrami.*?</div>", RegexOptions.Singleline).Value).IndexOf(metin);
            Assert.True(yer >= 0, "the tree does not show " + metin);
            return yer;
        }

        private static string Oku(System.Net.Http.HttpResponseMessage yanit)
        {
            return OgretimProgramiOrnegi.Oku(yanit);
        }
    }
}
