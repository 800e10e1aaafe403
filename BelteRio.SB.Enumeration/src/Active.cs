/*
 * Three filter states with Description keys; Pasif is 0, so default(Active) and any unset field
 * read as Pasif.
 */
using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    public enum Active
    {
        [Description("Active_Aktif")]
        Aktif = 1,
        [Description("Active_Pasif")]
        Pasif = 0,
        [Description("Active_Tumu")]
        Tumu = 2
    }
}
