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
    /// Watching, rating and commenting a question's video (Menu_CokluOrtamGostericisi,
    /// DesktopModules/SB/CokluOrtamViewer.ascx, opened from the library with votes) through the
    /// running site: the teacher and the administrator each watch it (a view each), vote 4 and 2
    /// and comment; the viewer counts the views and votes, lights three stars for the average 3
    /// and lists the comments; the video comes from PreviewImage.aspx.
    /// </summary>
    public class CokluOrtamViewerTests
    {
        private const string Pencere = "bWindowLoader.aspx?tabid=6&tabindex=6&ss=500&yp=1&sid=";

        [Fact]
        public void IkiKullaniciIzlerOyVerirYorumYazar()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            byte[] video = { 0, 0, 0, 0x18, 0x66, 0x74, 0x79, 0x70 };
            SiteClient ogretmen = new SiteClient(), yonetici = new SiteClient();
            List<string> sorular = new List<string>();
            try
            {
                string icerikID = CokluOrtam.Yukle(ogretmen, sorular, "İzlenen " + ek, "oran_" + ek + ".mp4", video);
                string url = Pencere + sorular[0];

                // The teacher watches: a view; votes 4 and writes a comment.
                string sayfa = ogretmen.Get(url);
                Assert.Contains("OnIzleme('video','" + icerikID + "',300,300,1,500);", sayfa);
                sayfa = SiteClient.Read(ogretmen.Post(url, sayfa, new Dictionary<string, string> { { "img4", "" } }));
                sayfa = Yorumla(ogretmen, url, sayfa, "Anlaşılır ve kısa " + ek);

                // The administrator watches, votes 2 and comments.
                yonetici.SignIn();
                sayfa = yonetici.Get(url);
                sayfa = SiteClient.Read(yonetici.Post(url, sayfa, new Dictionary<string, string> { { "img2", "" } }));
                sayfa = Yorumla(yonetici, url, sayfa, "Ses kısık " + ek);

                Assert.Matches("lblTxtIzlenme\"[^>]*>2<", sayfa);
                Assert.Matches("lblTxtOySayisi\"[^>]*>2<", sayfa);
                for (int i = 1; i <= 5; i++)
                    Assert.Matches("class=\"" + (i <= 3 ? "StarLight" : "StarLight2") + "\"[^>]*id=\"[^\"]*img" + i + "\"|id=\"[^\"]*img" + i + "\"[^>]*class=\"" + (i <= 3 ? "StarLight" : "StarLight2") + "\"", sayfa);
                Assert.Contains("<b>Deneme Öğretmen</b>: Anlaşılır ve kısa " + ek, sayfa);
                Assert.Contains("<b>Sistem Yöneticisi</b>: Ses kısık " + ek, sayfa);

                // The views are kept with their votes and comments.
                DataRow istatistik = new SoruCokluOrtamIstatistikleriBLL().Get_BySoruID(sorular[0]);
                Assert.Equal(new object[] { 2L, 2L, 6m, 2L }, new[] { "IzlenmeSayisi", "OySayisi", "ToplamOyPuani", "YorumSayisi" }
                    .Select(alan => istatistik[alan]));

                // The video itself.
                Assert.Equal(video, ogretmen.Client.GetByteArrayAsync(new Uri(ogretmen.Site, "DesktopModules/SB/PreviewImage.aspx?id=" + icerikID)).Result);
            }
            finally
            {
                SoruGirisi.Sil(sorular);
            }
        }

        /// <summary>The comment is written and its link (a __doPostBack link) pressed.</summary>
        private static string Yorumla(SiteClient site, string url, string sayfa, string yorum)
        {
            string link = Regex.Match(sayfa, "__doPostBack\\(&#39;([^&]*\\$lbkBtnYorumGonder)&#39;").Groups[1].Value;
            return SiteClient.Read(site.Post(url, sayfa, new Dictionary<string, string>
            {
                { "txtYorum", yorum }, { "__EVENTTARGET", link }, { "__EVENTARGUMENT", "" }
            }));
        }
    }
}
