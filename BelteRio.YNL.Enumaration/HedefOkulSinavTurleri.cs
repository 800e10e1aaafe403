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
        MESEM = 1
    }
}
