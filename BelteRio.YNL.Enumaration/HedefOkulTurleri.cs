using System.ComponentModel;

namespace BelteRio.YNL.Enumaration
{
    /// <summary>
    /// Kind of a target school. Category is the school group (IO) whose students aim at it.
    /// </summary>
    public enum HedefOkulTurleri
    {
        [Category("IO"), Description("HedefOkulTurleri_AnadoluLisesi")]
        AnadoluLisesi = 1,
        [Category("IO"), Description("HedefOkulTurleri_Fen")]
        Fen = 2,
        [Category("IO"), Description("HedefOkulTurleri_MeslekLisesi")]
        MeslekLisesi = 3,
        [Category("IO"), Description("HedefOkulTurleri_SosyalBilimler")]
        SosyalBilimler = 4
    }
}
