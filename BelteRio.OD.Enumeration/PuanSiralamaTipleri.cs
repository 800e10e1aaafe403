/*
 * Numbers the score rankings 1 to 10. OkulPuanSirasi and UlkePuanSirasi are aliases of 1 and 5 and
 * share their Descriptions.
 */
using System.ComponentModel;

namespace BelteRio.OD.Enumeration
{
    /// <summary>
    /// Kind of a score ranking; result columns carry these names.
    /// </summary>
    public enum PuanSiralamaTipleri
    {
        [Description("PuanSiralamaTipleri_KurumSiralamasi")]
        KurumSiralamasi = 1,
        /// <summary>
        /// ToString on value 1 may return KurumSiralamasi or OkulPuanSirasi, so a column name made
        /// by formatting the value is not fixed; parsing either name gives 1.
        /// </summary>
        [Description("PuanSiralamaTipleri_KurumSiralamasi")]
        OkulPuanSirasi = KurumSiralamasi,
        [Description("PuanSiralamaTipleri_IlceSiralamasi")]
        IlceSiralamasi = 2,
        [Description("PuanSiralamaTipleri_IlSiralamasi")]
        IlSiralamasi = 3,
        [Description("PuanSiralamaTipleri_BolgeSiralamasi")]
        BolgeSiralamasi = 4,
        [Description("PuanSiralamaTipleri_TurkiyeSiralamasi")]
        TurkiyeSiralamasi = 5,
        /// <summary>
        /// The same rule holds here: both names parse to 5.
        /// </summary>
        [Description("PuanSiralamaTipleri_TurkiyeSiralamasi")]
        UlkePuanSirasi = TurkiyeSiralamasi,
        [Description("PuanSiralamaTipleri_OkulKategoriPuanSirasi")]
        OkulKategoriPuanSirasi = 6,
        [Description("PuanSiralamaTipleri_OkulSubeKategoriPuanSirasi")]
        OkulSubeKategoriPuanSirasi = 7,
        [Description("PuanSiralamaTipleri_OgrenimGormusSeviyeUlkePuanSirasi")]
        OgrenimGormusSeviyeUlkePuanSirasi = 8,
        [Description("PuanSiralamaTipleri_LGS")]
        LGS = 9,
        [Description("PuanSiralamaTipleri_Net")]
        Net = 10
    }
}
