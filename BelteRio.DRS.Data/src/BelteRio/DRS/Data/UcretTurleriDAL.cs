/*
 * Maintains fee types in DRS_UcretTurleri through MaintainableDAL stored procedure helpers. Save
 * sends the ID, name, amount and KDV value from a dictionary keyed by the FIELD_ names and returns
 * the ID read back from the InputOutput parameter. Get reads one row by key and Find reads all
 * rows. No Delete override exists here, so deletion is left to the base class.
 */
using System;
using System.Collections.Generic;
using BelteRio.GNL.Data;
using System.Data;
using System.Data.Common;

namespace BelteRio.DRS.Data
{
    public class UcretTurleriDAL : MaintainableDAL
    {
        #region "Constructor"

        public UcretTurleriDAL()
        {

        }
        #endregion

        #region "Stored Procedures"
        private const string TABLE_NAME = "DRS_UcretTurleri";

        private const string PROCEDURE_GET = "PRC_DRS_UcretTurleri_Get";
        private const string PROCEDURE_FIND = "PRC_DRS_UcretTurleri_Find";
        private const string PROCEDURE_DELETE = "PRC_DRS_UcretTurleri_Delete";
        private const string PROCEDURE_SAVE = "PRC_DRS_UcretTurleri_Save";

        #endregion

        #region "Fields"

        /// <summary>
        /// FIELD_UCRETTURID is the name used for the InputOutput parameter in Save and returned by
        /// GetIDFieldName.
        /// </summary>
        public readonly string FIELD_UCRETTURID = "UcretTurID";
        public readonly string FIELD_UCRETTURU = "UcretTuru";
        public readonly string FIELD_TUTAR = "Tutar";
        public readonly string FIELD_KDV = "KDV";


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
            get { return FIELD_UCRETTURID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        #endregion

        #region "Implisit Methods"

        /// <summary>
        /// UcretTurID and UcretTuru must be non-null because ToString is called on them. Tutar and
        /// KDV are unboxed, so each must be a boxed decimal: an int 18 for KDV throws
        /// InvalidCastException, while 18m binds.
        /// </summary>
        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            AddParameter(dbCommand, FIELD_UCRETTURID, DbType.Guid, ParameterDirection.InputOutput, FIELD_UCRETTURID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_UCRETTURID].ToString()));
            AddInParameter(dbCommand, FIELD_UCRETTURU, DbType.String, parameterArray[FIELD_UCRETTURU].ToString());
            AddInParameter(dbCommand, FIELD_TUTAR, DbType.Decimal, (decimal)parameterArray[FIELD_TUTAR]);
            AddInParameter(dbCommand, FIELD_KDV, DbType.Decimal, (decimal)parameterArray[FIELD_KDV]);
            ExecuteNonQuery(dbCommand, transaction);
            // The value read here is the InputOutput ID after the procedure ran, which may differ
            // from the one passed in.
            return GetParameterValue(dbCommand, FIELD_UCRETTURID).ToString();
        }
        #endregion

        #region "Explicit Methods"

        public System.Data.DataRow Get(string id)
        {
            return GetByID(id);
        }

        /// <summary>
        /// Runs the unfiltered Find procedure and returns everything it selects.
        /// </summary>
        public System.Data.DataSet Find()
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(cmd);
        }

        #endregion
    }
}
