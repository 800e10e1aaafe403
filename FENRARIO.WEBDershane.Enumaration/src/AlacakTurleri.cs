/*
 * Four kinds numbered 1 to 4, each with a Description naming the enum and the member; a zero value
 * matches no member.
 */
using System.ComponentModel;

namespace FENRARIO.WEBDershane.Enumaration
{
    public enum AlacakTurleri
    {
        [Description("AlacakTurleri_Nakit")]
        Nakit = 1,

        [Description("AlacakTurleri_KrediKarti")]
        KrediKarti = 2,

        [Description("AlacakTurleri_Havale")]
        Havale =3,

        [Description("AlacakTurleri_Cek")]
        Cek=4
    }
}
