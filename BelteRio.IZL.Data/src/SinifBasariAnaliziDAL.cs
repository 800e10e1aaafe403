/*
 * Connects the shared maintainable DAL base to the IZL_SinifBasariAnalizi table and its Find
 * procedure. Find builds a stored-procedure command with no parameters and returns the result as a
 * DataSet. The overrides hand the base its table name, key column and procedure names. The public
 * field-name strings name columns callers can read, covering Seviye, Sinif, SnfOgretmen, TopKiz,
 * TopErkek, BasKiz and BasErkek.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BelteRio.IZL.Data
{
    /// <summary>
    /// ProcedureTableAdapter for IZL_SinifBasariAnalizi
    /// </summary>
    /// <history>
    /// [Tanimlama] 11.08.2011 17:57:48 Created.
    /// </history>
    public class SinifBasariAnaliziDAL : GNL.Data.MaintainableDAL
    {
        #region Constants
        private const string TABLE_NAME = "IZL_SinifBasariAnalizi";
        private const string PROCEDURE_DELETE = @"";
        private const string PROCEDURE_FIND = @"PRC_IZL_SinifBasariAnalizi_Find";
        private const string PROCEDURE_GET = @"";
        private const string PROCEDURE_SAVE = @"";
        #endregion

        #region Field names
        /// <summary>
        /// These are public so callers can index the returned rows with these strings; they must
        /// match the column names the procedure produces.
        /// </summary>
        public readonly string FIELD_SEVIYE = "Seviye";
        public readonly string FIELD_SINIF = "Sinif";
        public readonly string FIELD_SNFOGRETMEN = "SnfOgretmen";
        public readonly string FIELD_TOPKIZ = "TopKiz";
        public readonly string FIELD_TOPERKEK = "TopErkek";
        public readonly string FIELD_BASKIZ = "BasKiz";
        public readonly string FIELD_BASERKEK = "BasErkek";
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
            // Sinif, rather than Seviye, is the column the base class is told to treat as the key.
            get { return FIELD_SINIF; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }
                
        public DataSet Find()
        {
            // Nothing is passed to the procedure, so any filtering or grouping is left to it, and
            // the result comes back as one DataSet.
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
