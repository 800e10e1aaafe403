/*
 * Checks exam rules that need no database. The difficulty and discrimination tests walk each band
 * from lowest to highest. They check that each band's minimum is the previous band's maximum plus
 * 0.0001, that both bounds look up to their own band, and that the last maximum is 100. The XML
 * tests parse the converters' output and read the attributes the procedures take. The tests with
 * decimals run under tr-TR, so a culture-dependent number format would show up as a comma.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using BelteRio.OD.Business;
using BelteRio.OD.Business.Entities;
using BelteRio.SB.Business;
using BelteRio.SB.Business.Entities;
using BelteRio.SB.Enumeration;
using BelteRio.SNV.Business;
using BelteRio.SNV.Business.Entities;
using BelteRio.SNV.Enumeration;
using Xunit;

namespace BelteRio.Tests.Rules
{
    /// <summary>
    /// Exam rules: the difficulty and discrimination bands (015) that label questions and build the
    /// question-selection filter, and the XML that saves booklet order (013), coefficients (011)
    /// and student answers (016).
    /// </summary>
    public class SinavRulesTests
    {
        /// <summary>Runs the body under the server's Turkish culture (decimal comma).</summary>
        private static void TurkceKulturle(Action govde)
        {
            // The current culture is kept so that finally can put it back even when the body
            // throws. CurrentCulture belongs to the thread, so only this thread's formatting
            // changes.
            CultureInfo eski = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("tr-TR");
            try { govde(); }
            finally { Thread.CurrentThread.CurrentCulture = eski; }
        }

        private static XElement[] Dugumler(string xml)
        {
            // Returns the root's direct children in document order, whatever their element name.
            // The callers index the result by position.
            return XDocument.Parse(xml).Root.Elements().ToArray();
        }

        [Fact]
        public void ZorlukDerecesi_PuanBandiVeBandSinirlariUyusur()
        {
            // Scores 20 and 21 lie on either side of the CokZor/Zor boundary. 60 falls in Orta and
            // 81 in CokKolay.
            Assert.Equal(ZorlukDereceleri.CokZor, ZorlukDerecesiConverter.GetZorlukDerecesi(20));
            Assert.Equal(ZorlukDereceleri.Zor, ZorlukDerecesiConverter.GetZorlukDerecesi(21));
            Assert.Equal(ZorlukDereceleri.Orta, ZorlukDerecesiConverter.GetZorlukDerecesi(60));
            Assert.Equal(ZorlukDereceleri.CokKolay, ZorlukDerecesiConverter.GetZorlukDerecesi(81));
            // The selection filter asks "BETWEEN GetMinimum AND GetMaximum" of each ticked band:
            // the bounds must give back the band and meet without a gap.
            decimal oncekiUst = -0.0001M;
            // Starting from -0.0001 makes the first band's expected minimum exactly 0. For
            // example, if CokZor's maximum is 20, then Zor's minimum must be 20.0001.
            foreach (ZorlukDereceleri z in new[] { ZorlukDereceleri.CokZor, ZorlukDereceleri.Zor,
                ZorlukDereceleri.Orta, ZorlukDereceleri.Kolay, ZorlukDereceleri.CokKolay })
            {
                Assert.Equal(oncekiUst + 0.0001M, ZorlukDerecesiConverter.GetMinimum(z));
                oncekiUst = ZorlukDerecesiConverter.GetMaximum(z);
                // This lookup takes an int, so the decimal upper bound is truncated before the
                // check.
                Assert.Equal(z, ZorlukDerecesiConverter.GetZorlukDerecesi((int)oncekiUst));
                // Ceiling turns a minimum such as 20.0001 into 21, the first whole score inside
                // the band. The band's minimum of 0 stays 0.
                Assert.Equal(z, ZorlukDerecesiConverter.GetZorlukDerecesi((int)Math.Ceiling(ZorlukDerecesiConverter.GetMinimum(z))));
            }
            // The last band has to end at 100, so the five bands cover 0 to 100 with no gap.
            Assert.Equal(100M, oncekiUst);
        }

        [Fact]
        public void AyirtEtmeGuclugu_PuanBandiVeBandSinirlariUyusur()
        {
            // 40 is still Kotu while 40.0001 is already Orta. This decimal lookup keeps the 0.0001
            // step between bands exactly.
            Assert.Equal(AyirtEtmeGuclugu.Kotu, AyirtEtmeGucluguConverter.GetAyirtEtmeGuclugu(40M));
            Assert.Equal(AyirtEtmeGuclugu.Orta, AyirtEtmeGucluguConverter.GetAyirtEtmeGuclugu(40.0001M));
            decimal oncekiUst = -0.0001M;
            foreach (AyirtEtmeGuclugu a in new[] { AyirtEtmeGuclugu.CokKotu, AyirtEtmeGuclugu.Kotu,
                AyirtEtmeGuclugu.Orta, AyirtEtmeGuclugu.Iyi, AyirtEtmeGuclugu.CokIyi })
            {
                Assert.Equal(oncekiUst + 0.0001M, AyirtEtmeGucluguConverter.GetMinimum(a));
                // Unlike difficulty, both bounds are looked up as decimals, without rounding.
                Assert.Equal(a, AyirtEtmeGucluguConverter.GetAyirtEtmeGuclugu(AyirtEtmeGucluguConverter.GetMinimum(a)));
                oncekiUst = AyirtEtmeGucluguConverter.GetMaximum(a);
                Assert.Equal(a, AyirtEtmeGucluguConverter.GetAyirtEtmeGuclugu(oncekiUst));
            }
            // As with difficulty, the last band closes at 100.
            Assert.Equal(100M, oncekiUst);
        }

        [Fact]
        public void KitapcikSorulari_SiraIstenirseListeSirasiylaBirdenVerilir()
        {
            // The ids are not in sorted order. This shows that the numbering follows list position
            // and not the id.
            var sorular = new List<KitapcikSorulariBLL>
            {
                new KitapcikSorulariBLL { KitapcikSorulariID = "k3" },
                new KitapcikSorulariBLL { KitapcikSorulariID = "k1" },
                new KitapcikSorulariBLL { KitapcikSorulariID = "k2" },
            };

            // Reordering (UpdateSoruSiralariXml) gets 1, 2, 3 in list order ...
            XElement[] sirali = Dugumler(SB_XMLConverter.MakeXmlForKitapcikSorulariKayit(sorular, true));
            // k3 is first in the list and gets Sira 1, even though k1 sorts first.
            Assert.Equal(new[] { "k3:1", "k1:2", "k2:3" },
                sirali.Select(d => (string)d.Attribute("KitapcikSorulariID") + ":" + (string)d.Attribute("Sira")).ToArray());
            // ... deleting (DeleteXml) gets the ids alone.
            XElement[] silinecek = Dugumler(SB_XMLConverter.MakeXmlForKitapcikSorulariKayit(sorular, false));
            // With false, the Sira attribute is left out entirely, yet every item still gets its
            // own node.
            Assert.All(silinecek, d => Assert.Null(d.Attribute("Sira")));
            Assert.Equal(3, silinecek.Length);
        }

        [Fact]
        public void Katsayilar_OndalikNoktayla_PuanTipiSayiyla()
        {
            TurkceKulturle(() =>
            {
                // Under tr-TR, 1.25 would format as 1,25 by the current culture. The assertion
                // expects 1.25, so the converter's output uses a dot whatever the culture.
                var katsayi = new SinavBolumKategoriCarpimKatsayilariBLL.WillBeSavedKatsayilar
                {
                    BolumKategoriID = 4, SinavKategoriID = "s1",
                    PuanTipID = BelteRio.OD.Enumeration.PuanTipleri.YGSPuani, Katsayi = 1.25M
                };
                XElement d = Dugumler(OD_XMLConverter.MakeXmlForKatsayilar(
                    new List<SinavBolumKategoriCarpimKatsayilariBLL.WillBeSavedKatsayilar> { katsayi }))[0];

                Assert.Equal("1.25", (string)d.Attribute("Katsayi"));
                // The enum is written as its number, not its name.
                Assert.Equal("2", (string)d.Attribute("PuanTipID"));
                Assert.Equal("4", (string)d.Attribute("BolumKategoriID"));
            });
        }

        [Fact]
        public void OgrenciSoruCevaplari_UygulamaSeklineGoreDogrulukYazilir()
        {
            // Both answers are formatted under tr-TR, so AldigiPuan 2.5 shows whether a dot is
            // written.
            TurkceKulturle(() =>
            {
                // An unanswered question that is still marked (e.g. a graded long answer).
                var cevapsiz = new SinavOgrenciSoruCevaplariBLL
                {
                    SinavOgrenciSoruCevapID = "c1", SinavOgrenciID = "o1", SinavSoruID = "s1",
                    SinavKitapcikSoruCevapSiraID = string.Empty, IsDogru = true, AldigiPuan = 2.5M
                };
                // This answer has a chosen option, k9, and is marked wrong with no points.
                var cevapli = new SinavOgrenciSoruCevaplariBLL
                {
                    SinavOgrenciSoruCevapID = "c2", SinavOgrenciID = "o1", SinavSoruID = "s2",
                    SinavKitapcikSoruCevapSiraID = "k9", IsDogru = false, AldigiPuan = 0M
                };
                var liste = new List<SinavOgrenciSoruCevaplariBLL> { cevapsiz, cevapli };

                // Online long answers: correctness is kept even with no chosen option.
                XElement[] online = Dugumler(SNV_XMLConverter.MakeXmlForSinavOgrenciSoruCevaplari(liste, SinavUygulamaSekilleri.OnlineUzun));
                // The empty option id is not written as an empty attribute. The attribute is left
                // out.
                Assert.Null(online[0].Attribute("SinavKitapcikSoruCevapSiraID"));
                // Booleans are written as True and False, and 2.5 keeps its dot under tr-TR.
                Assert.Equal("True", (string)online[0].Attribute("isDogru"));
                Assert.Equal("2.5", (string)online[0].Attribute("AldigiPuan"));

                // Other modes: correctness only goes with a chosen option.
                XElement[] yazili = Dugumler(SNV_XMLConverter.MakeXmlForSinavOgrenciSoruCevaplari(liste, SinavUygulamaSekilleri.YaziliMulakat));
                Assert.Null(yazili[0].Attribute("SinavKitapcikSoruCevapSiraID"));
                // With no chosen option, isDogru is dropped in this mode even though IsDogru is
                // true.
                Assert.Null(yazili[0].Attribute("isDogru"));
                Assert.Equal("k9", (string)yazili[1].Attribute("SinavKitapcikSoruCevapSiraID"));
                // An answer with an option keeps both the option id and its correctness.
                Assert.Equal("False", (string)yazili[1].Attribute("isDogru"));
            });
        }
    }
}
