using System.ComponentModel;

namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// Number of booklets of an exam; the value is the number of booklets, Yok being a single
    /// booklet.
    /// </summary>
    public enum SinavKitapcikTurleri
    {
        [Description("SinavKitapcikTurleri_Yok")]
        Yok = 1,
        [Description("SinavKitapcikTurleri_IkiKitapcik")]
        IkiKitapcik = 2,
        [Description("SinavKitapcikTurleri_UcKitapcik")]
        UcKitapcik = 3,
        [Description("SinavKitapcikTurleri_DortKitapcik")]
        DortKitapcik = 4,
        [Description("SinavKitapcikTurleri_BesKitapcik")]
        BesKitapcik = 5
    }
}
