/*
 * Writes and reads the rows of GNL_KurumTurDersler, which tie a KurumTurID, a DersID and an
 * EgitimYiliID together, using only stored procedures whose commands and execution come from
 * MaintainableDAL. One Save inserts a single row from a dictionary and returns the new Guid key
 * read back from an output parameter. The XML Save hands a whole batch to one procedure and
 * reports its boolean result. Find lists the rows for one KurumTurID and year.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BelteRio.GNL.Data
{
    public class KurumTurDersDAL : MaintainableDAL
    {
        private const string TABLE_NAME = "GNL_KurumTurDersler";

        private const string PROCEDURE_DELETE = "PRC_GNL_KurumTurDers_Delete";
        private const string PROCEDURE_FIND = "PRC_GNL_KurumTurDers_Find";
        private const string PROCEDURE_SAVE = "PRC_GNL_KurumTurDers_Save";
        private const string PROCEDURE_SAVE_XML = "PRC_GNL_KurumTurDers_Save_Xml";

        //fields
        public const string FIELD_KURUMTURDERS_ID = "KurumTurDersID";
        /// <summary>
        /// These names serve both as dictionary keys in Save and as stored procedure parameter
        /// names.
        /// </summary>
        public const string FIELD_KURUMTUR_ID = "KurumTurID";
        public const string FIELD_DERS_ID = "DersID";
        public const string FIELD_EGITIMYILI_ID = "EgitimYiliID";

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
            get { return FIELD_KURUMTURDERS_ID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        /// <summary>
        /// The dictionary must hold all three input keys; the key itself is generated by the
        /// procedure, not supplied.
        /// </summary>
        public override string Save(System.Collections.IDictionary parameterArray, System.Data.Common.DbTransaction transaction)
        {
            try
            {
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
                // Convert.ToInt32 turns a null entry into 0 rather than throwing.
                AddInParameter(dbCommand, FIELD_KURUMTUR_ID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_KURUMTUR_ID]));
                // DersID cannot be null here, because ToString is called on the entry before any
                // conversion.
                AddInParameter(dbCommand, FIELD_DERS_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_DERS_ID].ToString()));
                AddInParameter(dbCommand, FIELD_EGITIMYILI_ID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_EGITIMYILI_ID]));
                // Size 16 is the byte length of a Guid.
                AddOutParameter(dbCommand, FIELD_KURUMTURDERS_ID, DbType.Guid, 16);
                ExecuteNonQuery(dbCommand, transaction);
                // The generated key comes back in text form, for example "3f2b...-..." as
                // Guid.ToString gives it.
                return GetParameterValue(dbCommand, FIELD_KURUMTURDERS_ID).ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool Save(string xmlDoc, DbTransaction transaction)
        {
            try
            {
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_XML);
                AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
                AddOutParameter(dbCommand, "result", DbType.Boolean, 1);
                ExecuteNonQuery(dbCommand, transaction);
                return Convert.ToBoolean(GetParameterValue(dbCommand, "result"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataSet Find(string kurumTurID, string egitimYiliID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            // A null string becomes 0; non-numeric text throws FormatException.
            AddInParameter(dbCommand, FIELD_KURUMTUR_ID, DbType.Int32, Convert.ToInt32(kurumTurID));
            AddInParameter(dbCommand, FIELD_EGITIMYILI_ID, DbType.Int32, Convert.ToInt32(egitimYiliID));
            // No transaction is passed here.
            return ExecuteDataSet(dbCommand);
        }
    }

}
