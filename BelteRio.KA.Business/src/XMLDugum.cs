/*
 * A serializable value type that carries one node's identifiers, description, order, duration,
 * optional start date and flags; XMLDugumList stores these values by copy.
 */
using System;

namespace BelteRio.KA.Business
{
    [Serializable()]
    public struct XMLDugum
    {
        public string DugumID;
        public string ParentDugumID;
        public string OgretimProgramiID;
        public string KazanimID;
        public string DugumAciklama;
        public int DugumSira;
        public bool IsKazanim;
        public decimal DugumSure;
        /// <summary>
        /// Nullable, so a node may have no start date at all.
        /// </summary>
        public DateTime? EgitimBaslangicTarihi;
        public string DuzeyID;
        public string OncekiDugumID;
        public bool IsFenrario;
        public bool IsAktif;

        /// <summary>
        /// Because this is a struct, changing a field on a copy read from a list leaves the stored
        /// item unchanged until it is written back.
        /// </summary>
        public XMLDugum(string dugumID, string parentDugumID, string ogretimProgramiID,
            string kazanimID, string dugumAciklama, int dugumSira, bool isKazanim,
            decimal dugumSure, DateTime? egitimBaslangicTarihi, string duzeyID,
            string oncekiDugumID, bool isFenrario, bool isAktif)
        {
            DugumID = dugumID;
            ParentDugumID = parentDugumID;
            OgretimProgramiID = ogretimProgramiID;
            KazanimID = kazanimID;
            DugumAciklama = dugumAciklama;
            DugumSira = dugumSira;
            IsKazanim = isKazanim;
            DugumSure = dugumSure;
            EgitimBaslangicTarihi = egitimBaslangicTarihi;
            DuzeyID = duzeyID;
            OncekiDugumID = oncekiDugumID;
            IsFenrario = isFenrario;
            IsAktif = isAktif;
        }
    }
}
