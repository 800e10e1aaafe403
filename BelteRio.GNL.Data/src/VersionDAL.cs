using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace BelteRio.GNL.Data
{
    /// <summary>
    /// Reads the schema version; the procedure names are empty, so only GetLatestVersion is usable
    /// against the database.
    /// </summary>
    public class VersionDAL : MaintainableDAL
    {
        #region Constants

        /// <summary>
        /// Table Name...
        /// </summary>
        private const string TABLE_NAME = "GNL_Version";

        /// <summary>
        /// stored procedure'ün adı
        /// </summary>
        private const string PROCEDURE_SAVE = "";

        /// <summary>
        /// stored procedure'ün adı
        /// </summary>
        private const string PROCEDURE_FIND = "";

        /// <summary>
        /// stored procedure'ün adı
        /// </summary>
        private const string PROCEDURE_GET = "";

        /// <summary>
        /// stored procedure'ün adı
        /// </summary>
        private const string PROCEDURE_DELETE = "";
        #endregion Constants

        #region Fields
        
        /// <summary>
        /// Version tablosundaki VersionNumber alanının adı
        /// </summary>
        public readonly string FIELD_VERSION_NUMBER = "VersionNumber";

        /// <summary>
        /// Version tablosundaki VersionDate alanının adı
        /// </summary>
        public readonly string FIELD_VERSION_DATE = "VersionDate";

        #endregion Fields

        #region methods

        /// <summary>
        /// EN Son Version Dondurur...
        /// </summary>
        public DataRow GetLatestVersion()
        {
            DataRow _version = null;

            // Mended to reach MariaDB (as the data classes are): the SQL Server text in its plain
            // MariaDB form. GNL_Version always exists there (db/02_gnl_portal.sql), so the
            // IF OBJECT_ID ... ELSE '1.0.0.1' branch for a database without it falls away.
            DataSet _ds = ExecuteDataSet(CommandType.Text, "SELECT VersionNumber, VersionDate FROM GNL_Version " +
                                                           "WHERE VersionDate=(SELECT MAX(VersionDate) FROM GNL_Version) " +
                                                           "ORDER BY CONCAT(SUBSTRING('     ', 1, 10-CHAR_LENGTH(VersionNumber)), VersionNumber) DESC");
            // Returns null when the query yields no table or no rows.
            if (_ds.Tables.Count > 0 && _ds.Tables[0].Rows.Count > 0)
                _version = _ds.Tables[0].Rows[0];

            return _version;
        }
        

        /// <summary>
        /// Version Tablosuna kayıt ekleyen stored procedure
        /// </summary>
        /// <param name="parameterArray">Stored Procedure'e gönderilecek hashtable</param>
        /// <param name="transaction">DbTransaction - Transaction kullanılmak isteniyorsa gönderilecek</param>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            try
            {
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

                // VersionNumber is sent InputOutput, and the value the procedure writes back is
                // what Save returns.
                AddParameter(dbCommand, FIELD_VERSION_NUMBER, DbType.String, ParameterDirection.InputOutput, FIELD_VERSION_NUMBER, DataRowVersion.Default, parameterArray[FIELD_VERSION_NUMBER].ToString());

                // A missing or MinValue date is replaced by today's date; a null entry converts to
                // MinValue and so also falls back to today.
                if (Convert.ToDateTime(parameterArray[FIELD_VERSION_DATE]) != DateTime.MinValue)
                    AddInParameter(dbCommand, FIELD_VERSION_DATE, DbType.DateTime, Convert.ToDateTime(parameterArray[FIELD_VERSION_DATE]));
                else
                    AddInParameter(dbCommand, FIELD_VERSION_DATE, DbType.DateTime, DateTime.Today);
                                
                ExecuteNonQuery(dbCommand, transaction);

                string str = GetParameterValue(dbCommand, FIELD_VERSION_NUMBER).ToString();

                return str;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion methods

        /// <summary>
        /// Kayit silen proc'un adini dondurur
        /// </summary>
        public override string GetDeleteProcedureName
        {
            get
            {
                return PROCEDURE_DELETE;
            }
        }

        /// <summary>
        /// Kayit getiren proc'un adini dondurur
        /// </summary>
        public override string GetGetProcedureName
        {
            get
            {
                return PROCEDURE_GET;
            }
        }

        /// <summary>
        /// Tablonun ID Field Name'ini dondurur
        /// </summary>
        public override string GetIDFieldName
        {
            get
            {
                return FIELD_VERSION_NUMBER;
            }
        }

        /// <summary>
        /// Datanın alınacağı tablonun adı dondurur
        /// </summary>
        public override string GetTableName
        {
            get
            {
                return TABLE_NAME;
            }
        }
    }
}
