using System.Data.Common;

namespace BelteRio.GNL.Data
{
    /// <summary>
    ///	DonemDAL DataAccessLayer sınıfı...	
    /// </summary>
    public class DonemDAL : LookupDAL
    {
        #region Declerations
        /// <summary>
        /// Store procedure'ün adı
        /// </summary>
        private const string PROCEDURE_FIND = "PRC_GNL_Donem_Find";

        /// <summary>
        /// Store procedure'ün adı
        /// </summary>
        private const string PROCEDURE_GET = "PRC_GNL_Donem_Get";

        #endregion



        #region Fields
        /// <summary>
        /// Tabloda Donem ID alanı
        /// </summary>
        public const string FIELD_DONEM_ID = "DonemID";

        /// <summary>
        /// Tabloda Donem Aciklama alanı'nın adı
        /// </summary>
        public const string FIELD_DONEMACIKLAMA = "DonemAciklama";

        #endregion

        #region LookupDAL Members

        /// <summary>
        /// Cache de arama yapılacak objenin KeyName'i "DONEM"
        /// </summary>
        public override string CacheItemKey
        {
            // This key names the cache entry for term lookups; it must stay distinct from other
            // LookupDAL keys.
            get { return "DONEM"; }
        }

        /// <summary>
        /// Veri tabanından donem objesi üretecek SP'ün adı
        /// </summary>
        public override string GetFindProcedureName
        {
            get
            {
                return PROCEDURE_FIND;
            }
        }

        /// <summary>
        /// Veri tabanından donem objesi üretecek SP'ün adı
        /// </summary>
        public override string GetGetProcedureName
        {
            get
            {
                return PROCEDURE_GET;
            }
        }

        /// <summary>
        /// Text olarak setelenecek field'ın adı donem için "DonemAciklama"
        /// </summary>
        public override string GetTextFieldName
        {
            // GetText reads this column, so the Get procedure must return DonemAciklama.
            get { return FIELD_DONEMACIKLAMA; }
        }

        /// <summary>
        /// value olarak setlenecek Field'ın adı donem için "DonemID"
        /// </summary>
        public override string GetValueFieldName
        {
            // Used as both the Get parameter name and the value column, so both must be DonemID.
            get { return FIELD_DONEM_ID; }
        }
        #endregion
    }
}
