using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "read and dismiss an exam announcement" (DuyuruDetay, DesktopModules/Sinav/SinavDuyuruDetayGoster.ascx,
    /// opened from the home page's announcements) through the running site: the main institution's
    /// user merkez (db/615_sinavkurumlari.sql) makes an exam in which the institution Şube Bir takes
    /// part and announces it to the institutions (SinavDuyuruTurleri 3, which lists them); Şube Bir's
    /// user sees it on the home page, reads it with its student-entry button, and dismisses it.
    /// </summary>
    public class SinavDuyuruDetayGosterTests
    {
        private const string Detay = "DesktopDefault.aspx?tabid=1&tabindex=5&sdid=";
        private const string Duyurular = "DesktopDefault.aspx?tabid=17&tabindex=14";
        private const string Kurumlar = "DesktopDefault.aspx?tabid=17&tabindex=5";
        private const string MerkezKurumID = "6b1d2f3a-6150-4c5e-8a9b-000000000001";

        [Fact]
        public void KurumlaraDuyuru_KurumdaOkunurVeKaldirilir()
        {
            SiteClient merkez = new SiteClient();
            Assert.Equal(HttpStatusCode.OK, merkez.SignIn("615000", "merkez", "admin123").StatusCode);
            string kod = "D" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string sinavID = merkez.YeniSinav(kod);
            string sayfa = merkez.Get(Kurumlar);
            string kutu = Regex.Match(sayfa, "name=\"([^\"]*chkSec)\"(?:(?!</tr>).)*Şube Bir Okulu", RegexOptions.Singleline).Groups[1].Value;
            merkez.Post(Kurumlar, sayfa, new Dictionary<string, string> { { kutu, "on" } }, "__Save");

            // The announcement to the institutions lists the one taking part.
            sayfa = merkez.Get(Duyurular);
            Assert.Contains("<option value=\"3\">", sayfa);
            sayfa = SiteClient.Read(merkez.Post(Duyurular, sayfa, new Dictionary<string, string> { { "ddlDuyuruTuru", "3" } }, "ddlDuyuruTuru"));
            Match satir = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"(?:(?!</tr>).)*Şube Bir Okulu", RegexOptions.Singleline);
            Assert.True(satir.Success, "the institutions grid does not list Şube Bir");
            sayfa = SiteClient.Read(merkez.Post(Duyurular, sayfa, new Dictionary<string, string> { { "GRD_KRM", satir.Groups[1].Value } }, "actionBar$__Save"));
            Assert.Contains("alert('SinavDuyurulari_DuyuruYapildi')", sayfa);

            // The announcement goes to Şube Bir's school in the exam, from the main institution.
            SiteClient sube = new SiteClient();
            Assert.Equal(HttpStatusCode.OK, sube.SignIn("615001", "sube", "admin123").StatusCode);
            DataRow duyuru = new SinavDuyurulariBLL().Find("6b1d2f3a-6156-4c5e-8a9b-000000000002").Tables[0].Rows.Cast<DataRow>()
                .First(r => Convert.ToInt32(r["SinavDuyuruTuruID"]) == 3 && r["KurumID"].ToString() == MerkezKurumID
                            && SinavKurumlariBLL.FindBySinavIDBagliKurumID(sinavID).Tables[0].Rows.Cast<DataRow>()
                                   .Any(k => k["SinavOkulID"].ToString() == r["SinavOkulID"].ToString()));
            string duyuruID = duyuru["SinavDuyuruID"].ToString();
            Assert.Contains("value=\"" + duyuruID + "\"", sube.Get("DesktopDefault.aspx"));

            // Şube Bir reads it: from the main institution, with the button to its student entry.
            string detay = sube.Get(Detay + duyuruID);
            Assert.Matches("value=\"Merkez Deneme Kurumu\"[^>]*id=\"[^\"]*txtKimden\"", detay);
            Assert.Matches("value=\"SinavDuyurulari_OgrenciMesajBaslik\"[^>]*id=\"[^\"]*txtBaslik\"", detay);
            Assert.Matches("<input[^>]*__Custom\"[^>]*value=\"SinavDuyuruDetayGoster_OgrenciBilgiGirisi\"(?![^>]*display:none)", detay);

            // And dismisses it: the announcement is no longer active.
            SiteClient.Read(sube.Post(Detay + duyuruID, detay, new Dictionary<string, string>(), "__Delete"));
            SinavDuyurulariBLL kayit = new SinavDuyurulariBLL();
            kayit.Get(duyuruID);
            Assert.False(kayit.IsAktif);
            Assert.Equal(3, kayit.SinavDuyuruTuruID);
        }
    }
}
