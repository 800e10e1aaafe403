/*
 * Writes an XML file of three grade 5 programmes under the site's App_Data, then drives the import
 * page as a browser would: query, switch to the grade 5 tab, tick a row per course, Next, Update,
 * then answer each Ajax request the page emits until no more come. The result is checked in the
 * database through the business classes: the pools, their single programme and the node tree with
 * its parent links. A second query checks what is still offered. The finally block deletes the
 * file, every pool named with this run's suffix together with its programmes, and the school's
 * Türkçe course.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Enumeration;
using BelteRio.KA.Business;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The national programmes (Menu_YeniOgretimProgramlari, DesktopModules/Aktarim/YeniOgretimProgramlari.ascx)
    /// through the running site, as the seeded administrator: the curriculum service's stand-in
    /// (stubs/ws.evrorio.com) hands over the grade 5 programmes of a file this test writes: Matematik
    /// with three nodes, Türkçe with one, and one whose course id is no id. Queried, the three are
    /// offered on the grade 5 tab; ticked, Next, Update: the page imports them one request each; the
    /// first two become the school's course pools with their programmes and nodes, the third is
    /// marked unsuccessful, and the two imported are no longer offered.
    /// </summary>
    public class YeniOgretimProgramlariTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=3&tabindex=2";
        /// <summary>
        /// The school whose grade 5 pools Havuzlar reads and whose course list the cleanup scans.
        /// </summary>
        private const string OkulID = "6b1d2f3a-0002-4c5e-8a9b-000000000001";
        /// <summary>
        /// Used both in the file and in the cleanup, which removes the school's course having this
        /// DersID.
        /// </summary>
        private const string TurkceDersID = "6b1d2f3a-611a-4c5e-8a9b-000000000001";
        /// <summary>The stand-in's file, under the site's root (this test runs from tests/BelteRio.Tests/bin/Debug/net48).</summary>
        private static readonly string Dosya = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "..", "..", "..", "..", "..", "BelteRio.WellaRix", "src", "App_Data", "YeniOgretimProgramlari.xml"));

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void ServistekiProgramlarAktarilirBozukOlanBasarisizGorunur()
        {
            // The suffix g marks this run's programmes; their pools are named with g followed by "
            // - 2011", which is what the cleanup matches.
            string g = Guid.NewGuid().ToString("N").Substring(0, 6);
            // Node ids: d[0] is Matematik's root, d[1] its child, d[2] the child of d[1] and the
            // only outcome (isKazanim 1), d[3] Türkçe's root.
            string[] d = Enumerable.Range(0, 4).Select(i => Guid.NewGuid().ToString()).ToArray();
            // The third programme's DersID is "yok", which is not an id, so its import must fail;
            // Save replaces any file already at Dosya.
            new XElement("OgretimProgramlari",
                Program("Matematik " + g, "6b1d2f3a-5001-4c5e-8a9b-000000000001", "Matematik", "MAT",
                    Dugum(d[0], "", "Sayılar ve İşlemler", "0"), Dugum(d[1], d[0], "Doğal Sayılar", "0"), Dugum(d[2], d[1], "Doğal sayıları okur.", "1")),
                Program("Türkçe " + g, TurkceDersID, "Türkçe", "TRK", Dugum(d[3], "", "Okuma", "0")),
                Program("Bozuk " + g, "yok", "Bozuk", "BZK", Dugum(Guid.NewGuid().ToString(), "", "Bozuk", "0"))).Save(Dosya);
            try
            {
                site.SignIn();
                string sayfa = SiteClient.Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string>(), "btnSorgula"));
                // Posting dhTabs with the argument 5 switches to the grade 5 tab, where all three
                // programmes are offered.
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "dhTabs", "5"));
                foreach (string ders in new[] { "Matematik", "Türkçe", "Bozuk" })
                {
                    // Within one table row, the tempered pattern never crosses </tr>, it takes the
                    // name of the checkbox that precedes the course name; Singleline lets the
                    // match span line breaks.
                    string kutu = Regex.Match(sayfa, "<tr[^>]*data-idx[^>]*>(?:(?!</tr>).)*name=\"([^\"]*chkSec)\"(?:(?!</tr>).)*>" + ders + "<",
                        RegexOptions.Singleline).Groups[1].Value;
                    Assert.NotEmpty(kutu);
                    // Each tick posts back with the checkbox as the target, so the next tick
                    // starts from the page this one returned.
                    sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string> { { kutu, "on" } }, kutu));
                }
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "btnIleri"));

                // Update asks the browser for one request a programme; each answer asks for the next.
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "btnGuncelle"));
                Match istek;
                // The loop goes on while the answer still calls some X.AjaxRequest('argument'),
                // and ends once an answer asks for nothing more.
                while ((istek = Regex.Match(sayfa, @"(\w+)\.AjaxRequest\('([^']*)'\);")).Success)
                {
                    // The window['X'] definition in the same page names the postback target that
                    // X.AjaxRequest posts to; posting it with the argument as __EVENTARGUMENT does
                    // what the browser's script does.
                    string ram = Regex.Match(sayfa, "window\\['" + istek.Groups[1].Value + "'\\]=\\{AjaxRequest:function\\(a\\)\\{__doPostBack\\('([^']*)',a\\)").Groups[1].Value;
                    sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
                    {
                        { "__EVENTTARGET", ram }, { "__EVENTARGUMENT", istek.Groups[2].Value }
                    }));
                }
                Assert.Contains("OgretimProgramiGuncelleme_IslemTamamlandiMsg", sayfa);
                // Exactly two successes, Matematik and Türkçe, and the Bozuk row marked
                // unsuccessful.
                Assert.Equal(2, Regex.Matches(sayfa, ">OgretimProgramiGuncelleme_GuncellemeBasarili<").Count);
                Assert.Matches("(?s)>Bozuk<(?:(?!</tr>).)*>OgretimProgramiGuncelleme_GuncellemeBasarisiz<", sayfa);

                // A pool is found by the file's DersHavuzuDersAdi with " - 2011" appended, such as
                // "Matematik " + g + " - 2011".
                DataRow matematik = Havuz("Matematik " + g + " - 2011");
                DataRow[] dugumler = DugumBLL.FindByOgretimProgramiID(Program(matematik)["OgretimProgramiID"].ToString(), false).Tables[0].Rows.Cast<DataRow>().ToArray();
                // Nodes keep the file's ids in FenrarioDugumID and get new DugumIDs; the assertion
                // expects the rows in the order d[0], d[1], d[2].
                Assert.Equal(new[] { d[0], d[1], d[2] }, dugumler.Select(r => r["FenrarioDugumID"].ToString()));
                // Parents are remapped to the new ids: the root has none, the second's parent is
                // the first's DugumID, the third's the second's.
                Assert.Equal(new[] { "", dugumler[0]["DugumID"].ToString(), dugumler[1]["DugumID"].ToString() }, dugumler.Select(r => r["ParentDugumID"].ToString()));
                Assert.Equal("Doğal sayıları okur.", dugumler[2]["DugumAciklama"]);
                Assert.Equal(d[3], DugumBLL.FindByOgretimProgramiID(Program(Havuz("Türkçe " + g + " - 2011"))["OgretimProgramiID"].ToString(), false)
                    .Tables[0].Rows[0]["FenrarioDugumID"].ToString());
                // The failed programme must leave no pool behind.
                Assert.Null(Havuzlar().FirstOrDefault(r => r["DersAdi"].ToString().StartsWith("Bozuk " + g)));

                // Asked again, the service offers only the programme not taken.
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "btnGeri"));
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "btnSorgula"));
                sayfa = SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>(), "dhTabs", "5"));
                Assert.Contains(">Bozuk<", sayfa);
                // Only Bozuk is still offered, since Matematik was imported.
                Assert.DoesNotContain(">Matematik<", sayfa);
            }
            finally
            {
                File.Delete(Dosya);
                // Programmes are deleted before their pool, for each pool of this run.
                foreach (DataRow havuz in Havuzlar().Where(r => r["DersAdi"].ToString().EndsWith(g + " - 2011")))
                {
                    foreach (DataRow program in OgretimProgramiBLL.FindByDersHavuzuID(havuz["DersHavuzuID"].ToString()).Tables[0].Rows)
                        new OgretimProgramiBLL().Delete(program["OgretimProgramiID"].ToString());
                    DersHavuzlariBLL.Delete(havuz["DersHavuzuID"].ToString());
                }
                foreach (DataRow okulDersi in OkulDersleriBLL.Find_ByOkulID(OkulID).Tables[0].Rows)
                    if (okulDersi["DersID"].ToString() == TurkceDersID)
                        new OkulDersleriBLL().Delete(okulDersi["OkulDersID"].ToString());
            }
        }

        private static XElement Program(string havuzAdi, string dersID, string dersAdi, string dersKodu, params XElement[] dugumler)
        {
            // SeviyeID 5 is what puts the programme on the grade 5 tab.
            return new XElement("OgretimProgrami", new XAttribute("OgretimProgramiID", Guid.NewGuid()), new XAttribute("SeviyeID", 5),
                new XAttribute("DersID", dersID), new XAttribute("DersAdi", dersAdi), new XAttribute("DersKodu", dersKodu),
                new XAttribute("DersAciklama", ""), new XAttribute("DersHavuzuDersAdi", havuzAdi), new XAttribute("HaftalikDersSaati", 4),
                new XAttribute("ToplamDersSaati", 144), new XAttribute("IsSecmeli", "false"), new XAttribute("isWebServiceVisible", "true"),
                new XAttribute("SureGirilenDuzeyID", ""), dugumler);
        }

        private static XElement Dugum(string dugumID, string parentDugumID, string aciklama, string isKazanim)
        {
            // Every node gets DugumSira 1.
            return new XElement("Dugum", new XAttribute("DugumID", dugumID), new XAttribute("ParentDugumID", parentDugumID),
                new XAttribute("DugumAciklama", aciklama), new XAttribute("DugumSira", 1), new XAttribute("isKazanim", isKazanim));
        }

        /// <summary>The seeded school's grade 5 course pools in 2011-2012.</summary>
        private static DataRow[] Havuzlar()
        {
            // The same year and grade as the " - 2011" pool names and the grade 5 tab.
            return DersHavuzlariBLL.Find(OkulID, EgitimYillari._2011, Seviyeler.Sinif5).Tables[0].Rows.Cast<DataRow>().ToArray();
        }

        private static DataRow Havuz(string adi)
        {
            DataRow havuz = Havuzlar().FirstOrDefault(r => r["DersAdi"].ToString() == adi);
            // A missing pool fails here with its name, not later with a null reference.
            Assert.True(havuz != null, "no course pool " + adi);
            return havuz;
        }

        private static DataRow Program(DataRow havuz)
        {
            // Assert.Single fails unless the pool has exactly one programme, and returns that row.
            return Assert.Single(OgretimProgramiBLL.FindByDersHavuzuID(havuz["DersHavuzuID"].ToString()).Tables[0].Rows.Cast<DataRow>());
        }
    }
}
