/*
 * Saves two questions through the entry page, then saves the second again with changed text, so
 * the second has both a new-question stage and a change stage while the first has only the
 * new-question stage. The life-cycle button yields a window address for the question being shown,
 * which is the second; swapping the ID in that address opens the first's list. Posting back the
 * state link yields the legend window. The saved IDs are deleted in the finally block.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A question's life cycle (Menu_SB_SoruYasamDongusu, DesktopModules/SB/SoruYasamDongusu.ascx)
    /// and the stages' legend (SoruYasamDongusuAsamalari.ascx), opened from the question entry as
    /// the teacher does: each of two questions of its own lists its own stages with the teacher's
    /// name.
    /// </summary>
    public class SoruYasamDongusuTests
    {
        private const string Dugum = SoruGirisi.Yuzdeler;

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void IkiSoru_KendiAsamalariyleListelenirAsamalarAciklanir()
        {
            string birinci = "Yüzde " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ikinci = "Yüzde " + Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> sorular = new List<string>();
            try
            {
                string sayfa = SoruGirisi.Ac(site, Dugum);
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, birinci, "1", "60");
                sorular.Add(SoruGirisi.SoruID(Dugum, birinci));
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, ikinci, "2", "40");
                sorular.Add(SoruGirisi.SoruID(Dugum, ikinci));
                // The second is edited: it has two stages, the first one.
                sayfa = SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>
                {
                    { "BViever_SoruMetni", SoruGirisi.Html(ikinci + " düzeltildi") }
                }, "abSoruGirisi$__Save"));

                // The entry page still shows the second question after its save, which is why the
                // window address must carry sorular[1].
                string pencere = Pencere(SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "abCustom$__SoruYasamDongusu")));
                Assert.Contains("SoruID=" + sorular[1], pencere);
                string ikincininki = site.Get(pencere);
                Assert.Contains(">SoruYasamDongusuDurumlari_YeniSoruKayit<", ikincininki);
                Assert.Contains(">SoruYasamDongusuDurumlari_SoruUzerindeDegisiklik<", ikincininki);
                Assert.Contains(">Deneme Öğretmen<", ikincininki);

                // Replacing the ID in the same address lists the first question's stages without
                // another post.
                string birincininki = site.Get(pencere.Replace(sorular[1], sorular[0]));
                Assert.Contains(">SoruYasamDongusuDurumlari_YeniSoruKayit<", birincininki);
                // The first question was never resaved, so a change stage here would belong to
                // another question.
                Assert.DoesNotContain("SoruYasamDongusuDurumlari_SoruUzerindeDegisiklik", birincininki);

                // The stages' legend, from the state link.
                string link = Regex.Match(sayfa, "__doPostBack\\(&#39;([^&]*btnSoruDurumu)&#39;").Groups[1].Value;
                // Setting __EVENTTARGET to the link's control name, taken from its __doPostBack
                // call, posts back as a click on the link would.
                string lejant = site.Get(Pencere(SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string> { { "__EVENTTARGET", link } }))));
                Assert.Contains(">SoruYasamDongusuAsamalari_HamSoru<", lejant);
                Assert.Contains(">SoruYasamDongusuAsamalari_HazirSoru_Aciklama<", lejant);
            }
            finally
            {
                SoruGirisi.Sil(sorular);
            }
        }

        /// <summary>The window the page opens (RadShowWindow's address).</summary>
        private static string Pencere(string sayfa)
        {
            // Takes the first quoted argument of the first RadShowWindow call on the page.
            Match m = Regex.Match(sayfa, "RadShowWindow\\('([^']+)'");
            Assert.True(m.Success, "the page opens no window");
            return Regex.Unescape(m.Groups[1].Value).Replace("\\u0026", "&").TrimStart('~', '/');
        }
    }
}
