using System.ComponentModel;

namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Whom a message is sent to. The values run from 1 in the order of the list, so a list
    /// index plus one gives the member.
    /// </summary>
    public enum MesajGonderimTipleri
    {
        [Description("MesajGonderimTipleri_Ogrenci")]
        Ogrenci = 1,
        [Description("MesajGonderimTipleri_Anne")]
        Anne = 2,
        [Description("MesajGonderimTipleri_Baba")]
        Baba = 3,
        [Description("MesajGonderimTipleri_Veli")]
        Veli = 4,
        [Description("MesajGonderimTipleri_Ogrenci_Anne_Baba_Veli_Ilklerine")]
        Ogrenci_Anne_Baba_Veli_Ilklerine = 5
    }
}
