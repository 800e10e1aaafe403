using System.ComponentModel;

namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// Kind of a person responsible during an exam.
    /// </summary>
    public enum SinavSorumluTurleri
    {
        [Description("SinavSorumluTurleri_BinaSorumlusu")]
        BinaSorumlusu = 1,
        [Description("SinavSorumluTurleri_KatSorumlusu")]
        KatSorumlusu = 2,
        [Description("SinavSorumluTurleri_MekanSorumlusu")]
        MekanSorumlusu = 3
    }
}
