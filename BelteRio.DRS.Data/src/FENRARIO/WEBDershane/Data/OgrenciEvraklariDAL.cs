/*
 * Links students to documents through DRS_OgrenciEvraklari using MaintainableDAL stored procedure
 * helpers. Save takes the link ID, student ID and document ID from a dictionary keyed by the
 * FIELD_ names and runs the save procedure in the caller's transaction. It returns the link ID
 * read back from the InputOutput parameter. Find lists one student's links, and Get reads a single
 * link by key.
 */
using System;
using System.Collections.Generic;
using BelteRio.GNL.Data;
using System.Data;
using System.Data.Common;


namespace FENRARIO.WEBDershane.Data
{
    public class OgrenciEvraklariDAL : MaintainableDAL
    {
        #region "Constructor"

        public OgrenciEvraklariDAL()
        {
        }
        #endregion

        #region "Stored Procedures"
        private const string TABLE_NAME = "DRS_OgrenciEvraklari";

        private const string PROCEDURE_GET = "PRC_DRS_OgrenciEvraklari_Get";
        private const string PROCEDURE_FIND = "PRC_DRS_OgrenciEvraklari_Find";
        private const string PROCEDURE_DELETE = "PRC_DRS_OgrenciEvraklari_Delete";
        private const string PROCEDURE_SAVE = "PRC_DRS_OgrenciEvraklari_Save";

        #endregion

        #region "Fields"

        /// <summary>
        /// FIELD_OGRENCIID is both the Save dictionary key and the filter parameter name in Find.
        /// </summary>
        public readonly string FIELD_OGRENCIEVRAKID = "OgrenciEvrakID";
        public readonly string FIELD_OGRENCIID = "OgrenciID";
        public readonly string FIELD_EVRAKID = "EvrakID";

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
            get { return FIELD_OGRENCIEVRAKID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        #endregion

        #region "Implisit Methods"

        /// <summary>
        /// All three entries are stringified with ToString, so each must be present and non-null,
        /// or a NullReferenceException is thrown before anything is sent.
        /// </summary>
        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            AddParameter(dbCommand, FIELD_OGRENCIEVRAKID, DbType.Guid, ParameterDirection.InputOutput, FIELD_OGRENCIEVRAKID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_OGRENCIEVRAKID].ToString()));
            AddInParameter(dbCommand, FIELD_OGRENCIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OGRENCIID].ToString()));
            AddInParameter(dbCommand, FIELD_EVRAKID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_EVRAKID].ToString()));
            ExecuteNonQuery(dbCommand, transaction);
            // Reads the InputOutput ID after execution, so the caller gets the key as the
            // procedure left it.
            return GetParameterValue(dbCommand, FIELD_OGRENCIEVRAKID).ToString();
        }
        #endregion

        #region "Explicit Methods"

        public System.Data.DataRow Get(string id)
        {
            return GetByID(id);
        }

        /// <summary>
        /// Filters by student ID; this class offers no unfiltered listing.
        /// </summary>
        public System.Data.DataSet Find(string ogrenciID)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND);
            AddInParameter(cmd, FIELD_OGRENCIID, DbType.Guid, this.GuidIDConverter(ogrenciID));
            return ExecuteDataSet(cmd);
        }


        #endregion
    }
}
