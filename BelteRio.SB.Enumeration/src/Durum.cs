/*
 * Same names and values 1 to 5 as the first five SoruDurumlari members, but Description holds
 * plain display text rather than prefixed keys.
 */
using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    public enum Durum
    {
        [Description("Onay Bekliyor")]
        OnayBekliyor = 1,
        [Description("Onaylanmadı")]
        Onaylanmadi = 2,
        [Description("Ham Soru")]
        HamSoru = 3,
        [Description("Pilot Soru")]
        PilotSoru = 4,
        [Description("Aday Soru")]
        AdaySoru = 5
    }
}
