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
    /// Joint exams (Menu_SinavYonetimi_OrtakSinavSecimi, DesktopModules/SinavYerleri/OrtakSinavSecimi.ascx,
    /// the exam seating's window) through the running site, as the user yerlesim with three new exams
    /// of his school A, B and C: with A active, B and C are chosen to share A's rooms, then C is left
    /// out again; with B active, the exam seating tells that B is placed by another distribution.
    /// </summary>
    public class OrtakSinavSecimiTests
    {
        private const string Pencere = "bWindowLoader.aspx?tabid=21&tabindex=1&noloadmenu=1";
        private const string Yerlesim = "DesktopDefault.aspx?tabid=21&tabindex=0";
        private const string KurumID = "6b1d2f3a-0001-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void OrtakSinavlarSecilirVeOrtakSinavinYerlesimiKapanir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 6);
            site.SignIn(SiteClient.KurumKodu, "yerlesim", "admin123");
            string sinavA = site.YeniSinav("A" + ek), sinavB = site.YeniSinav("B" + ek), sinavC = site.YeniSinav("C" + ek);
            AktifSinav(sinavA);

            // A's window offers B and C (not A); both are checked and saved.
            string sayfa = site.Get(Pencere);
            Assert.DoesNotContain(">A" + ek + "/", sayfa);
            string sonuc = SiteClient.Read(site.Post(Pencere, sayfa, new Dictionary<string, string>
            {
                { "tvSinavlar$cb", Yol(sayfa, "B" + ek) + "\0" + Yol(sayfa, "C" + ek) }
            }, "actionBar$__SAVE"));
            Assert.Contains("OrtakSinavSecimi_SinavKayededildi", sonuc);
            Assert.Equal(new[] { sinavB, sinavC }.OrderBy(s => s), Secilenler(sinavA));

            // The window opens again with both checked; C unchecked and saved leaves B alone.
            sayfa = site.Get(Pencere);
            Assert.Matches("value=\"" + Yol(sayfa, "C" + ek) + "\" checked", sayfa);
            site.Post(Pencere, sayfa, new Dictionary<string, string> { { "tvSinavlar$cb", Yol(sayfa, "B" + ek) } }, "actionBar$__SAVE");
            Assert.Equal(new[] { sinavB }, Secilenler(sinavA));

            // B sits in A's rooms: its own seating (of a school with a building) is closed.
            string binaID = new BinalarBLL { BinaID = string.Empty, KurumID = KurumID, Aciklama = "Bina" + ek }.Save();
            try
            {
                AktifSinav(sinavB);
                sayfa = site.Get(Yerlesim);
                Assert.Contains("alert('SinavYerleriTanimlama_SinavUsingAnotherDagitim')", sayfa);
                Assert.DoesNotContain("tvMekanlar$sel", sayfa);
            }
            finally
            {
                new BinalarBLL().Delete(binaID);
            }
        }

        /// <summary>Makes the exam the active one, as the main page's exam list does.</summary>
        private void AktifSinav(string sinavID)
        {
            site.Post("Main.aspx", site.Get("Main.aspx"), new Dictionary<string, string> { { "sinavlarDdl", sinavID } }, "sinavlarDdl");
        }

        /// <summary>The tree path of the exam with the code.</summary>
        private static string Yol(string sayfa, string kod)
        {
            Match m = Regex.Match(sayfa, "<input type=\"checkbox\" name=\"[^\"]*tvSinavlar\\$cb\" value=\"([0-9_]+)\"[^>]*data-text=\"" + kod + "/");
            Assert.True(m.Success, "the window does not offer " + kod);
            return m.Groups[1].Value;
        }

        private static IEnumerable<string> Secilenler(string sinavID)
        {
            return new OrtakSinavOkullariBLL().Find(sinavID).Tables[0].Rows.Cast<DataRow>()
                .Where(r => (bool)r["isSelected"]).Select(r => r["SinavID"].ToString()).OrderBy(s => s);
        }
    }
}
