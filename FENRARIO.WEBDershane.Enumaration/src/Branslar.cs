/*
 * Seven values numbered 1 to 7, each with a Description naming the enum and the member; zero is
 * unnamed, so a default Branslar value matches none of them.
 */
using System.ComponentModel;

namespace FENRARIO.WEBDershane.Enumaration
{
    public enum Branslar
    {
        [Description("Branslar_Sozel")]
        Sozel = 1,

        [Description("Branslar_Sayisal")]
        Sayisal = 2,

        [Description("Branslar_EA")]
        EA = 3,

        [Description("Branslar_MF")]
        MF = 4,

        [Description("Branslar_TM")]
        TM = 5,

        [Description("Branslar_TS")]
        TS = 6,

        [Description("Branslar_DIL")]
        DIL = 7
    }
}
