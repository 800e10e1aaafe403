using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.KA.Business;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Entering a course's teaching programme (Menu_YeniOgretimProgramiGirme,
    /// DesktopModules/KA/OgretimProgramiParametreSecme.ascx, then Menu_SablonsuzPlanGirisi,
    /// DesktopModules/KA/SablonsuzProgramGirmeYeni.ascx with its outcome window Menu_KazanimSecimi,
    /// DesktopModules/KA/KazanimSecimi.ascx) and renumbering its outcome codes, through
    /// the running site as the seeded teacher does it (PRC_GNL_DersHavuzlari_FindUsingOgretmenDersYetkileri,
    /// PRC_KA_OgretimProgrami_*, PRC_KA_Dugum_FindByOgretimProgramiID / _Save_Xml,
    /// PRC_KA_Kazanim_KazanimKodu_Update).
    /// </summary>
    public class OgretimProgramiParametreSecmeTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=8&tabindex=1";
        private const string Editor = "DesktopDefault.aspx?tabid=8&tabindex=3";

        private readonly SiteClient site = new SiteClient();

        public OgretimProgramiParametreSecmeTests()
        {
            site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
        }

        [Fact]
        public void ProgramUniteVeKazanimlarlaGirilir()
        {
            using (OgretimProgramiOrnegi ornek = new OgretimProgramiOrnegi(programOlustur: false))
            {
                // Going on with nothing chosen: the grade's validator answers, no programme is made.
                string sayfa = Oku(site.Post(Modul, site.Get(Modul), new Dictionary<string, string> { { "btnSeviyeDersModelSec", "Devam" } }));
                Assert.Matches("<span[^>]*id=\"[^\"]*bRfvSablonSeviye\"(?![^>]*visibility:hidden)[^>]*>", sayfa);
                Assert.Null(ornek.ProgramID());

                // Grade, course, total hours, model and the level hours are entered at; Devam opens the editor.
                sayfa = Sec(site.Get(Modul), "ddlSeviyeSec", ornek.Seviye.ToString());
                sayfa = Sec(sayfa, "ddlDersSec", ornek.DersHavuzuID);
                sayfa = Oku(site.Post(Modul, sayfa, new Dictionary<string, string> { { "txtToplamDersSaati", "5" }, { "ddlModelSec", ornek.ModelID } }, "ddlModelSec"));
                sayfa = Oku(site.Post(Modul, sayfa, new Dictionary<string, string> { { "ddlDuzey", OgretimProgramiOrnegi.KazanimDuzeyi }, { "btnSeviyeDersModelSec", "Devam" } }));

                // The editor's outcome window (KA/KazanimSecimi.ascx) lists the course's outcomes at the grade.
                Match pencere = Regex.Match(sayfa, "id=\"[^\"]*hdnKazanimUrl\"[^>]*value=\"([^\"]*)\"");
                Assert.True(pencere.Success, "the editor has no outcome window address");
                string secim = WebUtility.HtmlDecode(site.Get(WebUtility.HtmlDecode(pencere.Groups[1].Value)));
                Assert.Contains(ornek.KazanimAdlari[0], secim);
                Assert.Contains(ornek.KazanimAdlari[1], secim);

                // A unit typed under the root, then the two outcomes picked under the unit (the
                // outcome window hands "outcome||hours" to RAM).
                sayfa = OgretimProgramiOrnegi.DugumTikla(site, Editor, sayfa, "t1", "0");
                sayfa = Oku(site.Post(Editor, sayfa, new Dictionary<string, string> { { "txtDugumAciklama", ornek.UniteAdi }, { "btnEkle", "Ekle" } }));
                sayfa = OgretimProgramiOrnegi.DugumTikla(site, Editor, sayfa, "t1", "0_0");
                sayfa = OgretimProgramiOrnegi.AjaxIstegi(site, Editor, sayfa, "RAM", ornek.KazanimIDleri[0] + "||3");
                sayfa = OgretimProgramiOrnegi.DugumTikla(site, Editor, sayfa, "t1", "0_0");
                sayfa = OgretimProgramiOrnegi.AjaxIstegi(site, Editor, sayfa, "RAM", ornek.KazanimIDleri[1] + "||2");

                Assert.Contains(ornek.KazanimAdlari[0], WebUtility.HtmlDecode(sayfa));
                Assert.Contains(ornek.KazanimAdlari[1], WebUtility.HtmlDecode(sayfa));
                Assert.Matches("id=\"[^\"]*lblToplamSure\"[^>]*>5\\.00<", sayfa);

                DataRow program = OgretimProgramiBLL.FindByDersHavuzuID(ornek.DersHavuzuID).Tables[0].Rows.Cast<DataRow>().Single();
                Assert.Equal(ornek.ModelID, program["ModelID"].ToString());
                Assert.Equal(5m, (decimal)program["ToplamDersSaati"]);
                List<DataRow> dugumler = ornek.Dugumler();
                DataRow unite = dugumler.Single(d => (string)d["DugumAciklama"] == ornek.UniteAdi);
                Assert.Equal(ornek.DuzeyID, unite["DuzeyID"].ToString());
                List<DataRow> kazanimlar = dugumler.Where(d => d["ParentDugumID"].ToString() == unite["DugumID"].ToString()).ToList();
                Assert.Equal(ornek.KazanimIDleri, kazanimlar.Select(d => d["KazanimID"].ToString()).ToArray());
                Assert.Equal(new[] { 3m, 2m }, kazanimlar.Select(d => (decimal)d["DugumSure"]).ToArray());
                Assert.All(kazanimlar, d => Assert.True(Convert.ToBoolean(d["isKazanim"])));
            }
        }

        [Fact]
        public void UniteninTekKazanimiSilinenceSuresiUniteVeToplamdanDuser()
        {
            using (OgretimProgramiOrnegi ornek = new OgretimProgramiOrnegi(programOlustur: false))
            {
                string sayfa = Sec(site.Get(Modul), "ddlSeviyeSec", ornek.Seviye.ToString());
                sayfa = Sec(sayfa, "ddlDersSec", ornek.DersHavuzuID);
                sayfa = Oku(site.Post(Modul, sayfa, new Dictionary<string, string> { { "txtToplamDersSaati", "5" }, { "ddlModelSec", ornek.ModelID } }, "ddlModelSec"));
                sayfa = Oku(site.Post(Modul, sayfa, new Dictionary<string, string> { { "ddlDuzey", OgretimProgramiOrnegi.KazanimDuzeyi }, { "btnSeviyeDersModelSec", "Devam" } }));

                // A unit under the root and one outcome of 3 hours under the unit.
                sayfa = OgretimProgramiOrnegi.DugumTikla(site, Editor, sayfa, "t1", "0");
                sayfa = Oku(site.Post(Editor, sayfa, new Dictionary<string, string> { { "txtDugumAciklama", ornek.UniteAdi }, { "btnEkle", "Ekle" } }));
                sayfa = OgretimProgramiOrnegi.DugumTikla(site, Editor, sayfa, "t1", "0_0");
                sayfa = OgretimProgramiOrnegi.AjaxIstegi(site, Editor, sayfa, "RAM", ornek.KazanimIDleri[0] + "||3");
                Assert.Equal("3.00", Sure(sayfa, ornek.UniteAdi));
                Assert.Matches("id=\"[^\"]*lblToplamSure\"[^>]*>3\\.00<", sayfa);

                // The outcome deleted: the unit, the root and the total lose its 3 hours.
                sayfa = OgretimProgramiOrnegi.DugumTikla(site, Editor, sayfa, "t1", "0_0_0");
                sayfa = Oku(site.Post(Editor, sayfa, new Dictionary<string, string>(), "bActionBarOgrPrg$__Delete"));
                Assert.DoesNotContain(ornek.KazanimAdlari[0], WebUtility.HtmlDecode(sayfa));
                Assert.Equal(".00", Sure(sayfa, ornek.UniteAdi));
                Assert.Matches("id=\"[^\"]*lblToplamSure\"[^>]*>(0)?\\.00<", sayfa);

                List<DataRow> dugumler = ornek.Dugumler();
                Assert.Equal(0m, (decimal)dugumler.Single(d => (string)d["DugumAciklama"] == ornek.UniteAdi)["DugumSure"]);
                Assert.Equal(0m, (decimal)dugumler.Single(d => d["ParentDugumID"].ToString() == "")["DugumSure"]);
                Assert.Equal(0m, (decimal)OgretimProgramiBLL.FindByDersHavuzuID(ornek.DersHavuzuID).Tables[0].Rows[0]["ToplamDersSaati"]);
            }
        }

        /// <summary>The hours the editor's tree shows beside the node named <paramref name="ad"/>.</summary>
        private static string Sure(string sayfa, string ad)
        {
            Match m = Regex.Match(WebUtility.HtmlDecode(sayfa), Regex.Escape(ad) + "</span>\\s*\\(<span[^>]*id=\"[^\"]*_L2_\\d+\"[^>]*>([^<]*)</span>\\)");
            Assert.True(m.Success, "the tree shows no hours for " + ad);
            return m.Groups[1].Value;
        }

        [Fact]
        public void KazanimKodlariProgramdakiYerlerineGoreNumaralanir()
        {
            using (OgretimProgramiOrnegi ornek = new OgretimProgramiOrnegi())
            {
                // Renumbering one programme with no course chosen: the page's validation stops it.
                string sayfa = Oku(site.Post(Modul, site.Get(Modul), new Dictionary<string, string> { { "btnKazanimKodEkleOp", "Guncelle" } }));
                Assert.Matches("<span[^>]*id=\"[^\"]*bRfvSablonSeviye\"(?![^>]*visibility:hidden)[^>]*>", sayfa);
                Assert.Equal(new[] { "K" + ornek.Ek, "K" + ornek.Ek }, Kodlar(ornek));

                // With the course chosen (its programme fills the form) the outcomes get the codes
                // of their places: course code, grade, unit, outcome.
                sayfa = Sec(site.Get(Modul), "ddlSeviyeSec", ornek.Seviye.ToString());
                sayfa = Sec(sayfa, "ddlDersSec", ornek.DersHavuzuID);
                Assert.Contains("value=\"5.00\"", sayfa);
                sayfa = Oku(site.Post(Modul, sayfa, new Dictionary<string, string> { { "btnKazanimKodEkleOp", "Guncelle" } }));
                Assert.Contains("KazanimKodu_Guncellendi", sayfa);
                Assert.Equal(new[] { "MAT." + ornek.Seviye + ".1.1", "MAT." + ornek.Seviye + ".1.2" }, Kodlar(ornek));
            }
        }

        private static string[] Kodlar(OgretimProgramiOrnegi ornek)
        {
            List<DataRow> satirlar = KazanimlarBLL.Find(OgretimProgramiOrnegi.Matematik, (BelteRio.GNL.Enumeration.Seviyeler)ornek.Seviye)
                .Tables[0].Rows.Cast<DataRow>().ToList();
            return ornek.KazanimIDleri.Select(id => satirlar.Single(r => r["KazanimID"].ToString() == id)["KazanimKodu"].ToString()).ToArray();
        }

        /// <summary>Picks a value in an auto-posting list.</summary>
        private string Sec(string sayfa, string liste, string deger)
        {
            return Oku(site.Post(Modul, sayfa, new Dictionary<string, string> { { liste, deger } }, liste));
        }

        private static string Oku(System.Net.Http.HttpResponseMessage yanit)
        {
            return OgretimProgramiOrnegi.Oku(yanit);
        }
    }
}
