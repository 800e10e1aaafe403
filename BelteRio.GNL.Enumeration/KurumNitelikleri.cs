using System.ComponentModel;

namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Kind of an institution as stored in KurumNitelikID; HicBiri (0) is none.
    /// </summary>
    public enum KurumNitelikleri
    {
        [Description("KurumNitelikleri_HicBiri")]
        HicBiri = 0,
        [Description("KurumNitelikleri_Okul")]
        Okul = 1,
        [Description("KurumNitelikleri_FenTeknolojiProje")]
        FenTeknolojiProje = 2
    }
}
