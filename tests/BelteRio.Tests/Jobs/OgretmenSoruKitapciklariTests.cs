using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using BelteRio.SB.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The teacher's booklet archive (Menu_KitapcikArsivi, DesktopModules/SB/OgretmenSoruKitapciklari.ascx)
    /// through the running site, with two booklets the builder drew from the teacher's questions,
    /// one of them named and saved: both are listed with their download and edit links; the other
    /// deleted, it is gone.
    /// </summary>
    public class OgretmenSoruKitapciklariTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=6&tabindex=12";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void IkiKitapcik_IndirmeVeDuzenlemeBaglantilariylaListelenir_BiriSilinir()
        {
            string ad = "Arşiv " + Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> sorular = new List<string>();
            try
            {
                sorular = Kitapcik.SorulariGir(site, "Arşiv " + Guid.NewGuid().ToString("N").Substring(0, 8), "Arşiv " + Guid.NewGuid().ToString("N").Substring(0, 8));
                string kayit = Kitapcik.Olustur(site, Kitapcik.KonuyuSec(site));
                string adli = Kitapcik.KitapcikID(kayit);
                site.Post(Kitapcik.Kayit + "&SoruKitapcikID=" + adli, kayit, new Dictionary<string, string> { { "txtKitapcikAdi", ad } },
                    "actionBarKitapcikSorulari$__Kaydet");
                string adsiz = Kitapcik.KitapcikID(Kitapcik.Olustur(site, Kitapcik.KonuyuSec(site)));

                // Both listed, the named one by its name, each with its download and edit links.
                string arsiv = site.Get(Modul);
                Assert.Contains(">" + ad + "<", arsiv);
                foreach (string id in new[] { adli, adsiz })
                {
                    Assert.Contains("Download(&#39;" + id + "&#39;)", arsiv);
                    Assert.Matches("Edit\\(&#39;DesktopDefault\\.aspx\\?tabid=6&amp;tabIndex=11&amp;[^']*SoruKitapcikID=" + id + "&#39;\\)", arsiv);
                }

                // The unnamed one deleted: gone from the list and the database, the other kept.
                Match sil = Regex.Match(arsiv, ">" + adsiz + "<(?:(?!</tr>).)*__doPostBack\\(&#39;([^&]*\\$btnDelete)&#39;", RegexOptions.Singleline);
                arsiv = SiteClient.Read(site.Post(Modul, arsiv, new Dictionary<string, string> { { "__EVENTTARGET", sil.Groups[1].Value } }));
                Assert.DoesNotContain(adsiz, arsiv);
                Assert.Contains("Download(&#39;" + adli + "&#39;)", arsiv);
                Assert.Null(SoruKitapciklariBLL.DAL.GetByID(adsiz));
                Assert.Empty(Kitapcik.Sorulari(adsiz));
            }
            finally
            {
                Kitapcik.Sil(sorular);
            }
        }
    }
}
