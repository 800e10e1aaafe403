/*
 * Reads and writes Ders records in GNL_Dersler through stored procedures on top of
 * MaintainableDAL. Find returns all rows, and Get looks one up by ID through the base GetByID.
 * Save binds the four Ders fields from a dictionary and returns the ID that the save procedure
 * leaves in its input-output parameter. The public FIELD_ names serve both as the dictionary keys
 * callers must use and as the parameter names.
 */
namespace BelteRio.GNL.Data
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.Common;

    public class DersDAL : MaintainableDAL
    {
        public readonly string FIELD_DERS_ID = "DersID";
        public readonly string FIELD_DERSACIKLAMA = "DersAciklama";
        public readonly string FIELD_DERSADI = "DersAdi";
        public readonly string FIELD_DERSKODU = "DersKodu";
        private const string PROCEDURE_DELETE = "PRC_GNL_Ders_Delete";
        private const string PROCEDURE_FIND = "PRC_GNL_Ders_Find";
        private const string PROCEDURE_GET = "PRC_GNL_Ders_Get";
        private const string PROCEDURE_SAVE = "PRC_GNL_Ders_Save";
        private const string TABLE_NAME = "GNL_Dersler";

        public override string GetDeleteProcedureName
        {
            get
            {
                return "PRC_GNL_Ders_Delete";
            }
        }

        public override string GetGetProcedureName
        {
            get
            {
                return "PRC_GNL_Ders_Get";
            }
        }

        public override string GetIDFieldName
        {
            get
            {
                return this.FIELD_DERS_ID;
            }
        }

        public override string GetTableName
        {
            get
            {
                return "GNL_Dersler";
            }
        }

        public DataSet Find()
        {
            DbCommand storedProcCommand = base.GetStoredProcCommand("PRC_GNL_Ders_Find");
            return base.ExecuteDataSet(storedProcCommand);
        }

        /// <summary>
        /// Passes the ID string unchanged to the base GetByID.
        /// </summary>
        public DataRow Get(string dersID)
        {
            return base.GetByID(dersID);
        }

        /// <summary>
        /// All four keys must be present. A null entry makes ToString throw before the procedure
        /// runs, and the catch rethrows that exception.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            string str;
            try
            {
                DbCommand storedProcCommand = base.GetStoredProcCommand("PRC_GNL_Ders_Save");
                // The ID is sent as input-output. The value sent in goes through GuidIDConverter,
                // and after ExecuteNonQuery the procedure's value is read back below, so a new
                // record's ID reaches the caller as a string.
                base.AddParameter(storedProcCommand, this.FIELD_DERS_ID, DbType.Guid, ParameterDirection.InputOutput, this.FIELD_DERS_ID, DataRowVersion.Default, GuidIDConverter(parameterArray[this.FIELD_DERS_ID].ToString()));
                base.AddInParameter(storedProcCommand, this.FIELD_DERSADI, DbType.String, parameterArray[this.FIELD_DERSADI].ToString());
                base.AddInParameter(storedProcCommand, this.FIELD_DERSACIKLAMA, DbType.String, parameterArray[this.FIELD_DERSACIKLAMA].ToString());
                base.AddInParameter(storedProcCommand, this.FIELD_DERSKODU, DbType.String, parameterArray[this.FIELD_DERSKODU].ToString());
                // Runs inside the caller's transaction, so commit or rollback is left to the
                // caller.
                base.ExecuteNonQuery(storedProcCommand, transaction);
                str = base.GetParameterValue(storedProcCommand, this.FIELD_DERS_ID).ToString();
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return str;
        }
    }
}
