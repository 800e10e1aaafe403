/*
 * Drives the question entry through the running site: two questions are saved on one node, the
 * entry's multimedia command opens each question's upload window, and a file posted there is read
 * back from SoruCokluOrtamIcerikleriBLL. Question IDs are collected as each question is saved, so
 * the finally block deletes whatever was created even when an assertion fails midway.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A question's image or video (Menu_CokluOrtamIcerikUploader, DesktopModules/SB/CokluOrtamIcerikUploader.ascx),
    /// opened from the question entry as the teacher does: an image to one of two questions of the
    /// teacher's own, a video to the other, each saved with its kind and previewed; the window shows
    /// the question's file again. Upload with no file chosen: the page's warning.
    /// </summary>
    public class CokluOrtamIcerikUploaderTests
    {
        private const string Dugum = SoruGirisi.Kesirler;

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void IkiSoruyaResimVeVideoYuklenir_DosyasizUyariVerir()
        {
            // A random suffix keeps each question text unique across runs, so SoruID can find the
            // question by its text.
            string birinci = "Ortam " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ikinci = "Ortam " + Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> sorular = new List<string>();
            try
            {
                string sayfa = SoruGirisi.Ac(site, Dugum);
                // The page returned after saving is reused for the next post, so the entry keeps
                // its form state.
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, birinci, "1", "60");
                sorular.Add(SoruGirisi.SoruID(Dugum, birinci));
                // The multimedia command is posted after the save, so the window it opens carries
                // the saved question's SoruID, as checked below.
                string birincininki = SoruGirisi.Pencere(SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "abCustom$__CokluOrtam")));
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, ikinci, "2", "60");
                sorular.Add(SoruGirisi.SoruID(Dugum, ikinci));
                string ikincininki = SoruGirisi.Pencere(SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "abCustom$__CokluOrtam")));
                Assert.Contains("SoruID=" + sorular[0], birincininki);
                Assert.Contains("SoruID=" + sorular[1], ikincininki);

                byte[] resim = { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 };
                byte[] video = { 0, 0, 0, 0x18, 0x66, 0x74, 0x79, 0x70, 4, 5 };
                string sonuc = Yukle(birincininki, "C:\\Resimler\\kesir.jpg", resim);
                DataRow yuklenen = Tek(sorular[0]);
                // The file was posted as "C:\Resimler\kesir.jpg", and the stored name is "kesir",
                // with no folder and no extension.
                Assert.Equal("kesir", yuklenen["DosyaAdi"]);
                Assert.Equal((int)CokluOrtamTurleri.Resim, Convert.ToInt32(yuklenen["CokluOrtamTurID"]));
                Assert.Equal(resim, (byte[])yuklenen["Icerik"]);
                // The View action is posted on the page the upload returned; the preview call
                // names the saved row's ID.
                sonuc = SiteClient.Read(site.Post(birincininki, sonuc, new Dictionary<string, string>(), "actionBar$__View"));
                Assert.Contains("OnIzleme('resim','" + yuklenen["SoruCokluOrtamIcerikID"] + "',300,300);", sonuc);

                Yukle(ikincininki, "oran.mp4", video);
                yuklenen = Tek(sorular[1]);
                Assert.Equal("mp4", yuklenen["DosyaUzantisi"]);
                Assert.Equal((int)CokluOrtamTurleri.Video, Convert.ToInt32(yuklenen["CokluOrtamTurID"]));

                // Opened again: the question's file is previewed at once.
                Assert.Contains("OnIzleme('video','" + yuklenen["SoruCokluOrtamIcerikID"] + "',300,300);", site.Get(ikincininki));

                // Upload with no file chosen: the warning, nothing saved.
                sonuc = SiteClient.Read(site.Post(birincininki, site.Get(birincininki), new Dictionary<string, string>(), "actionBar$__Onayla"));
                Assert.Contains("confirm(\"CokluOrtamIcerikUploader_DosyaSecimiMsg\");", sonuc);
                // Tek fails unless exactly one row exists, so this call proves the empty upload
                // added nothing.
                Tek(sorular[0]);
            }
            finally
            {
                // The list may hold zero, one or two IDs, depending on where the test stopped.
                SoruGirisi.Sil(sorular);
            }
        }

        private string Yukle(string pencere, string dosya, byte[] icerik)
        {
            // The window is fetched fresh first, so the post carries the window's current form
            // state.
            return SiteClient.Read(site.PostFile(pencere, site.Get(pencere), new Dictionary<string, string>(), "FileUpload1$file0", dosya, icerik, "actionBar$__Onayla"));
        }

        private static DataRow Tek(string soruID)
        {
            // Single throws on zero rows and on more than one, so every call also asserts one file
            // per question.
            return new SoruCokluOrtamIcerikleriBLL().Find_BySoruID(soruID).Tables[0].Rows.Cast<DataRow>().Single();
        }
    }
}
