using System.ComponentModel;

namespace BelteRio.GNL.Enumeration
{
    /// <summary>
    /// Term of a teaching year as stored in DonemID.
    /// </summary>
    public enum Donem
    {
        [Description("Donem_FirstSemester")]
        FirstSemester = 1,
        [Description("Donem_FirstSemester")]
        _Donem1 = FirstSemester,
        [Description("Donem_SecondSemester")]
        SecondSemester = 2
    }
}
