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
    /// The enumerations that the exam pages compare by number: the user yonetici of the role Admin
    /// (db/615_sinavkurumlari.sql) gets the exam types in YeniSinav (SinavTurleri's category names
    /// the Admin role), makes an exam, puts the exam staff member gorevli in charge of a building
    /// of the institution, as the building definitions and the exam seating save them, and
    /// announces to the exam staff (SinavDuyuruTurleri 2, which SinavDuyurulari lists them for).
    /// </summary>
    public class SinavDuyuruTurleriTests
    {
        private const string YeniSinav = "DesktopDefault.aspx?tabid=17&tabindex=1";
        private const string Duyurular = "DesktopDefault.aspx?tabid=17&tabindex=14";
        private const string KurumID = "6b1d2f3a-0001-4c5e-8a9b-000000000001";
        private const string GorevliUserID = "6b1d2f3a-6156-4c5e-8a9b-000000000006";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void YoneticiSinavTurleriniGorur_SinavGorevlilerineDuyurur()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "yonetici", "admin123").StatusCode);
            string form = SiteClient.Read(site.Post(YeniSinav, site.Get(YeniSinav), new Dictionary<string, string>(), "__New"));
            string turler = Regex.Match(form, "<select[^>]*bDropDownList_SinavTuru.*?</select>", RegexOptions.Singleline).Value;
            Assert.Contains("<option value=\"136\">SinavTurleri_IlkOgretim</option>", turler);
            Assert.Contains("<option value=\"18\">SinavTurleri_SBSSinavi</option>", turler);

            string kod = "G" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string sinavID = site.YeniSinav(kod);
            string binaID = new BinalarBLL { BinaID = "", KurumID = KurumID, Aciklama = "Bina " + kod }.Save();
            Assert.True(BinaSorumlulariBLL.DAL.saveXML(sinavID, binaID, "<Gorevli><GorevliID UserID=\"" + GorevliUserID + "\"/></Gorevli>"));

            // The announcement to the exam staff lists the building's proctor.
            string[] onceki = Duyurulari().Select(r => r["SinavDuyuruID"].ToString()).ToArray();
            string sayfa = site.Get(Duyurular);
            sayfa = SiteClient.Read(site.Post(Duyurular, sayfa, new Dictionary<string, string> { { "ddlDuyuruTuru", "2" } }, "ddlDuyuruTuru"));
            Match satir = Regex.Match(sayfa, "<tr[^>]*data-idx=\"([^\"]+)\"(?:(?!</tr>).)*Görevli(?:(?!</tr>).)*Bina " + kod, RegexOptions.Singleline);
            Assert.True(satir.Success, "the exam staff grid does not list the proctor");
            sayfa = SiteClient.Read(site.Post(Duyurular, sayfa, new Dictionary<string, string> { { "GRD_SNVSRM", satir.Groups[1].Value } }, "actionBar$__Save"));
            Assert.Contains("alert('SinavDuyurulari_DuyuruYapildi')", sayfa);

            DataRow duyuru = Assert.Single(Duyurulari().Where(r => !onceki.Contains(r["SinavDuyuruID"].ToString())));
            Assert.Equal(2, Convert.ToInt32(duyuru["SinavDuyuruTuruID"]));
            Assert.Equal(KurumID, duyuru["KurumID"].ToString());
            SiteClient gorevli = new SiteClient();
            Assert.Equal(HttpStatusCode.OK, gorevli.SignIn(SiteClient.KurumKodu, "gorevli", "admin123").StatusCode);
            Assert.Contains("value=\"" + duyuru["SinavDuyuruID"] + "\"", gorevli.Get("DesktopDefault.aspx"));
        }

        /// <summary>The announcements made to gorevli.</summary>
        private static IEnumerable<DataRow> Duyurulari()
        {
            return new SinavDuyurulariBLL().Find(GorevliUserID).Tables[0].Rows.Cast<DataRow>()
                .Where(r => r["UserID"].ToString() == GorevliUserID);
        }
    }
}
