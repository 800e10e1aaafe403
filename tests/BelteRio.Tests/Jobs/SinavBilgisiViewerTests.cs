using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "exam summary" (Menu_SinavYonetimi_SinavBilgisiViewer, DesktopModules/Sinav/SinavBilgisiViewer.ascx)
    /// through the running site: the main institution's user merkez (db/615_sinavkurumlari.sql)
    /// makes an exam of the type İlköğretim and opens its summary from the exam page's active-exam
    /// label: the organiser, code, description, type and date, and in the details the exam's
    /// section categories (those of db/615_sinavsabitleri.sql among them).
    /// </summary>
    public class SinavBilgisiViewerTests
    {
        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SinavOzetiVeBolumleriGorunur()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn("615000", "merkez", "admin123").StatusCode);
            string kod = "V" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string sinavID = site.YeniSinav(kod);

            string yeniSinav = site.Get("DesktopDefault.aspx?tabid=17&tabindex=1");
            Match pencere = Regex.Match(yeniSinav, "bLegendLabel_AktifSinav\"[^>]*RadShowWindow\\(&#39;([^&]*(?:&amp;[^&]*)*?)&#39;");
            Assert.True(pencere.Success, "the active exam's label opens no summary");
            string url = WebUtility.HtmlDecode(pencere.Groups[1].Value);
            Assert.EndsWith("&sid=" + sinavID, url);

            string ozet = site.Get(url);
            Assert.Matches("value=\"Merkez Deneme Kurumu\"[^>]*txtDuzenleyenKurum", ozet);
            Assert.Matches("value=\"" + kod + "\"[^>]*txtSinavKodu", ozet);
            Assert.Matches("value=\"Deneme sınavı " + kod + "\"[^>]*txtSinavAciklamasi", ozet);
            Assert.Matches("value=\"SinavTurleri_IlkOgretim\"[^>]*txtSinavTuru", ozet);
            Assert.Matches("dtpSinavTarihi\" value=\"2012-03-15\"", ozet);

            // The details list the exam's section categories, as yet without questions.
            string ayrinti = SiteClient.Read(site.Post(url, ozet, new Dictionary<string, string>
            {
                { "__EVENTTARGET", Regex.Match(ozet, "__doPostBack\\(&#39;([^&]*hypAyrintiGoster)&#39;").Groups[1].Value }
            }));
            string satirlar = Regex.Replace(ayrinti, "<[^>]+>", " ");
            Assert.Matches("\\d\\s+Türkçe ve sosyal\\s+0 %\\s+0\\s", satirlar);
            Assert.Matches("\\d\\s+Matematik ve fen\\s+0 %\\s+0\\s", satirlar);
        }
    }
}
