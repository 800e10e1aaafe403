using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// An exam with its students' answers, made as the score jobs need it: the seeded
    /// teacher's new exam of the type İlköğretim (YeniSinav, its questions written for it), the
    /// course Matematik of the category "Matematik ve fen" (db/619_puan.sql) with three questions in
    /// the booklets A and B (the booklet wizard), their key (SinavCevapAnahtari's list: booklet A
    /// B, C, D; 4, 3 and 3 points), three students of class 5-A in it (as SistemdekiOgrencilerdenAktarma
    /// saves them): Duyuru Öğrenci (user ogrenci) and Deneme Öğrenci (10000000452), each with the
    /// choices of booklet A it is given (as an answer's evaluation saves them; a space is blank), and
    /// the other Deneme Öğrenci (10000000468), who did not sit the exam.
    /// </summary>
    internal static class PuanliSinavOrnegi
    {
        public const string OkulID = "6b1d2f3a-0002-4c5e-8a9b-000000000001";
        public const string DuyuruOgrenciUserID = "c4700000-0002-4c5e-8a9b-000000000001";
        public const string DenemeOgrenciUserID = "c4500000-0002-4c5e-8a9b-000000000001";
        public const string GirmeyenOgrenciUserID = "c4600000-0002-4c5e-8a9b-000000000001";
        public static readonly string[] Anahtar = { "B", "C", "D" };

        /// <summary>Signs in as the teacher and makes the exam (the active one); returns its SinavID.</summary>
        public static string Sinav(SiteClient site, string duyuruCevaplari, string denemeCevaplari)
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123").StatusCode);
            string sinavID = YeniSinav(site, "S" + Guid.NewGuid().ToString("N").Substring(0, 10));

            // The booklet wizard: Matematik of "Matematik ve fen" with three questions, in the booklets A and B.
            const string sihirbaz = "DesktopDefault.aspx?tabid=17&tabindex=17";
            string page = site.Get(sihirbaz);
            string sayi = Regex.Match(page, ">Matematik ve fen<(?:(?!</tr>).)*?name=\"([^\"]*\\$txtSoruSayisi)\"", RegexOptions.Singleline).Groups[1].Value;
            page = SiteClient.Read(site.Post(sihirbaz, page, new Dictionary<string, string> { { "grdDersler", "1" }, { sayi, "3" } }, "btnIleri"));
            site.Post(sihirbaz, page, new Dictionary<string, string> { { "grdSorular", "0,1,2" } }, "btnIleri");

            // The key from the answer key's list: booklet B asks the questions in the same order.
            const string cevapAnahtari = "DesktopDefault.aspx?tabid=17&tabindex=9";
            page = site.Get(cevapAnahtari);
            string[] satirlar = Regex.Matches(page, "name=\"([^\"]*)\\$SA\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            Assert.Equal(3, satirlar.Length);
            Dictionary<string, string> anahtar = new Dictionary<string, string>
            {
                { "__EVENTTARGET", Regex.Match(page, "__doPostBack\\(&#39;([^&]*\\$bLinkButtonKaydet)&#39;").Groups[1].Value }
            };
            for (int i = 0; i < 3; i++)
            {
                anahtar[satirlar[i] + "$SA"] = anahtar[satirlar[i] + "$SB"] = (i + 1).ToString();
                anahtar[satirlar[i] + "$CA"] = anahtar[satirlar[i] + "$CB"] = Anahtar[i];
                anahtar[satirlar[i] + "$txtPuan"] = i == 0 ? "4" : "3";
            }
            site.Post(cevapAnahtari, page, anahtar);

            // The students, and their answers.
            Ogrenciler(sinavID);
            Cevapla(sinavID, DuyuruOgrenciUserID, duyuruCevaplari);
            Cevapla(sinavID, DenemeOgrenciUserID, denemeCevaplari);
            return sinavID;
        }

        /// <summary>The three students of class 5-A enter the exam, as SistemdekiOgrencilerdenAktarma saves them.</summary>
        public static void Ogrenciler(string sinavID)
        {
            string dersYiliID = new DersYillariBLL().Find(OkulID, BelteRio.GNL.Enumeration.EgitimYillari._2011).Tables[0].Rows[0]["DersYiliID"].ToString();
            new SinavOgrencileriBLL().SaveXML(sinavID, "<IDLIST>" + string.Concat(new[] { DuyuruOgrenciUserID, DenemeOgrenciUserID, GirmeyenOgrenciUserID }
                .Select(u => "<ID VALUE=\"" + u + "\" SinavaGirecegiOkulID=\"" + OkulID + "\" isSave=\"1\" />")) + "</IDLIST>", dersYiliID);
        }

        /// <summary>The exam's calculation cancelled as its page does it, so that the seeded students keep no results of it.</summary>
        public static void Iptal(string sinavID)
        {
            new BelteRio.OD.Business.App_Entities.SinavHesaplamaBLL().SinavSonuclariIptal(sinavID, false);
        }

        /// <summary>The exam student of the user: SinavOgrenciID.</summary>
        public static string SinavOgrenciID(string sinavID, string userID)
        {
            return Sorgu("SELECT so.SinavOgrenciID FROM SNV_SinavOgrencileri so JOIN SNV_SinavSiniflari sf ON sf.SinavSinifID = so.SinavSinifID"
                + " WHERE sf.SinavID = '" + sinavID + "' AND so.UserID = '" + userID + "'").Rows[0][0].ToString();
        }

        /// <summary>Saves the user's answers, one letter a question of booklet A (a space: none).</summary>
        private static void Cevapla(string sinavID, string userID, string cevaplar)
        {
            string sinavOgrenciID = SinavOgrenciID(sinavID, userID);
            DataTable siklar = Sorgu("SELECT ks.Sira, ks.SinavSoruID, c.SinavKitapcikSoruCevapSiraID, c.CevapSiklariSirasi"
                + " FROM SNV_SinavKitapciklari k JOIN SNV_SinavKitapcikSorulari ks ON ks.SinavKitapcikID = k.SinavKitapcikID"
                + " JOIN SNV_SinavKitapcikSoruCevapSiralari c ON c.SinavKitapcikSoruID = ks.SinavKitapcikSoruID"
                + " WHERE k.SinavID = '" + sinavID + "' AND k.KitapcikTurID = 1");
            for (int i = 0; i < cevaplar.Length; i++)
            {
                DataRow soru = siklar.Rows.Cast<DataRow>().First(r => Convert.ToInt32(r["Sira"]) == i + 1);
                DataRow sik = siklar.Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToInt32(r["Sira"]) == i + 1
                    && Convert.ToInt32(r["CevapSiklariSirasi"]) == "ABCDE".IndexOf(cevaplar[i]) + 1);
                new SinavOgrenciSoruCevaplariBLL
                {
                    SinavOgrenciSoruCevapID = string.Empty, SinavOgrenciID = sinavOgrenciID, SinavSoruID = soru["SinavSoruID"].ToString(),
                    SinavKitapcikSoruCevapSiraID = sik == null ? string.Empty : sik["SinavKitapcikSoruCevapSiraID"].ToString(),
                    OgrenciYaniti = sik == null ? null : System.Text.Encoding.ASCII.GetBytes(cevaplar[i].ToString()), Sure = 60
                }.Save();
            }
        }

        public static DataTable Sorgu(string sql)
        {
            return new DAL().DALDatabase.ExecuteDataSet(CommandType.Text, sql).Tables[0];
        }

        /// <summary>
        /// A new exam in YeniSinav as SiteClient.YeniSinav makes it, with its questions written for
        /// it (the boxes "registered questions/topics" unticked).
        /// </summary>
        private static string YeniSinav(SiteClient site, string kod)
        {
            const string yeniSinav = "DesktopDefault.aspx?tabid=17&tabindex=1";
            string page = SiteClient.Read(site.Post(yeniSinav, site.Get(yeniSinav), new Dictionary<string, string>(), "__New"));
            page = SiteClient.Read(site.Post(yeniSinav, page, new Dictionary<string, string> { { "bDropDownList_SinavTuru", "136" } }, "bDropDownList_SinavTuru"));
            page = Regex.Replace(page, "(<input[^>]*BCheckBox_IsKayitli(Soru|Konu)\"[^>]*) checked=\"checked\"", "$1");
            page = SiteClient.Read(site.Post(yeniSinav, page, new Dictionary<string, string>
            {
                { "bDropDownList_SinavTuru", "136" }, { "bDropDownList_SinavSeviyesi", "5" },
                { "bDropDownList_SinavUygulamaSekli", "6" }, { "bDropDownListKitapcikSayisi", "2" },
                { "bTextBox_SinavKodu", kod }, { "bTextBox_SinavAciklamasi", "Puan sınavı " + kod },
                { "bDateTimePicker_SinavTarihi", "2012-03-15" }, { "radTimePicker_SinavSaati", "09:30" },
                { "dtpSinavBitisTarihi", "2012-03-15" }, { "tpSinavBitisSaati", "11:00" },
                { "bDropDownList_SoruNumaralandirmaBicimi", "1" }, { "bDropDownList_SinavSoruSecimTuru", "3" }
            }, "__Save"));
            Match yenile = Regex.Match(page, @"parent\.location\.href='Main\.aspx[^']*sid=([0-9a-f-]{36})'");
            Assert.True(yenile.Success, "the new exam was not saved");
            return yenile.Groups[1].Value;
        }
    }
}
