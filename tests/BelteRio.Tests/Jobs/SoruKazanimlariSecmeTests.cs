using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using BelteRio.SB.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A question's outcomes (Menu_SB_SoruKazanimSecimi, DesktopModules/SB/SoruKazanimlariSecme.ascx
    /// with the programme's tree SB/KazanimSecimi.ascx), opened from the question entry as the
    /// teacher does while its active exam takes questions by topic: the first of two questions of
    /// its own gets its topic's outcome from the list; the second gets two outcomes of two other
    /// topics from the tree, with the page's warning that they span more than one topic.
    /// </summary>
    public class SoruKazanimlariSecmeTests
    {
        private const string Dugum = SoruGirisi.DogalSayilar;
        private const string DogalSayilarKazanimi = "6b1d2f3a-6124-4c5e-8a9b-000000000011";
        private const string KesirlerKazanimi = "6b1d2f3a-6124-4c5e-8a9b-000000000012";
        private const string YuzdelerKazanimi = "6b1d2f3a-6124-4c5e-8a9b-000000000014";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void IkiSoruyaKazanimSecilir_IkiKonuyaYayilincaUyarir()
        {
            string birinci = "Kazanim " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ikinci = "Kazanim " + Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> sorular = new List<string>();
            try
            {
                string sayfa = SoruGirisi.Ac(site, Dugum);
                // The active exam takes its questions by topic and question kind (KonuyaGoreSoruTipiDagilimi).
                site.YeniSinav("K" + Guid.NewGuid().ToString("N").Substring(0, 8), "5");
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, birinci, "1", "60");
                sorular.Add(SoruGirisi.SoruID(Dugum, birinci));
                string birincininki = SoruGirisi.Pencere(SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "btnSoruKazanimEkle")));
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, ikinci, "2", "60");
                sorular.Add(SoruGirisi.SoruID(Dugum, ikinci));
                string ikincininki = SoruGirisi.Pencere(SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "btnSoruKazanimEkle")));

                // The first: its topic's outcome ticked in the list, OK.
                string secim = site.Get(birincininki);
                Match kutu = Regex.Match(secim, "<input[^>]*type=\"checkbox\"[^>]*name=\"([^\"]*\\$S\\$[^\"]*)\"");
                Assert.True(kutu.Success, "the list has no outcome");
                Assert.Contains(">Doğal sayıları okur ve yazar.<", secim);
                string sonuc = SiteClient.Read(site.Post(birincininki, secim, new Dictionary<string, string> { { kutu.Groups[1].Value, "on" } }, "bActionBarSoruKazanimlari$__Ok"));
                Assert.Contains("radCloseWindowForSoruKazanimGuncelle('" + sorular[0] + "');", sonuc);
                Assert.DoesNotContain("SoruKazanim_CiftKonuUyari", sonuc);
                Assert.Equal(new[] { DogalSayilarKazanimi }, Kazanimlar(sorular[0]));
                Assert.Contains(3, SoruGirisi.Asamalar(sorular[0]));

                // The second: the tree opened to "Kesirler" and "Yüzdeler", their outcomes ticked, OK:
                // both are saved, with the warning; the question stays on its topic.
                secim = site.Get(ikincininki);
                secim = Ac(ikincininki, secim, "Matematik 5");
                secim = Ac(ikincininki, secim, "Sayılar");
                secim = Ac(ikincininki, secim, "Kesirler");
                secim = Ac(ikincininki, secim, "Yüzdeler");
                string agac = SiteClient.FieldName(secim, "btvOgretimProgrami$cb");
                sonuc = SiteClient.Read(site.Post(ikincininki, secim, new Dictionary<string, string>
                {
                    { agac, Yol(secim, "Kesirleri karşılaştırır.") + "\0" + Yol(secim, "Yüzdeyi kesirle gösterir.") }
                }, "bActionBarSoruKazanimlari$__Ok"));
                Assert.Contains("SoruKazanim_CiftKonuUyari", sonuc);
                Assert.Equal(new[] { KesirlerKazanimi, YuzdelerKazanimi }, Kazanimlar(sorular[1]).OrderBy(k => k));
                SorularBLL soru = new SorularBLL();
                soru.GetByID(sorular[1]);
                Assert.Equal(Dugum, soru.DugumID);
            }
            finally
            {
                SoruGirisi.Sil(sorular);
            }
        }

        /// <summary>Opens the tree's node with that text (its children come from the server).</summary>
        private string Ac(string pencere, string sayfa, string metin)
        {
            Match m = Regex.Match(sayfa, "__doPostBack\\('([^']*btvOgretimProgrami)','(Expand:[0-9_]+)'\\)\">\\+</a>\\s*(?:<input[^>]*>\\s*)?<span[^>]*>" + Regex.Escape(metin) + "<");
            Assert.True(m.Success, "the tree has no closed node " + metin);
            return SiteClient.Read(site.Post(pencere, sayfa, new Dictionary<string, string>
            {
                { "__EVENTTARGET", m.Groups[1].Value }, { "__EVENTARGUMENT", m.Groups[2].Value }
            }));
        }

        /// <summary>The tree's place (its tick box's value) of the node with that text.</summary>
        private static string Yol(string sayfa, string metin)
        {
            Match m = Regex.Match(sayfa, "<input type=\"checkbox\"[^>]*value=\"([0-9_]+)\"[^>]*data-text=\"" + Regex.Escape(metin) + "\"");
            Assert.True(m.Success, "the tree has no node " + metin);
            return m.Groups[1].Value;
        }

        private static IEnumerable<string> Kazanimlar(string soruID)
        {
            System.Data.Common.DbCommand komut = SorularBLL.DAL.DALDatabase.GetSqlStringCommand("SELECT KazanimID FROM SB_SoruKazanimlari WHERE SoruID = @s");
            SorularBLL.DAL.DALDatabase.AddInParameter(komut, "s", DbType.String, soruID);
            return SorularBLL.DAL.DALDatabase.ExecuteDataSet(komut).Tables[0].Rows.Cast<DataRow>().Select(r => r["KazanimID"].ToString()).ToList();
        }
    }
}
