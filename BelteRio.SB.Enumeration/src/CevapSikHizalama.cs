using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    /// <summary>
    /// Ust is 0, so an unset value means top alignment.
    /// </summary>
    public enum CevapSikHizalama
    {
        [Description("CevapSikHizalama_Ust")] Ust = 0,
        [Description("CevapSikHizalama_Orta")] Orta = 1,

        /// <summary>
        /// Other spellings the callers use; each is a second name of the member it is set to.
        /// </summary>
        [Description("CevapSikHizalama_Ust")]
        Yukardan = Ust,
        [Description("CevapSikHizalama_Ust")]
        Kapali = Ust,
        [Description("CevapSikHizalama_Orta")]
        Ortadan = Orta
    }
}
