/*
 * Stores the links between a question and a blank-fill expression by calling stored procedures.
 * The base class MaintainableDAL gets the table name, ID column, delete procedure and get
 * procedure through the overriding properties. Save, Find and Get build their own commands
 * instead. Save sends the question ID and the expression ID as inputs and reads the new row's GUID
 * from an output parameter, all inside the caller's transaction. Find and Get take no transaction.
 */
using BelteRio.GNL.Data;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace BelteRio.SB.Data
{
    /// <summary>
    /// Bu sınıf SB_BoslukDoldurmaliSorular tablosu için veri katmanı sınıfıdır.
    /// Bu veri katmanı sınıfının CRUD metotları PRC_SB_BoslukDoldurmaliSoru_ önekli saklı yordamları çağırmaktadır.
    /// Saklı yordamlar daha sonra belirtilen tablo ile ilgili veri tabanına erişir.
    /// </summary>
    public class BoslukDoldurmaliSoruDAL : MaintainableDAL
    {
        private static readonly string TABLE_NAME = "SB_BoslukDoldurmaliSorular";
        //CRUD işlemlerini destekleyen saklı yordamlar
        private static readonly string PROCEDURE_DELETE = "PRC_SB_BoslukDoldurmaliSoru_Delete";
        private static readonly string PROCEDURE_FIND = "PRC_SB_BoslukDoldurmaliSoru_Find";
        private static readonly string PROCEDURE_GET = "PRC_SB_BoslukDoldurmaliSoru_Get";
        private static readonly string PROCEDURE_SAVE = "PRC_SB_BoslukDoldurmaliSoru_Save";

        /// <summary>
        /// These public constants serve both as the keys Save reads from the caller's dictionary
        /// and as the stored procedure parameter names, so renaming one changes both contracts at
        /// once.
        /// </summary>
        public const string FIELD_BOSLUKDOLDURMALISORU_ID = "BoslukDoldurmaliSoruID";
        public const string FIELD_SORU_ID = "SoruID";
        public const string FIELD_BOSLUKIFADE_ID = "BoslukIfadeID";

        public override string GetDeleteProcedureName { get { return PROCEDURE_DELETE; } }
        public override string GetGetProcedureName { get { return PROCEDURE_GET; } }
        public override string GetIDFieldName { get { return FIELD_BOSLUKDOLDURMALISORU_ID; } }
        public override string GetTableName { get { return TABLE_NAME; } }

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            //Parametreler
            AddInParameter(dbCommand, FIELD_SORU_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SORU_ID].ToString()));
            // A null value under either key makes ToString throw NullReferenceException before any
            // command is sent.
            AddInParameter(dbCommand, FIELD_BOSLUKIFADE_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_BOSLUKIFADE_ID].ToString()));

            // 16 is the byte size of a Guid. Save sends no row ID as input, so this output is the
            // only way the caller learns the key the procedure wrote.
            AddOutParameter(dbCommand, FIELD_BOSLUKDOLDURMALISORU_ID, DbType.Guid, 16);

            ExecuteNonQuery(dbCommand, transaction);

            // The Guid read back is returned as its string form, which is what the MaintainableDAL
            // Save signature requires.
            return GetParameterValue(dbCommand, FIELD_BOSLUKDOLDURMALISORU_ID).ToString();
        }

        public DataSet Find()
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);

            return ExecuteDataSet(dbCommand);
        }

        public DataSet Get(string soruID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_GET);

            // The lookup key is the question ID rather than this table's own
            // BoslukDoldurmaliSoruID, and the command runs without a transaction.
            AddInParameter(dbCommand, FIELD_SORU_ID, DbType.Guid, GuidIDConverter(soruID));

            return ExecuteDataSet(dbCommand);
        }
    }
}
