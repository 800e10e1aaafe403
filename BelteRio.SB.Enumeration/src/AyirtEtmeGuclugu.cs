/*
 * Five bands valued 20 to 100; each value equals the band's upper bound returned by
 * AyirtEtmeGucluguConverter.GetMaximum, and 0 is not a named member.
 */
using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    public enum AyirtEtmeGuclugu
    {
        [Description("AyirtEtmeGuclugu_CokIyi")]
        CokIyi = 100,
        [Description("AyirtEtmeGuclugu_Iyi")]
        Iyi = 80,
        [Description("AyirtEtmeGuclugu_Orta")]
        Orta = 60,
        [Description("AyirtEtmeGuclugu_Kotu")]
        Kotu = 40,
        [Description("AyirtEtmeGuclugu_CokKotu")]
        CokKotu = 20
    }
}
