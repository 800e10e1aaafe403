using System.ComponentModel;

namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// Exam lists of the report selectors. Category groups the lists one selector offers and
    /// AmbientValue is the school group (IO or LISE) a list is shown to.
    /// </summary>
    public enum SinavListeTurleri
    {
        [Category("SinavListeleri"), AmbientValue("IO"), Description("SinavListeTurleri_SB_Sinavlar")]
        SB_Sinavlar = 1,
        [Category("SinavListeleri"), AmbientValue("LISE"), Description("SinavListeTurleri_YGS_Sinavlari")]
        YGS_Sinavlari = 2,
        [Category("SinavListeleri"), AmbientValue("LISE"), Description("SinavListeTurleri_LYS_Sinavlari")]
        LYS_Sinavlari = 3,
        [Category("SinavListeleri"), AmbientValue("IO"), Description("SinavListeTurleri_OGRETMEN_GORSEL_CEVAP_OKUMA_SINAVI")]
        OGRETMEN_GORSEL_CEVAP_OKUMA_SINAVI = 4
    }
}
