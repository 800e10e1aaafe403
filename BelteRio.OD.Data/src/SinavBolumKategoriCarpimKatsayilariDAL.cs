/*
 * Maintains Katsayi rows that link a BolumKategoriCarpimKatsayiID to a SinavKategoriID. It does
 * this through stored procedures for single-row save, XML bulk save and update, lookup by exam or
 * by exam plus score type, and deleting or default-filling a whole exam. Each method builds a
 * stored-procedure command, binds its parameters and executes it via the inherited MaintainableDAL
 * helpers. The exam-level methods borrow their parameter names from fresh SinavlarDAL and
 * PuanTipleriDAL instances, which keeps those names in step with the other data classes. Only some
 * methods accept a DbTransaction, so only those can run inside a caller's transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using BelteRio.GNL.Data;
using BelteRio.SNV.Data;
using BelteRio.SNV.Enumeration;

namespace BelteRio.OD.Data
{
    public class SinavBolumKategoriCarpimKatsayilariDAL : MaintainableDAL
    {
        private const string TABLE_NAME = "OD_SinavBolumKategoriCarpimKatsayilari";
        private const string PROCEDURE_DELETE = "PRC_OD_SinavBolumKategoriCarpimKatsayilari_Delete";
        private const string PROCEDURE_DELETE_BYSINAVID = "PRC_OD_SinavBolumKategoriCarpimKatsayilari_DeleteBySinavID";
        private const string PROCEDURE_FIND = "PRC_OD_SinavBolumKategoriCarpimKatsayilari_Find";
        private const string PROCEDURE_FINDBYSINAVID = "PRC_OD_SinavBolumKategoriCarpimKatsayilari_FindBySinavID";
        private const string PROCEDURE_FINDBYSINAVIDPUANTIPID = "PRC_OD_SinavBolumKategoriCarpimKatsayilari_FindBySinavIDPuanTipID";
        private const string PROCEDURE_GET = "PRC_OD_SinavBolumKategoriCarpimKatsayilari_Get";
        private const string PROCEDURE_SAVE = "PRC_OD_SinavBolumKategoriCarpimKatsayilari_Save";
        private const string PROCEDURE_SAVE_XML = "PRC_OD_SinavBolumKategoriCarpimKatsayilari_Save_XML";
        private const string PROCEDURE_UPDATE_XML = "PRC_OD_SinavBolumKategoriCarpimKatsayilari_Update_XML";
        private const string PROCEDURE_UPDATEDWITHDEFAULTVALUESBYSINAVID = "PRC_OD_SinavBolumKategoriCarpimKatsayilari_UpdatedWithDefaultValuesBySinavID";
        private const string PROCEDURE_SAVEWITHDEFAULTVALUESBYSINAVID = "PRC_OD_SinavBolumKategoriCarpimKatsayilari_SaveWithDefaultValuesBySinavID";

        /// <summary>
        /// These are public readonly instance fields, and the FIELD_ values also serve as the
        /// parameter names in Save.
        /// </summary>
        public readonly string FIELD_SINAVBOLUMKATEGORICARPIMKATSAYIID = "SinavBolumKategoriCarpimKatsayiID";
        public readonly string FIELD_BOLUMKATEGORICARPIMKATSAYIID = "BolumKategoriCarpimKatsayiID";
        public readonly string FIELD_SINAVKATEGORIID = "SinavKategoriID";
        public readonly string FIELD_KATSAYI = "Katsayi";

        #region Common Methods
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
                return FIELD_SINAVBOLUMKATEGORICARPIMKATSAYIID;
            }
        }

        public override string GetTableName
        {
            get
            {
                return TABLE_NAME;
            }
        }

        /// <summary>
        /// Inserts or updates one row and returns the key read back from the InputOutput parameter
        /// after execution. BolumKategoriCarpimKatsayiID goes through ToString and then
        /// Convert.ToInt32, so 7 becomes "7" and then 7, while a value like 7.5 ends in a
        /// FormatException.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            AddParameter(dbCommand, FIELD_SINAVBOLUMKATEGORICARPIMKATSAYIID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVBOLUMKATEGORICARPIMKATSAYIID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SINAVBOLUMKATEGORICARPIMKATSAYIID].ToString()));
            AddInParameter(dbCommand, FIELD_BOLUMKATEGORICARPIMKATSAYIID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_BOLUMKATEGORICARPIMKATSAYIID].ToString()));
            AddInParameter(dbCommand, FIELD_SINAVKATEGORIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVKATEGORIID].ToString()));
            // Katsayi is converted straight from the stored object. A numeric value passes
            // through, null becomes 0, and a string is parsed with the current thread culture.
            AddInParameter(dbCommand, FIELD_KATSAYI, DbType.Decimal, Convert.ToDecimal(parameterArray[FIELD_KATSAYI]));
            ExecuteNonQuery(dbCommand, transaction);
            return GetParameterValue(dbCommand, FIELD_SINAVBOLUMKATEGORICARPIMKATSAYIID).ToString();
        }

        /// <summary>
        /// Bulk insert from one XML document. Unlike the Save overload above, it takes no
        /// transaction argument.
        /// </summary>
        public void Save(string xmlDoc)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_XML);
            AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// The XML parameter here is named XMLDoc rather than XMLData, and that name must match
        /// what the update procedure declares.
        /// </summary>
        public void UpdateXml(string xmlDoc)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_UPDATE_XML);
            AddInParameter(dbCommand, "XMLDoc", DbType.Xml, xmlDoc);
            ExecuteNonQuery(dbCommand);
        }

        public DataRow Get(string id)
        {
            return GetByID(id);
        }

        public DataSet Find()
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(dbCommand);
        }
        #endregion

        /// <summary>
        /// Returns the rows for one exam. The parameter name comes from a new SinavlarDAL because
        /// FIELD_SINAVID is an instance field there.
        /// </summary>
        public DataSet FindBySinavID(string sinavID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYSINAVID);
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Narrows the exam lookup to one integer score type, bound under PuanTipleriDAL's
        /// FIELD_PUANTIPID name.
        /// </summary>
        public DataSet  FindBySinavIDPuanTipID(string sinavId, int puanTipId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYSINAVIDPUANTIPID);
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavId));
            AddInParameter(dbCommand, new PuanTipleriDAL().FIELD_PUANTIPID, DbType.Int32, puanTipId);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Runs the delete-by-exam procedure inside the caller's transaction, keyed only by
        /// SinavID.
        /// </summary>
        public void DeleteBySinavID(string sinavId, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETE_BYSINAVID);
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavId));
            ExecuteNonQuery(dbCommand, transaction);
        }

        /// <summary>
        /// Keyed only by SinavID and takes no transaction argument, unlike
        /// SaveWithDefaultValuesBySinavID below.
        /// </summary>
        public void UpdatedWithDefaultValuesBySinavID(string sinavID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_UPDATEDWITHDEFAULTVALUESBYSINAVID);
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// The enum is converted to its underlying integer for the SinavTurID parameter, so a
        /// member with value 1 is sent as 1. This runs in the caller's transaction.
        /// </summary>
        public void SaveWithDefaultValuesBySinavID(string sinavID, SinavTurleri sinavTuru, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVEWITHDEFAULTVALUESBYSINAVID);
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVTURID, DbType.Int32, Convert.ToInt32(sinavTuru));
            ExecuteNonQuery(dbCommand, transaction);
        }
    }
}
