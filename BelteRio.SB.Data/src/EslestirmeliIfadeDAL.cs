/*
 * Maps one table and four stored procedures onto the command helpers inherited from
 * MaintainableDAL, for saving, listing and fetching rows. The property overrides give the base
 * class the delete and get procedure names, the key column and the table name, while Save, Find
 * and Get build their own commands. Save binds three input values, runs inside the caller's
 * transaction, and reads the key back from an output parameter only after execution.
 */
using BelteRio.GNL.Data;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace BelteRio.SB.Data
{
    public class EslestirmeliIfadeDAL : MaintainableDAL
    {

        #region Constants

        private const string TABLE_NAME = "SB_EslestirmeliIfadeler";

        private const string PROCEDURE_DELETE = "PRC_SB_EslestirmeliIfade_Delete";
        private const string PROCEDURE_FIND = "PRC_SB_EslestirmeliIfade_Find";
        private const string PROCEDURE_GET = "PRC_SB_EslestirmeliIfade_Get";
        private const string PROCEDURE_SAVE = "PRC_SB_EslestirmeliIfade_Save";

        /// <summary>
        /// Public field names serve both as keys into Save's parameterArray and as stored procedure
        /// parameter names, so a rename must match callers and the procedures alike.
        /// </summary>
        public const string FIELD_ESLESTIRME_ID = "EslestirmeIfadeID";
        public const string FIELD_ACIKLAMA = "Aciklama";
        public const string FIELD_ES_ID = "EsID";
        public const string FIELD_AGIRLIK = "Agirlik";

        #endregion

        #region Properties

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
            get { return FIELD_ESLESTIRME_ID; }
        }
        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// A missing dictionary key yields null: Aciklama or EsID then throw on ToString, but a
        /// missing Agirlik passes Convert.ToInt32(null) and becomes 0.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_SAVE);

            AddInParameter(cmd, FIELD_ACIKLAMA, DbType.String, parameterArray[FIELD_ACIKLAMA].ToString());
            AddInParameter(cmd, FIELD_ES_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_ES_ID].ToString()));
            AddInParameter(cmd, FIELD_AGIRLIK, DbType.Int32, System.Convert.ToInt32(parameterArray[FIELD_AGIRLIK]));
            // Size 16 is the byte length of a Guid; the value exists only once ExecuteNonQuery has
            // run.
            AddOutParameter(cmd, FIELD_ESLESTIRME_ID, DbType.Guid, 16);

            ExecuteNonQuery(cmd, transaction);

            return GetParameterValue(cmd, FIELD_ESLESTIRME_ID).ToString();
        }

        /// <summary>
        /// Takes no filter and no transaction, so it returns whatever the find procedure yields for
        /// all callers alike.
        /// </summary>
        public DataSet Find()
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(cmd);
        }

        public DataSet Get(string eslestirmeIfadeID)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_GET);
            // The string key goes through GuidIDConverter before binding, matching how Save binds
            // EsID.
            AddInParameter(cmd, FIELD_ESLESTIRME_ID, DbType.Guid, GuidIDConverter(eslestirmeIfadeID));
            return ExecuteDataSet(cmd);
        }

        #endregion
    }
}
