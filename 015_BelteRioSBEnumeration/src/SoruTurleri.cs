using System.ComponentModel;

namespace BelteRio.SB.Enumeration
{
    public enum SoruTurleri
    {
        [Description("SoruTurleri_CoktanSecmeli")]
        CoktanSecmeli = 1,
        [Description("SoruTurleri_Klasik")]
        Klasik = 2,
        [Description("SoruTurleri_DogruYanlis")]
        DogruYanlis = 3,
        [Description("SoruTurleri_BagliSoru")]
        BagliSoru = 4  
    }
}
