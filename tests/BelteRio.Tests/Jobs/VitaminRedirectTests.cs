using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.KA.Business;
using BelteRio.SB.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The study site's address for a question's outcomes (Menu_SB_Vitamin, DesktopModules/SB/VitaminRedirect.ascx,
    /// opened with the question's ID as the online exam opens it) through the running site, as the
    /// seeded teacher: each of two questions' outcome codes go into the address that the window opens
    /// through DesktopModules/redirect.aspx, with the school's group; an outcome whose code the study
    /// site's check (VitaminKazanim.ashx, from Web.config) calls undefined is left out. The study site
    /// itself is not called.
    /// </summary>
    public class VitaminRedirectTests
    {
        private const string Pencere = "bWindowLoader.aspx?tabid=6&tabindex=24&ID=";
        private const string Ondalik = "6b1d2f3a-6124-4c5e-8a9b-000000000013", Yuzde = "6b1d2f3a-6124-4c5e-8a9b-000000000014", Dogal = "6b1d2f3a-6124-4c5e-8a9b-000000000011";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SorununKazanimKodlariAdreseGirer_TanimsizKodAtlanir()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> sorular = new List<string>();
            // An outcome of the school's own, whose code the study site does not know.
            KazanimlarBLL yerel = new KazanimlarBLL { KazanimID = Guid.NewGuid().ToString(), DersID = OgretimProgramiOrnegi.Matematik, SeviyeID = "5", KazanimAciklama = "Yerel kazanım " + ek, KazanimKodu = "Yerel" + ek };
            yerel.Save();
            try
            {
                string sayfa = SoruGirisi.Ac(site, SoruGirisi.OndalikGosterim);
                foreach (string metin in new[] { "Vitamin bir " + ek, "Vitamin iki " + ek })
                {
                    sayfa = SoruGirisi.Kaydet(site, SoruGirisi.OndalikGosterim, sayfa, metin, "1", "60");
                    sorular.Add(SoruGirisi.SoruID(SoruGirisi.OndalikGosterim, metin));
                }
                Kazanimlar(sorular[0], Ondalik, Yuzde, yerel.KazanimID);
                Kazanimlar(sorular[1], Dogal);

                Assert.Equal("http://127.0.0.1/vitamin/?kazanim=M.5.1.3!M.5.1.4&okul=io", Adres(sorular[0]));
                Assert.Equal("http://127.0.0.1/vitamin/?kazanim=M.5.1.1&okul=io", Adres(sorular[1]));
            }
            finally
            {
                SoruGirisi.Sil(sorular);
                KazanimlarBLL.Delete(yerel.KazanimID);
            }
        }

        /// <summary>The study site's address that the question's window opens (redirect.aspx's P).</summary>
        private string Adres(string soruID)
        {
            string sayfa = site.Get(Pencere + soruID);
            Match ac = Regex.Match(sayfa, "newwin=window.open\\('" + Regex.Escape(site.Site.ToString()) + "DesktopModules/redirect.aspx\\?P=([^']*)','windowname4', params\\);");
            Assert.True(ac.Success, "the window opens no address");
            Assert.Contains("radCloseNoReloadWindow();", sayfa);
            return WebUtility.UrlDecode(ac.Groups[1].Value);
        }

        /// <summary>The question's outcomes, saved as the outcome window saves them (SoruKazanimlariBLL.Save).</summary>
        private static void Kazanimlar(string soruID, params string[] kazanimlar)
        {
            string xml = "<Nodes>" + string.Concat(kazanimlar.Select(k => "<Dugum SoruKazanimID=\"" + Guid.NewGuid() + "\" SoruID=\"" + soruID + "\" KazanimID=\"" + k + "\" />")) + "</Nodes>";
            DbTransaction tx = ((BelteRio.GNL.Data.DAL)SorularBLL.DAL).GetTransaction();
            using (DbConnection baglanti = tx.Connection)
            {
                SoruKazanimlariBLL.Save(xml, tx);
                tx.Commit();
            }
        }
    }
}
