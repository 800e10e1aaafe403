/*
 * Describes the CokluOrtamDurum lookup to the LookupDAL base by supplying the cache key, the find
 * and get procedure names, and the columns that hold the display text and the value. It adds no
 * methods of its own, so all querying comes from the base class.
 */
namespace BelteRio.GNL.Data
{
    public class CokluOrtamDurumuDAL : LookupDAL
    {
        private const string FIELD_COKLUORTAMDURUM_ID = "CokluOrtamDurumID";
        private const string FIELD_COKLUORTAMDURUMACIKLAMA = "CokluOrtamDurumAciklama";
        private const string PROCEDURE_FIND = "PRC_GNL_CokluOrtamDurum_Find";
        private const string PROCEDURE_GET = "PRC_GNL_CokluOrtamDurum_Get";

        public override string CacheItemKey
        {
            get
            {
                return "COKLUORTAMDURUMU";
            }
        }

        public override string GetFindProcedureName
        {
            get
            {
                return "PRC_GNL_CokluOrtamDurum_Find";
            }
        }

        public override string GetGetProcedureName
        {
            get
            {
                return "PRC_GNL_CokluOrtamDurum_Get";
            }
        }

        public override string GetTextFieldName
        {
            get
            {
                return "CokluOrtamDurumAciklama";
            }
        }

        /// <summary>
        /// CokluOrtamDurumID is the value column and CokluOrtamDurumAciklama the text column, the
        /// same names held by the private constants.
        /// </summary>
        public override string GetValueFieldName
        {
            get
            {
                return "CokluOrtamDurumID";
            }
        }
    }
}
