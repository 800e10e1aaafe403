/*
 * Reads and saves Telefon records in GNL_Telefonlar through MaintainableDAL stored procedures. Get
 * runs the get procedure for one TelefonID and returns the whole DataSet. Save binds UlkeKodu,
 * AlanKodu, Telefon and the Irtibat flag from a dictionary and returns the TelefonID that the
 * procedure writes back.
 */
namespace BelteRio.GNL.Data
{
    using System;
    using System.Data;
    using System.Data.Common;

    public class TelefonDAL : MaintainableDAL
    {
        public readonly string FIELD_ALANKODU = "AlanKodu";
        public readonly string FIELD_IRTIBAT = "Irtibat";
        public readonly string FIELD_TELEFON = "Telefon";
        public readonly string FIELD_TELEFONID = "TelefonID";
        public readonly string FIELD_ULKEKODU = "UlkeKodu";
        private const string PROCEDURE_DELETE = "PRC_GNL_Telefon_Delete";
        private const string PROCEDURE_GET = "PRC_GNL_Telefon_Get";
        private const string PROCEDURE_SAVE = "PRC_GNL_Telefon_Save";
        private const string TABLE_NAME = "GNL_Telefonlar";

        public override string GetDeleteProcedureName
        {
            get
            {
                return "PRC_GNL_Telefon_Delete";
            }
        }

        public override string GetGetProcedureName
        {
            get
            {
                return "PRC_GNL_Telefon_Get";
            }
        }

        public override string GetIDFieldName
        {
            get
            {
                return this.FIELD_TELEFONID;
            }
        }

        public override string GetTableName
        {
            get
            {
                return "GNL_Telefonlar";
            }
        }

        /// <summary>
        /// Returns the whole DataSet rather than a single DataRow, so callers take the row from the
        /// first table themselves.
        /// </summary>
        public DataSet Get(string telefonID)
        {
            DbCommand storedProcCommand = base.GetStoredProcCommand("PRC_GNL_Telefon_Get");
            base.AddInParameter(storedProcCommand, this.FIELD_TELEFONID, DbType.Guid, GuidIDConverter(telefonID));
            return base.ExecuteDataSet(storedProcCommand);
        }

        /// <summary>
        /// The ID and the three string entries go through ToString, so a null entry throws. Irtibat
        /// uses Convert.ToBoolean, which turns null into false and accepts strings such as "True"
        /// or "false" but throws on "1".
        /// </summary>
        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            string str;
            try
            {
                DbCommand storedProcCommand = base.GetStoredProcCommand("PRC_GNL_Telefon_Save");
                // Input-output ID, read back after execution and returned as a string.
                base.AddParameter(storedProcCommand, this.FIELD_TELEFONID, DbType.Guid, ParameterDirection.InputOutput, this.FIELD_TELEFONID, DataRowVersion.Default, GuidIDConverter(parameterArray[this.FIELD_TELEFONID].ToString()));
                base.AddInParameter(storedProcCommand, this.FIELD_ALANKODU, DbType.String, parameterArray[this.FIELD_ALANKODU].ToString());
                base.AddInParameter(storedProcCommand, this.FIELD_TELEFON, DbType.String, parameterArray[this.FIELD_TELEFON].ToString());
                base.AddInParameter(storedProcCommand, this.FIELD_ULKEKODU, DbType.String, parameterArray[this.FIELD_ULKEKODU].ToString());
                base.AddInParameter(storedProcCommand, this.FIELD_IRTIBAT, DbType.Boolean, Convert.ToBoolean(parameterArray[this.FIELD_IRTIBAT]));
                // Executes in the caller's transaction.
                base.ExecuteNonQuery(storedProcCommand, transaction);
                str = base.GetParameterValue(storedProcCommand, this.FIELD_TELEFONID).ToString();
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return str;
        }
    }
}
