using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.SB.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The multimedia library (Menu_CokluOrtamlar, DesktopModules/SB/CokluOrtamlar.ascx) through the
    /// running site, as the seeded teacher in its own bank: a video and an image uploaded to two of
    /// its questions are found by kind and keyword, each with the link to its viewer; a keyword
    /// nothing holds finds none.
    /// </summary>
    public class CokluOrtamlarTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=6&tabindex=5";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void VideoVeResimTuruVeAnahtarKelimeyleBulunur()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> sorular = new List<string>();
            try
            {
                string video = CokluOrtam.Yukle(site, sorular, "Video " + ek, "kesir_" + ek + ".mp4", new byte[] { 0, 0, 0, 0x18, 0x66, 0x74 });
                string resim = CokluOrtam.Yukle(site, sorular, "Resim " + ek, "sekil_" + ek + ".jpg", new byte[] { 0xFF, 0xD8, 0xFF, 0xE0 });

                // Videos with the keyword: the video, its name and the link to its viewer.
                string sayfa = Ara(site.Get(Modul), "1", ek);
                Assert.Contains("\"" + ek + "\" CokluOrtamlar_AramasiSonucu 1 CokluOrtamlar_AdetSonucBulunmustur..", sayfa);
                Assert.Contains("1 ile 1 CokluOrtamlar_ArasiSonuclar...", sayfa);
                Assert.Contains(">kesir_" + ek + "<", sayfa);
                Assert.Contains("showRadWindow(&#39;bWindowLoader.aspx?tabid=6&amp;tabindex=6&amp;ss=500&#39; ,&#39;" + sorular[0] + "&#39;);return false;", sayfa);
                Assert.DoesNotContain("sekil_" + ek, sayfa);

                // Images with it: the image, previewed from PreviewImage.aspx.
                sayfa = Ara(sayfa, "2", ek);
                Assert.Contains(">sekil_" + ek + "<", sayfa);
                Assert.Contains("src=\"DesktopModules/SB/PreviewImage.aspx?id=" + resim + "&amp;ss=150\"", sayfa);
                Assert.DoesNotContain("kesir_" + ek, sayfa);

                // A keyword no file or question holds: none found.
                sayfa = Ara(sayfa, "1", "yok" + ek);
                Assert.Contains("CokluOrtamlar_AramasiSonucu 0 CokluOrtamlar_AdetSonucBulunmustur..", sayfa);
                Assert.DoesNotContain("kesir_" + ek, sayfa);
            }
            finally
            {
                SoruGirisi.Sil(sorular);
            }
        }

        private string Ara(string sayfa, string tur, string anahtarKelime)
        {
            return SiteClient.Read(site.Post(Modul, sayfa, new Dictionary<string, string>
            {
                { "ddlCokluOrtamTipi", tur }, { "txtAnahtarKelime", anahtarKelime }
            }, "btnAra"));
        }
    }

    /// <summary>The multimedia jobs' files: uploaded to a question as the teacher does it.</summary>
    internal static class CokluOrtam
    {
        public const string Dugum = SoruGirisi.OndalikGosterim;

        /// <summary>
        /// Enters a question as the seeded teacher and uploads the file to it in the entry's
        /// multimedia window (CokluOrtamIcerikUploader). Returns the file's SoruCokluOrtamIcerikID.
        /// </summary>
        public static string Yukle(SiteClient site, List<string> sorular, string metin, string dosya, byte[] icerik)
        {
            string sayfa = SoruGirisi.Kaydet(site, Dugum, SoruGirisi.Ac(site, Dugum), metin, "1", "60");
            sorular.Add(SoruGirisi.SoruID(Dugum, metin));
            string pencere = SoruGirisi.Pencere(SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "abCustom$__CokluOrtam")));
            SiteClient.Read(site.PostFile(pencere, site.Get(pencere), new Dictionary<string, string>(), "FileUpload1$file0", dosya, icerik, "actionBar$__Onayla"));
            return new SoruCokluOrtamIcerikleriBLL().Find_BySoruID(sorular.Last()).Tables[0].Rows.Cast<DataRow>()
                .Single()["SoruCokluOrtamIcerikID"].ToString();
        }
    }
}
