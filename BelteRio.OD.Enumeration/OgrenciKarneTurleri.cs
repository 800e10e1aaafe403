/*
 * Lists the report card kinds a student can be given, each tagged with a Category naming its exam
 * family and a Description key built from the type and member name. Code that reads these
 * attributes by reflection can narrow a list to one family. The numbers do not follow the
 * families, so a family cannot be picked by a number range; for example the STS family is 3, 4, 5,
 * 16, 24, 25, 33 and 38.
 */
using System.ComponentModel;

namespace BelteRio.OD.Enumeration
{
    /// <summary>
    /// Kind of a student report card. Category is the exam family (SBS, YGS, LYS, STS or
    /// YAZILI) whose report cards a list offers.
    /// </summary>
    public enum OgrenciKarneTurleri
    {
        [Category("YAZILI"), Description("OgrenciKarneTurleri_YAZILI")]
        YAZILI = 1,
        /// <summary>
        /// Yazili is an alias of YAZILI with the same number and attributes, so a list built from
        /// the enum's fields shows both with one Description unless duplicates are removed.
        /// </summary>
        [Category("YAZILI"), Description("OgrenciKarneTurleri_YAZILI")]
        Yazili = YAZILI,
        [Category("YAZILI"), Description("OgrenciKarneTurleri_YAZILI_KONU_ANALIZSIZ")]
        YAZILI_KONU_ANALIZSIZ = 2,
        [Category("STS"), Description("OgrenciKarneTurleri_STS")]
        STS = 3,
        [Category("STS"), Description("OgrenciKarneTurleri_STS")]
        Sts = STS,
        [Category("STS"), Description("OgrenciKarneTurleri_STS_KONU_ANALIZSIZ")]
        STS_KONU_ANALIZSIZ = 4,
        [Category("STS"), Description("OgrenciKarneTurleri_STS_SIFIRLARLA")]
        STS_SIFIRLARLA = 5,
        [Category("SBS"), Description("OgrenciKarneTurleri_SBS")]
        SBS = 6,
        [Category("SBS"), Description("OgrenciKarneTurleri_SBS")]
        Sbs = SBS,
        [Category("SBS"), Description("OgrenciKarneTurleri_SBS_KONU_ANALIZSIZ")]
        SBS_KONU_ANALIZSIZ = 7,
        [Category("SBS"), Description("OgrenciKarneTurleri_SBS_HAFTALIK")]
        SBS_HAFTALIK = 8,
        [Category("SBS"), Description("OgrenciKarneTurleri_SBS_AYLIK")]
        SBS_AYLIK = 9,
        [Category("YGS"), Description("OgrenciKarneTurleri_YGS_AYLIK")]
        YGS_AYLIK = 10,
        [Category("YGS"), Description("OgrenciKarneTurleri_YGS_HAFTALIK")]
        YGS_HAFTALIK = 11,
        [Category("YGS"), Description("OgrenciKarneTurleri_YGS_HAFTALIK_KONU_ANALIZSIZ")]
        YGS_HAFTALIK_KONU_ANALIZSIZ = 12,
        [Category("LYS"), Description("OgrenciKarneTurleri_LYS_SAYISAL")]
        LYS_SAYISAL = 13,
        [Category("LYS"), Description("OgrenciKarneTurleri_LYS_ESIT_AGIRLIK")]
        LYS_ESIT_AGIRLIK = 14,
        [Category("LYS"), Description("OgrenciKarneTurleri_LYS_SAYISAL_KONU_ANALIZSIZ")]
        LYS_SAYISAL_KONU_ANALIZSIZ = 15,
        /// <summary>
        /// STS_KONU_TEK_KOLON is in the STS family although its number 16 falls between LYS
        /// members; from here on, each family's members take the next free numbers, mixed together.
        /// </summary>
        [Category("STS"), Description("OgrenciKarneTurleri_STS_KONU_TEK_KOLON")]
        STS_KONU_TEK_KOLON = 16,
        [Category("YGS"), Description("OgrenciKarneTurleri_YGS_AYLIK_PUAN")]
        YGS_AYLIK_PUAN = 17,
        [Category("LYS"), Description("OgrenciKarneTurleri_LYS_AYLIK_PUAN")]
        LYS_AYLIK_PUAN = 18,
        [Category("LYS"), Description("OgrenciKarneTurleri_LYS_AYLIK_DERS")]
        LYS_AYLIK_DERS = 19,
        [Category("SBS"), Description("OgrenciKarneTurleri_SBS_AYLIK_PUAN")]
        SBS_AYLIK_PUAN = 20,
        [Category("YGS"), Description("OgrenciKarneTurleri_Ygs")]
        Ygs = 21,
        [Category("LYS"), Description("OgrenciKarneTurleri_Lys")]
        Lys = 22,
        [Category("YAZILI"), Description("OgrenciKarneTurleri_YaziliKazanim")]
        YaziliKazanim = 23,
        [Category("STS"), Description("OgrenciKarneTurleri_StsKazanim")]
        StsKazanim = 24,
        [Category("STS"), Description("OgrenciKarneTurleri_StsEskiA4")]
        StsEskiA4 = 25,
        [Category("SBS"), Description("OgrenciKarneTurleri_SbsKazanim")]
        SbsKazanim = 26,
        [Category("SBS"), Description("OgrenciKarneTurleri_SinavSonucBelgesi_A5")]
        SinavSonucBelgesi_A5 = 27,
        /// <summary>
        /// TumSinavlar carries no Category, so reading Category for it by reflection finds no
        /// attribute, and a filter on any family leaves it out.
        /// </summary>
        [Description("OgrenciKarneTurleri_TumSinavlar")]
        TumSinavlar = 28,
        /// <summary>
        /// TumSinavlarlaYgs has Category YGS, unlike TumSinavlar; the other TumSinavlarla members
        /// are filed under LYS or SBS by the family in their names.
        /// </summary>
        [Category("YGS"), Description("OgrenciKarneTurleri_TumSinavlarlaYgs")]
        TumSinavlarlaYgs = 29,
        [Category("YGS"), Description("OgrenciKarneTurleri_YgsKonuAnalizsiz")]
        YgsKonuAnalizsiz = 30,
        [Category("LYS"), Description("OgrenciKarneTurleri_LysKonuAnalizsiz")]
        LysKonuAnalizsiz = 31,
        [Category("LYS"), Description("OgrenciKarneTurleri_LysKazanim")]
        LysKazanim = 32,
        [Category("STS"), Description("OgrenciKarneTurleri_StsKazanim_EksikKazanim")]
        StsKazanim_EksikKazanim = 33,
        [Category("YGS"), Description("OgrenciKarneTurleri_TumSinavlarlaYgs_Puan")]
        TumSinavlarlaYgs_Puan = 34,
        [Category("LYS"), Description("OgrenciKarneTurleri_TumSinavlarlaLys_Puan")]
        TumSinavlarlaLys_Puan = 35,
        [Category("LYS"), Description("OgrenciKarneTurleri_TumSinavlarlaLys_DersBazli")]
        TumSinavlarlaLys_DersBazli = 36,
        [Category("SBS"), Description("OgrenciKarneTurleri_TumSinavlarlaSbs_Puan")]
        TumSinavlarlaSbs_Puan = 37,
        /// <summary>
        /// The highest number is 38; a new kind needs a number above it and a Category, or a family
        /// filter will not offer it.
        /// </summary>
        [Category("STS"), Description("OgrenciKarneTurleri_StsKazanim_EksikKazanim1Kolon")]
        StsKazanim_EksikKazanim1Kolon = 38
    }
}
