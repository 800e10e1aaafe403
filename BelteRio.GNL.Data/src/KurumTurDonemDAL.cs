/*
 * Writes and lists GNL_KurumTurDonemler records, each linking a KurumTurID, a DonemID and an
 * EgitimYiliID, all sent as Int32. One Save reads those three values from a dictionary and gets
 * the record ID back only through an output Guid. The other Save sends a whole XML document in one
 * call and returns the procedure's boolean result. Both Saves run in the caller's transaction,
 * while Find runs on its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Data
{
    public class KurumTurDonemDAL : MaintainableDAL
    {
        #region Fields
        private const string TABLE_NAME = "GNL_KurumTurDonemler";

        private const string PROCEDURE_DELETE = "PRC_GNL_KurumTurDonem_Delete";
        private const string PROCEDURE_FIND = "PRC_GNL_KurumTurDonem_Find";
        private const string PROCEDURE_SAVE = "PRC_GNL_KurumTurDonem_Save";
        private const string PROCEDURE_SAVE_XML = "PRC_GNL_KurumTurDonem_Save_Xml";

        /// <summary>
        /// Public const here, unlike the readonly fields in other DALs, so callers can read them as
        /// KurumTurDonemDAL.FIELD_ names without an instance.
        /// </summary>
        public const string FIELD_KURUMTURDONEM_ID = "KurumTurDonemID";
        public const string FIELD_KURUMTUR_ID = "KurumTurID";
        public const string FIELD_DONEM_ID = "DonemID";
        public const string FIELD_EGITIMYILI_ID = "EgitimYiliID";

        #endregion
        #region Properties
        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }
        public override string GetGetProcedureName
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
        public override string GetIDFieldName
        {
            get { return FIELD_KURUMTURDONEM_ID; }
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
                // Convert.ToInt32 turns a null entry into 0 and throws FormatException on
                // non-numeric text.
                AddInParameter(command, FIELD_KURUMTUR_ID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_KURUMTUR_ID]));
                AddInParameter(command, FIELD_DONEM_ID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_DONEM_ID]));
                AddInParameter(command, FIELD_EGITIMYILI_ID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_EGITIMYILI_ID]));
                // No ID is sent in. The key comes back only through this 16-byte Guid output,
                // which is read after the command runs.
                AddOutParameter(command, FIELD_KURUMTURDONEM_ID, DbType.Guid, 16);

                // This call runs inside the transaction the caller passes in.
                ExecuteNonQuery(command, transaction);
                return GetParameterValue(command, FIELD_KURUMTURDONEM_ID).ToString();
            }
            catch (Exception e)
            { throw e; }
        }

        public bool Save(string xmlDoc, DbTransaction transaction)
        {
            try
            {
                DbCommand command = GetStoredProcCommand(PROCEDURE_SAVE_XML);
                AddInParameter(command, "XMLData", DbType.Xml, xmlDoc);
                // A one-byte boolean output set by the procedure. Convert.ToBoolean throws
                // InvalidCastException if it comes back as DBNull.
                AddOutParameter(command, "result", DbType.Boolean, 1);
                this.ExecuteNonQuery(command, transaction);
                return Convert.ToBoolean(base.GetParameterValue(command, "result"));  
            }
            catch (Exception e)
            { throw e; }
        }

        public DataSet Find(string kurumTurID, EgitimYillari egitimYiliID)
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_FIND);
            // kurumTurID arrives as a string and is parsed here. A null string gives 0, and
            // non-numeric text throws FormatException.
            AddInParameter(command, FIELD_KURUMTUR_ID, DbType.Int32, Convert.ToInt32(kurumTurID));
            AddInParameter(command, FIELD_EGITIMYILI_ID, DbType.Int32, (int)egitimYiliID);
            return ExecuteDataSet(command);            
        }
        #endregion
    }
}
