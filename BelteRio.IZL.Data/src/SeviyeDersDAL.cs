/*
 * Gives the shared maintainable DAL base the table name, key column and procedure names for
 * IZL_SeviyeDersleri, and offers one read. Find runs a stored procedure without parameters and
 * returns its result as a DataSet. The public field-name strings let callers address the Seviye,
 * DersKodu and Ders_Ad columns by name.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BelteRio.IZL.Data
{
    /// <summary>
    /// ProcedureTableAdapter for IZL_SeviyeDersleri
    /// </summary>
    /// <history>
    /// [Tanimlama] 11.08.2011 18:02:29 Created.
    /// </history>
    public class SeviyeDersDAL : GNL.Data.MaintainableDAL
    {
        #region Constants
        private const string TABLE_NAME = "IZL_SeviyeDersleri";
        private const string PROCEDURE_DELETE = @"";
        private const string PROCEDURE_FIND = @"PRC_IZL_SeviyeDers_Find";
        private const string PROCEDURE_GET = @"";
        private const string PROCEDURE_SAVE = @"";
        #endregion

        #region Field names
        public readonly string FIELD_SEVIYE = "Seviye";
        public readonly string FIELD_DERSKODU = "DersKodu";
        public readonly string FIELD_DERS_AD = "Ders_Ad";
        #endregion

        #region Required Implementations
        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }

        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }

        /// <summary>
        /// returns ID field's name
        /// </summary>
        public override string GetIDFieldName
        {
            // DersKodu, not Seviye, is the key column name handed to the base class.
            get { return FIELD_DERSKODU; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }
                
        public DataSet Find()
        {
            // No parameters are attached, so this class does not filter the result; it comes back
            // whole as one DataSet.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(dbCommand);
        }


        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            return null;
        }
        #endregion
    }
}
