using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BelteRio.YNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The preference robot (Menu_Yonlendirme_YonlendirmeOgrenciTercihRobotu,
    /// DesktopModules/Yonlendirme/OgrenciTercihRobotu.ascx) through the running site, as the seeded
    /// administrator on the seeded student (db/47_duyuru.sql) and the catalogue of db/20_ynl.sql: the
    /// student's ÖSYM scores and ranks of two score types are saved; the robot ticks a province, two
    /// schools, two professions and their two departments and saves them as preferences; the list is
    /// reordered, a department is deleted and the delete undone, and the list is exported to Excel.
    /// The tabs after the first need a student; the search needs a department, the delete a row.
    /// </summary>
    public class OgrenciTercihRobotuTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=7&tabindex=14";
        private const string OgrenciID = "c4700000-0004-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void OsymSonuclari_IkiPuanTuruKaydedilir()
        {
            string sayfa = Ac();
            // With no student the scores tab goes back to the student picker.
            Assert.DoesNotContain("txtHamPuani", Tik(sayfa, "RadTabStrip1", "1"));

            sayfa = Tik(OgrenciSec(sayfa), "RadTabStrip1", "1");
            int sira = new Random().Next(1000, 90000);
            Dictionary<string, string> alanlar = new Dictionary<string, string>();
            for (int satir = 0; satir < 2; satir++)
            {
                alanlar[Alan(sayfa, "grdOgrenciSonuclari", satir, "txtHamPuani")] = (440 + satir) + ".5";
                alanlar[Alan(sayfa, "grdOgrenciSonuclari", satir, "txtHamBasariSirasi")] = (sira + satir).ToString();
                alanlar[Alan(sayfa, "grdOgrenciSonuclari", satir, "txtYerlestirmePuani")] = (450 + satir) + ".25";
                alanlar[Alan(sayfa, "grdOgrenciSonuclari", satir, "txtYerlestirmeBasariSirasi")] = (sira + 10 + satir).ToString();
                alanlar[Alan(sayfa, "grdOgrenciSonuclari", satir, "txtEkPuanliPuani")] = "0";
                alanlar[Alan(sayfa, "grdOgrenciSonuclari", satir, "txtEkPuanliBasariSirasi")] = "0";
            }
            Assert.Contains("OgrenciTercihRobotu_TercihSiraUpdateSuccessMsg", SiteClient.Read(site.Post(Modul, sayfa, alanlar, "btnOgrenciSonuclariSave")));

            DataRow[] sonuclar = OsymOgrenciSonuclariPuanBasariSiralariBLL.FindByOgrenciIdOkulTurIdList(OgrenciID, "1,2,3,4").Rows.Cast<DataRow>().ToArray();
            Assert.Equal(new[] { 2, 5 }, sonuclar.Select(r => Convert.ToInt32(r["PuanTipID"])).ToArray());
            Assert.Equal(440.5m, Convert.ToDecimal(sonuclar[0]["HamPuani"]));
            Assert.Equal(sira + 11, Convert.ToInt32(sonuclar[1]["YerlestirmeBasariSirasi"]));
        }

        [Fact]
        public void TercihRobotu_SecilenBolumlerTercihOlarakKaydedilir()
        {
            string sayfa = Tik(OgrenciSec(Ac()), "RadTabStrip1", "2");
            try
            {
                Assert.Contains(">Ankara</td>", sayfa);
                sayfa = Isaretle(sayfa, "grdIller", 0, "chkTmpIl");
                Assert.Contains(">Ankara Atatürk Anadolu Lisesi</td>", sayfa);
                sayfa = Isaretle(Isaretle(sayfa, "grdOkullar", 0, "chkTmpOkul"), "grdOkullar", 1, "chkTmpOkul");
                Assert.Contains(">Hukuk</td>", sayfa);
                sayfa = Isaretle(Isaretle(sayfa, "grdMeslekler", 1, "chkTmpMeslek"), "grdMeslekler", 2, "chkTmpMeslek");
                Assert.Contains(">Fen Bilimleri</td>", sayfa);
                Assert.DoesNotContain(">Almanca Ağırlıklı</td>", sayfa);

                Assert.Contains("OgrenciTercihRobotu_BolumSecilmediMsg", Tik(sayfa, "btnDepartmentSearch"));
                Assert.Empty(Tercihler());

                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { Alan(sayfa, "grdBolumler", 0, "chkTmpBolum"), "on" }, { Alan(sayfa, "grdBolumler", 1, "chkTmpBolum"), "on" }
                }, "btnDepartmentSearch"));
                Assert.Matches(">1</td><td><input[^>]*value=\"1\"[^>]*/></td><td>Ankara</td><td>Ankara Atatürk Anadolu Lisesi</td><td>İngilizce Ağırlıklı<", sayfa);
                Assert.Matches(">2</td><td><input[^>]*value=\"2\"[^>]*/></td><td>Ankara</td><td>Ankara Fen Lisesi</td><td>Fen Bilimleri<", sayfa);
                Assert.Equal(new[] { 24102, 24101 }, Tercihler().Select(r => Convert.ToInt32(r["HedefOkulBolumID"])).ToArray());
            }
            finally
            {
                OgrenciTercihleriBLL.DeleteSelectedBolumler("24101,24102", OgrenciID);
            }
        }

        [Fact]
        public void TercihRobotu_AramaKaydedilemezseHataGosterilir()
        {
            string sayfa = Tik(OgrenciSec(Ac()), "RadTabStrip1", "2");
            sayfa = Isaretle(sayfa, "grdIller", 0, "chkTmpIl");
            sayfa = Isaretle(Isaretle(sayfa, "grdOkullar", 0, "chkTmpOkul"), "grdOkullar", 1, "chkTmpOkul");
            sayfa = Isaretle(Isaretle(sayfa, "grdMeslekler", 1, "chkTmpMeslek"), "grdMeslekler", 2, "chkTmpMeslek");

            // A rank range typed with a thousands space ("10 000") is not a number the search can
            // read: the search fails and nothing is saved, which the page says.
            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { Alan(sayfa, "grdBolumler", 0, "chkTmpBolum"), "on" }, { Alan(sayfa, "grdBolumler", 1, "chkTmpBolum"), "on" },
                { Alan(sayfa, "grdPuanTurSira", 0, "chkTmpPuanTurSira"), "on" },
                { Alan(sayfa, "grdPuanTurSira", 0, "txtMin"), "10 000" }, { Alan(sayfa, "grdPuanTurSira", 0, "txtMax"), "50 000" }
            }, "btnDepartmentSearch"));
            Assert.Contains("OgrenciTercihRobotu_TercihSiraUpdateUnSuccessMsg", sayfa);
            Assert.Empty(Tercihler());
        }

        [Fact]
        public void TercihListesi_SiralanirSilinirGeriAlinirExceleAktarilir()
        {
            // The list as the robot leaves it: three departments of two schools.
            HedefOkulBolumleriBLL.FindAndSaveByHedefOkulIdBolumAdiListOgretimSuresiIsNewIsQuotaFullPuanSiraAraliklariOgrenciId(
                "2401,2402", "Fen Bilimleri@İngilizce Ağırlıklı@Almanca Ağırlıklı", null, null, null, null, OgrenciID);
            try
            {
                string sayfa = Tik(OgrenciSec(Ac()), "RadTabStrip1", "3");
                Assert.Contains(">Almanca Ağırlıklı<", sayfa);

                Assert.Contains("OgrenciTercihRobotu_TercihSiraUpdateSuccessMsg", SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { Alan(sayfa, "grdSorguSonuclari", 0, "txtSira"), "3" }, { Alan(sayfa, "grdSorguSonuclari", 2, "txtSira"), "1" }
                }, "btnSiraSave")));
                Assert.Equal(new[] { 24101, 24102, 24103 }, Tercihler().Select(r => Convert.ToInt32(r["HedefOkulBolumID"])).ToArray());

                sayfa = Tik(sayfa, "RadTabStrip1", "3");
                Assert.Contains("OgrenciTercihRobotu_BolumSecilmediMsg", Komut(sayfa, "lnkBolumSil", new Dictionary<string, string>()));
                sayfa = Komut(sayfa, "lnkBolumSil", new Dictionary<string, string> { { Alan(sayfa, "grdSorguSonuclari", 1, "chkTmpSlct"), "on" } });
                Assert.DoesNotContain(">İngilizce Ağırlıklı<", sayfa);
                Assert.Equal(new[] { 24101, 24103 }, Tercihler().Select(r => Convert.ToInt32(r["HedefOkulBolumID"])).ToArray());
                sayfa = Komut(sayfa, "lnkIslemGeriAl", new Dictionary<string, string>());
                Assert.Contains(">İngilizce Ağırlıklı<", sayfa);
                Assert.Equal(3, Tercihler().Count);

                HttpResponseMessage excel = site.Post(Modul, sayfa, new Dictionary<string, string>(), "btnExcelExport");
                Assert.Equal("/Download.ashx", excel.RequestMessage.RequestUri.AbsolutePath);
                byte[] dosya = excel.Content.ReadAsByteArrayAsync().Result;
                Assert.Equal("PK", System.Text.Encoding.ASCII.GetString(dosya, 0, 2));
            }
            finally
            {
                OgrenciTercihleriBLL.DeleteSelectedBolumler("24101,24102,24103", OgrenciID);
            }
        }

        private string Ac()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn().StatusCode);
            site.Get("Main.aspx");
            return site.Get(Modul);
        }

        /// <summary>Finds the seeded student by name in the picker and clicks the row.</summary>
        private string OgrenciSec(string sayfa)
        {
            sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "ddlAramaKriteri", "2" }, { "txtArananDeger", "Duyuru" }
            }, "btnAra"));
            sayfa = SiteClient.Read(site.RowClick(Modul, sayfa, "grdOgrenciler"));
            Assert.Contains(">10000000478<", sayfa);
            return sayfa;
        }

        private string Tik(string sayfa, string hedef, string arguman = "")
        {
            return SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), hedef, arguman));
        }

        /// <summary>Ticks the box of a grid row; the box posts back.</summary>
        private string Isaretle(string sayfa, string grid, int satir, string kutu)
        {
            string alan = Alan(sayfa, grid, satir, kutu);
            return SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { alan, "on" } }, alan));
        }

        /// <summary>A link of the list's command row (its __doPostBack target), with the boxes given.</summary>
        private string Komut(string sayfa, string link, Dictionary<string, string> alanlar)
        {
            alanlar["__EVENTTARGET"] = Regex.Match(sayfa, "__doPostBack\\(&#39;([^&]*\\$" + link + ")&#39;").Groups[1].Value;
            alanlar["__EVENTARGUMENT"] = "";
            return SiteClient.Read(site.Post(Modul, sayfa, alanlar));
        }

        /// <summary>The posted name of the control <paramref name="id"/> in row <paramref name="satir"/> of a grid.</summary>
        private static string Alan(string sayfa, string grid, int satir, string id)
        {
            return Regex.Matches(sayfa, "name=\"([^\"]*\\$" + grid + "\\$[^\"]*\\$" + id + ")\"")[satir].Groups[1].Value;
        }

        /// <summary>The student's preferences in order (the DAL gives null for none).</summary>
        private static List<DataRow> Tercihler()
        {
            DataTable tercihler = OgrenciTercihleriBLL.FindByOgrenciId(OgrenciID);
            return tercihler == null ? new List<DataRow>() : tercihler.Rows.Cast<DataRow>().ToList();
        }
    }
}
