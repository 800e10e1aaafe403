/*
 * Data access for SB_DogruYanlisIfadeliSorular, whose rows are keyed by the question's SoruID
 * rather than by an ID of their own. GetIDFieldName therefore reports SoruID. Save writes a SoruID
 * and a Dogru flag in the caller's transaction, and Find and Get read rows back as DataSets.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Data;

namespace BelteRio.SB.Data
{
    public class DogruYanlisIfadeliSoruDAL : MaintainableDAL
    {
        #region Constant Members

        public const string FIELD_SORU_ID = "SoruID";
        public const string FIELD_DOGRU = "Dogru";

        private const string TABLE_NAME = "SB_DogruYanlisIfadeliSorular";
        private const string PROCEDURE_DELETE = "PRC_SB_DogruYanlisIfadeliSoru_Delete";
        private const string PROCEDURE_FIND = "PRC_SB_DogruYanlisIfadeliSoru_Find";
        private const string PROCEDURE_GET = "PRC_SB_DogruYanlisIfadeliSoru_Get";
        private const string PROCEDURE_SAVE = "PRC_SB_DogruYanlisIfadeliSoru_Save";
        #endregion

        #region Properties

        public override string GetDeleteProcedureName
        {
            get
            {
                return PROCEDURE_DELETE;
            }
        }

        public override string GetGetProcedureName
        {
            get
            {
                return PROCEDURE_GET;
            }
        }

        public override string GetIDFieldName
        {
            get
            {
                return FIELD_SORU_ID;
            }
        }


        public override string GetTableName
        {
            get
            {
                return TABLE_NAME;
            }
        }

        #endregion

        #region Abstract Methods

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            // SoruID is an input only and no output parameter is declared, so the ID must come
            // from the caller; a missing key throws on ToString.
            AddInParameter(dbCommand, FIELD_SORU_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SORU_ID].ToString()));
// Convert.ToBoolean accepts a bool, a string such as "True" or "false" (any case), or a number
// (non-zero gives true). A missing key's null becomes false rather than an error.
AddInParameter(dbCommand, FIELD_DOGRU, DbType.Boolean, Convert.ToBoolean(parameterArray[FIELD_DOGRU]));

            this.ExecuteNonQuery(dbCommand, transaction);

            // There is no separate output ID, so Save reads back the SoruID parameter that was
            // bound from the caller's value.
            return GetParameterValue(dbCommand, FIELD_SORU_ID).ToString();
        }

        #endregion

        #region Other Methods

        public DataSet Find()
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);

            return ExecuteDataSet(dbCommand);
        }

        public DataSet Get(string soruID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_GET);
            this.AddInParameter(dbCommand, FIELD_SORU_ID, DbType.Guid, GuidIDConverter(soruID));

            return ExecuteDataSet(dbCommand);
        }


        #endregion
    }
}
