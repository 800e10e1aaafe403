using System.Collections;
using System.Data;
using System.Data.Common;

namespace BelteRio.SNV.Data
{
    /// <summary>
    /// Dababase Table Wrapper Class with access methods for 'SNV_KatSorumlulari' Maintainable Table.
    /// </summary>
    public class KatSorumlulariDAL : BelteRio.GNL.Data.MaintainableDAL
    {
        #region Fields
        //Table Name Constant
        private const string TABLE_NAME = "SNV_KatSorumlulari";
        //Stored Procedures' Names for the current Table
        private const string PROCEDURE_GET = "PRC_SNV_KatSorumlulari_Get";
        private const string PROCEDURE_FIND = "PRC_SNV_KatSorumlulari_Find";
        private const string PROCEDURE_DELETE = "PRC_SNV_KatSorumlulari_Delete";
        private const string PROCEDURE_SAVE = "PRC_SNV_KatSorumlulari_Save";
        /// <summary>
        /// Separate procedure that writes a whole user list for one exam and floor from XML.
        /// </summary>
        private const string PROCEDURE_SAVEXML = "PRC_SNV_KatSorumlulari_SaveXML";
        private const string PROCEDURE_FINDBYSINAVIDKATID = "PRC_SNV_KatSorumlulari_FindBySinavIDKatID";


        public readonly string FIELD_KATSORUMLULARIID = "KatSorumlulariID";
        public readonly string FIELD_KATID = "KatID";
        public readonly string FIELD_USERID = "UserID";
        public readonly string FIELD_SINAVID = "SinavID";
        public readonly string FIELD_ACIKLAMA = "Aciklama";

        #endregion
        #region Methods

        #region Virtual Methods
        /// <summary>
        /// Returns real database table name for the class 
        /// </summary>
        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        /// <summary>
        /// Returns ID column name in the database table for the class
        /// </summary>
        public override string GetIDFieldName
        {
            get { return FIELD_KATSORUMLULARIID; }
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
        #endregion

        #region Constructor Methods
        #endregion

        #region Business Methods
        /// <summary>
        ///Save Method for Table 'SNV_KatSorumlulari'
        /// </summary>
        /// <param name="parameterArray">IDictionary object that contains name and parameter pairs for save fields</param>
        /// <param name="transaction">Open Transaction</param>
        /// <returns>Table Primary ID Field's value of the current record</returns>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            // The ID is sent in and read back after the call; the returned string is the key the
            // procedure set.
            AddParameter(dbCommand, FIELD_KATSORUMLULARIID, DbType.Guid, ParameterDirection.InputOutput, FIELD_KATSORUMLULARIID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_KATSORUMLULARIID].ToString()));
            AddInParameter(dbCommand, FIELD_KATID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_KATID].ToString()));
            AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_USERID].ToString()));
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVID].ToString()));
            // A missing "Aciklama" entry throws NullReferenceException at ToString; to store an
            // empty description, pass an empty string.
            AddInParameter(dbCommand, FIELD_ACIKLAMA, DbType.String, parameterArray[FIELD_ACIKLAMA].ToString());

            ExecuteNonQuery(dbCommand, transaction);

            return GetParameterValue(dbCommand, FIELD_KATSORUMLULARIID).ToString();
        }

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
        /// Finds table for the current table 
        /// </summary>
        /// <returns>DataSet objects contains matching records from the table</returns>
        public DataSet Find(string katID,string sinavID)
        {
            // Takes (katID, sinavID), while Find_BySinavIDKatID takes them in the reverse order;
            // both are plain strings, so a swap is not caught by the compiler.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            AddInParameter(dbCommand, FIELD_KATID, DbType.Guid, GuidIDConverter(katID));
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));

            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Finds table for the current table 
        /// </summary>
        public DataSet Find_BySinavIDKatID(string sinavID,string katID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYSINAVIDKATID);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, FIELD_KATID, DbType.Guid, GuidIDConverter(katID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Gönderilen ID'ler göre XML kaydeder
        /// </summary>
        /// <param name="sinavID">Sınavın ID'si</param>
        /// <param name="katID">Katın ID'si</param>
        /// <param name="userXML">Kullanıcıları içeren XML</param>
        /// <returns>Kayıt başarılıysa true</returns>
        public bool saveXML(string sinavID, string katID, string userXML)
        {
            bool result;
            try
            {
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVEXML);
                AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
                AddInParameter(dbCommand, FIELD_KATID, DbType.Guid, GuidIDConverter(katID));
                // The user list is sent as a string typed parameter, not as Xml.
                AddInParameter(dbCommand, "UserXML", DbType.String, userXML);
                // Runs without a transaction; a failure cannot be undone together with other work
                // by the caller.
                ExecuteNonQuery(dbCommand);
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }
        #endregion

        #endregion
    }
}
