using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BelteRio.SB.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Moving a question to another topic and outcome (Menu_SB_AktarimAktifKonuSecimi,
    /// DesktopModules/SB/AktarimAktifKonuSecimi.ascx), opened from the question entry's Aktar as the
    /// teacher does: of two questions of the teacher's own, the second goes from "Doğal Sayılar" to
    /// "Kesirler" with its outcome; the first stays. Save with no outcome chosen: the page's message.
    /// </summary>
    public class AktarimAktifKonuSecimiTests
    {
        private const string Dugum = SoruGirisi.DogalSayilar;
        private const string Kazanim = "6b1d2f3a-6124-4c5e-8a9b-000000000012";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SoruBaskaKonuVeKazanimaAktarilir_KazanimsizMesajVerir()
        {
            string birinci = "Aktarim " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ikinci = "Aktarim " + Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> sorular = new List<string>();
            try
            {
                string sayfa = SoruGirisi.Ac(site, Dugum);
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, birinci, "1", "60");
                sorular.Add(SoruGirisi.SoruID(Dugum, birinci));
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, ikinci, "2", "60");
                sorular.Add(SoruGirisi.SoruID(Dugum, ikinci));

                string pencere = SoruGirisi.Pencere(SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "abSoruGirisi$__Aktar")));
                Assert.Contains("SoruID=" + sorular[1], pencere);
                // The programme's tree: its top, the unit, the topic "Kesirler" with its outcome.
                string aktarim = site.Get(pencere);
                aktarim = Dugume(pencere, aktarim, "6b1d2f3a-6123-4c5e-8a9b-000000000001", "Expand:");
                aktarim = Dugume(pencere, aktarim, "6b1d2f3a-6123-4c5e-8a9b-000000000002", "Expand:");
                aktarim = Dugume(pencere, aktarim, SoruGirisi.Kesirler, "Click:");
                Assert.Contains(">Kesirleri karşılaştırır.<", aktarim);

                // Save with no outcome chosen: the browser's message (the Save button's check), and a
                // save that comes all the same moves nothing.
                Assert.Matches("name=\"[^\"]*bActionBar\\$__Save\"[^>]*onclick=\"if\\([^\"]*grdKazanim\\.MasterTableView\\.SelectedRows\\.length==0\\) \\{alert\\(&#39;AktarimAktifKonuSecimi_KazanimSecilmemis&#39;\\);return false;\\}", aktarim);
                string sonuc = SiteClient.Read(site.Post(pencere, aktarim, new Dictionary<string, string>(), "bActionBar$__Save"));
                Assert.DoesNotContain("radCloseWindow();", sonuc);
                Assert.Equal(Dugum, DugumID(sorular[1]));

                // The outcome chosen, Save: the question is on the new topic with that outcome; the window closes.
                sonuc = SiteClient.Read(site.Post(pencere, aktarim, new Dictionary<string, string> { { "grdKazanim", "0" } }, "bActionBar$__Save"));
                Assert.Contains("radCloseWindow();", sonuc);
                Assert.Equal(SoruGirisi.Kesirler, DugumID(sorular[1]));
                Assert.Equal(new[] { Kazanim }, new SorularBLL().FindSoruKazanimlari(sorular[1], BelteRio.GNL.Enumeration.EgitimYillari.Belirsiz).Tables[0].Rows
                    .Cast<DataRow>().Where(r => Convert.ToInt32(r["isSelected"]) == -1).Select(r => r["KazanimID"].ToString()));
                Assert.Equal(Dugum, DugumID(sorular[0]));
            }
            finally
            {
                SoruGirisi.Sil(sorular);
            }
        }

        /// <summary>Remove under the chosen outcomes with no row of them chosen: the window stays as it was.</summary>
        [Fact]
        public void SecimsizKaldirPencereyiBozmaz()
        {
            string metin = "Aktarim " + Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> sorular = new List<string>();
            try
            {
                string sayfa = SoruGirisi.Ac(site, Dugum);
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, metin, "1", "60");
                sorular.Add(SoruGirisi.SoruID(Dugum, metin));
                string pencere = SoruGirisi.Pencere(SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "abSoruGirisi$__Aktar")));

                HttpResponseMessage sonuc = site.Post(pencere, site.Get(pencere), new Dictionary<string, string>(), "abEkleSil$__Remove");
                Assert.Equal(HttpStatusCode.OK, sonuc.StatusCode);
                Assert.Contains("grdSecilenKazanimlar", SiteClient.Read(sonuc));
            }
            finally
            {
                SoruGirisi.Sil(sorular);
            }
        }

        /// <summary>Expands or clicks the tree's node of the topic (its place in the tree comes from the page).</summary>
        private string Dugume(string pencere, string sayfa, string dugumID, string olay)
        {
            Match yol = Regex.Match(sayfa, "'([0-9_]+)',(?:true|false),event,'([^']+)',[^)]*'" + dugumID + "'\\)");
            Assert.True(yol.Success, "the tree has no node " + dugumID);
            return SiteClient.Read(site.Post(pencere, sayfa, new Dictionary<string, string>
            {
                { "__EVENTTARGET", yol.Groups[2].Value }, { "__EVENTARGUMENT", olay + yol.Groups[1].Value }
            }));
        }

        private static string DugumID(string soruID)
        {
            SorularBLL soru = new SorularBLL();
            soru.GetByID(soruID);
            return soru.DugumID;
        }
    }
}
