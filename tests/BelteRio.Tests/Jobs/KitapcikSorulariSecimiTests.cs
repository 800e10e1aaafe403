using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using BelteRio.SB.Business.Entities;
using DocumentFormat.OpenXml.Packaging;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Building a question booklet from chosen topics (Menu_KitapcikKonulariSecimi,
    /// DesktopModules/SB/KitapcikKonulariSecimi.ascx, then KitapcikSorulariSecimi.ascx) through the
    /// running site, as the seeded teacher with two questions of its own on a topic: the topic
    /// ticked, its questions counted by difficulty, one of each drawn into a new booklet that opens
    /// for review (KitapcikSorulariKayit).
    /// </summary>
    public class KitapcikSorulariSecimiTests
    {
        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void KonununIkiSorusu_KitapcigaCekilir_KullanilmamisSoruKalmayincaMesajVerilir()
        {
            string birinci = "Kitapçık " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ikinci = "Kitapçık " + Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> sorular = new List<string>();
            try
            {
                sorular = Kitapcik.SorulariGir(site, birinci, ikinci);

                // The topic ticked: its questions are counted in their difficulty columns.
                string secim = Kitapcik.KonuyuSec(site);
                Assert.Contains("Ondalık Gösterim", secim);
                Assert.Equal(new[] { "1", "0", "1", "0", "0" }, Kitapcik.Sayilar(secim));

                // One of each drawn: the new booklet holds both and opens for review.
                string kayit = Kitapcik.Olustur(site, secim);
                string kitapcikID = Kitapcik.KitapcikID(kayit);
                Assert.Equal(sorular.OrderBy(s => s), Kitapcik.Sorulari(kitapcikID).OrderBy(s => s));
                SoruKitapciklariBLL kitapcik = new SoruKitapciklariBLL();
                kitapcik.GetByID(kitapcikID);
                Assert.False(kitapcik.isHazir);
                foreach (string soruID in sorular)
                    Assert.Contains(soruID, kayit);

                // Again with the questions used in a booklet left out: none is left, the page says
                // so and no booklet is made.
                int kitapcikSayisi = Kitapcik.KitapcikSayisi();
                string sonuc = SiteClient.Read(site.Post(Kitapcik.Secim, Kitapcik.KonuyuSec(site),
                    new Dictionary<string, string>(Kitapcik.HepsiniSec(secim)) { { "bCheckBox_KullanilanSorularGelmesin", "on" } },
                    "actionBarKitapcikSorulariSecimi$__Confirm"));
                Assert.Contains("KitapcikSorulariSecimi_UygunSoruBulunamadi", sonuc);
                Assert.Equal(kitapcikSayisi, Kitapcik.KitapcikSayisi());
            }
            finally
            {
                Kitapcik.Sil(sorular);
            }
        }

        [Fact]
        public void SinavdaKullanilanSorularGelmesin_CekilisteDeUygulanir()
        {
            string birinci = "Kitapçık " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ikinci = "Kitapçık " + Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> sorular = new List<string>();
            string sinavSoruID = Guid.NewGuid().ToString();
            try
            {
                sorular = Kitapcik.SorulariGir(site, birinci, ikinci);
                string secim = Kitapcik.KonuyuSec(site);

                // The second question is put in an exam; with the exam-used questions left out,
                // the draw takes only the first.
                Sql("INSERT INTO SNV_SinavSorulari (SinavSoruID, SinavID, SoruID) VALUES (@p0, @p1, @p2)", sinavSoruID, Guid.NewGuid().ToString(), sorular[1]);
                string kayit = SiteClient.Read(site.Post(Kitapcik.Secim, secim,
                    new Dictionary<string, string>(Kitapcik.HepsiniSec(secim)) { { "bCheckBox_SinavdaKullanilanSorularGelmesin", "on" } },
                    "actionBarKitapcikSorulariSecimi$__Confirm"));
                Assert.Equal(new[] { sorular[0] }, Kitapcik.Sorulari(Kitapcik.KitapcikID(kayit)));
            }
            finally
            {
                Sql("DELETE FROM SNV_SinavSorulari WHERE SinavSoruID = @p0", sinavSoruID);
                Kitapcik.Sil(sorular);
            }
        }

        private static void Sql(string sorgu, params string[] degerler)
        {
            DbCommand komut = SorularBLL.DAL.DALDatabase.GetSqlStringCommand(sorgu);
            for (int i = 0; i < degerler.Length; i++)
                SorularBLL.DAL.DALDatabase.AddInParameter(komut, "p" + i, DbType.String, degerler[i]);
            SorularBLL.DAL.DALDatabase.ExecuteNonQuery(komut);
        }
    }

    /// <summary>
    /// The booklet builder as the teacher uses it, for the booklet jobs' tests: two questions on the
    /// topic "Ondalık Gösterim" (one very easy, one middling), the topic ticked, one of each drawn.
    /// </summary>
    internal static class Kitapcik
    {
        public const string Dugum = SoruGirisi.OndalikGosterim;
        public const string Konular = "DesktopDefault.aspx?tabid=6&tabindex=9";
        public const string Secim = "DesktopDefault.aspx?tabid=6&tabIndex=10";
        public const string Kayit = "DesktopDefault.aspx?tabid=6&tabIndex=11";

        /// <summary>Enters the two questions as the teacher; returns their SoruIDs.</summary>
        public static List<string> SorulariGir(SiteClient site, string birinci, string ikinci)
        {
            List<string> sorular = new List<string>();
            string giris = SoruGirisi.Ac(site, Dugum);
            giris = SoruGirisi.Kaydet(site, Dugum, giris, birinci, "1", "100");
            sorular.Add(SoruGirisi.SoruID(Dugum, birinci));
            giris = SoruGirisi.Kaydet(site, Dugum, giris, ikinci, "3", "60");
            sorular.Add(SoruGirisi.SoruID(Dugum, ikinci));
            return sorular;
        }

        /// <summary>Step 1: the course's topics shown, the topic ticked and added; returns step 2.</summary>
        public static string KonuyuSec(SiteClient site)
        {
            string konular = site.Get(Konular);
            string agac = SiteClient.Read(site.Post(Konular, konular, new Dictionary<string, string>(), "btnOkulDersGoster"));
            Match kutu = Regex.Match(agac, "<input type=\"checkbox\" name=\"([^\"]*\\$cb)\" value=\"([^\"]*)\"[^>]*data-value=\"" + Dugum + "\"");
            Assert.True(kutu.Success, "the topic is not in the tree");
            return SiteClient.Read(site.Post(Konular, agac, new Dictionary<string, string> { { kutu.Groups[1].Value, kutu.Groups[2].Value } },
                "actionBarKitapcikKonulariSecimi$__stnd_Ekle"));
        }

        /// <summary>The counts of the topic's row, columns 20 to 100.</summary>
        public static string[] Sayilar(string secim)
        {
            Match satir = Regex.Match(secim, "<tr[^>]*>(?:(?!</tr>).)*Ondalık Gösterim(?:(?!</tr>).)*</tr>", RegexOptions.Singleline);
            Assert.True(satir.Success, "the topic has no row");
            return Regex.Matches(satir.Value, "<select[^>]*>(.*?)</select>|<td[^>]*>\\s*<span[^>]*>([0-9]*)</span>", RegexOptions.Singleline).Cast<Match>()
                .Select(m => m.Groups[1].Success ? Regex.Matches(m.Groups[1].Value, "value=\"([0-9]+)\"").Cast<Match>().Last().Groups[1].Value : "0").ToArray();
        }

        /// <summary>Every count list of step 2 at its highest.</summary>
        public static Dictionary<string, string> HepsiniSec(string secim)
        {
            return Regex.Matches(secim, "<select name=\"([^\"]*)\"[^>]*\\sC=\"1\"[^>]*>(.*?)</select>", RegexOptions.Singleline).Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => Regex.Matches(m.Groups[2].Value, "value=\"([0-9]+)\"").Cast<Match>().Last().Groups[1].Value);
        }

        /// <summary>Step 2: every question drawn; returns the new booklet's page.</summary>
        public static string Olustur(SiteClient site, string secim)
        {
            return SiteClient.Read(site.Post(Secim, secim, HepsiniSec(secim), "actionBarKitapcikSorulariSecimi$__Confirm"));
        }

        public static string KitapcikID(string kayit)
        {
            Match id = Regex.Match(kayit, "SoruKitapcikID=([0-9a-f-]{36})");
            Assert.True(id.Success, "no booklet page");
            return id.Groups[1].Value;
        }

        /// <summary>The booklet's questions in order.</summary>
        public static List<string> Sorulari(string kitapcikID)
        {
            return new KitapcikSorulariBLL().FindBySoruKitapcikID(kitapcikID).Tables[0].Rows.Cast<DataRow>()
                .Select(r => r["SoruID"].ToString()).ToList();
        }

        /// <summary>The file a response sends as an attachment named *.uzanti.</summary>
        public static byte[] Dosya(HttpResponseMessage yanit, string uzanti)
        {
            Assert.EndsWith("." + uzanti, yanit.Content.Headers.ContentDisposition?.FileName ?? SiteClient.Read(yanit));
            return yanit.Content.ReadAsByteArrayAsync().Result;
        }

        /// <summary>The text of a .docx (headers, body and the HTML it takes in).</summary>
        public static string Word(byte[] dosya)
        {
            using (WordprocessingDocument belge = WordprocessingDocument.Open(new MemoryStream(dosya), false))
            {
                StringBuilder metin = new StringBuilder(belge.MainDocumentPart.Document.Body.InnerText);
                foreach (HeaderPart baslik in belge.MainDocumentPart.HeaderParts)
                    metin.Append(baslik.Header.InnerText);
                foreach (AlternativeFormatImportPart parca in belge.MainDocumentPart.AlternativeFormatImportParts)
                    using (StreamReader okuyucu = new StreamReader(parca.GetStream()))
                        metin.Append(System.Net.WebUtility.HtmlDecode(okuyucu.ReadToEnd()));
                return metin.ToString();
            }
        }

        public static int KitapcikSayisi()
        {
            return SoruKitapciklariBLL.Find_OgretmenSoruKitapciklari(OgretmenUserID).Tables[0].Rows.Count;
        }

        public const string OgretmenUserID = "c3300000-0002-4c5e-8a9b-000000000001";

        /// <summary>The booklets that hold the questions, then the questions.</summary>
        public static void Sil(IEnumerable<string> sorular)
        {
            foreach (string soruID in sorular)
                foreach (DataRow r in new KitapcikSorulariBLL().FindBySoruID(soruID).Tables[0].Rows)
                    SoruKitapciklariBLL.Delete(r["SoruKitapcikID"].ToString());
            SoruGirisi.Sil(sorular);
        }
    }
}
