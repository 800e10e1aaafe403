/*
 * Four exam kinds, 1 to 4, each later followed by one alias that shares its value and Description
 * key.
 */
using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    public enum SoruSinavTuru
    {
        [Description("SoruSinavTuru_Diğer")]
        Diger = 1,
        [Description("SoruSinavTuru_SBSSorusu")]
        SBSSorusu = 2,
        [Description("SoruSinavTuru_YGSSorusu")]
        YGSSorusu = 3,
        [Description("SoruSinavTuru_LYSSorusu")]
        LYSSorusu = 4,
        /// <summary>
        /// Okul_Ici to LYS add no new numbers, so a switch may list either a base name or its alias
        /// for each value, not both.
        /// </summary>
        [Description("SoruSinavTuru_Diğer")]
        Okul_Ici = Diger,
        [Description("SoruSinavTuru_SBSSorusu")]
        SBS = SBSSorusu,
        [Description("SoruSinavTuru_YGSSorusu")]
        YGS = YGSSorusu,
        [Description("SoruSinavTuru_LYSSorusu")]
        LYS = LYSSorusu
    }
    
}
