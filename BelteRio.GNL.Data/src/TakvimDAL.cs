/*
 * Saves and lists Takvim rows of GNL_Takvimler for a DersYiliID through MaintainableDAL. Find
 * returns the rows for one DersYiliID. Save writes one dated row with a TatilTurID inside the
 * caller's transaction and returns the TakvimID. SaveBatch sends many rows at once as an XML
 * string and reports the outcome as a bool.
 */
namespace BelteRio.GNL.Data
{
    using System;
    using System.Data;
    using System.Data.Common;

    public class TakvimDAL : MaintainableDAL
    {
        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_FIND = "PRC_GNL_Takvim_Find";
        private const string PROCEDURE_GET = "PRC_GNL_Takvim_Get";
        private const string PROCEDURE_SAVE = "PRC_GNL_Takvim_Save";
        private const string PROCEDURE_SAVEBATCH = "PRC_GNL_Takvim_SaveBatch";
        public readonly string FIELD_DERSYILIID = "DersYiliID";
        public readonly string FIELD_TAKVIMID = "TakvimID";
        public readonly string FIELD_TARIH = "Tarih";
        public readonly string FIELD_TATILTURID = "TatilTurID";
        private const string TABLE_NAME = "GNL_Takvimler";

        public override string GetDeleteProcedureName
        {
            get
            {
                return "";
            }
        }

        public override string GetGetProcedureName
        {
            get
            {
                return "PRC_GNL_Takvim_Get";
            }
        }

        public override string GetIDFieldName
        {
            get
            {
                return this.FIELD_TAKVIMID;
            }
        }

        public override string GetTableName
        {
            get
            {
                return "GNL_Takvimler";
            }
        }

        /// <summary>
        /// Rows are selected by DersYiliID, which is converted from a string and bound as a Guid.
        /// </summary>
        public DataSet Find(string dersYiliId)
        {
            DbCommand storedProcCommand = base.GetStoredProcCommand("PRC_GNL_Takvim_Find");
            base.AddInParameter(storedProcCommand, this.FIELD_DERSYILIID, DbType.Guid, GuidIDConverter(dersYiliId));
            return base.ExecuteDataSet(storedProcCommand);
        }

        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            string str;
            try
            {
                DbCommand storedProcCommand = base.GetStoredProcCommand("PRC_GNL_Takvim_Save");
                // TakvimID is input-output; its value after the call is the ID returned to the
                // caller.
                base.AddParameter(storedProcCommand, this.FIELD_TAKVIMID, DbType.Guid, ParameterDirection.InputOutput, this.FIELD_TAKVIMID, DataRowVersion.Default, base.GuidIDConverter(parameterArray[this.FIELD_TAKVIMID].ToString()));
                base.AddInParameter(storedProcCommand, this.FIELD_DERSYILIID, DbType.Guid, base.GuidIDConverter(parameterArray[this.FIELD_DERSYILIID].ToString()));
                // Convert turns a null TatilTurID entry into 0 and a null Tarih entry into
                // DateTime.MinValue. Both are then sent as they are, without the MinValue-to-null
                // rule used in EgitimDonemleriDAL.
                base.AddInParameter(storedProcCommand, this.FIELD_TATILTURID, DbType.Int32, Convert.ToInt32(parameterArray[this.FIELD_TATILTURID]));
                base.AddInParameter(storedProcCommand, this.FIELD_TARIH, DbType.DateTime, Convert.ToDateTime(parameterArray[this.FIELD_TARIH]));
                base.ExecuteNonQuery(storedProcCommand, transaction);
                str = base.GetParameterValue(storedProcCommand, this.FIELD_TAKVIMID).ToString();
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return str;
        }

        /// <summary>
        /// Returns true only when the procedure sets Result to true. Every exception, including a
        /// failed connection, is caught and reported as false.
        /// </summary>
        public bool SaveBatch(string xmlData, string dersYiliId)
        {
            bool flag = false;
            try
            {
                DbCommand storedProcCommand = base.GetStoredProcCommand("PRC_GNL_Takvim_SaveBatch");
                // Result is sent in as false and read back after the call, so false comes back if
                // the procedure leaves it unchanged.
                base.AddParameter(storedProcCommand, "Result", DbType.Boolean, ParameterDirection.InputOutput, "Result", DataRowVersion.Default, flag);
                base.AddInParameter(storedProcCommand, "XMLData", DbType.String, xmlData);
                base.AddInParameter(storedProcCommand, this.FIELD_DERSYILIID, DbType.Guid, base.GuidIDConverter(dersYiliId));
                // Runs without a transaction, unlike Save.
                base.ExecuteNonQuery(storedProcCommand);
                // Convert.ToBoolean throws on DBNull, so a null Result also lands in the catch and
                // yields false.
                flag = Convert.ToBoolean(base.GetParameterValue(storedProcCommand, "Result"));
            }
            catch
            {
                flag = false;
            }
            return flag;
        }
    }
}
