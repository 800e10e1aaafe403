/*
 * Classification kinds numbered 0 to 12, with no aliases; Bos is 0, so default(SoruTasnifTuru) and
 * unset fields read as Bos.
 */
using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    public enum SoruTasnifTuru
    {
        [Description("SoruTasnifTuru_Bos")]
        Bos = 0,
        [Description("SoruTasnifTuru_YaprakTest")]
        YaprakTest = 1,
        [Description("SoruTasnifTuru_SoruBankasi")]
        SoruBankasi = 2,
        [Description("SoruTasnifTuru_ModulerDergi")]
        ModulerDergi = 3,
        [Description("SoruTasnifTuru_DenemeSinavi")]
        DenemeSinavi = 4,
        [Description("SoruTasnifTuru_OSSYaprakTest")]
        OSSYaprakTest = 5,
        [Description("SoruTasnifTuru_OSSSoruBankasi")]
        OSSSoruBankasi = 6,
        /// <summary>
        /// Description keys stop following member names from here: YGSSinavi and LYSSinavi use the
        /// SoruBankasi keys, and YGSSoruBankasi and LYSSoruBankasi use keys ending in SB. A member
        /// name and its key must therefore be changed separately.
        /// </summary>
        [Description("SoruTasnifTuru_YGSSoruBankasi")]
        YGSSinavi = 7,
        [Description("SoruTasnifTuru_LYSSoruBankasi")]
        LYSSinavi = 8,
        [Description("SoruTasnifTuru_YGSSoruBankasiSB")]
        YGSSoruBankasi = 9,
        [Description("SoruTasnifTuru_LYSSoruBankasiSB")]
        LYSSoruBankasi = 10,
        [Description("SoruTasnifTuru_YGSYaprakTest")]
        YGSYaprakTest = 11,
        [Description("SoruTasnifTuru_LYSYaprakTest")]
        LYSYaprakTest = 12
    }
}
