/*
 * Eleven course kinds numbered 0 to 10, each with a Description and a Category string that puts it
 * in one of three groups: IO, LISE or DIGER.
 */
using System.ComponentModel;

namespace FENRARIO.WEBDershane.Enumaration
{
    public enum KursTipleri
    {
        /// <summary>
        /// Zero is named here, so an uninitialized KursTipleri equals Diger.
        /// </summary>
        [Description("KursTipleri_Diger")]
        [Category("DIGER")]
        Diger = 0,

        /// <summary>
        /// Only SBS is in IO. FindKurumGrupID follows these Category tags, with DIGER members
        /// falling to its default.
        /// </summary>
        [Description("KursTipleri_SBS")]
        [Category("IO")]
        SBS = 1,

        [Description("KursTipleri_YGS")]
        [Category("LISE")]
        YGS = 2,

        [Description("KursTipleri_LYS")]
        [Category("LISE")]
        LYS = 3,

        [Description("KursTipleri_KPSS")]
        [Category("DIGER")]
        KPSS = 4,

        [Description("KursTipleri_DIL")]
        [Category("DIGER")]
        DIL = 5,

        [Description("KursTipleri_BILGISAYAR")]
        [Category("DIGER")]
        BILGISAYAR = 6,

        [Description("KursTipleri_SURUCU")]
        [Category("DIGER")]
        SURUCU = 7,

        [Description("KursTipleri_AOF")]
        [Category("DIGER")]
        AOF = 8,

        [Description("KursTipleri_ALES")]
        [Category("DIGER")]
        ALES = 9,

        [Description("KursTipleri_SMMM")]
        [Category("DIGER")]
        SMMM = 10
        

    }

  
}
