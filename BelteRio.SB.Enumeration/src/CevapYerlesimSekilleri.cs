/*
 * Lists the answer layouts as eight distinct values, 1 to 8, followed by alias members that reuse
 * those values and the same Description keys. Because aliases share values, ToString or
 * Enum.GetName may return any of the names for a value, and Enum.GetValues yields duplicates.
 * Enum.Parse accepts every alias name, and code that stores or compares the number is unaffected.
 */
using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    public enum CevapYerlesimSekilleri
    {
        [Description("CevapYerlesimSekilleri_AyriSatirlarda")]
        AyriSatirlarda = 1,
        [Description("CevapYerlesimSekilleri_IkiliGruplama")]
        IkiliGruplama = 2,
        [Description("CevapYerlesimSekilleri_TekSatirda")]
        TekSatirda = 3,
        /// <summary>
        /// The digit in Sutunlu2 to Sutunlu5 is not the value: Sutunlu2 is 4 and Sutunlu5 is 7, so
        /// a stored number must not be derived from the name.
        /// </summary>
        [Description("CevapYerlesimSekilleri_Sutunlu2")]
        Sutunlu2 = 4,
        [Description("CevapYerlesimSekilleri_Sutunlu3")]
        Sutunlu3 = 5,
        [Description("CevapYerlesimSekilleri_Sutunlu4")]
        Sutunlu4 = 6,
        [Description("CevapYerlesimSekilleri_Sutunlu5")]
        Sutunlu5 = 7,
        /// <summary>
        /// Klasik is the only base layout with no alias after it.
        /// </summary>
        [Description("CevapYerlesimSekilleri_Klasik")]
        Klasik = 8,

        /// <summary>
        /// Other spellings the callers use; each is a second name of the member it is set to.
        /// </summary>
        [Description("CevapYerlesimSekilleri_AyriSatirlarda")]
        AltAlta = AyriSatirlarda,
        /// <summary>
        /// A switch over this enum can hold only one case label per value, so it may name Ikili or
        /// IkiliGruplama but not both; listing both is a compile error.
        /// </summary>
        [Description("CevapYerlesimSekilleri_IkiliGruplama")]
        Ikili = IkiliGruplama,
        [Description("CevapYerlesimSekilleri_IkiliGruplama")]
        Ikiler = IkiliGruplama,
        [Description("CevapYerlesimSekilleri_TekSatirda")]
        YanYana = TekSatirda,
        [Description("CevapYerlesimSekilleri_TekSatirda")]
        YanyanaveYatay = TekSatirda,
        /// <summary>
        /// Five aliases point at Sutunlu2 here, and five more at each of Sutunlu3 and Sutunlu4.
        /// Aliases are set by name rather than by number, so changing a base value moves all of its
        /// aliases with it.
        /// </summary>
        [Description("CevapYerlesimSekilleri_Sutunlu2")]
        TekSutunlu2 = Sutunlu2,
        [Description("CevapYerlesimSekilleri_Sutunlu2")]
        SutunluIkiSik = Sutunlu2,
        [Description("CevapYerlesimSekilleri_Sutunlu2")]
        Alt4Alt = Sutunlu2,
        [Description("CevapYerlesimSekilleri_Sutunlu2")]
        Sutunlu = Sutunlu2,
        [Description("CevapYerlesimSekilleri_Sutunlu2")]
        FaceAltAlta = Sutunlu2,
        [Description("CevapYerlesimSekilleri_Sutunlu3")]
        TekSutunlu3 = Sutunlu3,
        [Description("CevapYerlesimSekilleri_Sutunlu3")]
        SutunluUcSik = Sutunlu3,
        [Description("CevapYerlesimSekilleri_Sutunlu3")]
        Alt5Alt = Sutunlu3,
        [Description("CevapYerlesimSekilleri_Sutunlu3")]
        SutunluIkili = Sutunlu3,
        [Description("CevapYerlesimSekilleri_Sutunlu3")]
        FaceIkili = Sutunlu3,
        [Description("CevapYerlesimSekilleri_Sutunlu4")]
        TekSutunlu4 = Sutunlu4,
        [Description("CevapYerlesimSekilleri_Sutunlu4")]
        SutunluDortSik = Sutunlu4,
        [Description("CevapYerlesimSekilleri_Sutunlu4")]
        Iki4Uust = Sutunlu4,
        [Description("CevapYerlesimSekilleri_Sutunlu4")]
        SutunluUc = Sutunlu4,
        [Description("CevapYerlesimSekilleri_Sutunlu4")]
        FaceUcLu = Sutunlu4,
        [Description("CevapYerlesimSekilleri_Sutunlu5")]
        TekSutunlu5 = Sutunlu5,
        [Description("CevapYerlesimSekilleri_Sutunlu5")]
        SutunluBesSik = Sutunlu5,
        [Description("CevapYerlesimSekilleri_Sutunlu5")]
        Iki5Uust = Sutunlu5,
        [Description("CevapYerlesimSekilleri_Sutunlu5")]
        SutunluYatay = Sutunlu5,
        [Description("CevapYerlesimSekilleri_Sutunlu5")]
        FaceYanYana = Sutunlu5,
        /// <summary>
        /// SinavKitapcigiOlusturma_KitapcikSorulari lists the four column layouts as Sutunlu1 to
        /// Sutunlu4; with Sutunlu2 to Sutunlu4 above, this one is the remaining column layout.
        /// </summary>
        [Description("CevapYerlesimSekilleri_Sutunlu5")]
        Sutunlu1 = Sutunlu5
    }
}
