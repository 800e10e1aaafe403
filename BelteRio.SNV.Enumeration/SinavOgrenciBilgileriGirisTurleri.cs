/*
 * Lists the three ways an exam's students are entered; each is shown through its Description
 * resource key.
 */
using System.ComponentModel;

namespace BelteRio.SNV.Enumeration
{
    /// <summary>
    /// How the students of an exam are entered.
    /// </summary>
    public enum SinavOgrenciBilgileriGirisTurleri
    {
        /// <summary>
        /// The resource keys are named differently from the members, so search by member name to
        /// find where each value is used.
        /// </summary>
        [Description("SinavOgrenciBilgileriGirisTurleri_SistemdekiOgrenciBilgilerinden")]
        SorumlularTarafindanElleOgrenciArama = 1,
        [Description("SinavOgrenciBilgileriGirisTurleri_BilgiToplamaSistemiDataOnceSinavaGirmis")]
        DahaOnceSinavaKatilanOgrencilerdenAktarmaYap = 2,
        [Description("SinavOgrenciBilgileriGirisTurleri_BilgiToplamaSistemi")]
        SorumlularYeniKayitekler = 3
    }
}
