using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "create an exam" (Menu_SinavYonetimi_YeniSinav, DesktopModules/Sinav/YeniSinav.ascx)
    /// through the running site, as the seeded teacher (db/33_sinav.sql) does it: open the module,
    /// start a new exam, pick the exam type (the page then offers its levels and ways), fill the
    /// form and save; the exam is in the database and in the main page's exam list.
    /// </summary>
    public class YeniSinavTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=17&tabindex=1";
        private const string OkulID = "6b1d2f3a-0002-4c5e-8a9b-000000000001";
        private const string OgretmenUserID = "c3300000-0002-4c5e-8a9b-000000000001";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void YeniSinav_KaydedilirVeSinavListesindeGorunur()
        {
            string kod = "T" + DateTime.Now.ToString("MMddHHmmssfff");
            string page = YeniSinavFormu();

            page = SiteClient.Read(site.Post(Modul, page, Alanlar(kod, "11:00"), "__Save"));

            // Saving a new exam makes it the active one and reloads the main page on it.
            Match yenile = Regex.Match(page, @"parent\.location\.href='Main\.aspx[^']*sid=([0-9a-f-]{36})'");
            Assert.True(yenile.Success, "the saved exam did not become the active one");
            string sinavID = yenile.Groups[1].Value;

            SinavlarBLL sinav = new SinavlarBLL().Get(sinavID);
            Assert.Equal(kod, sinav.SinavKodu);
            Assert.Equal("Deneme sınavı " + kod, sinav.SinavAciklamasi);
            Assert.Equal(OkulID, sinav.OkulID);
            Assert.Equal(OgretmenUserID, sinav.UserID);
            Assert.Equal(SinavTurleri.IlkOgretim, sinav.SinavTurID);
            Assert.Equal((Seviyeler)5, sinav.SeviyeID);
            Assert.Equal(SinavUygulamaSekilleri.FenrarioKarneliDegerlendirme, sinav.SinavUygulamaSekliID);
            Assert.Equal(SinavKitapcikTurleri.IkiKitapcik, sinav.SinavKitapcikTurID);
            Assert.Equal(new DateTime(2012, 3, 15, 9, 30, 0), sinav.SinavTarihi);
            Assert.Equal(new DateTime(2012, 3, 15, 11, 0, 0), sinav.SinavBitisTarihi);
            Assert.Equal(3, sinav.DogruSilenYanlisSayisi);
            Assert.True(sinav.IsKayitliKonu);
            // The exam gets its class, and the user's school takes part in it.
            DataTable siniflar = new SinavSiniflariBLL().Find(sinavID).Tables[0];
            Assert.Equal("SINIF", Assert.Single(siniflar.Rows.Cast<DataRow>())["SinifKodu"]);

            // The main page lists it among the user's exams, selected; the module shows it.
            string main = site.Get("Main.aspx");
            Assert.Matches("<option value=\"" + sinavID + "\" selected=\"selected\">[^<]*Deneme sınavı " + kod, main);
            Assert.Contains(kod + " -> Deneme sınavı " + kod, site.Get(Modul));
        }

        [Fact]
        public void YeniSinav_BitisBaslangictanOnceyseKaydedilmez()
        {
            string kod = "T" + DateTime.Now.ToString("MMddHHmmssfff");
            string page = YeniSinavFormu();

            page = SiteClient.Read(site.Post(Modul, page, Alanlar(kod, "08:00"), "__Save"));

            Assert.Matches("id=\"[^\"]*_bCustomValidator_BitisTarihi\"[^>]*>YeniSinav_BitisTarihiHatali<", page);
            Assert.DoesNotContain("parent.location.href", page);
            DataTable sinavlar = new SinavlarBLL().Find(OkulID, OgretmenUserID, EgitimYillari._2011).Tables[0];
            Assert.DoesNotContain(kod, sinavlar.Rows.Cast<DataRow>().Select(r => r["SinavKodu"].ToString()));
        }

        /// <summary>
        /// Signs in as the teacher, opens the module, starts a new exam (the active one, if any, is
        /// left alone) and picks the type İlköğretim, which the page offers a teacher of a primary
        /// school.
        /// </summary>
        private string YeniSinavFormu()
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123").StatusCode);
            string page = site.Get(Modul);
            page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string>(), "__New"));
            Assert.Contains("<option value=\"136\">", page);
            page = SiteClient.Read(site.Post(Modul, page,
                new Dictionary<string, string> { { "bDropDownList_SinavTuru", "136" } }, "bDropDownList_SinavTuru"));
            Assert.Contains("<option value=\"5\">", page);
            return page;
        }

        /// <summary>The form's fields: the exam 09:30-endTime on 15 March 2012.</summary>
        private static Dictionary<string, string> Alanlar(string kod, string bitisSaati)
        {
            return new Dictionary<string, string>
            {
                { "bDropDownList_SinavTuru", "136" }, { "bDropDownList_SinavSeviyesi", "5" },
                { "bDropDownList_SinavUygulamaSekli", "6" }, { "bDropDownListKitapcikSayisi", "2" },
                { "bTextBox_SinavKodu", kod }, { "bTextBox_SinavAciklamasi", "Deneme sınavı " + kod },
                { "bDateTimePicker_SinavTarihi", "2012-03-15" }, { "radTimePicker_SinavSaati", "09:30" },
                { "dtpSinavBitisTarihi", "2012-03-15" }, { "tpSinavBitisSaati", bitisSaati },
                { "bDropDownList_SoruNumaralandirmaBicimi", "1" }, { "bDropDownList_SinavSoruSecimTuru", "3" },
                // The ticked boxes, posted as a browser posts them.
                { "BCheckBox_IsKayitliSoru", "on" }, { "BCheckBox_IsKayitliKonu", "on" }
            };
        }
    }
}
