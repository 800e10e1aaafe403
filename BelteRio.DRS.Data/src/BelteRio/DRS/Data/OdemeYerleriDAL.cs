/*
 * Works on the DRS_OdemeYerleri table through the MaintainableDAL base. Procedure and column names
 * are held as constants and readonly fields, and the four overridden properties give the base
 * class this table's names. Save, Get, Find and Delete each run one stored procedure through the
 * base helpers.
 */
using System;
using System.Collections.Generic;
using BelteRio.GNL.Data;
using System.Data;
using System.Data.Common;

namespace BelteRio.DRS.Data
{
    /// <summary>
    /// Places where payments are taken; lives in the BelteRio.DRS.Data namespace unlike the files
    /// beside it.
    /// </summary>
    public class OdemeYerleriDAL : MaintainableDAL
    {
        #region "Constructor"

        public OdemeYerleriDAL()
        {

        }
        #endregion

        #region "Stored Procedures"
        private const string TABLE_NAME = "DRS_OdemeYerleri";

        private const string PROCEDURE_GET = "PRC_DRS_OdemeYerleri_Get";
        private const string PROCEDURE_FIND = "PRC_DRS_OdemeYerleri_Find";
        private const string PROCEDURE_DELETE = "PRC_DRS_OdemeYerleri_Delete";
        private const string PROCEDURE_SAVE = "PRC_DRS_OdemeYerleri_Save";

        #endregion

        #region "Fields"

        /// <summary>
        /// Each name is both the dictionary key Save reads and the stored procedure parameter name
        /// it sends, so renaming one changes both.
        /// </summary>
        public readonly string FIELD_ODEMEYERID = "OdemeYerID";
        public readonly string FIELD_ODEMEYERI = "OdemeYeri";


        #endregion


        #region "Properties"

        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }

        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }

        public override string GetIDFieldName
        {
            get { return FIELD_ODEMEYERID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        #endregion

        #region "Implisit Methods"

        /// <summary>
        /// Both keys must be present in parameterArray with non-null values, because ToString is
        /// called on each and a null entry throws NullReferenceException. The ID is bound as an
        /// InputOutput parameter, so the procedure can change the value before it is read back.
        /// </summary>
        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            AddParameter(dbCommand, FIELD_ODEMEYERID, DbType.Guid, ParameterDirection.InputOutput, FIELD_ODEMEYERID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_ODEMEYERID].ToString()));
            AddInParameter(dbCommand, FIELD_ODEMEYERI, DbType.String, parameterArray[FIELD_ODEMEYERI].ToString());
            ExecuteNonQuery(dbCommand, transaction);
            // Reading the InputOutput parameter after ExecuteNonQuery returns the ID as the
            // procedure left it, which need not be the one passed in.
            return GetParameterValue(dbCommand, FIELD_ODEMEYERID).ToString();
        }
        #endregion

        #region "Explicit Methods"

        /// <summary>
        /// A thin wrapper over the inherited GetByID that returns a single DataRow for the given
        /// key string.
        /// </summary>
        public System.Data.DataRow Get(string id)
        {
            return GetByID(id);
        }

        /// <summary>
        /// Runs the Find procedure without parameters and returns whatever it selects as a DataSet.
        /// </summary>
        public System.Data.DataSet Find()
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(cmd);
        }

        /// <summary>
        /// Hands the call straight to the base Delete with the caller's transaction and adds no
        /// work of its own.
        /// </summary>
        public override void Delete(string id, DbTransaction transaction)
        {
            base.Delete(id, transaction);
        }



        #endregion
    }
}
