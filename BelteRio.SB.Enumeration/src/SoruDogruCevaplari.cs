/*
 * Answer keys grouped by the Category attribute: IO options 1 to 4, LISE options 1 to 5, DY values
 * 6 and 7, and KS value 0, followed by aliases. Category and Description sit on each member field,
 * so they can be read only through a member name, not from a value alone.
 */
using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    public enum SoruDogruCevaplari
    {
        [Category("IO"), Description("SoruDogruCevaplari_ASikki")]
        IO_ASikki = 1,
        [Category("IO"), Description("SoruDogruCevaplari_BSikki")]
        IO_BSikki = 2,
        [Category("IO"), Description("SoruDogruCevaplari_CSikki")]
        IO_CSikki = 3,
        [Category("IO"), Description("SoruDogruCevaplari_DSikki")]
        IO_DSikki = 4,
        
        /// <summary>
        /// LISE_ASikki to LISE_DSikki reuse 1 to 4, so IO_ASikki == LISE_ASikki is true and a
        /// stored number cannot tell the two groups apart. Only LISE_ESikki, at 5, is unique to its
        /// group.
        /// </summary>
        [Category("LISE"), Description("SoruDogruCevaplari_ASikki")]
        LISE_ASikki = 1,
        [Category("LISE"), Description("SoruDogruCevaplari_BSikki")]
        LISE_BSikki = 2,
        [Category("LISE"), Description("SoruDogruCevaplari_CSikki")]
        LISE_CSikki = 3,
        [Category("LISE"), Description("SoruDogruCevaplari_DSikki")]
        LISE_DSikki = 4,
        [Category("LISE"), Description("SoruDogruCevaplari_ESikki")]
        LISE_ESikki = 5,
        
        [Category("DY"), Description("SoruDogruCevaplari_Dogru")]
        Dogru = 6,
        [Category("DY"), Description("SoruDogruCevaplari_Yanlis")]
        Yanlis = 7,

        /// <summary>
        /// KlasikSoru is 0, so default(SoruDogruCevaplari) and any unset field read as KlasikSoru,
        /// as do the aliases CokluSecmeli, Bilgi and KisaCevap.
        /// </summary>
        [Category("KS"), Description("SoruDogruCevaplari_KlasikSoru")]
        KlasikSoru = 0,

        /// <summary>
        /// Other spellings the callers use; each is a second name of the member it is set to.
        /// </summary>
        [Category("IO"), Description("SoruDogruCevaplari_ASikki")]
        SoruCevabiA = IO_ASikki,
        [Category("KS"), Description("SoruDogruCevaplari_KlasikSoru")]
        CokluSecmeli = KlasikSoru,
        [Category("DY"), Description("SoruDogruCevaplari_Dogru")]
        DogruYanlis = Dogru,
        [Category("DY"), Description("SoruDogruCevaplari_Yanlis")]
        CevapYok = Yanlis,
        [Category("KS"), Description("SoruDogruCevaplari_KlasikSoru")]
        Bilgi = KlasikSoru,
        [Category("KS"), Description("SoruDogruCevaplari_KlasikSoru")]
        KisaCevap = KlasikSoru
    }
}
