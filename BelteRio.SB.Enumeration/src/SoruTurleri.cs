/*
 * Four question kinds numbered 1 to 4, followed by aliases: five for CoktanSecmeli, six for
 * Klasik, and one each for DogruYanlis and BagliSoru. A value turned back into a name may come out
 * as an alias, so code should compare values rather than ToString results.
 */
using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    public enum SoruTurleri
    {
        [Description("SoruTurleri_CoktanSecmeli")]
        CoktanSecmeli = 1,
        [Description("SoruTurleri_Klasik")]
        Klasik = 2,
        [Description("SoruTurleri_DogruYanlis")]
        DogruYanlis = 3,
        [Description("SoruTurleri_BagliSoru")]
        BagliSoru = 4,

        /// <summary>
        /// Other spellings the callers use; each is a second name of the member it is set to.
        /// </summary>
        [Description("SoruTurleri_CoktanSecmeli")]
        Siklı = CoktanSecmeli,
        /// <summary>
        /// CokluSecmeli here is 2, while the member of the same name in SoruDogruCevaplari is 0.
        /// </summary>
        [Description("SoruTurleri_Klasik")]
        CokluSecmeli = Klasik,
        [Description("SoruTurleri_CoktanSecmeli")]
        SecmeliSorular = CoktanSecmeli,
        [Description("SoruTurleri_CoktanSecmeli")]
        DogruSecmeli = CoktanSecmeli,
        [Description("SoruTurleri_CoktanSecmeli")]
        TarihCoktanSecmeli = CoktanSecmeli,
        [Description("SoruTurleri_CoktanSecmeli")]
        CevaplamaliTest = CoktanSecmeli,
        /// <summary>
        /// KLASIK and Klasik differ only in case. Enum.Parse with ignoreCase finds either one, and
        /// both give 2.
        /// </summary>
        [Description("SoruTurleri_Klasik")]
        KLASIK = Klasik,
        [Description("SoruTurleri_Klasik")]
        KlasikSorular = Klasik,
        [Description("SoruTurleri_Klasik")]
        BoslukDoldurmali = Klasik,
        [Description("SoruTurleri_Klasik")]
        KisaCevap = Klasik,
        [Description("SoruTurleri_Klasik")]
        Bo1uk = Klasik,
        [Description("SoruTurleri_DogruYanlis")]
        Eslestirme = DogruYanlis,
        [Description("SoruTurleri_BagliSoru")]
        OrtakSorular = BagliSoru  
    }
}
