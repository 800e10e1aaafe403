using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    /// <summary>
    /// Ust is 0, so an unset value means top alignment.
    /// </summary>
    public enum CevapSikHizalama
    {
        [Description("CevapSikHizalama_Ust")] Ust = 0,
        [Description("CevapSikHizalama_Orta")] Orta = 1
    }
}
