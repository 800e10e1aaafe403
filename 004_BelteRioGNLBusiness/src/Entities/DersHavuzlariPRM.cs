using System;

namespace BelteRio.GNL.Business.Entities
{
    /// <summary>
    /// Parameter holder for one DersHavuzlari row, turned into XML by
    /// XMLConverter.MakeXmlForDersHavuzlari. Written from that caller: only the members it reads.
    /// </summary>
    [Serializable]
    public class DersHavuzlariPRM
    {
        public string dersHavuzuID = string.Empty;
        public string okulSeviyeID = string.Empty;
        public string okulDersID = string.Empty;
        public decimal haftalikDersSaati;
        public string DersAdi = string.Empty;
        public int SeviyeID;
        public bool YeniDersHavuzu;
        public bool IsWebServiceVisible;

        /// <summary>
        /// Session key under which EgitimYiliBilgisi hands the parameters to DersHavuzuEdit.
        /// </summary>
        public const string SESSION_KEY = "DersHavuzlariPRM";
    }
}
