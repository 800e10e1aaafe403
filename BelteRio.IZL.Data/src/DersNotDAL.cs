/*
 * Gives read access to two stored procedures for the IZL_DersNotlari table through the shared
 * maintainable DAL base. Find and FindDers each build a stored-procedure command with no
 * parameters and return the result as a DataSet. The overrides hand the base its table name, key
 * column and procedure names. The public field-name strings let callers address the grade columns
 * of the returned rows by name.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BelteRio.IZL.Data
{
    /// <summary>
    /// ProcedureTableAdapter for IZL_DersNotlari
    /// </summary>
    /// <history>
    /// [Tanimlama] 11.08.2011 18:05:44 Created.
    /// </history>
    public class DersNotDAL : GNL.Data.MaintainableDAL
    {
        #region Constants
        private const string TABLE_NAME = "IZL_DersNotlari";
        private const string PROCEDURE_DELETE = @"";
        private const string PROCEDURE_FIND = @"PRC_IZL_DersNot_Find";
        private const string PROCEDURE_GET = @"";
        private const string PROCEDURE_SAVE = @"";
        private const string PROCEDURE_FINDDERS = @"PRC_IZL_DersNot_FindDers";
        #endregion

        #region Field names
        /// <summary>
        /// These are public so callers reading the returned rows can index columns with these
        /// strings instead of literals; a column renamed in the database has to be renamed here
        /// too.
        /// </summary>
        public readonly string FIELD_DERSKODU = "DersKodu";
        public readonly string FIELD_DERSADI = "DersAdi";
        public readonly string FIELD_SINAV1 = "Sinav1";
        public readonly string FIELD_SINAV2 = "Sinav2";
        public readonly string FIELD_SINAV3 = "Sinav3";
        public readonly string FIELD_SINAV4 = "Sinav4";
        public readonly string FIELD_PROJE1 = "Proje1";
        public readonly string FIELD_PROJE2 = "Proje2";
        public readonly string FIELD_ETKINLIK1 = "Etkinlik1";
        public readonly string FIELD_ETKINLIK2 = "Etkinlik2";
        public readonly string FIELD_ETKINLIK3 = "Etkinlik3";
        public readonly string FIELD_PERF1 = "Perf1";
        public readonly string FIELD_PERF2 = "Perf2";
        public readonly string FIELD_PERF3 = "Perf3";
        public readonly string FIELD_PERF4 = "Perf4";
        public readonly string FIELD_PERF5 = "Perf5";
        public readonly string FIELD_NOT = "Not";
        public readonly string FIELD_MUAF = "Muaf";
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
            // DersKodu is the column the base class is told to treat as the key.
            get { return FIELD_DERSKODU; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        public DataSet Find()
        {
            // No parameters are attached, so this class cannot narrow the result; any filtering is
            // left to the procedure.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(dbCommand);
        }
        public DataSet FindDers()
        {
            // This has the same shape as Find but runs the FindDers procedure, also with no
            // parameters.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDDERS);
            return ExecuteDataSet(dbCommand);
        }

        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            return null;
        }
        #endregion
    }
}
