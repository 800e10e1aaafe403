using System.ComponentModel;

namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// Which exams a list shows by their state; NotYaz, all exams, is the default.
    /// </summary>
    public enum SinavTamamlanmaDurumlari
    {
        [Description("SinavTamamlanmaDurumlari_TumSinavlar")]
        TumSinavlar = 1,
        [Description("SinavTamamlanmaDurumlari_TumSinavlar")]
        NotYaz = TumSinavlar,
        [Description("SinavTamamlanmaDurumlari_EtkinSinavlar")]
        EtkinSinavlar = 2,
        [Description("SinavTamamlanmaDurumlari_BeklemedekiSinavlar")]
        BeklemedekiSinavlar = 3,
        [Description("SinavTamamlanmaDurumlari_TamamlananSinavlar")]
        TamamlananSinavlar = 4
    }
}
