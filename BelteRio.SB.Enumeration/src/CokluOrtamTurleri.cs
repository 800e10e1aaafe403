/*
 * Two media kinds, 1 and 2, whose Description keys use the prefix CokluOrtamTipleri.
 */
using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    public enum CokluOrtamTurleri
    {
        [Description("CokluOrtamTipleri_Video")]
        Video = 1,
        [Description("CokluOrtamTipleri_Resim")]
        Resim = 2
    }
}
