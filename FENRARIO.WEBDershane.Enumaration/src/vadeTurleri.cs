using System.ComponentModel;

namespace FENRARIO.WEBDershane.Enumaration
{
    /// <summary>
    /// No explicit values, so Senet is 0, KrediKarti 1 and Cek 2; reordering members changes stored
    /// numbers.
    /// </summary>
    public enum VadeTurleri
    {
        /// <summary>
        /// Vade senet olaraktan kaydedilmiş ise
        /// </summary>
        [Description("VadeTipleri_Senet")]
        Senet,
    
         /// <summary>
        /// Vade kredi kartına kaydedilmiş ise
        /// </summary>
        [Description("VadeTipleri_KrediKarti")]
        KrediKarti,

         /// <summary>
        /// Vade çeke kaydedilmiş ise
        /// </summary>
        [Description("VadeTipleri_Cek")]
        Cek
    }
}
