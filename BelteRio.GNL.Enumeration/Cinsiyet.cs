/*
 * Kadın, Kadin, Kiz and Bayan are all 2 and share one description key, so any of these spellings
 * parses to the same value and shows the same text.
 */
using System.ComponentModel;

namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Gender as stored in CinsiyetID.
    /// </summary>
    public enum Cinsiyet
    {
        [Description("Cinsiyet_Erkek")]
        Erkek = 1,
        [Description("Cinsiyet_Kadin")]
        Kadın = 2,
        [Description("Cinsiyet_Kadin")]
        Kadin = Kadın,
        [Description("Cinsiyet_Kadin")]
        Kiz = Kadın,
        [Description("Cinsiyet_Kadin")]
        Bayan = Kadın
    }
}
