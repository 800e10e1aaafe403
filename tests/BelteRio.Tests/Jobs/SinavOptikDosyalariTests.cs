using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using System.IO.Compression;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "upload the optical reader's files and download a stored one"
    /// (Menu_SinavYonetimi_SinavOptikDosyalari, DesktopModules/SinavOptikDosyalari.ascx and
    /// DesktopModules/Sinav/DownloadOptikDosya.aspx) as kayit on an optical exam of its own
    /// (OptikSinavOrnegi): the school's .txt file in the form IOTC's layout, a zip whose entry is
    /// named by the school's code, and a file of another kind, which the upload refuses.
    /// </summary>
    public class SinavOptikDosyalariTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=17&tabindex=11";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void OptikDosyalari_TxtVeZipYuklenirIndirilir()
        {
            string sinavID = OptikSinavOrnegi.Sinav(site, false);

            // The exam's form IOTC and its school, with no file yet.
            string page = site.Get(Modul);
            Assert.Contains(">IOTC<", page);
            Assert.Contains(">Merkez Deneme Okulu<", page);

            // The school's .txt file: its lines are kept, each filled up to the longest with zeros.
            string satir1 = OptikSinavOrnegi.Satir("10000006158", "UC OGRENCI", "E", "A", "0063", "CA");
            string satir2 = OptikSinavOrnegi.Satir("10000006159", "DORT OGRENCI", "K", "B", "0064", "B");
            page = SiteClient.Read(site.PostFile(Modul, page, new Dictionary<string, string>(), Yukleme(page), "okul.txt",
                OptikSinavOrnegi.Dosya(satir1, satir2.TrimEnd()), "actionBarSinavOptikDosyalari$__Save"));
            Assert.Matches("lbAktarilanDosyalar[^>]*>\\s*<option value=\"okul.txt\">", page);
            SinavOptikDosyalariBLL dosya = Dosya(sinavID);
            Assert.Equal("okul.txt", dosya.OptikDosyaAdi);
            Assert.Equal(string.Join("\r\n", new[] { satir1, satir2.TrimEnd(), "" }.Select(l => l.PadRight(satir1.Length, '\0'))), Encoding.GetEncoding("iso-8859-9").GetString(dosya.OptikDosya));
            Assert.False(dosya.IsDegerlendirildi);

            // The stored file comes back from its link.
            string indir = Regex.Match(page, "window.location = &#39;(DesktopModules/Sinav/DownloadOptikDosya.aspx\\?ID=[0-9a-f-]{36})&#39;").Groups[1].Value;
            HttpResponseMessage cevap = site.Client.GetAsync(new Uri(site.Site, indir)).Result;
            Assert.Contains("filename=okul.txt", cevap.Content.Headers.ContentDisposition.ToString());
            Assert.Equal(dosya.OptikDosya, cevap.Content.ReadAsByteArrayAsync().Result);

            // A zip whose entry is named by the school's code takes the school's place.
            byte[] zip;
            using (MemoryStream ms = new MemoryStream())
            {
                using (ZipArchive z = new ZipArchive(ms, ZipArchiveMode.Create, true))
                using (Stream giris = z.CreateEntry("615000.dat").Open())
                    giris.Write(OptikSinavOrnegi.Dosya(satir2), 0, OptikSinavOrnegi.Dosya(satir2).Length);
                zip = ms.ToArray();
            }
            page = SiteClient.Read(site.PostFile(Modul, site.Get(Modul), new Dictionary<string, string>(), "zipUploader$file0", "okullar.zip", zip, "btnZipUploader"));
            Assert.Matches("lbAktarilanDosyalar[^>]*>\\s*<option value=\"615000\">", page);
            Assert.Equal(satir2 + "\r\n" + new string('\0', satir2.Length), Encoding.GetEncoding("iso-8859-9").GetString(Dosya(sinavID).OptikDosya));

            // A file of another kind is refused and the stored one stays.
            page = site.Get(Modul);
            page = SiteClient.Read(site.PostFile(Modul, page, new Dictionary<string, string>(), Yukleme(page), "okul.doc",
                OptikSinavOrnegi.Dosya(satir1), "actionBarSinavOptikDosyalari$__Save"));
            Assert.Matches("lbAktarilamayanDosyalar[^>]*>\\s*<option value=\"okul.doc\">", page);
            Assert.Equal("615000", Dosya(sinavID).OptikDosyaAdi);
        }

        /// <summary>The file input of the school's row in the files' list.</summary>
        private static string Yukleme(string page)
        {
            Match m = Regex.Match(page, "name=\"[^\"]*SOD[^\"]*\\$([^\"$]+\\$file0)\"");
            Assert.True(m.Success, "the school's row has no upload");
            return m.Groups[1].Value;
        }

        private static SinavOptikDosyalariBLL Dosya(string sinavID)
        {
            return Assert.Single(SinavOptikDosyalariBLL.FindSinavOptikDosyalariBySinavID(sinavID));
        }
    }
}
