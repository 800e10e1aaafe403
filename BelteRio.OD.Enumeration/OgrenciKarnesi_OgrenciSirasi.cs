using System.ComponentModel;

namespace BelteRio.OD.Enumeration
{
    /// <summary>
    /// Order of the students in a report card list (the reports' SiralamaTipi), numbered as the
    /// report wizard's in-school orders; the lists of students below a standard drop the first.
    /// </summary>
    public enum OgrenciKarnesi_OgrenciSirasi
    {
        [Description("OgrenciKarnesi_OgrenciSirasi_PuanaGore")]
        PuanaGore = 0,
        [Description("OgrenciKarnesi_OgrenciSirasi_OgrenciNumarasinaGore")]
        OgrenciNumarasinaGore = 1,
        [Description("OgrenciKarnesi_OgrenciSirasi_AdiSoyadinaGore")]
        AdiSoyadinaGore = 2
    }
}
