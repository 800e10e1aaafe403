using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    /// <summary>
    /// Each value equals the band's upper bound as returned by ZorlukDerecesiConverter.GetMaximum;
    /// CokKolay is 100 since higher scores mean easier questions.
    /// </summary>
    public enum ZorlukDereceleri
    {
        [Description("ZorlukDereceleri_CokKolay")]
        CokKolay = 100,
        [Description("ZorlukDereceleri_Kolay")]
        Kolay = 80,
        [Description("ZorlukDereceleri_Orta")]
        Orta = 60,
        [Description("ZorlukDereceleri_Zor")]
        Zor = 40,
        [Description("ZorlukDereceleri_CokZor")]
        CokZor = 20,

        /// <summary>
        /// Other spellings the callers use; each is a second name of the member it is set to.
        /// </summary>
        [Description("ZorlukDereceleri_CokKolay")]
        Cok_Kolay = CokKolay,
        [Description("ZorlukDereceleri_CokZor")]
        Cok_Zor = CokZor
    }
}
