using System.ComponentModel;

namespace FENRARIO.WEBDershane.Enumaration
{
    /// <summary>
    /// Zero is Diger, so an unset referral source falls back to other.
    /// </summary>
    public enum Referanslar
    {
        [Description("Referanslar_Diger")]
        Diger = 0,

        [Description("Referanslar_Tavsiye")]
        Tavsiye = 1,

        [Description("Referanslar_Internet")]
        Internet = 2,

        [Description("Referanslar_Brosur")]
        Brosur = 3,

        [Description("Referanslar_Okul")]
        Okul = 4,

        /// <summary>
        /// Other spellings the callers use; each is a second name of the member it is set to.
        /// </summary>
        [Description("Referanslar_Diger")]
        Reklam = Diger
    }
}
