/*
 * Two members numbered 0 and 1, so a default value equals A51Adet.
 */
using System.ComponentModel;

namespace FENRARIO.WEBDershane.Enumaration
{
    public enum SenetKagitTurleri
    {
        [Description("SenetKagitTurleri_A5_1Adet")]
        A51Adet = 0,

        [Description("SenetKagitTurleri_A4_2Adet")]
        A42Adet =1
    }
}
