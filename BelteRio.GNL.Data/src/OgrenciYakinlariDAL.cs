/*
 * Stores links between an OgrenciID and a KisiID in GNL_OgrenciYakinlari, each with a Veli flag,
 * using MaintainableDAL stored procedures. FindByOgrenciId returns the rows the find procedure
 * gives for one OgrenciID. Save writes one link from a dictionary and returns the
 * OgrenciYakinlariID that the procedure sends back.
 */
namespace BelteRio.GNL.Data
{
    using System;
    using System.Data;
    using System.Data.Common;

    public class OgrenciYakinlariDAL : MaintainableDAL
    {
        public readonly string FIELD_KISIID = "KisiID";
        public readonly string FIELD_OGRENCIID = "OgrenciID";
        public readonly string FIELD_OGRENCIYAKINLARIID = "OgrenciYakinlariID";
        public readonly string FIELD_VELI = "Veli";
        private const string PROCEDURE_DELETE = "PRC_GNL_OgrenciYakinlari_Delete";
        private const string PROCEDURE_FIND = "";
        private const string PROCEDURE_FIND_BYOGRENCIID = "PRC_GNL_OgrenciYakinlari_FindByOgrenciID";
        private const string PROCEDURE_GET = "PRC_GNL_OgrenciYakinlari_Get";
        private const string PROCEDURE_SAVE = "PRC_GNL_OgrenciYakinlari_Save";
        private const string TABLE_NAME = "GNL_OgrenciYakinlari";

        public override string GetDeleteProcedureName
        {
            get
            {
                return "PRC_GNL_OgrenciYakinlari_Delete";
            }
        }

        public override string GetGetProcedureName
        {
            get
            {
                return "PRC_GNL_OgrenciYakinlari_Get";
            }
        }

        public override string GetIDFieldName
        {
            get
            {
                return this.FIELD_OGRENCIYAKINLARIID;
            }
        }

        public override string GetTableName
        {
            get
            {
                return "GNL_OgrenciYakinlari";
            }
        }

        /// <summary>
        /// The ID string goes through GuidIDConverter and is bound as a Guid. Any failure while
        /// building or running the command is rethrown by the catch.
        /// </summary>
        public DataSet FindByOgrenciId(string ogrenciId)
        {
            DataSet set;
            try
            {
                DbCommand storedProcCommand = base.GetStoredProcCommand("PRC_GNL_OgrenciYakinlari_FindByOgrenciID");
                base.AddInParameter(storedProcCommand, this.FIELD_OGRENCIID, DbType.Guid, GuidIDConverter(ogrenciId));
                set = base.ExecuteDataSet(storedProcCommand);
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return set;
        }

        /// <summary>
        /// Needs four dictionary entries keyed by the FIELD_ names. The three ID entries are turned
        /// into strings before conversion, so a null one throws on ToString.
        /// </summary>
        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            string str;
            try
            {
                DbCommand storedProcCommand = base.GetStoredProcCommand("PRC_GNL_OgrenciYakinlari_Save");
                // Input-output, so the stored ID can be read back after the call and returned.
                base.AddParameter(storedProcCommand, this.FIELD_OGRENCIYAKINLARIID, DbType.Guid, ParameterDirection.InputOutput, this.FIELD_OGRENCIYAKINLARIID, DataRowVersion.Default, GuidIDConverter(parameterArray[this.FIELD_OGRENCIYAKINLARIID].ToString()));
                base.AddInParameter(storedProcCommand, this.FIELD_OGRENCIID, DbType.Guid, GuidIDConverter(parameterArray[this.FIELD_OGRENCIID].ToString()));
                base.AddInParameter(storedProcCommand, this.FIELD_KISIID, DbType.Guid, GuidIDConverter(parameterArray[this.FIELD_KISIID].ToString()));
                // This is a direct unboxing cast: the entry must be a boxed bool. A string such as
                // "true" or a null entry throws instead of converting, unlike the
                // Convert.ToBoolean used for TelefonDAL's Irtibat.
                base.AddInParameter(storedProcCommand, this.FIELD_VELI, DbType.Boolean, (bool) parameterArray[this.FIELD_VELI]);
                // Runs in the caller's transaction.
                base.ExecuteNonQuery(storedProcCommand, transaction);
                str = base.GetParameterValue(storedProcCommand, this.FIELD_OGRENCIYAKINLARIID).ToString();
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return str;
        }
    }
}
