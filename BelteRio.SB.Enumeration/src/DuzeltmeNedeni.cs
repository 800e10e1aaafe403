/*
 * Ten reasons numbered 1 to 10, each with plain-text Description. No member is 0, so
 * default(DuzeltmeNedeni) matches no name and Enum.IsDefined returns false for it.
 */
using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    public enum DuzeltmeNedeni
    {
        [Description("Soru Gövdesi")]
        SoruGovdesi = 1,
        [Description("Soru Seçenekleri")]
        SoruSecenekleri = 2,
        [Description("Kazanım")]
        Kazanim = 3,
        [Description("Çözüm")]
        Cozum = 4,
        [Description("Kaynakça")]
        Kaynakca = 5,

        [Description("Güçlük Derecesi")]
        GuclukDerecesi = 6,
        [Description("Durum")]
        Durum = 7,
        [Description("Soru Türü")]
        SoruTuru = 8,
        [Description("Anahtar Kelime")]
        AnahtarKelime = 9,
        [Description("Onaylandı")]
        Onaylandi = 10
    }
}
