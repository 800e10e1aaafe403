/*
 * Writes rows of one table either singly from a dictionary or as a batch passed as an XML string,
 * using the command helpers inherited from MaintainableDAL. The single-row Save sends the key as
 * an input-output parameter and returns the value the procedure leaves in it. The XML Save returns
 * the procedure's result set, or null if execution fails. The property overrides hand the base
 * class its procedure, key and table names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using BelteRio.GNL.Data;
namespace BelteRio.SB.Data
{
    public class KelimelerDAL : MaintainableDAL
    {
        #region Constructor

        public KelimelerDAL()
        {
        }

        #endregion

        #region Constants (Fiels, AlanlarÄ±n STDL nizde yer alan isimlendirmeler)

        /// <summary>
        /// These are readonly instance fields rather than constants, yet act the same way:
        /// dictionary keys for Save and parameter names for the procedure.
        /// </summary>
        public readonly string FIELD_KELIMEID = "KelimeID";
        public readonly string FIELD_KELIME = "Kelime";
        public readonly string SP_KELIMENINSORUDAKISAYISI = "KelimeninSorudakiSayisi";
        private const string TABLE_NAME = "SB_Kelimeler";
        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_FIND = "";
        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_SAVE = "PRC_SB_Kelimeler_Save";
        private const string PROCEDURE_SAVE_XML = "PRC_SB_Kelimeler_Save_Xml";

        #endregion


        public override String Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_SAVE);
            // InputOutput lets the caller's key go in and the procedure's key come back out; a
            // missing KelimeID entry throws on ToString.
            AddParameter(cmd, FIELD_KELIMEID, DbType.Guid, ParameterDirection.InputOutput, FIELD_KELIMEID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_KELIMEID].ToString()));
            AddInParameter(cmd, FIELD_KELIME, DbType.String, parameterArray[FIELD_KELIME].ToString());
            ExecuteNonQuery(cmd, transaction);
            return GetParameterValue(cmd, FIELD_KELIMEID).ToString();
        }


        /// <summary>
        /// Chosen over the dictionary overload by its string argument; any exception during
        /// execution is caught, so callers must test for null.
        /// </summary>
        public DataSet Save(String xmlDoc, DbTransaction transaction)
        {
            DataSet dsReturn;
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_SAVE_XML);
            // The parameter name is a literal and must match the XML procedure's parameter.
            AddInParameter(cmd, "XMLData", DbType.Xml, xmlDoc);
            try
            {
                // Only the execution sits in the try block, so errors while building the command
                // still propagate.
                dsReturn = ExecuteDataSet(cmd, transaction);
            }
            catch
            {
                dsReturn = null;
            }
            return dsReturn;
        }



        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }

        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }

        public override string GetIDFieldName
        {
            get { return FIELD_KELIMEID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }
    }
}
