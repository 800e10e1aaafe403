/*
 * Numbers the search fields from 1 to 6; each carries a Description whose text is the enum's name,
 * an underscore and the member's name, as the other described enums here do.
 */
using System.ComponentModel;

namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Field a person search matches on.
    /// </summary>
    public enum KisiAramaKriterleri
    {
        [Description("KisiAramaKriterleri_TCKimlikNo")]
        TCKimlikNo = 1,
        [Description("KisiAramaKriterleri_Adi")]
        Adi = 2,
        [Description("KisiAramaKriterleri_Soyadi")]
        Soyadi = 3,
        [Description("KisiAramaKriterleri_OgrenciNumarasi")]
        OgrenciNumarasi = 4,
        [Description("KisiAramaKriterleri_Tamami_Esit")]
        Tamami_Esit = 5,
        [Description("KisiAramaKriterleri_TamAramaYap")]
        TamAramaYap = 6
    }
}
