/*
 * Lists the ways an exam is held, with a resource key for each; OPTIK is another name for Optik.
 */
using System.ComponentModel;

namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// How an exam is held, as stored in SinavUygulamaSekliID.
    /// </summary>
    public enum SinavUygulamaSekilleri
    {
        [Description("SinavUygulamaSekilleri_Optik")]
        Optik = 1,
        /// <summary>
        /// OPTIK is 1 and uses Optik's key, so a list filled field by field offers two entries with
        /// the same text and the value "1".
        /// </summary>
        [Description("SinavUygulamaSekilleri_Optik")]
        OPTIK = Optik,
        [Description("SinavUygulamaSekilleri_Web")]
        Web = 2,
        [Description("SinavUygulamaSekilleri_Kurum")]
        Kurum = 3,
        [Description("SinavUygulamaSekilleri_YaziliMulakat")]
        YaziliMulakat = 4,
        [Description("SinavUygulamaSekilleri_OnlineUzun")]
        OnlineUzun = 5,
        [Description("SinavUygulamaSekilleri_FenrarioKarneliDegerlendirme")]
        FenrarioKarneliDegerlendirme = 6,
        [Description("SinavUygulamaSekilleri_FenrarioKarnesiz")]
        FenrarioKarnesiz = 7,
        [Description("SinavUygulamaSekilleri_GARTEDORKarneliDegerlendirme")]
        GARTEDORKarneliDegerlendirme = 8
    }
}
