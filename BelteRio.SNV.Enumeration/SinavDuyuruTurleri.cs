using System.ComponentModel;

namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// Kind of an exam announcement.
    /// </summary>
    public enum SinavDuyuruTurleri
    {
        [Description("SinavDuyuruTurleri_OgrenciyeDuyuru")]
        SinavaOgrenciyiAl = 1,
        [Description("SinavDuyuruTurleri_SinavIptalDuyurusu")]
        SinavTarihIptal = 2,
        [Description("SinavDuyuruTurleri_SinavTarihDegisikligiDuyurusu")]
        SinavTarihDegisikligiDuyurusu = 3,
        [Description("SinavDuyuruTurleri_OgrenciyeOzelMesaj")]
        OgrenciyeOzelDuyuru = 4,
        [Description("SinavDuyuruTurleri_SinavKurumlarinaDuyuru")]
        GorevlendirmeyeCalismaYapilacakKurum = 5,
        [Description("SinavDuyuruTurleri_SinavGorevlisineDuyuru")]
        GorevlendirmeyeCalisma = 6
    }
}
