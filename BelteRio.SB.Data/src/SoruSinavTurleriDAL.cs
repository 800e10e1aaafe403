/*
 * Data access for SB_SoruSinavTurleri, whose rows link a SoruID to an integer SinavTurID. Save
 * writes one link in the caller's transaction. Find lists the links for a SoruID. DeleteBySoruID
 * runs the delete-by-question procedure inside a transaction. Field names are public readonly
 * instance fields, and they double as Save's dictionary keys.
 */
#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Data;
#endregion

namespace BelteRio.SB.Data
{
    public class SoruSinavTurleriDAL : MaintainableDAL
    {
        #region Public Members

        public readonly string FIELD_SORUSINAVTURID = "SoruSinavTurID";
        public readonly string FIELD_SORUID = "SoruID";
        public readonly string FIELD_SINAVTURID = "SinavTurID";

        #endregion

        #region Constant Members

        private const string TABLE_NAME = "SB_SoruSinavTurleri";
        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_DELETEBYSORUID = "PRC_SB_SoruSinavTurleri_DeleteBySoruID";
        private const string PROCEDURE_SAVE = "PRC_SB_SoruSinavTurleri_Save";
        private const string PROCEDURE_GET = "PRC_SB_SoruSinavTurleri_Get";
        private const string PROCEDURE_FIND = "PRC_SB_SoruSinavTurleri_Find";

        #endregion


        #region Other  Methods
        
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            // All three keys must be present. SoruSinavTurID is an input only, so the caller
            // chooses the ID, and Save returns that same parameter's value after execution.
            AddInParameter(dbCommand, FIELD_SORUSINAVTURID, DbType.Guid, GuidIDConverter(parameterArray[this.FIELD_SORUSINAVTURID].ToString()));
            AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(parameterArray[this.FIELD_SORUID].ToString()));
            // SinavTurID is unboxed with (int), so it must be stored as an Int32; a string or a
            // long throws InvalidCastException.
            AddInParameter(dbCommand, FIELD_SINAVTURID, DbType.Int32, (int)parameterArray[this.FIELD_SINAVTURID]);

            this.ExecuteNonQuery(dbCommand, transaction);

            return GetParameterValue(dbCommand, FIELD_SORUSINAVTURID).ToString();
        }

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
            get { return this.FIELD_SORUSINAVTURID; }
        }

        public override string GetTableName
        {
            get
            {
                return TABLE_NAME;
            }
        }

        public DataSet Find(string soruID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            // The literal "SoruID" equals FIELD_SORUID's value, so both must change together if
            // the parameter is renamed.
            this.AddInParameter(dbCommand, "SoruID", DbType.Guid, this.GuidIDConverter(soruID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// This takes the caller's transaction so the delete can share a unit of work with Save
        /// calls. It returns nothing and discards the affected-row count.
        /// </summary>
        public void DeleteBySoruID(string soruID, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETEBYSORUID);
            this.AddInParameter(dbCommand, "SoruID", DbType.Guid, this.GuidIDConverter(soruID));
            this.ExecuteNonQuery(dbCommand, transaction);
        }

        #endregion
    }
}
