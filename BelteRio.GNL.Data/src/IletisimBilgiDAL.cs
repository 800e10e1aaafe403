/*
 * Stores and reads GNL_IletisimBilgileri records through the MaintainableDAL base. The property
 * overrides supply the procedure names, the ID column and the table. Save writes a dictionary of
 * values and returns the record ID, Get wraps the base GetByID, and Find runs its procedure with
 * no filters. Each record carries an AdresID Guid plus e-mail and web address strings, and the
 * FIELD_ strings serve as both dictionary keys and parameter names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Enumeration;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BelteRio.GNL.Data
{
    public class IletisimBilgiDAL :MaintainableDAL
    {
        #region Fields
        private const string TABLE_NAME = "GNL_IletisimBilgileri";

        private const string PROCEDURE_DELETE = "PRC_GNL_IletisimBilgi_Delete";
        private const string PROCEDURE_FIND = "PRC_GNL_IletisimBilgi_Find";
        private const string PROCEDURE_GET = "PRC_GNL_IletisimBilgi_Get";
        private const string PROCEDURE_SAVE = "PRC_GNL_IletisimBilgi_Save";

        public readonly string FIELD_ILETISIMBILGI_ID = "IletisimBilgiID";
        public readonly string FIELD_ADRES_ID = "AdresID";
        public readonly string FIELD_EPOSTA = "ePosta";        
        public readonly string FIELD_WEBADRESI = "WebAdresi";

        #endregion
        #region Constructor
        public IletisimBilgiDAL()
        {}
        #endregion

        #region Abstract Methods
        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE ; }
        }

        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET ; }
        }

        public override string GetIDFieldName
        {
            get { return FIELD_ILETISIMBILGI_ID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        #endregion
        #region Methods

        public override string Save(System.Collections.IDictionary parameterArray, System.Data.Common.DbTransaction transaction)
        {
            try
            {
                DbCommand command = GetStoredProcCommand(PROCEDURE_SAVE);
                // The ID is InputOutput: it is sent through GuidIDConverter, then read back after
                // ExecuteNonQuery as the method's return value.
                AddParameter(command, FIELD_ILETISIMBILGI_ID, DbType.Guid, ParameterDirection.InputOutput, FIELD_ILETISIMBILGI_ID, DataRowVersion.Default,
                    GuidIDConverter(parameterArray[FIELD_ILETISIMBILGI_ID].ToString()));
                // AdresID is converted from its string form with GuidIDConverter. A null entry
                // throws NullReferenceException at ToString before any command runs.
                AddInParameter(command, FIELD_ADRES_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_ADRES_ID].ToString()));
                // ePosta and WebAdresi are sent through ToString, so a non-string value arrives in
                // its ToString form.
                AddInParameter(command, FIELD_EPOSTA, DbType.String, parameterArray[FIELD_EPOSTA].ToString());
                AddInParameter(command, FIELD_WEBADRESI, DbType.String, parameterArray[FIELD_WEBADRESI].ToString());

                ExecuteNonQuery(command, transaction);

                return GetParameterValue(command, FIELD_ILETISIMBILGI_ID).ToString();
            }
            catch (Exception e)
            { throw e; }
        }
        /// <summary>
        /// returns datarow which belongs to the input identifier with type of string
        /// </summary> 
        /// <param name="iletisimBilgiID"></param>
        /// <returns>returns datarow which belongs to given identifier</returns>
        public DataRow Get(string iletisimBilgiID)
        { return this.GetByID(iletisimBilgiID); }

        public DataSet Find()
        {
            // No parameters are added, so the procedure alone decides which rows come back.
            DbCommand command = GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(command);
        }

        #endregion
    }
}
