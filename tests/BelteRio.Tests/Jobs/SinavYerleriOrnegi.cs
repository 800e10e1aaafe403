using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// What the exam seating's and the printed lists' tests start from, as the user yerlesim
    /// (db/618_sinavyerleri.sql) signed in on the given SiteClient: a new exam of his (YeniSinav), two
    /// students registered for it in class 5-A (SinavBilgiToplama), a new building with a floor and
    /// the rooms A (for one) and B (for five); unless asked not to, the rooms chosen for the exam and
    /// the students distributed to them as the seating page does it (Bir in A, Iki in B).
    /// Dispose removes the building.
    /// </summary>
    public sealed class SinavYerleriOrnegi : IDisposable
    {
        public const string KurumID = "6b1d2f3a-0001-4c5e-8a9b-000000000001";
        public const string OkulID = "6b1d2f3a-0002-4c5e-8a9b-000000000001";
        private const string BilgiToplama = "DesktopDefault.aspx?tabid=17&tabindex=7";

        public readonly string Ek = Guid.NewGuid().ToString("N").Substring(0, 8);
        public readonly string SinavID, BinaID, KatID, MekanA, MekanB;

        public SinavYerleriOrnegi(SiteClient site, bool yerlestir = true)
        {
            site.SignIn(SiteClient.KurumKodu, "yerlesim", "admin123");
            SinavID = site.YeniSinav("Y" + Ek);
            Ogrenci(site, "Bir" + Ek);
            Ogrenci(site, "Iki" + Ek);
            BinaID = new BinalarBLL { BinaID = string.Empty, KurumID = KurumID, Aciklama = "Bina" + Ek }.Save();
            KatID = new KatlarBLL(string.Empty, BinaID, "Kat" + Ek).Save();
            MekanA = Mekan("A" + Ek, 1);
            MekanB = Mekan("B" + Ek, 5);
            if (yerlestir)
            {
                BinaSorumlulariBLL.DAL.saveAllXML(KurumID, SinavID, "<BinaSorumlu />", "<KatSorumlu />",
                    "<MekanSorumlu><Mekanlar MekanID=\"" + MekanA + "\" /><Mekanlar MekanID=\"" + MekanB + "\" /></MekanSorumlu>");
                new SinavOgrencileriBLL().SaveDagitim(SinavID, KurumID);
            }
        }

        /// <summary>A new student of the exam in class 5-A, registered as SinavBilgiToplama does.</summary>
        private static void Ogrenci(SiteClient site, string soyadi)
        {
            string tc = "3" + (DateTime.Now.Ticks % 10000000000).ToString("D10");
            string sayfa = SiteClient.Read(site.Post(BilgiToplama, site.Get(BilgiToplama), new Dictionary<string, string> { { "ddlOgrBilgiGirisTuru", "3" } }, "ddlOgrBilgiGirisTuru"));
            site.Post(BilgiToplama, sayfa, new Dictionary<string, string>
            {
                { "txtAdi", "Öğrenci" }, { "txtSoyadi", soyadi }, { "txtTCKimlikNo", tc }, { "BTextBox_SinavSinifi", "5-A" },
                { "txtKullaniciAdi", "o" + tc }, { "txtSifre", "ogr123" }, { "dtpKayitTarihi", "2012-03-01" }, { "ddlCinsiyeti", "1" }
            }, "sinavYeniKayit$actionBar$__Save");
        }

        private string Mekan(string kod, short kapasite)
        {
            return new MekanlarBLL { MekanID = string.Empty, KatID = KatID, MekanKodu = kod, MekanAciklama = "Sınıf " + kod, Kapasite = kapasite }
                .Save(null, "<SinavMekanOkul />");
        }

        /// <summary>
        /// The report window a page's print opened (the report stand-in's page, its values decoded);
        /// fails when the page opened none.
        /// </summary>
        public static string Rapor(SiteClient site, HttpResponseMessage baski)
        {
            Match pencere = Regex.Match(SiteClient.Read(baski), "window.open\\('([^']+)'\\);");
            Assert.True(pencere.Success, "no report window is opened");
            return WebUtility.HtmlDecode(site.Get(pencere.Groups[1].Value.TrimStart('/')));
        }

        public void Dispose()
        {
            new MekanlarBLL().Delete(MekanA);
            new MekanlarBLL().Delete(MekanB);
            new KatlarBLL().Delete(KatID);
            new BinalarBLL().Delete(BinaID);
        }
    }
}
