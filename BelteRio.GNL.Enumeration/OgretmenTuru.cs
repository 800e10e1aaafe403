using System.ComponentModel;

namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Kind of a teacher as stored in OgretmenTurID.
    /// </summary>
    public enum OgretmenTuru
    {
        [Description("OgretmenTuru_Resmi")]
        Resmi = 1
    }
}
