using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using BelteRio.YNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A student's targets and their comparison with the student's scores
    /// (Menu_Yonlendirme_YonlendirmeOgrenciHedefTanimlama, DesktopModules/Yonlendirme/OgrenciHedefTanimlama.ascx
    /// with the student picker Selectors/GenelOgrenciSelector.ascx) through the running site, as the
    /// seeded administrator: the follow-up tab needs a student first; the seeded student (db/47_duyuru.sql)
    /// is found by name and picked, two departments of the catalogue (db/20_ynl.sql) are saved as targets
    /// with target scores of the user's, Delete with no row selected deletes nothing, a selected one is deleted;
    /// the follow-up tab compares the other with the student's exam score (db/624_hedeftanimlama.sql).
    /// </summary>
    public class OgrenciHedefTanimlamaTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=7&tabindex=13";
        private const string OgrenciUserID = "c4700000-0002-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void OgrenciHedefleri_KaydedilirSilinirVePuanlaKarsilastirilir()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn().StatusCode);
            site.Get("Main.aspx");
            string sayfa = site.Get(Modul);
            try
            {
                // With no student the follow-up tab goes back to the first tab (which the user opens again).
                string izleme = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "RadTabStrip1", "1"));
                Assert.DoesNotContain("OgrenciHedefTanimlama_OgrenciPuani", izleme);

                sayfa = SiteClient.Read(site.Post(Modul, izleme, new Dictionary<string, string>
                {
                    { "ddlAramaKriteri", "2" }, { "txtArananDeger", "Duyuru" }
                }, "btnAra"));
                sayfa = SiteClient.Read(site.RowClick(Modul, sayfa, "grdOgrenciler"));
                Assert.Contains("10000000478-Duyuru Öğrenci", sayfa);
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "RadTabStrip1", "0"));

                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "bActionbar$__New"));
                sayfa = Sec(sayfa, "bDropDownList_Il", "6");
                Assert.Contains("<option value=\"2402\" selected=\"selected\">", sayfa);
                sayfa = Sec(sayfa, "bDropDownList_HedefBolum", "24102");
                Assert.Contains("value=\"452.3000\"", sayfa);
                // The score box reads a Turkish number (tr-TR): the student's own target score.
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, Puan(sayfa, "460,5"), "bActionBar_HedefSave$__Save"));
                sayfa = Sec(sayfa, "bDropDownList_OkulTuru", "2");
                Assert.Contains("value=\"487.5200\"", sayfa);
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, Puan(sayfa, "490,25"), "bActionBar_HedefSave$__Save"));
                Assert.Contains(">Ankara Fen Lisesi</td><td>Fen Bilimleri</td><td>490.2500<", sayfa);
                Assert.Contains(">Ankara Atatürk Anadolu Lisesi</td><td>İngilizce Ağırlıklı</td><td>460.5000<", sayfa);
                Assert.Equal(new[] { 24102, 24101 }, Hedefler().Select(r => Convert.ToInt32(r["HedefOkulBolumID"])).ToArray());

                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "bActionbar$__Delete"));
                Assert.Equal(2, Hedefler().Count);
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { "C2", "0" } }, "bActionbar$__Delete"));
                Assert.Equal(24101, Convert.ToInt32(Hedefler().Single()["HedefOkulBolumID"]));

                izleme = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "RadTabStrip1", "1"));
                Assert.Contains(">Ankara Fen Lisesi</td><td>Fen Bilimleri</td><td>490.2500</td><td>461.2500<", izleme);
                Assert.Contains(">Sınavlarım deneme sınavı</td><td>10.04.2012</td><td>461.2500<", izleme);
                Assert.Contains(">Hedef Puan</th><td>490.25<", izleme);
            }
            finally
            {
                foreach (DataRow hedef in Hedefler())
                    new OgrenciOkulHedefleriBLL().Delete(hedef["OgrenciOkulHedefID"].ToString());
            }
        }

        /// <summary>Picks <paramref name="deger"/> in the drop-down <paramref name="id"/> (it posts back).</summary>
        private string Sec(string sayfa, string id, string deger)
        {
            Dictionary<string, string> alanlar = Secili(sayfa);
            alanlar[SiteClient.FieldName(sayfa, id)] = deger;
            return SiteClient.Read(site.Post(Modul, sayfa, alanlar, id));
        }

        private static Dictionary<string, string> Puan(string sayfa, string puan)
        {
            Dictionary<string, string> alanlar = Secili(sayfa);
            alanlar[SiteClient.FieldName(sayfa, "bTextBox_HedefBolumPuani")] = puan;
            return alanlar;
        }

        /// <summary>The new-target form's drop-downs with their selected values, as the browser posts them.</summary>
        private static Dictionary<string, string> Secili(string sayfa)
        {
            Dictionary<string, string> alanlar = new Dictionary<string, string>();
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(sayfa,
                "<select name=\"([^\"]*bDropDownList_[^\"]*)\"(?:(?!</select>).)*?<option(?=[^>]*selected)[^>]*value=\"([^\"]*)\"",
                System.Text.RegularExpressions.RegexOptions.Singleline))
                alanlar[m.Groups[1].Value] = m.Groups[2].Value;
            return alanlar;
        }

        private static List<DataRow> Hedefler()
        {
            return new OgrenciOkulHedefleriBLL().FindOgrenciOkulHedefleri_ByUserID(OgrenciUserID).Tables[0].Rows.Cast<DataRow>().ToList();
        }
    }
}
