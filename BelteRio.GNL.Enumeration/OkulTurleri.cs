using System.ComponentModel;

namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Institution type as stored in KurumTurID; Bilinmiyor (0) is unknown.
    /// </summary>
    public enum OkulTurleri
    {
        [Description("OkulTurleri_Bilinmiyor")]
        Bilinmiyor = 0,
        [Description("OkulTurleri_AnaOkulu")]
        AnaOkulu = 1,
        [Description("OkulTurleri_Ilkogretimokulu")]
        Ilkogretimokulu = 2,
        [Description("OkulTurleri_KurumAdaHaline")]
        KurumAdaHaline = 3,
        [Description("OkulTurleri_Velilerimiz")]
        Velilerimiz = 4
    }
}
