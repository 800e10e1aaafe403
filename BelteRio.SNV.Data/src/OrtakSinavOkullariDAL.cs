using System.Collections;
using System.Data;
using System.Data.Common;

namespace BelteRio.SNV.Data
{
    /// <summary>
    /// Dababase Table Wrapper Class with access methods for 'SNV_OrtakSinavOkullari' Maintainable Table.
    /// </summary>
    public class OrtakSinavOkullariDAL : BelteRio.GNL.Data.MaintainableDAL
    {
        #region Fields
        //Table Name Constant
        private const string TABLE_NAME = "SNV_OrtakSinavOkullari";
        //Stored Procedures' Names for the current Table
        private const string PROCEDURE_GET = "PRC_SNV_OrtakSinavOkullari_Get";
        /// <summary>
        /// Find filters by the main exam, not by the shared exam.
        /// </summary>
        private const string PROCEDURE_FIND = "PRC_SNV_OrtakSinavOkullari_Find";
        private const string PROCEDURE_DELETE = "PRC_SNV_OrtakSinavOkullari_Delete";
        private const string PROCEDURE_SAVE = "PRC_SNV_OrtakSinavOkullari_Save";
        /// <summary>
        /// Looks up by the shared exam ID rather than by the row's own ID.
        /// </summary>
        private const string PROCEDURE_GETBYORTAKSINAVID = "PRC_SNV_OrtakSinavOkullari_GetByOrtakSinavID";


        public readonly string FIELD_ORTAKSINAVOKULID = "OrtakSinavOkulID";
        public readonly string FIELD_MAINSINAVID = "MainSinavID";
        public readonly string FIELD_ORTAKSINAVID = "OrtakSinavID";

        #region fields from Stored Procedure
        public readonly string SP_FIELD_OGRENCISAYISI = "OgrenciSayisi";

        public readonly string SP_FIELD_ISSELECTED = "isSelected";
        #endregion

        #endregion
        #region Methods

        #region Virtual Methods
        /// <summary>
        /// Returns real database table name for the class 
        /// </summary>
        public override string GetTableName
        {
            get
            {
                return TABLE_NAME;
            }
        }

        /// <summary>
        /// Returns ID column name in the database table for the class
        /// </summary>
        public override string GetIDFieldName
        {
            get
            {
                return FIELD_ORTAKSINAVOKULID;
            }
        }

        /// <summary>
        /// Returns delete procedure name in the database for the class
        /// </summary>
        public override string GetDeleteProcedureName
        {
            get
            {
                return PROCEDURE_DELETE;
            }
        }

        /// <summary>
        /// Returns get procedure name in the database for the class
        /// </summary>
        public override string GetGetProcedureName
        {
            get
            {
                return PROCEDURE_GET;
            }
        }
        #endregion

        #region Constructor Methods
        #endregion

        #region Business Methods
        /// <summary>
        ///Save Method for Table 'SNV_OrtakSinavOkullari'
        /// </summary>
        /// <param name="parameterArray">IDictionary object that contains name and parameter pairs for save fields</param>
        /// <param name="transaction">Open Transaction</param>
        /// <returns>Table Primary ID Field's value of the current record</returns>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            // The ID travels both ways: it is sent in and read back after the call, so the
            // returned string is the key of the stored row.
            AddParameter(dbCommand, FIELD_ORTAKSINAVOKULID, DbType.Guid, ParameterDirection.InputOutput, FIELD_ORTAKSINAVOKULID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_ORTAKSINAVOKULID].ToString()));
            AddInParameter(dbCommand, FIELD_MAINSINAVID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_MAINSINAVID].ToString()));
            AddInParameter(dbCommand, FIELD_ORTAKSINAVID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_ORTAKSINAVID].ToString()));

            ExecuteNonQuery(dbCommand, transaction);

            return GetParameterValue(dbCommand, FIELD_ORTAKSINAVOKULID).ToString();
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

        public DataRow GetByOrtakSinavID(string OrtakSinavID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_GETBYORTAKSINAVID);
            AddInParameter(dbCommand, FIELD_ORTAKSINAVID, DbType.Guid, GuidIDConverter(OrtakSinavID));

            DataSet records = ExecuteDataSet(dbCommand);

            // Returns null when the procedure returns no table or no row, so callers must check
            // for null; only the first row is used when there are several.
            if (records.Tables.Count == 0 || records.Tables[0].Rows.Count == 0)
                return null;
            else
                return records.Tables[0].Rows[0];
        }

        /// <summary>
        /// Finds table for the current table 
        /// </summary>
        /// <returns>DataSet objects contains matching records from the table</returns>
        public DataSet Find(string sinavID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            AddInParameter(dbCommand, FIELD_MAINSINAVID, DbType.Guid, GuidIDConverter(sinavID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Xml den gelen okullara göre sınava kayıt ekler.
        /// </summary>
        /// <param name="sinavID">Ana sınavın ID'si</param>
        /// <param name="xmlData">Okul bilgilerini içeren XML</param>
        public void Save(string sinavID, string xmlData)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            AddInParameter(dbCommand, FIELD_MAINSINAVID, DbType.Guid, GuidIDConverter(sinavID));
            // The parameter name "XMLData" is literal and must match the procedure.
            AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlData);

            // Runs without a transaction, so it cannot be rolled back together with other saves.
            ExecuteNonQuery(dbCommand);
        }

        #endregion

        #endregion
    }
}
