/*
 * Maps the GNL_Adresler table to stored procedures through the MaintainableDAL base. The property
 * overrides give the base the delete and get procedure names, the ID column and the table name.
 * Save, Find and Get run commands built from the procedure-name constants. Save reads its values
 * from a dictionary keyed by the FIELD_ strings, so callers must fill it with exactly those keys.
 * The column names are public instance fields, so reading them needs an AdresDAL instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Data
{
    public class AdresDAL : MaintainableDAL
    {
        #region Fields
        private const string TABLE_NAME = "GNL_Adresler";

        private const string PROCEDURE_DELETE = "PRC_GNL_Adres_Delete";
        private const string PROCEDURE_FIND = "PRC_GNL_Adres_Find";
        private const string PROCEDURE_GET = "PRC_GNL_Adres_Get";
        private const string PROCEDURE_SAVE = "PRC_GNL_Adres_Save";

        /// <summary>
        /// Each FIELD_ string is both the dictionary key Save reads and the stored-procedure
        /// parameter name, so renaming one changes both.
        /// </summary>
        public readonly string FIELD_ADRES_ID = "AdresID";
        public readonly string FIELD_ILCE_ID = "IlceID"; 
        public readonly string FIELD_ADRES = "Adres";
        public readonly string FIELD_POSTAKODU = "PostaKodu";        
        public readonly string FIELD_SEMT = "Semt";
        public readonly string FIELD_BELDEADI = "BeldeAdi";
        public readonly string FIELD_KOYADI = "KoyAdi";
        public readonly string FIELD_IRTIBAT = "Irtibat";

        #endregion
        #region Constructor
        public AdresDAL()
        { }
        #endregion

        #region Abstract Methods
        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }

        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET ; }
        }

        public override string GetIDFieldName
        {
            get { return FIELD_ADRES_ID; }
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
                // AdresID is InputOutput: the caller's ID goes in through GuidIDConverter, and the
                // value the procedure leaves there is what Save returns.
                AddParameter(command, FIELD_ADRES_ID, DbType.Guid, ParameterDirection.InputOutput, FIELD_ADRES_ID, DataRowVersion.Default,
                    GuidIDConverter(parameterArray[FIELD_ADRES_ID].ToString()));
                // Convert.ToInt32 turns a null entry into 0 and throws FormatException on text
                // such as "abc". The ToString calls below throw NullReferenceException on a null
                // entry instead.
                AddInParameter(command, FIELD_ILCE_ID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_ILCE_ID]));
                AddInParameter(command, FIELD_ADRES, DbType.String, parameterArray[FIELD_ADRES].ToString());
                AddInParameter(command, FIELD_POSTAKODU, DbType.String, parameterArray[FIELD_POSTAKODU].ToString());
                AddInParameter(command, FIELD_SEMT, DbType.String, parameterArray[FIELD_SEMT].ToString());
                AddInParameter(command, FIELD_BELDEADI, DbType.String, parameterArray[FIELD_BELDEADI].ToString());
                AddInParameter(command, FIELD_KOYADI, DbType.String, parameterArray[FIELD_KOYADI].ToString());
                // Convert.ToBoolean maps null to false. A string must read "True" or "False" (case
                // ignored), otherwise it throws FormatException.
                AddInParameter(command, FIELD_IRTIBAT, DbType.Boolean, Convert.ToBoolean(parameterArray[FIELD_IRTIBAT]));

                ExecuteNonQuery(command, transaction);

                // Read only after ExecuteNonQuery, because ADO.NET fills output values once the
                // command has run.
                return GetParameterValue(command, FIELD_ADRES_ID).ToString();
            }
            catch (Exception e)
            { throw e; }
        }

        public DataSet Find()
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(command);
        }

        /// <summary>
        /// returns datarow which belongs to the input identifier with type of string
        /// </summary>        
        /// <returns>returns datarow which belongs to given identifier</returns>
        public DataRow Get(string adresID)
        { return this.GetByID(adresID); }

        #endregion
    }
}
