using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Data;
using BelteRio.SB.Enumeration;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// Question entry (Menu_YeniSoruGirisi, DesktopModules/SoruGirisi.ascx) through the running
    /// site, as the seeded teacher in its own bank on a topic of its curriculum (db/612_soru.sql):
    /// New, the text and four choices, the correct choice and the difficulty, Save; edit, send for
    /// approval, delete.
    /// </summary>
    public class SoruGirisiTests
    {
        private const string Dugum = SoruGirisi.DogalSayilar;

        private readonly SiteClient site = new SiteClient();

        [Fact]
        public void IkiSoru_CevaplariVeZorluguylaKaydedilirDuzenlenirOnayaGonderilirSilinir()
        {
            string birinci = "Birinci " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ikinci = "İkinci " + Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> sorular = new List<string>();
            try
            {
                string sayfa = SoruGirisi.Ac(site, Dugum);
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, birinci, "2", "80");
                sorular.Add(SoruGirisi.SoruID(Dugum, birinci));
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, ikinci, "4", "20");
                sorular.Add(SoruGirisi.SoruID(Dugum, ikinci));

                // Each is saved with its choices, its correct choice and difficulty, and its life
                // cycle begins; the page shows the last one with its computer number.
                SorularBLL soru = new SorularBLL();
                soru.GetByID(sorular[0]);
                Assert.Equal(80m, SoruGirisi.Zorluk(sorular[0]));
                Assert.Equal(20m, SoruGirisi.Zorluk(sorular[1]));
                Assert.Equal(2, SoruGirisi.DogruSira(sorular[0]));
                Assert.Equal(4, SoruGirisi.DogruSira(sorular[1]));
                Assert.Equal(new[] { "A" + birinci, "B" + birinci, "C" + birinci, "D" + birinci },
                    new SoruCevaplariBLL().find(sorular[0]).Tables[0].Rows.Cast<DataRow>().Select(r => Encoding.UTF8.GetString((byte[])r["CevapIcerik"])));
                soru.GetByID(sorular[1]);
                Assert.Matches("bLabelBilgisayarNo\"[^>]*>" + soru.BilgisayarNo + "<", sayfa);
                Assert.Equal(new[] { 1 }, SoruGirisi.Asamalar(sorular[0]));

                // The first, chosen again, is edited: its new text is saved as a change.
                sayfa = SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "soruSelector$Soru" + SoruGirisi.Sira(Dugum, sorular[0])));
                Assert.Contains(System.Net.WebUtility.HtmlEncode(SoruGirisi.Html(birinci)), sayfa);
                sayfa = SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>
                {
                    { "BViever_SoruMetni", SoruGirisi.Html(birinci + " düzeltildi") }
                }, "abSoruGirisi$__Save"));
                Assert.Contains(birinci + " düzeltildi", SoruGirisi.Metin(sorular[0]));
                Assert.Equal(new[] { 1, 2 }, SoruGirisi.Asamalar(sorular[0]));

                // Sent for approval: it waits for approval, and its life cycle says so.
                sayfa = SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "abCustom$__Onay"));
                soru.GetByID(sorular[0]);
                Assert.Equal(SoruDurumlari.OnayBekliyor, soru.SoruDurumu);
                Assert.Equal(new[] { 1, 2, 6 }, SoruGirisi.Asamalar(sorular[0]));

                // The second, chosen and deleted, is gone.
                sayfa = SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "soruSelector$Soru" + SoruGirisi.Sira(Dugum, sorular[1])));
                SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "abSoruGirisi$__Delete"));
                Assert.Null(new SorularDAL().GetByID(sorular[1]));
            }
            finally
            {
                SoruGirisi.Sil(sorular);
            }
        }

        [Fact]
        public void KullanilanTasnifNosuylaYeniSoru_KaydedilmezMesajGosterilir()
        {
            string birinci = "Tasnif " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string ikinci = "Tasnif " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string unite = (new Random().Next(1, 99)).ToString();
            List<string> sorular = new List<string>();
            try
            {
                string sayfa = SoruGirisi.Ac(site, Dugum);
                Dictionary<string, string> tasnif = new Dictionary<string, string>
                {
                    { "kullanimYeriDdl", "1" }, { "uniteDdl", unite }, { "testDdl", "7" }, { "soruNoDdl", "123" }
                };
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, birinci, "1", "60", tasnif);
                sorular.Add(SoruGirisi.SoruID(Dugum, birinci));
                // The first is approved into the school's bank (as the approval moves it), whose
                // classification numbers the entry keeps unique.
                DbTransaction tx = ((BelteRio.GNL.Data.DAL)SorularBLL.DAL).GetTransaction();
                using (DbConnection baglanti = tx.Connection)
                {
                    new SorularBLL().OkulSoruBankasinaAktar(SoruGirisi.OkulBankasi, sorular[0], SoruDurumlari.Onaylandi, true, tx);
                    tx.Commit();
                }

                // A second question with that classification number: the validator's message,
                // and nothing saved.
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, ikinci, "1", "60", tasnif);
                Assert.Contains("alert('AktarimAktifKonuSecimi_TasnifNoMessage');", sayfa);
                Assert.Null(SoruGirisi.SoruIDYoksaNull(Dugum, ikinci));
            }
            finally
            {
                SoruGirisi.Sil(sorular);
            }
        }

        [Fact]
        public void BuyukNoktaliIliSoru_SecilipYenidenKaydedilinceMetniKorunur()
        {
            string metin = "İlçe " + Guid.NewGuid().ToString("N").Substring(0, 8);
            List<string> sorular = new List<string>();
            try
            {
                string sayfa = SoruGirisi.Ac(site, Dugum);
                sayfa = SoruGirisi.Kaydet(site, Dugum, sayfa, metin, "1", "60");
                sorular.Add(SoruGirisi.SoruID(Dugum, metin));

                // Chosen again and saved as the editor shows it: the capital dotted I stays an I.
                sayfa = SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "soruSelector$Soru" + SoruGirisi.Sira(Dugum, sorular[0])));
                SiteClient.Read(site.Post(SoruGirisi.Modul(Dugum), sayfa, new Dictionary<string, string>(), "abSoruGirisi$__Save"));
                Assert.Contains(metin, System.Net.WebUtility.HtmlDecode(SoruGirisi.Metin(sorular[0])));
            }
            finally
            {
                SoruGirisi.Sil(sorular);
            }
        }
    }

    /// <summary>
    /// The question entry as the teacher uses it, for the question-bank jobs' tests: signs in as
    /// `ogretmen`, chooses the teacher's own bank, opens the entry on a topic, enters a question.
    /// </summary>
    internal static class SoruGirisi
    {
        public const string OgretmenBankasi = "6b1d2f3a-6126-4c5e-8a9b-000000000001";
        public const string OkulBankasi = "6b1d2f3a-0034-4c5e-8a9b-000000000001";
        public const string DogalSayilar = "6b1d2f3a-6123-4c5e-8a9b-000000000011";
        public const string Kesirler = "6b1d2f3a-6123-4c5e-8a9b-000000000012";
        public const string OndalikGosterim = "6b1d2f3a-6123-4c5e-8a9b-000000000013";
        public const string Yuzdeler = "6b1d2f3a-6123-4c5e-8a9b-000000000014";
        public const string Oran = "6b1d2f3a-6123-4c5e-8a9b-000000000015";
        public const string GeometrikCisimler = "6b1d2f3a-6123-4c5e-8a9b-000000000016";

        public static string Modul(string dugumID)
        {
            return "DesktopDefault.aspx?tabid=13&tabindex=1&DugumID=" + dugumID;
        }

        /// <summary>Signs in as the teacher, picks its own bank on the main page, opens the entry.</summary>
        public static string Ac(SiteClient site, string dugumID)
        {
            site.SignIn(SiteClient.KurumKodu, "ogretmen", "ogretmen123");
            site.Get("Main.aspx?OkulSoruBankaID=" + OgretmenBankasi);
            return site.Get(Modul(dugumID));
        }

        public static string Html(string metin)
        {
            return "<p>" + metin + "</p>";
        }

        /// <summary>New, then Save with the text, the choices A..D + text, the correct choice and the difficulty.</summary>
        public static string Kaydet(SiteClient site, string dugumID, string sayfa, string metin, string dogruCevap, string zorluk,
            IDictionary<string, string> diger = null)
        {
            sayfa = SiteClient.Read(site.Post(Modul(dugumID), sayfa, new Dictionary<string, string>(), "abSoruGirisi$__New"));
            Dictionary<string, string> alanlar = new Dictionary<string, string>
            {
                { "BViever_SoruMetni", Html(metin) }, { "BViever_CevapAltAlta1", "A" + metin }, { "BViever_CevapAltAlta2", "B" + metin },
                { "BViever_CevapAltAlta3", "C" + metin }, { "BViever_CevapAltAlta4", "D" + metin },
                { "BDropDownList_SoruDogruCevaplari", dogruCevap }, { "BDropDownList_ZorlukDereceleri", zorluk }
            };
            foreach (KeyValuePair<string, string> alan in diger ?? new Dictionary<string, string>())
                alanlar[alan.Key] = alan.Value;
            return SiteClient.Read(site.Post(Modul(dugumID), sayfa, alanlar, "abSoruGirisi$__Save"));
        }

        public static string SoruIDYoksaNull(string dugumID, string metin)
        {
            return new SorularBLL().FindDugumSorulariByDugumID(dugumID, OgretmenBankasi).Tables[0].Rows.Cast<DataRow>()
                .Select(r => r["SoruID"].ToString()).FirstOrDefault(id => Metin(id).Contains(metin));
        }

        public static string SoruID(string dugumID, string metin)
        {
            string soruID = SoruIDYoksaNull(dugumID, metin);
            Assert.True(soruID != null, "no question holds " + metin);
            return soruID;
        }

        /// <summary>The question's place (1, 2...) among its topic's questions, as the selector numbers them.</summary>
        public static int Sira(string dugumID, string soruID)
        {
            return new SorularBLL().FindDugumSorulariByDugumID(dugumID, OgretmenBankasi).Tables[0].Rows.Cast<DataRow>()
                .Select(r => r["SoruID"].ToString()).ToList().IndexOf(soruID) + 1;
        }

        public static string Metin(string soruID)
        {
            SoruIcerikleriBLL icerik = new SoruIcerikleriBLL();
            icerik.get(soruID);
            return icerik.SoruIcerik == null ? "" : Encoding.UTF8.GetString(icerik.SoruIcerik);
        }

        public static decimal Zorluk(string soruID)
        {
            return (decimal)new SorularDAL().GetByID(soruID)["ZorlukDerecesi"];
        }

        /// <summary>The place (Sira) of the question's correct choice.</summary>
        public static int DogruSira(string soruID)
        {
            SoruIcerikleriBLL icerik = new SoruIcerikleriBLL();
            icerik.get(soruID);
            return new SoruCevaplariBLL().find(soruID).Tables[0].Rows.Cast<DataRow>()
                .Where(r => r["SoruCevaplariID"].ToString() == icerik.SoruCevaplariID).Select(r => Convert.ToInt32(r["Sira"])).Single();
        }

        /// <summary>The question's life-cycle stages in order.</summary>
        public static int[] Asamalar(string soruID)
        {
            return SoruYasamDongusuBLL.Find(soruID).Tables[0].Rows.Cast<DataRow>()
                .Select(r => Convert.ToInt32(r["SoruYasamDongusuDurumID"])).ToArray();
        }

        /// <summary>The window the entry opens (RadShowWindow's address).</summary>
        public static string Pencere(string sayfa)
        {
            Match m = Regex.Match(sayfa, "RadShowWindow\\('([^']+)'");
            Assert.True(m.Success, "the page opens no window");
            return Regex.Unescape(m.Groups[1].Value).Replace("\\u0026", "&").TrimStart('~', '/');
        }

        public static void Sil(IEnumerable<string> sorular)
        {
            foreach (string soruID in sorular)
                new SorularBLL().DeleteSoru(soruID);
        }
    }
}
