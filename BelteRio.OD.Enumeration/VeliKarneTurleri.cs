using System.ComponentModel;

namespace BelteRio.OD.Enumeration
{
    /// <summary>
    /// Kind of a report card sent to parents; all of them are in the _SBS category.
    /// </summary>
    public enum VeliKarneTurleri
    {
        [Category("_SBS"), Description("VeliKarneTurleri_GenelSonucListesi")]
        GenelSonucListesi = 1,
        [Category("_SBS"), Description("VeliKarneTurleri_KazanimGenel")]
        KazanimGenel = 2,
        [Category("_SBS"), Description("VeliKarneTurleri_SBS_SinavSonucBelgesiKazanim_OgrenciRpt")]
        SBS_SinavSonucBelgesiKazanim_OgrenciRpt = 3,
        [Category("_SBS"), Description("VeliKarneTurleri_SBS_SinavSonucBelgesi_Ogrenci_Markali")]
        SBS_SinavSonucBelgesi_Ogrenci_Markali = 4
    }
}
