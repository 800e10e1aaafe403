/*
 * Values numbered 1 to 7, 10, 11 and 20, followed by aliases that reuse 1, 2, 3, 5 and 11 with
 * matching Description keys. Numbers in the gaps, such as 8 or 15, match no member, so
 * Enum.IsDefined returns false for them and ToString prints the bare number.
 */
using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    public enum SoruYasamDongusuDurumlari
    {
        [Description("SoruYasamDongusuDurumlari_YeniSoruKayit")]
        YeniSoruKayit = 1,
        [Description("SoruYasamDongusuDurumlari_SoruUzerindeDegisiklik")]
        SoruUzerindeDegisiklik = 2,
        [Description("SoruYasamDongusuDurumlari_KazanimUzerindeDegisiklik")]
        KazanimUzerindeDegisiklik = 3,
        [Description("SoruYasamDongusuDurumlari_CozumUzerindeDegisiklik")]
        CozumUzerindeDegisiklik = 4,
        [Description("SoruYasamDongusuDurumlari_KaynakcaUzerindeDegisiklik")]
        KaynakcaUzerindeDegisiklik = 5,
        [Description("SoruYasamDongusuDurumlari_OnayaGonderildi")]
        OnayaGonderildi = 6,
        [Description("SoruYasamDongusuDurumlari_AnaKurumaOnayaGonderildi")]
        AnaKurumaOnayaGonderildi = 7,
        /// <summary>
        /// Onaylandi jumps to 10 and SoruIptal is 11, leaving 8 and 9 unnamed; any ordering
        /// comparison such as &gt;= Onaylandi relies on these exact numbers.
        /// </summary>
        [Description("SoruYasamDongusuDurumlari_Onaylandi")]
        Onaylandi = 10,
        [Description("SoruYasamDongusuDurumlari_SoruIptal")]
        SoruIptal = 11,
        /// <summary>
        /// SoruKullanildi is 20, the largest value, and has no alias.
        /// </summary>
        [Description("SoruYasamDongusuDurumlari_SoruKullanildi")]
        SoruKullanildi = 20,
        [Description("SoruYasamDongusuDurumlari_YeniSoruKayit")]
        HazirlamaAsamasinda = YeniSoruKayit,
        [Description("SoruYasamDongusuDurumlari_YeniSoruKayit")]
        SoruOlusturuldu = YeniSoruKayit,
        [Description("SoruYasamDongusuDurumlari_SoruUzerindeDegisiklik")]
        SoruDuzenlendi = SoruUzerindeDegisiklik,
        [Description("SoruYasamDongusuDurumlari_SoruIptal")]
        Iptal = SoruIptal,
        [Description("SoruYasamDongusuDurumlari_KazanimUzerindeDegisiklik")]
        SoruKazanimlarSecimTamamlandi = KazanimUzerindeDegisiklik,
        [Description("SoruYasamDongusuDurumlari_KaynakcaUzerindeDegisiklik")]
        SoruKaynakcalarSecildi = KaynakcaUzerindeDegisiklik
    }
}
