/*
 * Saves and deletes rows of SB_SoruKelimeleri, building on MaintainableDAL. The dictionary-based
 * Save binds one row's ID, question, word and count as parameters. The string overload sends a
 * whole XML document to an XML save procedure in one call and reports success as a bool instead of
 * throwing. DeletebySoruID removes rows by question ID through the same procedure that
 * GetDeleteProcedureName reports. Each write accepts the caller's transaction.
 */
#region Using directives

using BelteRio.GNL.Data;
using System;
using System.Data;
using System.Data.Common;

#endregion

namespace BelteRio.SB.Data
{
    /// <summary>
    /// To manipulate the underlying table(s).   
    /// </summary>   
    public class SoruKelimeleriDAL : MaintainableDAL
    {
        #region Constants
        // Table name
        private const string TABLE_NAME = "SB_SoruKelimeleri";

        // Stored procedure names
        private const string PROCEDURE_DELETE = "PRC_SB_SoruKelimeleri_Delete";
        private const string PROCEDURE_FIND = "";
        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_SAVE = "";
        /// <summary>PRC_SB_SoruKelimeleri_Save_Xml</summary>
        private const string PROCEDURE_SAVE_XML = "PRC_SB_SoruKelimeleri_Save_Xml";

        #endregion

        #region Constant Columns

        // Fields

        /// <summary>SoruKelimeID</summary>
        public readonly string FIELD_SORUKELIMEID = "SoruKelimeID";
        /// <summary>SoruID</summary>
        public readonly string FIELD_SORUID = "SoruID";
        /// <summary>KelimeID</summary>
        public readonly string FIELD_KELIMEID = "KelimeID";
        /// <summary>KelimeninSorudakiSayisi</summary>
        public readonly string FIELD_KELIMENINSORUDAKISAYISI = "KelimeninSorudakiSayisi";

        #endregion

        #region Save

        /// <param name="parameterArray">Parameters</param>
        /// <param name="transaction">Transaction object</param>
        /// <returns>Operation ID</returns>
        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbSave = GetStoredProcCommand("");

            // The ID is an InputOutput Guid, and its value after execution is returned below.
            AddParameter(dbSave, FIELD_SORUKELIMEID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SORUKELIMEID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SORUKELIMEID].ToString()));
            AddInParameter(dbSave, FIELD_SORUID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SORUID].ToString()));
            AddInParameter(dbSave, FIELD_KELIMEID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_KELIMEID].ToString()));
            // This is an unboxing cast, so the entry must be a boxed Int16. A boxed int throws
            // InvalidCastException, and a null entry throws NullReferenceException.
            AddInParameter(dbSave, FIELD_KELIMENINSORUDAKISAYISI, DbType.Int16, (short)parameterArray[FIELD_KELIMENINSORUDAKISAYISI]);
            ExecuteNonQuery(dbSave, transaction);

            return GetParameterValue(dbSave, FIELD_SORUKELIMEID).ToString();
        }
        #endregion 

        #region Abstract Members
        #region IMaintainable Members
        /// <summary>Stored procedure name</summary>
        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }
        /// <summary>Stored procedure name</summary>           
        public override string GetGetProcedureName
        {
            get { return ""; }
        }
        /// <summary>Table ID name</summary>
        public override string GetIDFieldName
        {
            get { return FIELD_SORUKELIMEID; }
        }
        /// <summary>Table name</summary>
        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }
        
        #endregion
        #endregion

        #region Save Using Xml
        /// <summary>
        /// An overload of Save that takes an XML string instead of a dictionary. It returns false
        /// instead of throwing when anything inside the try fails.
        /// </summary>
        public bool Save(string xmlDoc, DbTransaction transaction)
        {
            // The result starts as true, and only the catch block changes it.
            bool result = true;

            try
            {
                DbCommand dbSave = GetStoredProcCommand(PROCEDURE_SAVE_XML);
                // The whole document is sent as one DbType.Xml parameter named XMLData.
                AddInParameter(dbSave, "XMLData", DbType.Xml, xmlDoc);

                // This runs on the caller's transaction. Because failures are not rethrown, the
                // caller must check the returned bool to decide whether to roll back.
                ExecuteNonQuery(dbSave, transaction);
            }
            catch
            {
                // Every exception is swallowed here, including failures to build the command, so
                // the caller sees only false with no details.
                result = false;
            }

            return result;
        }
        #endregion

        #region DeletebySoruID
        public void DeletebySoruID(string soruID, System.Data.Common.DbTransaction dbTransaction)
        {
            // Uses the same delete procedure that GetDeleteProcedureName reports, but matches on
            // SoruID rather than the row ID.
            DbCommand dbProc = GetStoredProcCommand(PROCEDURE_DELETE);
            AddInParameter(dbProc, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruID));
            // This runs on the transaction passed in.
            ExecuteNonQuery(dbProc, dbTransaction);
        }
        #endregion

    }
}
