/*
 * Gives data access to the SNV_Katlar table through stored procedures, built on MaintainableDAL.
 * The overridden name properties hand the base class the table name, the get and delete procedure
 * names and the ID field. Get passes straight to the inherited GetByID. Save, Find and Delete each
 * build a stored procedure command, add parameters named by the FIELD_ strings and run it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;

using BelteRio.GNL.Data;
using BelteRio.SNV.Enumeration;

namespace BelteRio.SNV.Data
{
    public class KatlarDAL : MaintainableDAL
    {
        #region public Public

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }

        public override string GetIDFieldName
        {
            get { return FIELD_KATID; }
        }

        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }

        /// <summary>
        /// Reads KatID, BinaID and Aciklama from parameterArray by their FIELD_ names; a missing
        /// key yields null, and its ToString call throws. KatID is sent InputOutput so the
        /// procedure can write back the saved row's ID. That ID is read after execution and
        /// returned as a string.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            
            AddParameter(dbCommand, FIELD_KATID, DbType.Guid, ParameterDirection.InputOutput, FIELD_KATID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_KATID].ToString()));
            AddInParameter(dbCommand, FIELD_BINAID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_BINAID].ToString()));
            AddInParameter(dbCommand, FIELD_ACIKLAMA, DbType.String, parameterArray[FIELD_ACIKLAMA].ToString());

            ExecuteNonQuery(dbCommand,transaction);

            return this.GetParameterValue(dbCommand, this.FIELD_KATID).ToString();
        }

        public System.Data.DataRow Get(string id)
        {
            return GetByID(id);
        }

        /// <summary>
        /// Runs the find procedure with no parameters and no transaction, and returns whatever
        /// result sets it yields.
        /// </summary>
        public DataSet Find()
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(dbCommand);
        }
       
        public void Delete(string id, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETE);
            
            AddInParameter(dbCommand, FIELD_KATID, DbType.Guid, GuidIDConverter(id));
            
            ExecuteNonQuery(dbCommand, transaction);
        }
        #endregion

        #region Constant Fields
        /// <summary>
        /// Bu değişken table adını tutuyor.
        /// </summary>
        private const string TABLE_NAME = "SNV_Katlar";
        private const string PROCEDURE_GET = "PRC_SNV_Katlar_Get";

        private const string PROCEDURE_FIND = "PRC_SNV_Katlar_Find";
        private const string PROCEDURE_DELETE = "PRC_SNV_Katlar_Delete";
        private const string PROCEDURE_SAVE = "PRC_SNV_Katlar_Save";

        /// <summary>
        /// The FIELD_ strings serve both as keys into Save's parameterArray and as the stored
        /// procedure parameter names, so they must match the procedure signatures.
        /// </summary>
        public readonly string FIELD_KATID= "KatID";
        public readonly string FIELD_BINAID= "BinaID";
        public readonly string FIELD_ACIKLAMA= "Aciklama";

        #endregion // Constant Fields
    }
}
