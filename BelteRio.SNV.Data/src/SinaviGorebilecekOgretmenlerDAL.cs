using System.Collections;
using System.Data;
using System.Data.Common;

namespace BelteRio.SNV.Data
{
    /// <summary>
    /// Dababase Table Wrapper Class with access methods for 'SNV_SinaviGorebilecekOgretmenler' Maintainable Table.
    /// </summary>
    public class SinaviGorebilecekOgretmenlerDAL : BelteRio.GNL.Data.MaintainableDAL
    {
        #region Fields
        //Table Name Constant
        private const string TABLE_NAME = "SNV_SinaviGorebilecekOgretmenler";
        //Stored Procedures' Names for the current Table
        private const string PROCEDURE_GET = "PRC_SNV_SinaviGorebilecekOgretmenler_Get";
        private const string PROCEDURE_DELETE = "PRC_SNV_SinaviGorebilecekOgretmenler_Delete";
        private const string PROCEDURE_SAVE = "PRC_SNV_SinaviGorebilecekOgretmenler_Save";
        /// <summary>
        /// This save procedure writes to the teachers allowed to change an exam, not the view table
        /// this class wraps.
        /// </summary>
        private const string PROCEDURE_SAVEXML = "PRC_SNV_SinaviDegistirecekOgretmenler_SaveXML";
        private const string PROCEDURE_FINDBYSINAVID = "PRC_SNV_SinaviGorebilecekOgretmenler_FindBySinavID";
        private const string PROCEDURE_FINDBYOKULOGRETMENID = "PRC_SNV_SinaviGorebilecekOgretmenler_FindByOkulOgretmenID";
        private const string PROCEDURE_SINAVAYETKISIOLMAYANOGRETMENLER = "PRC_SNV_SinaviGorebilecekOgretmenler_YetkisiOlmayanlar";

        public readonly string FIELD_SINAVIGOREBILECEKOGRETMENID = "SinaviGorebilecekOgretmenID";
        public readonly string FIELD_SINAVID = "SinavID";
        public readonly string FIELD_OKULOGRETMENID = "OkulOgretmenID";

        #region Stored Procedures Parameters

        public readonly string SP_FIELD_ADSOYAD = "AdSoyad";
        public readonly string SP_FIELD_OKULADI = "OkulAdi";
        public readonly string SP_FIELD_OGRETMENADSOYAD = "OgretmenAdSoyad";
        public readonly string SP_FIELD_ISDEGISTIREBILIR = "isDegistirebilir";

        /// <summary>
        /// Column of the change-permission rows, handled by the SaveXML procedure.
        /// </summary>
        public readonly string FIELD_SINAVIDEGISTIRECEKOGRETMENID = "SinaviDegistirecekOgretmenID";
        public readonly string SP_FIELD_XML = "xml";
        #endregion
        #endregion
        #region Methods

        #region Virtual Methods

        /// <summary>
        ///Save Method for Table 
        /// </summary>
        /// <param name="parameterArray">IDictionary object that contains name and parameter pairs for save fields</param>
        /// <param name="transaction">Open Transaction</param>
        /// <returns>Table Primary ID Field's value of the current record</returns>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            // The ID is sent in and read back after the call; the returned value is the stored
            // row's key.
            AddParameter(dbCommand, FIELD_SINAVIGOREBILECEKOGRETMENID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVIGOREBILECEKOGRETMENID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SINAVIGOREBILECEKOGRETMENID].ToString()));
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVID].ToString()));
            AddInParameter(dbCommand, FIELD_OKULOGRETMENID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OKULOGRETMENID].ToString()));

            ExecuteNonQuery(dbCommand, transaction);

            return GetParameterValue(dbCommand, FIELD_SINAVIGOREBILECEKOGRETMENID).ToString();
        }

        /// <summary>
        /// Returns delete procedure name in the database for the class
        /// </summary>
        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }

        /// <summary>
        /// Returns get procedure name in the database for the class
        /// </summary>
        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }

        /// <summary>
        /// Returns ID column name in the database table for the class
        /// </summary>
        public override string GetIDFieldName
        {
            get { return FIELD_SINAVIGOREBILECEKOGRETMENID; }
        }

        /// <summary>
        /// Returns real database table name for the class 
        /// </summary>
        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        #endregion

        /// <summary>
        /// Gets a record from the table
        /// </summary>
        /// <param name="id">ID field's value for the current record</param>
        /// <returns>DataRow object from the table</returns>
        public DataRow Get(string id)
        {
            return GetByID(id);
        }

        /// <summary>
        /// Gets a record list for sinavID
        /// </summary>
        /// <param name="sinavId">Sınavın ID'si</param>
        public DataSet FindBySinavID(string sinavId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYSINAVID);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavId));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Gets a record list for OkulOgretmenID
        /// </summary>
        /// <param name="okulOgretmenId">Okul öğretmeninin ID'si</param>
        public DataSet FindByOkulOgretmenID(string okulOgretmenId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYOKULOGRETMENID);
            AddInParameter(dbCommand, FIELD_OKULOGRETMENID, DbType.Guid, GuidIDConverter(okulOgretmenId));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Sınava yetkisi olmyan öğretmenler
        /// </summary>
        /// <param name="sinavId">Sınavın ID'si</param>
        public DataSet SinavaYetkisiOlmayanOgretmenler(string sinavId)
        {
            // Lists teachers with no permission on the given exam.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SINAVAYETKISIOLMAYANOGRETMENLER);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavId));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Sends the whole teacher list for one exam as XML; runs outside any transaction.
        /// </summary>
        public void SaveXML(string sinavID, string xml)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVEXML);

            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            // The parameter is named "xml" through SP_FIELD_XML and must match the procedure.
            AddInParameter(dbCommand, SP_FIELD_XML, DbType.Xml, xml);

            ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// Sınav ve öğretmene ait kaydı getirir.
        /// </summary>
        /// <param name="sinavID">Sınavın ID'si</param>
        /// <param name="okulOgretmenID">Okul öğretmeninin ID'si</param>
        /// <returns>Bulunan kayıt, yoksa null</returns>
        public DataRow Get(string sinavID, string okulOgretmenID)
        {
            // Reuses the Get procedure that GetByID uses, so it must also accept lookups by exam
            // and teacher.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_GET);

            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, FIELD_OKULOGRETMENID, DbType.Guid, GuidIDConverter(okulOgretmenID));
            DataSet result = ExecuteDataSet(dbCommand);
            // Assumes at least one table comes back; an empty DataSet throws here instead of
            // returning null, unlike GetByOrtakSinavID. Only the first matching row is returned.
            if (result.Tables[0].Rows.Count > 0)
                return result.Tables[0].Rows[0];
            else
                return null;
        }

        #endregion
    }
}
