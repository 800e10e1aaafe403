/*
 * Wraps the KA_Modeller stored procedures. Save runs the save procedure inside the caller's
 * transaction and returns the ID the procedure writes out. Find returns the find procedure's
 * DataSet. The property overrides expose the get and delete procedure names, the ID column and the
 * table name to inherited members.
 */
using System;
using System.Collections;
using System.Data.Common;
using BelteRio.GNL.Data;
using System.Data;
namespace BelteRio.KA.Data
{
    public class ModellerDAL : MaintainableDAL
    {
        #region Constants

        private const string TABLE_NAME = "KA_Modeller";

        private const string PROCEDURE_DELETE = "PRC_KA_Model_Delete";
        private const string PROCEDURE_FIND = "PRC_KA_Model_Find";
        private const string PROCEDURE_GET = "PRC_KA_Model_Get";
        private const string PROCEDURE_SAVE = "PRC_KA_Model_Save";
        #endregion
        #region Fields

        public readonly string FIELD_MODELID = "ModelID";
        public readonly string FIELD_DUZEYSAYISI = "DuzeySayisi";
        #endregion

        #region Props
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
            get { return FIELD_MODELID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }
        #endregion

        #region Methods

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            try
            {
                DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_SAVE);
                // Convert.ToInt32 turns a null DuzeySayisi into 0 and a string such as "3" into 3.
                // Text that is not a number throws FormatException.
                this.AddInParameter(cmd, FIELD_DUZEYSAYISI, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_DUZEYSAYISI]));
                // ModelID is output-only with size 16, the byte length of a Guid, so no existing
                // ID can be passed in. The returned string is whatever the procedure sets.
                this.AddOutParameter(cmd, FIELD_MODELID, DbType.Guid, 16);
                this.ExecuteNonQuery(cmd, transaction);
                return (this.GetParameterValue(cmd, FIELD_MODELID)).ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        public DataSet Find()
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FIND);
            return this.ExecuteDataSet(cmd);
        }
    }
}
