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
        public string DersAdi { get; set; } = string.Empty;
        public int SeviyeID { get; set; }
        public bool YeniDersHavuzu;
        public bool IsWebServiceVisible;

        /// <summary>
        /// The pool's fields by the DAL's column names, for the grid that lists the chosen pools
        /// (OgretimProgramiAktarim's grdSecilenDersler binds a list of these).
        /// </summary>
        public string DersHavuzuID { get { return dersHavuzuID; } }
        public string OkulSeviyeID { get { return okulSeviyeID; } }
        public string OkulDersID { get { return okulDersID; } }
        public decimal HaftalikDersSaati { get { return haftalikDersSaati; } }

        /// <summary>
        /// Session key under which EgitimYiliBilgisi hands the parameters to DersHavuzuEdit.
        /// </summary>
        public const string SESSION_KEY = "DersHavuzlariPRM";
    }
}
