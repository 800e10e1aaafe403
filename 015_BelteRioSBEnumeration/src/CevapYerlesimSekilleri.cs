using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    /// <summary>
    /// Values start at 1, so a default of 0 is not a defined layout. Sutunlu2 to Sutunlu5 name
    /// column counts two to five.
    /// </summary>
    public enum CevapYerlesimSekilleri
    {
        [Description("CevapYerlesimSekilleri_AyriSatirlarda")]
        AyriSatirlarda = 1,
        [Description("CevapYerlesimSekilleri_IkiliGruplama")]
        IkiliGruplama = 2,
        [Description("CevapYerlesimSekilleri_TekSatirda")]
        TekSatirda = 3,
        [Description("CevapYerlesimSekilleri_Sutunlu2")]
        Sutunlu2 = 4,
        [Description("CevapYerlesimSekilleri_Sutunlu3")]
        Sutunlu3 = 5,
        [Description("CevapYerlesimSekilleri_Sutunlu4")]
        Sutunlu4 = 6,
        [Description("CevapYerlesimSekilleri_Sutunlu5")]
        Sutunlu5 = 7,
        [Description("CevapYerlesimSekilleri_Klasik")]
        Klasik = 8
    }
}
