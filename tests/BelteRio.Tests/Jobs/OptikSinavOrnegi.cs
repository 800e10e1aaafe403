using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using BelteRio.SNV.Business.Entities;
using Xunit;

namespace BelteRio.Tests.Jobs
{
    /// <summary>
    /// An optical exam of the main institution's user kayit (615000, db/615_*.sql) made through the
    /// site as the optical-form jobs need it: a new exam (YeniSinav, applied on optical
    /// forms, its questions written for it), its booklets A and B with two blank Matematik questions (the booklet wizard), their
    /// answer key (SinavCevapAnahtari's list: booklet A C and A, booklet B with the questions the other
    /// way round, B and D; 5 points each), and the form IOTC (db/617_optikformlar.sql) attached as
    /// the exam's forms page saves it.
    /// </summary>
    internal static class OptikSinavOrnegi
    {
        public const string KurumKodu = "615000";
        public const string Kullanici = "kayit";

        /// <summary>
        /// A reader file's line in the form IOTC's layout: T.C. number (11), name (20), gender,
        /// booklet, student number (4), the two Matematik answers.
        /// </summary>
        public static string Satir(string tc, string adSoyad, string cinsiyet, string kitapcik, string ogrenciNo, string cevaplar)
        {
            return tc.PadRight(11) + adSoyad.PadRight(20) + cinsiyet.PadRight(1) + kitapcik.PadRight(1) + ogrenciNo.PadRight(4) + cevaplar.PadRight(2);
        }

        public static byte[] Dosya(params string[] satirlar)
        {
            return Encoding.GetEncoding("iso-8859-9").GetBytes(string.Join("\r\n", satirlar) + "\r\n");
        }

        /// <summary>Signs in as kayit and makes the exam with its booklets, key and form; returns its SinavID.</summary>
        public static string Sinav(SiteClient site, bool kitapcikli = true)
        {
            Assert.Equal(HttpStatusCode.OK, site.SignIn(KurumKodu, Kullanici, "admin123").StatusCode);
            string sinavID = site.YeniSinav("T" + Guid.NewGuid().ToString("N").Substring(0, 10), "3", false, "1");
            if (kitapcikli)
            {
                const string sihirbaz = "DesktopDefault.aspx?tabid=17&tabindex=17";
                string page = SiteClient.Read(site.Post(sihirbaz, site.Get(sihirbaz),
                    new Dictionary<string, string> { { "grdDersler", "0" }, { "txtSoruSayisi", "2" } }, "btnIleri"));
                site.Post(sihirbaz, page, new Dictionary<string, string> { { "grdSorular", "0,1" } }, "btnIleri");

                const string anahtar = "DesktopDefault.aspx?tabid=17&tabindex=9";
                page = site.Get(anahtar);
                string[] s = Regex.Matches(page, "name=\"([^\"]*)\\$SA\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
                Assert.Equal(2, s.Length);
                string kaydet = Regex.Match(page, "__doPostBack\\(&#39;([^&]*\\$bLinkButtonKaydet)&#39;").Groups[1].Value;
                site.Post(anahtar, page, new Dictionary<string, string>
                {
                    { s[0] + "$SA", "1" }, { s[0] + "$CA", "C" }, { s[0] + "$SB", "2" }, { s[0] + "$CB", "D" }, { s[0] + "$txtPuan", "5" },
                    { s[1] + "$SA", "2" }, { s[1] + "$CA", "A" }, { s[1] + "$SB", "1" }, { s[1] + "$CB", "B" }, { s[1] + "$txtPuan", "5" },
                    { "__EVENTTARGET", kaydet }
                });
            }
            SinavOptikFormlariBLL form = new SinavOptikFormlariBLL { SinavOptikFormID = Guid.NewGuid().ToString(), SinavID = sinavID, OptikFormID = 61700 };
            form.SinavOptikFormDetaylari = OptikFormDetaylariBLL.FindByOptikFormIDUseListForSinavOptikFormu(form);
            SinavOptikFormlariBLL.Save(new List<SinavOptikFormlariBLL> { form }, sinavID);
            return sinavID;
        }
    }
}
