using System.ComponentModel;

namespace BelteRio.YNL.Enumaration
{
    /// <summary>
    /// Exam a target is set for, as stored in OkulHedefSinavTurID; NONE (0) is none.
    /// </summary>
    public enum HedefOkulSinavTurleri
    {
        [Description("HedefOkulSinavTurleri_NONE")]
        NONE = 0,
        [Category("LISE"), Description("HedefOkulSinavTurleri_MESEM")]
        MESEM = 1,
        // The exam an ilkogretim (IO) student's target high schools take their students by.
        [Category("IO"), Description("HedefOkulSinavTurleri_SBS")]
        SBS = 2
    }
}
