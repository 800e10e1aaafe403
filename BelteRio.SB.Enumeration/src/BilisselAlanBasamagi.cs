/*
 * Five ordered levels numbered 1 to 5 with plain Description text; names and values match the
 * first five SoruSiniflari members.
 */
using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    public enum BilisselAlanBasamagi
    {
        [Description("Bilgi")] 
        Bilgi = 1, 
        [Description("Kavrama")] 
        Kavrama = 2, 
        [Description("Uygulama")] 
        Uygulama = 3, 
        [Description("Analiz")] 
        Analiz = 4, 
        [Description("Sentez")] 
        Sentez = 5
    }
}
