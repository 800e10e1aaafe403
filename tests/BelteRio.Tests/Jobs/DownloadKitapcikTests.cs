using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Net.Http;
using System.Text.RegularExpressions;
using BelteRio.GNL.Data;
using BelteRio.SB.Business.Entities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// One question downloaded as a Word file (DesktopModules/SB/DownloadKitapcik.aspx?SoruID=) with
    /// the image its text shows from the editors' file store (DesktopModules/SB/DownloadImage.Aspx),
    /// through the running site as the teacher: the file holds the question with the image's
    /// address, which sends the image; an address whose image is gone sends the page without it.
    /// </summary>
    public class DownloadKitapcikTests
    {
        private const string Dugum = SoruGirisi.OndalikGosterim;

        /// <summary>A 1x1 PNG.</summary>
        private static readonly byte[] Resim = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void IkiSoru_ResmiyleWordeIndirilir_OlmayanResimGelmez()
        {
            string birinci = "İndir " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ikinci = "İndir " + Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> sorular = new List<string>();
            string resimID = null;
            try
            {
                // The image as the formula editor stores it, pasted into the first question's text.
                ImagesBLL resim = new ImagesBLL { ParentPath = "/Sorular", Isdir = false, CreateDt = DateTime.Now, FileData = Resim,
                    FileName = "EQ" + DateTime.Now.Ticks + ".png", FileSize = Resim.Length };
                resim.Path = resim.ParentPath + "/" + resim.FileName;
                resimID = resim.Save();
                string adres = new Uri(site.Site, "DesktopModules/SB/DownloadImage.Aspx?fileid=" + resimID).ToString();

                string giris = SoruGirisi.Ac(site, Dugum);
                giris = SoruGirisi.Kaydet(site, Dugum, giris, birinci + "<img src=\"" + adres + "\" />", "2", "40");
                sorular.Add(SoruGirisi.SoruID(Dugum, birinci));
                giris = SoruGirisi.Kaydet(site, Dugum, giris, ikinci, "4", "80");
                sorular.Add(SoruGirisi.SoruID(Dugum, ikinci));

                // Each question's file holds its text and choices, not the other's.
                string belge = Indir(sorular[0]);
                Assert.Contains(birinci, belge);
                Assert.Contains("D" + birinci, belge);
                Assert.DoesNotContain(ikinci, belge);
                belge = Indir(sorular[1]);
                Assert.Contains("B" + ikinci, belge);
                Assert.DoesNotContain(birinci, belge);

                // The first's image, from the address its file gives.
                Match src = Regex.Match(Indir(sorular[0]), "src=\"([^\"]*DownloadImage\\.Aspx\\?fileid=" + resimID + ")\"");
                Assert.True(src.Success, "the file has no image address");
                Assert.Equal(Resim, site.Client.GetByteArrayAsync(src.Groups[1].Value).Result);

                // An image that is not stored: the page itself, with no image.
                Assert.StartsWith("<html>", site.Get(adres.Replace(resimID, Guid.NewGuid().ToString())).Trim());
            }
            finally
            {
                SoruGirisi.Sil(sorular);
                // The file store's images are not deleted by the program.
                Database db = new DAL().DALDatabase;
                DbCommand komut = db.GetSqlStringCommand("DELETE FROM SB_Images WHERE id = @p0");
                db.AddInParameter(komut, "p0", DbType.String, resimID);
                db.ExecuteNonQuery(komut);
            }
        }

        private string Indir(string soruID)
        {
            return Kitapcik.Word(Kitapcik.Dosya(site.Client.GetAsync(new Uri(site.Site, "DesktopModules/SB/DownloadKitapcik.aspx?SoruID=" + soruID)).Result, "docx"));
        }
    }
}
