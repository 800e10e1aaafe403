using System.ComponentModel;

namespace BelteRio.OD.Enumeration
{
    /// <summary>
    /// Order of the students in a success list.
    /// </summary>
    public enum DersBasariListesi_OgrenciSirasi
    {
        [Description("DersBasariListesi_OgrenciSirasi_OgrenciPuanlari")]
        OgrenciPuanlari = 1,
        [Description("DersBasariListesi_OgrenciSirasi_KurumSirasi")]
        KurumSirasi = 2,
        [Description("DersBasariListesi_OgrenciSirasi_GenelSirasi")]
        GenelSirasi = 3
    }
}
