using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Job "build the exam's booklets with the step wizard" (KitapcikOlusturma,
    /// DesktopModules/Sinav/SinavKitapcigiOlusturma.ascx and its steps) through the running site, as
    /// the seeded teacher does it: a new exam of its own (YeniSinav; its topics come from outside),
    /// the course Matematik with two questions (blank ones are made), ten points shared out over
    /// them, the booklets A and B with the questions in their order, and the Word file of booklet A.
    /// </summary>
    public class SinavKitapcigiOlusturmaTests
    {
        private const string Modul = "DesktopDefault.aspx?tabid=17&tabindex=17";

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void SinavKitapcigi_DerslerSorularPuanlarKitapciklarVeWordDosyasi()
        {
            string sinavID = SinavVeSihirbaz(out string page);

            // Courses: Matematik ticked with two questions; the exam gets the course and two
            // blank questions, and the wizard goes on to the question list.
            page = SiteClient.Read(site.Post(Modul, page,
                new Dictionary<string, string> { { "grdDersler", "0" }, { "txtSoruSayisi", "2" } }, "btnIleri"));
            DataTable dersler = new SinavDersleriBLL().Find_KayitliOlanlarBySinavID(sinavID).Tables[0];
            DataRow ders = Assert.Single(dersler.Rows.Cast<DataRow>());
            Assert.Equal("Matematik", ders["DersAdi"]);
            Assert.Equal(2, Convert.ToInt32(ders["DersSoruSayisi"]));
            Assert.Contains("İlköğretim - Matematik", page);
            Assert.Equal(2, SinavSorulari(sinavID).Rows.Count);

            // The question list: both questions ticked, ten points shared out (5 each).
            page = SiteClient.Read(site.Post(Modul, page,
                new Dictionary<string, string> { { "grdSorular", "0,1" }, { "txtToplamPuan", "10" } }, "btnPuanlariDagit"));
            Assert.All(SinavSorulari(sinavID).Rows.Cast<DataRow>(), r => Assert.Equal(5m, Convert.ToDecimal(r["SoruPuani"])));
            SinavDersleriBLL sinavDersi = new SinavDersleriBLL();
            sinavDersi.Get(ders["SinavDersID"].ToString());
            Assert.Equal(10m, sinavDersi.BasariPuani);

            // Next: the booklets A and B, each with the two questions numbered 1 and 2.
            page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { "grdSorular", "0,1" } }, "btnIleri"));
            DataTable kitapciklar = new SinavKitapciklariBLL().Find(sinavID).Tables[0];
            Assert.Equal(new[] { "A", "B" }, kitapciklar.Rows.Cast<DataRow>().Select(r => r["KitapcikAdi"].ToString()));
            foreach (DataRow kitapcik in kitapciklar.Rows)
            {
                DataTable sorular = new SinavKitapcikSorulariBLL().Find(kitapcik["SinavKitapcikID"].ToString()).Tables[0];
                Assert.Equal(new[] { 1, 2 }, sorular.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Sira"])));
            }
            Assert.Matches("<option value=\"[0-9a-f-]{36}\" selected=\"selected\">A</option>", page);

            // Save: the booklet's order is kept and its Word file comes back and is stored.
            HttpResponseMessage word = site.Post(Modul, page, new Dictionary<string, string>(), "btnIleri");
            Assert.Equal(HttpStatusCode.OK, word.StatusCode);
            Assert.Contains("attachment; filename=Template1.docx", string.Join(";", word.Content.Headers.Concat(word.Headers).Select(h => h.Key + ": " + string.Join(",", h.Value))));
            byte[] docx = word.Content.ReadAsByteArrayAsync().Result;
            Assert.Equal((byte)'P', docx[0]);
            SinavKitapciklariBLL a = new SinavKitapciklariBLL();
            a.Get(kitapciklar.Rows[0]["SinavKitapcikID"].ToString());
            Assert.Equal(docx.Length, a.KitapcikIcerigi.Length);
        }

        /// <summary>
        /// Job "view the booklets, download one as Word, delete all" (Menu_SinavYonetimi_SinavKitapcikViewer,
        /// DesktopModules/Sinav/SinavKitapcikViewer.ascx) on the booklets the wizard made.
        /// </summary>
        [Fact]
        public void SinavKitapcikViewer_KitapcikSorulariWordVeHepsiniSilme()
        {
            string sinavID = SinavVeSihirbaz(out string page);
            page = SiteClient.Read(site.Post(Modul, page,
                new Dictionary<string, string> { { "grdDersler", "0" }, { "txtSoruSayisi", "2" } }, "btnIleri"));
            site.Post(Modul, page, new Dictionary<string, string> { { "grdSorular", "0,1" } }, "btnIleri");
            const string viewer = "DesktopDefault.aspx?tabid=17&tabindex=8";

            // The booklets A and B; booklet A's two Matematik questions numbered 1 and 2.
            page = site.Get(viewer);
            Assert.Matches(">A</option>[^<]*<option value=\"[0-9a-f-]{36}\">B</option>", page);
            Assert.Matches("<td>1</td>(<td[^>]*>[^<]*</td>)*<td>Matematik</td>", page);
            Assert.Matches("<td>2</td>(<td[^>]*>[^<]*</td>)*<td>Matematik</td>", page);

            // The action bar's button gives booklet A's Word file.
            HttpResponseMessage word = site.Post(viewer, page, new Dictionary<string, string>(), "actionBar$__Delete");
            Assert.Equal((byte)'P', word.Content.ReadAsByteArrayAsync().Result[0]);

            // Deleting all booklets (after the page's confirm) opens the wizard again.
            page = site.Get(viewer);
            string silLinki = Regex.Match(page, "__doPostBack\\(&#39;([^&]*\\$lBtnKitapcikSil)&#39;").Groups[1].Value;
            HttpResponseMessage sil = site.Post(viewer, page, new Dictionary<string, string> { { "__EVENTTARGET", silLinki } });
            Assert.Empty(new SinavKitapciklariBLL().Find(sinavID).Tables[0].Rows);
            Assert.Contains("tabindex=17", sil.RequestMessage.RequestUri.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void SinavKitapcigi_SoruSayisiYoksaIlerlemez()
        {
            string sinavID = SinavVeSihirbaz(out string page);

            // Next without a ticked course: no question count, the page says so and stays.
            page = SiteClient.Read(site.Post(Modul, page, new Dictionary<string, string> { { "grdDersler", "" } }, "btnIleri"));

            Assert.Contains("SinavKitapcikOlusturma_DersMSG", page);
            Assert.Contains("txtSoruSayisi", page);
            Assert.Empty(new SinavDersleriBLL().Find_KayitliOlanlarBySinavID(sinavID).Tables[0].Rows);
        }

        /// <summary>
        /// Makes a new exam in YeniSinav as SiteClient.YeniSinav does, with its boxes "registered
        /// questions" and "registered topics" unticked: its questions are written for it and its
        /// topics come from outside. Returns its SinavID.
        /// </summary>
        private string YeniSinav(string kod)
        {
            const string yeniSinav = "DesktopDefault.aspx?tabid=17&tabindex=1";
            string page = SiteClient.Read(site.Post(yeniSinav, site.Get(yeniSinav), new Dictionary<string, string>(), "__New"));
            page = SiteClient.Read(site.Post(yeniSinav, page, new Dictionary<string, string> { { "bDropDownList_SinavTuru", "136" } }, "bDropDownList_SinavTuru"));
            page = Regex.Replace(page, "(<input[^>]*BCheckBox_IsKayitli(Soru|Konu)\"[^>]*) checked=\"checked\"", "$1");
            page = SiteClient.Read(site.Post(yeniSinav, page, new Dictionary<string, string>
            {
                { "bDropDownList_SinavTuru", "136" }, { "bDropDownList_SinavSeviyesi", "5" },
                { "bDropDownList_SinavUygulamaSekli", "6" }, { "bDropDownListKitapcikSayisi", "2" },
                { "bTextBox_SinavKodu", kod }, { "bTextBox_SinavAciklamasi", "Kitapçık sınavı " + kod },
                { "bDateTimePicker_SinavTarihi", "2012-03-15" }, { "radTimePicker_SinavSaati", "09:30" },
                { "dtpSinavBitisTarihi", "2012-03-15" }, { "tpSinavBitisSaati", "11:00" },
                { "bDropDownList_SoruNumaralandirmaBicimi", "1" }, { "bDropDownList_SinavSoruSecimTuru", "3" }
            }, "__Save"));
            Match yenile = Regex.Match(page, @"parent\.location\.href='Main\.aspx[^']*sid=([0-9a-f-]{36})'");
            Assert.True(yenile.Success, "the new exam was not saved");
            Assert.False(new SinavlarBLL().Get(yenile.Groups[1].Value).IsKayitliKonu);
            return yenile.Groups[1].Value;
        }

        /// <summary>Signs in as the teacher, makes a new exam (the active one) and opens the wizard on it.</summary>
        private string SinavVeSihirbaz(out string page)
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123").StatusCode);
            string sinavID = YeniSinav("K" + Guid.NewGuid().ToString("N").Substring(0, 10));
            page = site.Get(Modul);
            Assert.Contains(">Matematik<", page);
            return sinavID;
        }

        private static DataTable SinavSorulari(string sinavID)
        {
            DataTable sorular = new DataTable();
            foreach (DataRow ders in new SinavDersleriBLL().Find_KayitliOlanlarBySinavID(sinavID).Tables[0].Rows)
                sorular.Merge(new SinavSorulariBLL().Find_SinavSorulari_FindBySinavDersIDForSinavKitapcik(ders["SinavDersID"].ToString()).Tables[0]);
            return sorular;
        }
    }
}
