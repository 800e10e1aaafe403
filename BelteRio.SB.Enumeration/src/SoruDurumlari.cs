/*
 * Question states 1 to 6 followed by aliases that reuse those values and Description keys. The
 * first five match Durum's names and values, and HazirSoru at 6 has no counterpart there. No
 * member is 0, so an unset field holds an unnamed value.
 */
using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    public enum SoruDurumlari
    {
        [Description("SoruDurumlari_OnayBekliyor")]
        OnayBekliyor=1,
        [Description("SoruDurumlari_Onaylanmadi")]
        Onaylanmadi=2,
        [Description("SoruDurumlari_HamSoru")]
        HamSoru=3,
        [Description("SoruDurumlari_PilotSoru")]
        PilotSoru=4,
        [Description("SoruDurumlari_AdaySoru")]
        AdaySoru=5,
        [Description("SoruDurumlari_HazirSoru")]
        HazirSoru = 6,

        /// <summary>
        /// Other spellings the callers use; each is a second name of the member it is set to.
        /// </summary>
        [Description("SoruDurumlari_HamSoru")]
        Taslak = HamSoru,
        [Description("SoruDurumlari_OnayBekliyor")]
        AnaKurumOnayında = OnayBekliyor,
        [Description("SoruDurumlari_OnayBekliyor")]
        ParametreOnayi = OnayBekliyor,
        /// <summary>
        /// Onaylandi and Onaylanmis both resolve to AdaySoru, 5, so a test for either also matches
        /// AdaySoru.
        /// </summary>
        [Description("SoruDurumlari_AdaySoru")]
        Onaylandi = AdaySoru,
        [Description("SoruDurumlari_AdaySoru")]
        Onaylanmis = AdaySoru,
        [Description("SoruDurumlari_Onaylanmadi")]
        IadeEdildi = Onaylanmadi,
        [Description("SoruDurumlari_PilotSoru")]
        OnaylanmisSinavdaKullanilmis = PilotSoru,
        [Description("SoruDurumlari_HazirSoru")]
        Yayinlanmis = HazirSoru
    }
}
