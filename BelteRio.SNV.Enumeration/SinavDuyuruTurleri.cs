using System.ComponentModel;

namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// Kind of an exam announcement. SinavDuyurulari lists the institutions for 3 and the exam
    /// staff for 2, and SinavDuyuruDetayGoster offers the institution's student entry for 3.
    /// </summary>
    public enum SinavDuyuruTurleri
    {
        [Description("SinavDuyuruTurleri_OgrenciyeDuyuru")]
        SinavaOgrenciyiAl = 1,
        [Description("SinavDuyuruTurleri_SinavIptalDuyurusu")]
        SinavTarihIptal = 6,
        [Description("SinavDuyuruTurleri_SinavTarihDegisikligiDuyurusu")]
        SinavTarihDegisikligiDuyurusu = 5,
        [Description("SinavDuyuruTurleri_OgrenciyeOzelMesaj")]
        OgrenciyeOzelDuyuru = 4,
        [Description("SinavDuyuruTurleri_SinavKurumlarinaDuyuru")]
        GorevlendirmeyeCalismaYapilacakKurum = 3,
        [Description("SinavDuyuruTurleri_SinavGorevlisineDuyuru")]
        GorevlendirmeyeCalisma = 2
    }
}
