/*
 * Lists the score types by their PuanTipID number, each with a Description key and, for most, a
 * Category naming its score family. Filtering by Category groups them as MESEM 1, YGS 2 and 5,
 * KPSS 4, BURSA 7 and 8, YKS 9 to 11, YDT 12 to 22, ALES 23 to 32 with 39 and 40, and DGS 33 to 38
 * with 41 and 42. Families are not contiguous, so a number range does not select one family.
 */
using System.ComponentModel;

namespace BelteRio.OD.Enumeration
{
    /// <summary>
    /// Score type as stored in PuanTipID; a result column is named by the number or the name.
    /// Category is the score family a list of score types is narrowed to.
    /// </summary>
    public enum PuanTipleri
    {
        [Category("MESEM"), Description("PuanTipleri_MesemPuani")]
        MesemPuani = 1,
        /// <summary>
        /// YGSPuani (2) and YGS (5) are distinct values, not aliases, that share Category YGS, so
        /// both appear in a YGS list and compare unequal.
        /// </summary>
        [Category("YGS"), Description("PuanTipleri_YGSPuani")]
        YGSPuani = 2,
        /// <summary>
        /// Tamami has no Category, so a filter on any family drops it; reading the attribute for it
        /// by reflection gives null.
        /// </summary>
        [Description("PuanTipleri_Tamami")]
        Tamami = 3,
        [Category("KPSS"), Description("PuanTipleri_KPSS")]
        KPSS = 4,
        [Category("YGS"), Description("PuanTipleri_YGS")]
        YGS = 5,
        /// <summary>
        /// YetenekligiGelistirme also has no Category and is left out of every family list.
        /// </summary>
        [Description("PuanTipleri_YetenekligiGelistirme")]
        YetenekligiGelistirme = 6,
        [Category("BURSA"), Description("PuanTipleri_BursaHazirlayacakOrtalama")]
        BursaHazirlayacakOrtalama = 7,
        [Category("BURSA"), Description("PuanTipleri_BursaHazirlayacakStandartSapma")]
        BursaHazirlayacakStandartSapma = 8,
        [Category("YKS"), Description("PuanTipleri_YKSHazirlayacakOrtalama")]
        YKSHazirlayacakOrtalama = 9,
        [Category("YKS"), Description("PuanTipleri_YKSHazirlayacakStandartSapma")]
        YKSHazirlayacakStandartSapma = 10,
        [Category("YKS"), Description("PuanTipleri_YKSHazirlayacak")]
        YKSHazirlayacak = 11,
        [Category("YDT"), Description("PuanTipleri_YDTDil")]
        YDTDil = 12,
        [Category("YDT"), Description("PuanTipleri_YDTTarih")]
        YDTTarih = 13,
        [Category("YDT"), Description("PuanTipleri_YDTCografya")]
        YDTCografya = 14,
        [Category("YDT"), Description("PuanTipleri_YDTFelsefe")]
        YDTFelsefe = 15,
        [Category("YDT"), Description("PuanTipleri_YDTTurkce")]
        YDTTurkce = 16,
        [Category("YDT"), Description("PuanTipleri_YDTMatematik")]
        YDTMatematik = 17,
        [Category("YDT"), Description("PuanTipleri_YDTFen")]
        YDTFen = 18,
        [Category("YDT"), Description("PuanTipleri_YDTSinavOrtalamasi")]
        YDTSinavOrtalamasi = 19,
        [Category("YDT"), Description("PuanTipleri_YDTToplamOrtalama")]
        YDTToplamOrtalama = 20,
        [Category("YDT"), Description("PuanTipleri_YDTGenelPuan")]
        YDTGenelPuan = 21,
        [Category("YDT"), Description("PuanTipleri_YDTGenelIndex")]
        YDTGenelIndex = 22,
        /// <summary>
        /// The digit runs in the ALES names are part of the identifiers; since the name can name a
        /// result column, renaming a member changes the column it matches.
        /// </summary>
        [Category("ALES"), Description("PuanTipleri_ALESayisalPuani20092010")]
        ALESayisalPuani20092010 = 23,
        [Category("ALES"), Description("PuanTipleri_ALESozelPuani20092010")]
        ALESozelPuani20092010 = 24,
        [Category("ALES"), Description("PuanTipleri_ALESayisalPuani20102011")]
        ALESayisalPuani20102011 = 25,
        [Category("ALES"), Description("PuanTipleri_ALESozelPuani20102011")]
        ALESozelPuani20102011 = 26,
        [Category("ALES"), Description("PuanTipleri_ALESayisalPuani20112012")]
        ALESayisalPuani20112012 = 27,
        [Category("ALES"), Description("PuanTipleri_ALESozelPuani20112012")]
        ALESozelPuani20112012 = 28,
        [Category("ALES"), Description("PuanTipleri_ALEMuafiyetSayisalPuani20092010")]
        ALEMuafiyetSayisalPuani20092010 = 29,
        [Category("ALES"), Description("PuanTipleri_ALEMuafiyetSozelPuani20092010")]
        ALEMuafiyetSozelPuani20092010 = 30,
        [Category("ALES"), Description("PuanTipleri_ALEMuafiyetSayisalPuani20102011")]
        ALEMuafiyetSayisalPuani20102011 = 31,
        [Category("ALES"), Description("PuanTipleri_ALEMuafiyetSozelPuani20102011")]
        ALEMuafiyetSozelPuani20102011 = 32,
        [Category("DGS"), Description("PuanTipleri_DGSSayisalPuani")]
        DGSSayisalPuani = 33,
        [Category("DGS"), Description("PuanTipleri_DGSEACPuani")]
        DGSEACPuani = 34,
        [Category("DGS"), Description("PuanTipleri_DGSSozelPuani")]
        DGSSozelPuani = 35,
        [Category("DGS"), Description("PuanTipleri_DGSMuafiyetSayisalPuani")]
        DGSMuafiyetSayisalPuani = 36,
        [Category("DGS"), Description("PuanTipleri_DGSMuafiyetEACPuani")]
        DGSMuafiyetEACPuani = 37,
        [Category("DGS"), Description("PuanTipleri_DGSMuafiyetSozelPuani")]
        DGSMuafiyetSozelPuani = 38,
        /// <summary>
        /// ALESayisalPuaniGecici2 and ALESozelPuaniGecici2 take 39 and 40 after the DGS block yet
        /// stay in ALES, which is why ALES cannot be taken as 23 to 32.
        /// </summary>
        [Category("ALES"), Description("PuanTipleri_ALESayisalPuaniGecici2")]
        ALESayisalPuaniGecici2 = 39,
        [Category("ALES"), Description("PuanTipleri_ALESozelPuaniGecici2")]
        ALESozelPuaniGecici2 = 40,
        /// <summary>
        /// The last two DGS members take 41 and 42; 42 is the highest number in use.
        /// </summary>
        [Category("DGS"), Description("PuanTipleri_DGSSayisalPuaniGecici")]
        DGSSayisalPuaniGecici = 41,
        [Category("DGS"), Description("PuanTipleri_DGSSozelPuaniGecici")]
        DGSSozelPuaniGecici = 42
    }
}
