using System.ComponentModel;

namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// Which questions a booklet may take, by whether they were used in an exam before.
    /// </summary>
    public enum SoruDenenmeDurumlari
    {
        [Description("SoruDenenmeDurumlari_TumSorular")]
        Hepsi = 1,
        [Description("SoruDenenmeDurumlari_DenenmisSoru")]
        SecilmisSorular = 2,
        [Description("SoruDenenmeDurumlari_DenenmemisSoru")]
        SecilmemisSorular = 3
    }
}
