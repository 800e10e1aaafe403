using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using BelteRio.KA.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The image pages that the question bank and the programmes open: the multimedia library's
    /// preview (DesktopModules/SB/PreviewImage.aspx, shrunk to a side of at most ss) and a content
    /// feature's icon (DesktopModules/KA/DownloadImage.aspx, IMGHandler.aspx.cs), each called at
    /// the address that its page builds.
    /// </summary>
    public class ResimSayfalariTests
    {
        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void OnizlemeResmiKenariSsOlacakKadarKuculur()
        {
            List<string> sorular = new List<string>();
            try
            {
                string resim = CokluOrtam.Yukle(site, sorular, "Resim " + Guid.NewGuid().ToString("N").Substring(0, 8), "sekil.png", Png(300, 200));
                // The library's preview frame (CokluOrtamlar.ascx.cs): ss=150.
                using (Image onizleme = Image.FromStream(new MemoryStream(site.Client.GetByteArrayAsync(new Uri(site.Site, "DesktopModules/SB/PreviewImage.aspx?id=" + resim + "&ss=150")).Result)))
                    Assert.Equal(new Size(150, 100), onizleme.Size);
            }
            finally
            {
                SoruGirisi.Sil(sorular);
            }
        }

        [Fact]
        public void OzellikSimgesiIliskilendirmeSayfasindanIndirilir()
        {
            byte[] simge = Png(16, 16);
            string ozellikID = new OgretimProgramiIcerikOzellikleriBLL(Guid.NewGuid().ToString(), "Özellik " + Guid.NewGuid().ToString("N").Substring(0, 8), simge).Save();
            try
            {
                site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
                // The features' grid of the programme linking (OgretimProgramiIliskilendirme.ascx.cs).
                string adres = "DesktopModules/KA/DownloadImage.aspx?id=" + ozellikID;
                Assert.Contains(adres, site.Get("DesktopDefault.aspx?tabid=8&tabindex=11"));
                Assert.Equal(simge, site.Client.GetByteArrayAsync(new Uri(site.Site, adres)).Result);
            }
            finally
            {
                IzlemeVerisi.Sql("DELETE FROM KA_OgretimProgramiIcerikOzellikleri WHERE OzellikID = @p0", ozellikID);
            }
        }

        private static byte[] Png(int en, int boy)
        {
            using (Bitmap resim = new Bitmap(en, boy))
            using (MemoryStream akim = new MemoryStream())
            {
                resim.Save(akim, ImageFormat.Png);
                return akim.ToArray();
            }
        }
    }
}
