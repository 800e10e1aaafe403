using System;
using System.Data;
using System.Data.Common;

namespace BelteRio.GNL.Data
{
    /// <summary>
    ///	IlceBLL Data Access Layer Metotları…	
    /// </summary>
    public class IlceDAL : LookupDAL 
    {
        #region Declerations
            /// <summary>
            /// Find stored procedure'ün adı
            /// </summary>
            private const string PROCEDURE_FIND = "PRC_GNL_Ilce_Find";

            /// <summary>
            /// Get stored procedure'ü adı
            /// </summary>
            private const string PROCEDURE_GET = "PRC_GNL_Ilce_Get";

            /// <summary>
            /// PRC_GNL_Ilce_Find_ByIlID isimli procedure'ü çağıran sabit
            /// </summary>
            private const string PROCEDURE_FIND_BYILID = "PRC_GNL_Ilce_Find_ByIlID";

        #endregion


        #region Fields

            /// <summary>
            /// İlce'nin ID'sini tutan Field
            /// </summary>
            public readonly string FIELD_ILCE_ID = "IlceID";

            /// <summary>
            /// İlce'nin ıl'ini tutan Field
            /// </summary>
            public readonly string FIELD_IL_ID = "IlID";

            /// <summary>
            /// İlce'nin adini tutan Field
            /// </summary>
            public readonly string FIELD_ILCEADI = "IlceAdi";

        #endregion


        #region Methods

        //-----------------------------------------------------------------------------
            //Find:
            /// <summary>
            /// PRC_GNL_Ilce_Find_ByIlID isimli procedure'ü çağırarak
            /// İlece listesi elde eder…
            /// </summary>
            public DataSet Find_ByIlID(int IlID)
            {
                // Returns every district of the given province; an unknown IlID simply gives an
                // empty result set.
                DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FIND_BYILID);

                AddInParameter(dbCommand, FIELD_IL_ID, DbType.Int32, IlID);

                return ExecuteDataSet(dbCommand);
            }

        #endregion

        #region LookupDAL Members

        /// <summary>
        /// Cache de arama yapılacak objenin KeyName'i "ILCE"
        /// </summary>
        public override string CacheItemKey
        {
            // This key names the cache entry for district lookups; it must stay unique among
            // LookupDAL subclasses or their cached lists would collide.
            get { return "ILCE"; }
        }

        /// <summary>
        /// Veri tabanından ilce objesi üretecek SP'ün adı
        /// </summary>
        public override string GetFindProcedureName
        {
            get 
            {
                return PROCEDURE_FIND;
            }
        }

        /// <summary>
        /// Veri tabanından ilce objesi üretecek SP'ün adı
        /// </summary>
        public override string GetGetProcedureName
        {
            get 
            {
                return PROCEDURE_GET;
            }
        }

        /// <summary>
        /// Text olarak setelenecek field'ın adı ilce için "IlceAdi"
        /// </summary>
        public override string GetTextFieldName
        {
            // GetText reads this column from the Get procedure's result, so the procedure must
            // return a column named IlceAdi.
            get { return FIELD_ILCEADI; }
        }

        /// <summary>
        /// value olarak setlenecek Field'ın adı ilce için "ilceID"
        /// </summary>
        public override string GetValueFieldName
        {
            // This name is used both as the Get procedure's parameter name and as the value
            // column, so they must match.
            get { return FIELD_ILCE_ID; }
        }
        #endregion
    }
}
