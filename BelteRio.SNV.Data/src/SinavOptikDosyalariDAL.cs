using System.Collections;
using System.Data;
using System.Data.Common;

namespace BelteRio.SNV.Data
{
    /// <summary>
    /// Dababase Table Wrapper Class with access methods for 'SNV_SinavOptikDosyalari' Maintainable Table.
    /// </summary>
    public class SinavOptikDosyalariDAL : BelteRio.GNL.Data.MaintainableDAL
    {
        #region Fields
        //Table Name Constant
        private const string TABLE_NAME = "SNV_SinavOptikDosyalari";
        //Stored Procedures' Names for the current Table
        private const string PROCEDURE_DELETE = "PRC_SNV_SinavOptikDosyalari_Delete";
        /// <summary>
        /// Deletes every file row that matches both this school entry and this answer form; both
        /// keys are passed, so files of the same school under other forms stay.
        /// </summary>
        private const string PROCEDURE_DELETEBYSINAVOKULIDSINAVOPTIKFORMID = "PRC_SNV_SinavOptikDosyalari_DeleteBySinavOkulIDSinavOptikFormID";
        private const string PROCEDURE_DELETEBYSINAVID = "PRC_SNV_SinavOptikDosyalari_DeleteBySinavID";
        private const string PROCEDURE_FIND = "PRC_SNV_SinavOptikDosyalari_Find";
        private const string PROCEDURE_FIND_BY_SINAVOPTIKDOSYAID = "PRC_SNV_SinavOptikDosyalari_FindBySinavOptikDosyaID";
        private const string PROCEDURE_FIND_BY_SINAVOPTIKFORMIDSINAVIDOKULID = "PRC_SNV_SinavOptikDosyalari_FindBySinavOptikFormIDSinavIDOkulID";
        private const string PROCEDURE_FIND_BY_SINAVOPTIKFORMIDFORUPLOADEDFILES = "PRC_SNV_SinavOptikDosyalari_FindBySinavOptikFormIDForUploadedFiles";
        private const string PROCEDURE_FIND_BY_SINAVID = "PRC_SNV_SinavOptikDosyalari_FindBySinavID";
        private const string PROCEDURE_GET = "PRC_SNV_SinavOptikDosyalari_Get";
        private const string PROCEDURE_SAVE = "PRC_SNV_SinavOptikDosyalari_Save";
        /// <summary>
        /// The result shape of these two check procedures is decided by the database; callers read
        /// the returned DataSet, not a boolean.
        /// </summary>
        private const string PROCEDURE_ALLFILESISDEGERLENDIRILDI = "PRC_SNV_SinavOptikDosyalari_AllFilesIsDegerlendirildi";
        private const string PROCEDURE_ALLFILESUPLOADED = "PRC_SNV_SinavOptikDosyalari_AllFilesUploaded";
        
        public readonly string FIELD_SINAVOPTIKDOSYAID = "SinavOptikDosyaID";
        public readonly string FIELD_SINAVOKULID = "SinavOkulID";
        public readonly string FIELD_SINAVOPTIKFORMID = "SinavOptikFormID";
        public readonly string FIELD_OPTIKDOSYAADI = "OptikDosyaAdi";
        public readonly string FIELD_OPTIKDOSYA = "OptikDosya";
        public readonly string FIELD_ISDEGERLENDIRILDI = "isDegerlendirildi";

        #region fields from Stored Procedure
        /// <summary>
        /// Column names below are only present in rows returned by the find procedures, not in the
        /// table itself.
        /// </summary>
        public readonly string SP_FIELD_ILADI = "IlAdi";
        public readonly string SP_FIELD_ILCEADI = "IlceAdi";
        public readonly string SP_FIELD_KURUMID = "KurumID";
        public readonly string SP_FIELD_KURUMADI = "KurumAdi";
        public readonly string SP_FIELD_MEBKODU = "ALRINIAKodu";
        public readonly string SP_FIELD_OKULADI = "OkulAdi";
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
                return FIELD_SINAVOPTIKDOSYAID;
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
        ///Save Method for Table 'SNV_SinavOptikDosyalari'
        /// </summary>
        /// <param name="parameterArray">IDictionary object that contains name and parameter pairs for save fields</param>
        /// <param name="transaction">Open Transaction</param>
        /// <returns>Table Primary ID Field's value of the current record</returns>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            // The ID goes in and comes back out: the value read back after execution is the key of
            // the saved row, which the caller receives from this method.
            AddParameter(dbCommand, FIELD_SINAVOPTIKDOSYAID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVOPTIKDOSYAID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SINAVOPTIKDOSYAID].ToString()));
            // Every key must be present in parameterArray; a missing key gives null, and calling
            // ToString on it throws before any database call is made.
            AddInParameter(dbCommand, FIELD_SINAVOKULID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVOKULID].ToString()));
            AddInParameter(dbCommand, FIELD_SINAVOPTIKFORMID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVOPTIKFORMID].ToString()));
            AddInParameter(dbCommand, FIELD_OPTIKDOSYAADI, DbType.String, parameterArray[FIELD_OPTIKDOSYAADI].ToString());
            // The file bytes are passed as the raw object with the SQL Server image type, so the
            // dictionary value must already be a byte array or a database null.
            AddInParameter(dbCommand, FIELD_OPTIKDOSYA, SqlDbType.Image, parameterArray[FIELD_OPTIKDOSYA]);
            // Hard cast: the entry must be a boxed bool; a string such as "true" or a null throws
            // InvalidCastException.
            AddInParameter(dbCommand, FIELD_ISDEGERLENDIRILDI, DbType.Boolean, (bool)parameterArray[FIELD_ISDEGERLENDIRILDI]);

            // Runs inside the caller's transaction, so the row is only kept if that transaction
            // commits.
            ExecuteNonQuery(dbCommand, transaction);

            return GetParameterValue(dbCommand, FIELD_SINAVOPTIKDOSYAID).ToString();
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
        /// Finds all records in the table for the current table 
        /// </summary>
        /// <returns>DataSet objects contains all records from the table</returns>
        public DataSet Find()
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);

            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Finds table for the current table 
        /// </summary>
        /// <returns>DataSet objects contains matching records from the table</returns>
        public DataSet FindBySinavOptikFormIDSinavIDOkulID(string sinavOptikFormID, string sinavID, string okulID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BY_SINAVOPTIKFORMIDSINAVIDOKULID);

            // Parameter names are taken from the related DAL classes; each must match the
            // procedure's parameter name, so renaming a field there changes this call too.
            AddInParameter(dbCommand, new SinavOptikFormlariDAL().FIELD_SINAVOPTIKFORMID, DbType.Guid, GuidIDConverter(sinavOptikFormID));
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Finds table for the current table 
        /// </summary>
        /// <returns>DataSet objects contains matching records from the table</returns>
        public DataSet FindBySinavOptikFormIDForUploadedFiles(string sinavOptikFormID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BY_SINAVOPTIKFORMIDFORUPLOADEDFILES);

            AddInParameter(dbCommand, new SinavOptikFormlariDAL().FIELD_SINAVOPTIKFORMID, DbType.Guid, GuidIDConverter(sinavOptikFormID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Finds table for the current table 
        /// </summary>
        /// <returns>IDataReader objects contains matching records from the table</returns>
        public IDataReader FindBySinavOptikFormIDUseReader(string sinavOptikFormID, string sinavID, string okulID)
        {
            // Same procedure and parameters as FindBySinavOptikFormIDSinavIDOkulID, but the result
            // is a reader; the caller must close it to release the connection.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BY_SINAVOPTIKFORMIDSINAVIDOKULID);

            AddInParameter(dbCommand, new SinavOptikFormlariDAL().FIELD_SINAVOPTIKFORMID, DbType.Guid, GuidIDConverter(sinavOptikFormID));
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, new SinavlarDAL().FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));

            return ExecuteReader(dbCommand);
        }
        /// <summary>
        /// Finds table for the current table 
        /// </summary>
        /// <returns>IDataReader objects contains matching records from the table</returns>
        public IDataReader FindSinavOptikDosyaBySinavOptikDosyaID(string sinavOptikDosyaID)
        {
            // Returns a reader over the row for one file ID; the caller owns it and must dispose
            // it.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BY_SINAVOPTIKDOSYAID);

            AddInParameter(dbCommand, FIELD_SINAVOPTIKDOSYAID, DbType.Guid, GuidIDConverter(sinavOptikDosyaID));

            return ExecuteReader(dbCommand);
        }

        /// <summary>
        /// Finds table for the current table 
        /// </summary>
        /// <returns>IDataReader objects contains matching records from the table</returns>
        public IDataReader FindSinavOptikDosyalariBySinavID(string sinavID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BY_SINAVID);

            AddInParameter(dbCommand, new SinavKurumlariDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));

            return ExecuteReader(dbCommand);
        }

        public void DeleteBySinavOkulIDSinavOptikFormID(string sinavOkulID, string sinavOptikFormID, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETEBYSINAVOKULIDSINAVOPTIKFORMID);

            AddInParameter(dbCommand, FIELD_SINAVOKULID, DbType.Guid, GuidIDConverter(sinavOkulID));
            AddInParameter(dbCommand, FIELD_SINAVOPTIKFORMID, DbType.Guid, GuidIDConverter(sinavOptikFormID));

            ExecuteNonQuery(dbCommand, transaction);
        }

        public void DeleteBySinavID(string sinavID, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETEBYSINAVID);

            // The exam ID parameter name comes from SinavOptikFormlariDAL, while the other find
            // and check methods take it from SinavKurumlariDAL; all of them must match the
            // procedures.
            AddInParameter(dbCommand, new SinavOptikFormlariDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));

            ExecuteNonQuery(dbCommand, transaction);
        }

        /// <summary>
        /// Checks whether all files of one exam are marked as evaluated; the answer is in the
        /// returned rows.
        /// </summary>
        public DataSet AllFilesIsDegerlendirildi(string sinavID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_ALLFILESISDEGERLENDIRILDI);
            AddInParameter(dbCommand, new SinavKurumlariDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Checks the upload state of one school's files for one exam.
        /// </summary>
        public DataSet AllFilesUploaded(string sinavID, string okulID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_ALLFILESUPLOADED);
            AddInParameter(dbCommand, new SinavKurumlariDAL().FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, new SinavOkullariDAL().FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            return ExecuteDataSet(dbCommand);
        }
        #endregion

        #endregion
    }
}
