/*
 * Two outcomes, Kabul 1 and Ret 2, with plain Description text.
 */
using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    public enum SoruOnayi
    {
        [Description("Kabul")]
        Kabul = 1,
        [Description("Ret")]
        Ret = 2
    }
}
