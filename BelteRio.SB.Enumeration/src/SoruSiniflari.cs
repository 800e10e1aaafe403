/*
 * Six levels numbered 1 to 6; the first five share names and values with BilisselAlanBasamagi, and
 * Degerlendirme at 6 has no counterpart there.
 */
using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    public enum SoruSiniflari
    {
        [Description("SoruSiniflari_Bilgi")]
        Bilgi = 1,
        [Description("SoruSiniflari_Kavrama")]
        Kavrama = 2,
        [Description("SoruSiniflari_Uygulama")]
        Uygulama = 3,
        [Description("SoruSiniflari_Analiz")]
        Analiz = 4,
        [Description("SoruSiniflari_Sentez")]
        Sentez = 5,
        [Description("SoruSiniflari_Degerlendirme")]
        Degerlendirme = 6
    }
}
