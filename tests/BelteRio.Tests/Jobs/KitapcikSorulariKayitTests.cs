using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using BelteRio.SB.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A booklet's questions (Menu_KitapcikSorulariKayit, DesktopModules/SB/KitapcikSorulariKayit.ascx)
    /// through the running site, on a booklet the builder drew from the teacher's two questions:
    /// named and saved, the booklet becomes a Word file that Download sends; a question taken out
    /// and saved as a zip, the file holds the other only.
    /// </summary>
    public class KitapcikSorulariKayitTests
    {
        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void IkiSoruluKitapcik_AdlandirilipWordeKaydedilir_CikarilanSoruZiptekiBelgedeYoktur()
        {
            string birinci = "Kayıt " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ikinci = "Kayıt " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ad = "Deneme kitapçığı " + Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> sorular = new List<string>();
            try
            {
                sorular = Kitapcik.SorulariGir(site, birinci, ikinci);
                string kayit = Kitapcik.Olustur(site, Kitapcik.KonuyuSec(site));
                string kitapcikID = Kitapcik.KitapcikID(kayit);
                string modul = Kitapcik.Kayit + "&SoruKitapcikID=" + kitapcikID;

                // Named and saved: the booklet is ready with its Word file, which Download sends.
                kayit = SiteClient.Read(site.Post(modul, kayit, new Dictionary<string, string> { { "txtKitapcikAdi", ad } },
                    "actionBarKitapcikSorulari$__Kaydet"));
                SoruKitapciklariBLL kitapcik = new SoruKitapciklariBLL();
                kitapcik.GetByID(kitapcikID);
                Assert.Equal(ad, kitapcik.KitapcikAdi);
                Assert.True(kitapcik.isHazir);
                string belge = Kitapcik.Word(Kitapcik.Dosya(site.Post(modul, kayit, new Dictionary<string, string>(), "actionBarKitapcikSorulari$__Indir"), "docx"));
                Assert.Contains(ad, belge);
                Assert.Contains(birinci, belge);
                Assert.Contains(ikinci, belge);

                // The first taken out, then saved as a zip: the second is left, first in order.
                Match sil = Regex.Match(kayit, ">" + sorular[0] + "<(?:(?!</tr>).)*__doPostBack\\(&#39;([^&]*\\$btnDelete)&#39;", RegexOptions.Singleline);
                kayit = SiteClient.Read(site.Post(modul, kayit, new Dictionary<string, string> { { "__EVENTTARGET", sil.Groups[1].Value } }));
                Assert.Equal(new[] { sorular[1] }, Kitapcik.Sorulari(kitapcikID));
                kayit = SiteClient.Read(site.Post(modul, kayit, new Dictionary<string, string> { { "bCheckbox_ZipFile", "on" } },
                    "actionBarKitapcikSorulari$__Kaydet"));
                byte[] zip = Kitapcik.Dosya(site.Post(modul, kayit, new Dictionary<string, string>(), "actionBarKitapcikSorulari$__Indir"), "zip");
                using (ZipArchive arsiv = new ZipArchive(new MemoryStream(zip)))
                {
                    ZipArchiveEntry docx = arsiv.Entries.Single(e => e.Name.EndsWith(".docx"));
                    using (MemoryStream akim = new MemoryStream())
                    {
                        docx.Open().CopyTo(akim);
                        belge = Kitapcik.Word(akim.ToArray());
                    }
                }
                Assert.Contains(ikinci, belge);
                Assert.DoesNotContain(birinci, belge);
            }
            finally
            {
                Kitapcik.Sil(sorular);
            }
        }
    }
}
