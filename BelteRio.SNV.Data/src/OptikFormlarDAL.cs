/*
 * Wraps the SNV_OptikFormlar stored procedures for optic form records. Each method builds a
 * stored-procedure command from a name constant, binds parameters named by the FIELD_ constants,
 * and runs it through helpers inherited from MaintainableDAL. The overridden name properties give
 * the base class its table, ID field, get and delete procedure names. Save and Copy read their
 * values from an IDictionary keyed by the same FIELD_ strings that name the database parameters,
 * and return the value the procedure leaves in its OptikFormID input-output parameter.
 */
using System;
using System.Collections;
using System.Data;
using BelteRio.GNL.Data;

namespace BelteRio.SNV.Data
{
    public class OptikFormlarDAL : MaintainableDAL
    {
        #region Fields
        /// <summary>
        /// Each FIELD_ string does two jobs: it is the key looked up in the caller's dictionary and
        /// the stored-procedure parameter name, so changing one value changes both sides.
        /// </summary>
        public readonly string FIELD_OPTIKFORMID = "OptikFormID";
        public readonly string FIELD_SINAVTURID = "SinavTurID";
        public readonly string FIELD_OPTIKFORMKODU = "OptikFormKodu";
        public readonly string FIELD_OPTIKFORMADI = "OptikFormAdi";
        /// <summary>
        /// The key and parameter name is "isFenrario", whatever the constant is called, so callers
        /// must store the flag under that key.
        /// </summary>
        public readonly string FIELD_ISBILSA = "isFenrario";

        private const string TABLE_NAME = "SNV_OptikFormlar";


        private const string PROCEDURE_DELETE = "PRC_SNV_OptikFormlar_Delete";
        private const string PROCEDURE_FIND = "PRC_SNV_OptikFormlar_Find";
        private const string PROCEDURE_FINDBYSINAVTURID = "PRC_SNV_OptikFormlar_FindBySinavTurID"; 
        private const string PROCEDURE_GET = "PRC_SNV_OptikFormlar_Get";
        private const string PROCEDURE_SAVE = "PRC_SNV_OptikFormlar_Save";
        private const string PROCEDURE_COPY = "PRC_SNV_OptikFormlar_Copy";


        #endregion

        /// <summary>
        /// These four overrides only return constants; they supply the names the base class asks
        /// for.
        /// </summary>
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
            get { return FIELD_OPTIKFORMID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }
        #region method
        public DataSet Find()
        {
            System.Data.Common.DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Binds sinavTurID as the Int32 SinavTurID parameter and returns the procedure's result
        /// sets as a DataSet.
        /// </summary>
        public DataSet FindBySinavTurID(int sinavTurID)
        {
            System.Data.Common.DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYSINAVTURID);
            AddInParameter(dbCommand, FIELD_SINAVTURID, DbType.Int32, sinavTurID);
            return ExecuteDataSet(dbCommand);
             
        }
        

        /// <summary>
        /// Runs inside the caller's transaction and sends no XMLData. Convert.ToInt32 turns a null
        /// ID into 0 and the string "12" into 12. The code and name entries are read with ToString,
        /// so they must be present and non-null.
        /// </summary>
        public override string Save(IDictionary parameterArray, System.Data.Common.DbTransaction transaction)
        {
            System.Data.Common.DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            // Bound as InputOutput so the procedure can write the row ID back; the value read
            // after execution is returned as text.
            AddParameter(dbCommand, FIELD_OPTIKFORMID, DbType.Int32, ParameterDirection.InputOutput, FIELD_OPTIKFORMID, DataRowVersion.Default, Convert.ToInt32(parameterArray[FIELD_OPTIKFORMID]));
            AddInParameter(dbCommand, FIELD_SINAVTURID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_SINAVTURID]));
            AddInParameter(dbCommand, FIELD_OPTIKFORMKODU, DbType.String, parameterArray[FIELD_OPTIKFORMKODU].ToString());
            AddInParameter(dbCommand, FIELD_OPTIKFORMADI, DbType.String, parameterArray[FIELD_OPTIKFORMADI].ToString());
            // The flag is passed as the raw dictionary object without conversion, so it must
            // already be a value the provider accepts as Boolean.
            AddInParameter(dbCommand, FIELD_ISBILSA, DbType.Boolean, parameterArray[FIELD_ISBILSA]);
            ExecuteNonQuery(dbCommand, transaction);
            return GetParameterValue(dbCommand, FIELD_OPTIKFORMID).ToString();
        }
        /// <summary>
        /// Binds the same parameters as the transactional overload plus an XMLData parameter of
        /// DbType.Xml, and runs with no transaction argument.
        /// </summary>
        public string Save(IDictionary parameterArray, string xmlDoc)
        {
            System.Data.Common.DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            AddParameter(dbCommand, FIELD_OPTIKFORMID, DbType.Int32, ParameterDirection.InputOutput, FIELD_OPTIKFORMID, DataRowVersion.Default, Convert.ToInt32(parameterArray[FIELD_OPTIKFORMID]));
            AddInParameter(dbCommand, FIELD_SINAVTURID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_SINAVTURID]));
            AddInParameter(dbCommand, FIELD_OPTIKFORMKODU, DbType.String, parameterArray[FIELD_OPTIKFORMKODU].ToString());
            AddInParameter(dbCommand, FIELD_OPTIKFORMADI, DbType.String, parameterArray[FIELD_OPTIKFORMADI].ToString());
            AddInParameter(dbCommand, FIELD_ISBILSA, DbType.Boolean, parameterArray[FIELD_ISBILSA]);
            AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            ExecuteNonQuery(dbCommand);
            return GetParameterValue(dbCommand, FIELD_OPTIKFORMID).ToString();
        }

        /// <summary>
        /// Binds exactly what the XML Save overload binds but calls the copy procedure, and returns
        /// the ID from the same input-output parameter.
        /// </summary>
        public string Copy(IDictionary parameterArray, string xmlDoc)
        {
            System.Data.Common.DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_COPY);
            AddParameter(dbCommand, FIELD_OPTIKFORMID, DbType.Int32, ParameterDirection.InputOutput, FIELD_OPTIKFORMID, DataRowVersion.Default, Convert.ToInt32(parameterArray[FIELD_OPTIKFORMID]));
            AddInParameter(dbCommand, FIELD_SINAVTURID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_SINAVTURID]));
            AddInParameter(dbCommand, FIELD_OPTIKFORMKODU, DbType.String, parameterArray[FIELD_OPTIKFORMKODU].ToString());
            AddInParameter(dbCommand, FIELD_OPTIKFORMADI, DbType.String, parameterArray[FIELD_OPTIKFORMADI].ToString());
            AddInParameter(dbCommand, FIELD_ISBILSA, DbType.Boolean, parameterArray[FIELD_ISBILSA]);            
            AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            ExecuteNonQuery(dbCommand);
            return GetParameterValue(dbCommand, FIELD_OPTIKFORMID).ToString();
        }

        /// <summary>
        /// Passes the ID straight to the inherited GetByID; no command is built here.
        /// </summary>
        public DataRow Get(int optikFormID)
        {
            return GetByID(optikFormID);
        }
        

        /// <summary>
        /// Sends only the ID and runs with no transaction argument, unlike the first Save overload.
        /// </summary>
        public void Delete(int id)
        {
            System.Data.Common.DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETE);
            AddInParameter(dbCommand, FIELD_OPTIKFORMID, DbType.Int32, id);
            ExecuteNonQuery(dbCommand);
        }
        #endregion
    }
}
