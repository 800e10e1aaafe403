/*
 * Saves two questions in one topic through the question entry page, each with its own text and its
 * own difficulty, then opens each one's viewer page by its ID. Each page must show its own text
 * and not the other's, the computer number read back from the database, its difficulty option
 * selected and the new-question stage. The finally block deletes whatever IDs were collected, even
 * when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Net;
using BelteRio.SB.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Viewing one question (Menu_SoruViewer, DesktopModules/SB/SoruViewer.ascx with SoruGoster)
    /// through the running site, as the seeded teacher with two questions of its own: each shows its
    /// text, computer number, difficulty and life cycle.
    /// </summary>
    public class SoruViewerTests
    {
        private const string Dugum = SoruGirisi.Oran;
        private const string Modul = "DesktopDefault.aspx?tabid=6&tabindex=13&sid=";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void IkiSoru_MetniBilgisayarNosuZorluguVeYasamDongusuyleGosterilir()
        {
            // Random suffixes keep both texts unique on each run, so the ID lookup by text and the
            // check that the other text is absent cannot hit leftover questions.
            string[] metinler = { "Oran " + Guid.NewGuid().ToString("N").Substring(0, 8), "Oran " + Guid.NewGuid().ToString("N").Substring(0, 8) };
            string[] zorluklar = { "80", "20" };
            List<string> sorular = new List<string>();
            try
            {
                string sayfa = SoruGirisi.Ac(site, Dugum);
                // Each save takes the page returned by the previous one, so the saves must run in
                // this order.
                for (int i = 0; i < 2; i++)
                {
                    sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, metinler[i], "1", zorluklar[i]);
                    sorular.Add(SoruGirisi.SoruID(Dugum, metinler[i]));
                }

                for (int i = 0; i < 2; i++)
                {
                    SorularBLL soru = new SorularBLL();
                    soru.GetByID(sorular[i]);
                    string gosterim = site.Get(Modul + sorular[i]);
                    Assert.Contains(WebUtility.HtmlEncode(SoruGirisi.Html(metinler[i])), gosterim);
                    // 1 - i picks the other question: 0 gives 1 and 1 gives 0.
                    Assert.DoesNotContain(metinler[1 - i], gosterim);
                    Assert.Matches("bLabelBilgisayarNo\"[^>]*>" + soru.BilgisayarNo + "<", gosterim);
                    // The two alternatives accept the selected option with its attributes in
                    // either order.
                    Assert.Matches("<option[^>]*value=\"" + zorluklar[i] + "\"[^>]*selected=\"selected\"|<option selected=\"selected\" value=\"" + zorluklar[i] + "\"", gosterim);
                    Assert.Contains(">SoruGiris_YeniSoruKayit<", gosterim);
                }
            }
            finally
            {
                SoruGirisi.Sil(sorular);
            }
        }
    }
}
