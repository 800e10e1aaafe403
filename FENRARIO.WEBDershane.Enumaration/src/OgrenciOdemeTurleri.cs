/*
 * Two payment types numbered 1 and 2, so a zero value matches neither member.
 */
using System.ComponentModel;

namespace FENRARIO.WEBDershane.Enumaration
{
    public enum OgrenciOdemeTurleri
    {
        [Description("OgrenciOdemeTurleri_Pesinat")]
        Pesinat = 1,

        [Description("OgrenciOdemeTurleri_VadelendirilmisBorc")]
        VadelendirilmisBorc = 2
    }
}
