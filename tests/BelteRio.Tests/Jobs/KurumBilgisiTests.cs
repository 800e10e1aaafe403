/*
 * Drives the institution info module through the site and checks what it stores by reading the
 * records back through the business classes. Most tests first get a unique eight-character suffix
 * and a new institution code, define a sub-institution under the seeded one, and sign in as its
 * admin, so each run works on its own data. A save is checked by walking from the institution
 * record to its contact record through IletisimBilgiID, then to its address through AdresID. Each
 * finally block deletes the sub-institution by its code, while the test on the seeded institution
 * keeps copies of its records and saves them back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// The institution's info and logos (Menu_KurumBilgisi, DesktopModules/Sabitler_KurumBilgisi.ascx)
    /// through the running site, as the admin of a sub-institution of the test's own (defined through
    /// BagliOkullar, so that the seeded institution stays as it is): the form shows the institution;
    /// Save stores its contact record, address and mail settings; the logo and the online-exam logo
    /// are uploaded and shown; Delete removes the institution.
    /// </summary>
    public class KurumBilgisiTests
    {
        /// <summary>
        /// Every Get and Post in these tests targets this address, and a postback lands back on the
        /// same page.
        /// </summary>
        private const string Modul = "DesktopDefault.aspx?tabid=2&tabindex=0";

        [Fact]
        public void KurumBilgileriKaydedilirLogolarYuklenirKurumSilinir()
        {
            // Names, addresses and hosts carry this suffix so that an assertion cannot match data
            // left over from an earlier run.
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            // The code is created before the try so the finally block can delete by it; it is also
            // the institution code the sub-institution's admin signs in with.
            long kod = BagliOkullarTests.YeniKod();
            SiteClient kurumYoneticisi = AltKurumYoneticisi("Kurum " + ek, kod);
            try
            {
                string sayfa = kurumYoneticisi.Get(Modul);
                // The form comes prefilled with the name and code given when the sub-institution
                // was defined.
                Assert.Contains("value=\"Kurum " + ek + "\"", Girdi(sayfa, "txtKurumAdi"));
                Assert.Contains("value=\"" + kod + "\"", Girdi(sayfa, "txtALRINIAKodu"));

                // Save sends the address, postal code, e-mail and SMTP fields; the alert text
                // below is how the page reports success.
                sayfa = BagliOkullarTests.Read(kurumYoneticisi.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { "txtAdres", "İnönü Cad. " + ek }, { "txtPostaKodu", "06100" }, { "txtEPosta", "bilgi" + ek + "@belterio.example" },
                    { "txtSmtpHost", "smtp" + ek + ".belterio.example" }, { "txtSmtpPort", "587" }
                }, "bactionBar$__Save"));
                Assert.Contains("alert('KurumTanimlama_KayitBasarili');", sayfa);
                // The lookup by code gives the institution's KurumID, and Get fills in the rest of
                // its fields, such as SmtpHost and IletisimBilgiID, before they are read.
                KurumBLL kurum = KurumBLL.FindByAlriniaKodu(kod);
                kurum.Get();
                Assert.Equal("smtp" + ek + ".belterio.example", kurum.SmtpHost);
                Assert.Equal(587, kurum.SmtpPort);
                // Each saved value lives on a different record, so the check goes institution,
                // then contact record, then address.
                IletisimBilgiBLL iletisim = new IletisimBilgiBLL();
                iletisim.ConvertToEntity(IletisimBilgiBLL.Get(kurum.IletisimBilgiID));
                Assert.Equal("bilgi" + ek + "@belterio.example", iletisim.EPosta);
                AdresBLL adres = new AdresBLL();
                adres.ConvertToEntity(AdresBLL.Get(iletisim.AdresID));
                Assert.Equal("İnönü Cad. " + ek, adres.Adres);

                // The two logos: each is stored with the institution and shown from ~/Kaynaklar.
                byte[] logo = Encoding.ASCII.GetBytes("logo " + ek), sinavLogosu = Encoding.ASCII.GetBytes("sinav " + ek);
                // PostFile sends the bytes under the uploader's file field and clicks the upload
                // button in the same postback.
                sayfa = BagliOkullarTests.Read(kurumYoneticisi.PostFile(Modul, sayfa, new Dictionary<string, string>(),
                    "KurumLogoUploader$file0", "logo.jpg", logo, "bButton_UploadLogo"));
                // The image tag is found by its ID, and its src shows that the file is named after
                // the KurumID.
                Assert.Contains("src=\"Kaynaklar/" + kurum.KurumID + ".jpg\"", Girdi(sayfa, "ImageKurum", "img"));
                sayfa = BagliOkullarTests.Read(kurumYoneticisi.PostFile(Modul, sayfa, new Dictionary<string, string>(),
                    "BUpload_UploadOnlineSinavLogo$file0", "sinav.jpg", sinavLogosu, "bButton_UploadOnlineSinavLogo"));
                Assert.Contains("src=\"Kaynaklar/OnlineSinavLogo_" + kurum.KurumID + ".jpg\"", Girdi(sayfa, "Image_UploadOnlineSinavLogo", "img"));
                // The institution was loaded before the uploads, so it is loaded again to see the
                // stored logo bytes.
                kurum.Get();
                Assert.Equal(logo, kurum.Logo);
                Assert.Equal(sinavLogosu, kurum.OnlineSinavLogo);

                // Delete: the institution goes and the user is sent to the login page.
                sayfa = BagliOkullarTests.Read(kurumYoneticisi.Post(Modul, sayfa, new Dictionary<string, string>(), "bactionBar$__Delete"));
                // After Delete, the page sends the whole frame set to the login page, since the
                // signed-in user's institution no longer exists.
                Assert.Contains("parent.window.location.href='/login.aspx';", sayfa);
                // An empty KurumID from the lookup means no institution has this code any more.
                Assert.Equal(string.Empty, KurumBLL.FindByAlriniaKodu(kod).KurumID);
            }
            finally
            {
                // Sil runs whether or not an assertion failed, so the sub-institution never
                // outlives the test.
                BagliOkullarTests.Sil(kod);
            }
        }

        [Fact]
        public void SayiOlmayanSmtpPortuylaKaydedilmez()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            long kod = BagliOkullarTests.YeniKod();
            SiteClient kurumYoneticisi = AltKurumYoneticisi("Kurum " + ek, kod);
            try
            {
                // "yirmibes" cannot be parsed as a port number, and the alert carries the .NET
                // format error message.
                string sayfa = BagliOkullarTests.Read(kurumYoneticisi.Post(Modul, kurumYoneticisi.Get(Modul), new Dictionary<string, string>
                {
                    { "txtSmtpHost", "smtp" + ek + ".belterio.example" }, { "txtSmtpPort", "yirmibes" }
                }, "bactionBar$__Save"));
                // Save's catch shows the error and rolls back: nothing is stored.
                Assert.Contains("alert('Input string was not in a correct format.');", sayfa);
                KurumBLL kurum = KurumBLL.FindByAlriniaKodu(kod);
                kurum.Get();
                // Only a mismatch with the typed host is asserted, so any host stored before this
                // save still satisfies the check.
                Assert.NotEqual("smtp" + ek + ".belterio.example", kurum.SmtpHost);
            }
            finally
            {
                BagliOkullarTests.Sil(kod);
            }
        }

        [Fact]
        public void IkinciKayitAyniAdresiGunceller()
        {
            string ek = Guid.NewGuid().ToString("N").Substring(0, 8);
            long kod = BagliOkullarTests.YeniKod();
            SiteClient kurumYoneticisi = AltKurumYoneticisi("Kurum " + ek, kod);
            try
            {
                string sayfa = BagliOkullarTests.Read(kurumYoneticisi.Post(Modul, kurumYoneticisi.Get(Modul), new Dictionary<string, string>
                {
                    { "txtAdres", "İnönü Cad. " + ek }, { "txtSmtpPort", "587" }
                }, "bactionBar$__Save"));
                // The address record created by the first save is remembered so the second save
                // can be shown to reuse it rather than add a new one.
                string adresID = Adres(kod).AdresID;

                // Saved again with another address: the same address record takes it.
                sayfa = BagliOkullarTests.Read(kurumYoneticisi.Post(Modul, sayfa, new Dictionary<string, string>
                {
                    { "txtAdres", "Atatürk Bulvarı " + ek }, { "txtSmtpPort", "587" }
                }, "bactionBar$__Save"));
                Assert.Contains("alert('KurumTanimlama_KayitBasarili');", sayfa);
                AdresBLL adres = Adres(kod);
                Assert.Equal(adresID, adres.AdresID);
                Assert.Equal("Atatürk Bulvarı " + ek, adres.Adres);
            }
            finally
            {
                BagliOkullarTests.Sil(kod);
            }
        }

        /// <summary>
        /// The seeded administrator saves the seeded institution's info: its contact record
        /// (db/90_seed.sql) takes the e-mail typed. The institution, the school and the contact record
        /// are put back after (the save gives the school a contact record, whose district other
        /// pages would show).
        /// </summary>
        [Fact]
        public void KurumunKendiBilgileriKaydedilir()
        {
            // The seeded institution, its contact record and its school are loaded before the save
            // so the finally block can write their earlier values back.
            KurumBLL kurum = new KurumBLL { KurumID = "6b1d2f3a-0001-4c5e-8a9b-000000000001" };
            kurum.Get();
            IletisimBilgiBLL iletisim = new IletisimBilgiBLL();
            iletisim.ConvertToEntity(IletisimBilgiBLL.Get(kurum.IletisimBilgiID));
            OkulBLL okul = new OkulBLL();
            okul.ConvertToEntity(OkulBLL.Get("6b1d2f3a-0002-4c5e-8a9b-000000000001"));
            string ePosta = "bilgi" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@belterio.example";
            SiteClient site = new SiteClient();
            site.SignIn();
            try
            {
                string sayfa = BagliOkullarTests.Read(site.Post(Modul, site.Get(Modul), new Dictionary<string, string> { { "txtEPosta", ePosta } }, "bactionBar$__Save"));
                Assert.Contains("alert('KurumTanimlama_KayitBasarili');", sayfa);
                IletisimBilgiBLL kaydedilen = new IletisimBilgiBLL();
                kaydedilen.ConvertToEntity(IletisimBilgiBLL.Get(kurum.IletisimBilgiID));
                Assert.Equal(ePosta, kaydedilen.EPosta);
            }
            finally
            {
                // An empty IletisimBilgiID means no contact record was loaded for the seeded
                // institution, so there is nothing to restore.
                if (iletisim.IletisimBilgiID != string.Empty)
                    iletisim.Save();
                // Saving the earlier copies undoes what the module's save changed, including the
                // contact record it gave the school.
                kurum.Save();
                okul.Save();
            }
        }

        /// <summary>A sub-institution defined by the seeded administrator, and its admin signed in.</summary>
        private static SiteClient AltKurumYoneticisi(string kurumAdi, long kod)
        {
            // Two clients are used: the seeded administrator defines the institution, and a new
            // client signs in with its code as admin with password 12345.
            SiteClient yonetici = new SiteClient();
            yonetici.SignIn();
            BagliOkullarTests.AltKurumTanimla(yonetici, kurumAdi, kod);
            SiteClient kurumYoneticisi = new SiteClient();
            kurumYoneticisi.SignIn(kod.ToString(), "admin", "12345");
            return kurumYoneticisi;
        }

        /// <summary>The address of the institution's contact record.</summary>
        private static AdresBLL Adres(long kod)
        {
            KurumBLL kurum = KurumBLL.FindByAlriniaKodu(kod);
            kurum.Get();
            IletisimBilgiBLL iletisim = new IletisimBilgiBLL();
            iletisim.ConvertToEntity(IletisimBilgiBLL.Get(kurum.IletisimBilgiID));
            AdresBLL adres = new AdresBLL();
            adres.ConvertToEntity(AdresBLL.Get(iletisim.AdresID));
            return adres;
        }

        private static string Girdi(string sayfa, string id, string etiket = "input")
        {
            // The ID is matched as a suffix because the rendered ID carries the names of the
            // controls that contain it, and the whole tag is returned so the caller can check its
            // value or src.
            Match girdi = Regex.Match(sayfa, "<" + etiket + "[^>]*id=\"[^\"]*" + id + "\"[^>]*>");
            Assert.True(girdi.Success, "the page has no " + id);
            return girdi.Value;
        }
    }
}
