using System.ComponentModel;

namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Kind of a portal user as stored in KullaniciTurID.
    /// </summary>
    public enum KullaniciTuru
    {
        [Description("KullaniciTuru_Ogrenci")]
        Ogrenci = 1,
        [Description("KullaniciTuru_Ogretmen")]
        Ogretmen = 2,
        [Description("KullaniciTuru_CALISAN")]
        CALISAN = 3,
        [Description("KullaniciTuru_SinavGorevlisi")]
        SinavGorevlisi = 4,
        [Description("KullaniciTuru_AnaKurum")]
        AnaKurum = 5
    }
}
