/*
 * Three groups numbered 1 to 3; 0 is not a member, so default values match no name.
 */
using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    public enum SoruGruplari
    {
        [Description("SoruGruplari_Sayisal")]
        Sayisal = 1,
        [Description("SoruGruplari_Sozel")]
        Sozel = 2,
        [Description("SoruGruplari_YabanciDil")]
        YabanciDil = 3
    }
}
