using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// A person's photo through the running site, as the seeded administrator on the own account
    /// page (KullaniciBilgisi with Components/Kisi/Foto.ascx): the photo button's window
    /// (Components/FotografSecim.aspx) saves an uploaded picture into GNL_Kisiler.Photo, which
    /// Components/ReadImage.aspx streams back; Delete empties it and the theme's default picture
    /// shows again. Save with no file chosen gets the validator's message.
    /// </summary>
    public class FotografSecimTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=2&tabindex=11";
        private const string KisiID = "6b1d2f3a-0005-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void FotografYuklenirGosterilirVeSilinir()
        {
            site.SignIn();
            string hesap = site.Get(Modul);
            string resim = WebUtility.HtmlDecode(Regex.Match(hesap, "<img id=\"[^\"]*FotografImage\"[^>]* src=\"([^\"]+)\"").Groups[1].Value);
            Assert.StartsWith("DesktopModules/Components/ReadImage.aspx?KisiID=" + KisiID + "&Type=", resim);
            string pencere = WebUtility.HtmlDecode(Regex.Match(hesap, "window\\.open\\(&#39;/([^&]+FotografSecim\\.aspx\\?[^&]*(?:&amp;[^&]*)*?)&#39;").Groups[1].Value);
            Assert.Contains("KisiID=" + KisiID, pencere);
            byte[] varsayilan = Resim(resim);
            Assert.NotEmpty(varsayilan);

            string sayfa = site.Get(pencere);
            try
            {
                // No file chosen: the validator's message, nothing saved.
                string bos = SiteClient.Read(site.Post(pencere, sayfa, new Dictionary<string, string>(), "actionBar$__Save"));
                Assert.Matches("<span id=\"DosyaBCustomValidator\"[^>]*>FotografSecim_DosyaSecilmedi<", bos);
                Assert.Equal(varsayilan, Resim(resim));

                // Two pictures in turn: each is stored and streamed back.
                foreach (string ad in new[] { "birinci.jpg", "ikinci.png" })
                {
                    byte[] foto = Encoding.ASCII.GetBytes("\u00ff" + ad + Guid.NewGuid());
                    sayfa = SiteClient.Read(site.PostFile(pencere, sayfa, new Dictionary<string, string>(), "bUploadResim$file0", ad, foto, "actionBar$__Save"));
                    Assert.Contains("window.opener.document.getElementById('ctl04_Fotograf_FotografImage')", sayfa.Replace("\\u0027", "'"));
                    Assert.Equal(foto, Resim(resim));
                    Assert.Equal(foto, Kisi().Photo);
                }

                // Delete: the photo is emptied and the default picture shows again.
                SiteClient.Read(site.Post(pencere, sayfa, new Dictionary<string, string>(), "actionBar$__Delete"));
                Assert.Empty(Kisi().Photo);
                Assert.Equal(varsayilan, Resim(resim));
            }
            finally
            {
                KisilerBLL kisi = Kisi();
                kisi.Photo = null;
                kisi.Save();
            }
        }

        private byte[] Resim(string adres)
        {
            return site.Client.GetByteArrayAsync(new Uri(site.Site, adres)).Result;
        }

        private static KisilerBLL Kisi()
        {
            KisilerBLL kisi = new KisilerBLL();
            kisi.ConvertToEntity(kisi.Get(KisiID));
            return kisi;
        }
    }
}
