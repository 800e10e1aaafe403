using System.ComponentModel;

namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// How the questions of a booklet are numbered. None keeps the numbers given when the exam
    /// was made and is what an exam without a stored value gets.
    /// </summary>
    public enum SoruNumaralandirmaBicimleri
    {
        [Description("SoruNumaralandirmaBicimleri_SinavOlusturulurkenVerilenNumaralarOlduguGibiKalsin")]
        None = 0,
        [Description("SoruNumaralandirmaBicimleri_SinavOlusturulurkenVerilenNumaralarOlduguGibiKalsin")]
        SinavOlusturulurkenVerilenNumaralarOlduguGibiKalsin = None,
        [Description("SoruNumaralandirmaBicimleri_SorulariNumaralandir")]
        Numara = 1,
        [Description("SoruNumaralandirmaBicimleri_SorulariNumaralandir")]
        Sira = Numara,
        [Description("SoruNumaralandirmaBicimleri_SorulariNumaralandir")]
        GenelSiraNo = Numara,
        [Description("SoruNumaralandirmaBicimleri_DersBazindaNumaralandir")]
        DersBazinda = 2
    }
}
