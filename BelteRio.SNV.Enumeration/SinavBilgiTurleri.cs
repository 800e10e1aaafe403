using System.ComponentModel;

namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// What a student's exam list shows: lessons or scores.
    /// </summary>
    public enum SinavBilgiTurleri
    {
        [Description("SinavBilgiTurleri_Ders")]
        Ders = 1,
        [Description("SinavBilgiTurleri_Puan")]
        Puan = 2
    }
}
