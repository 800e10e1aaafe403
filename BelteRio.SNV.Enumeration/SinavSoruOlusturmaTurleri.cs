/*
 * Lists the ways a booklet's questions are picked. SoruKonuSayilari and KonuKazanimSoruSayilari
 * are other names for 2 and 3 and carry the same resource keys.
 */
using System.ComponentModel;

namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// How the questions of a booklet are picked.
    /// </summary>
    public enum SinavSoruOlusturmaTurleri
    {
        [Description("SinavSoruOlusturmaTurleri_Otomatik")]
        Otomatik = 1,
        [Description("SinavSoruOlusturmaTurleri_KonuSoruSayilari")]
        KonuSoruSayisi = 2,
        /// <summary>
        /// Because this alias has its own field with the same key, bDropDownList's enum fill shows
        /// the KonuSoruSayilari text twice, both entries with the value "2".
        /// </summary>
        [Description("SinavSoruOlusturmaTurleri_KonuSoruSayilari")]
        SoruKonuSayilari = KonuSoruSayisi,
        [Description("SinavSoruOlusturmaTurleri_KazanimSoruSayilari")]
        KazanimSoruSayisi = 3,
        [Description("SinavSoruOlusturmaTurleri_KazanimSoruSayilari")]
        KonuKazanimSoruSayilari = KazanimSoruSayisi,
        [Description("SinavSoruOlusturmaTurleri_SorulariKendimSecmekIstiyorum")]
        DersTabindanSoruSec = 4,
        [Description("SinavSoruOlusturmaTurleri_KonuyaGoreSoruTipiDagilimi")]
        KonuyaGoreSoruTipiDagilimi = 5,
        [Description("SinavSoruOlusturmaTurleri_Rastgele")]
        Rastgele = 6
    }
}
