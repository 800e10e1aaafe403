/*
 * Stores the links between a question and a matching expression through stored procedures. The
 * overriding properties hand MaintainableDAL the table name, ID column, delete procedure and get
 * procedure. Save sends the question ID and the expression ID as inputs and takes the new row GUID
 * from an output parameter, inside the caller's transaction. Find reads every row its procedure
 * returns, and Get reads the rows for one question. Neither read uses a transaction.
 */
using BelteRio.GNL.Data;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace BelteRio.SB.Data
{
    /// <summary>
    /// Bu sınıf SB_EslestirmeliSorular tablosu için veri katmanı sınıfıdır.
    /// Bu veri katmanı sınıfının CRUD metotları PRC_SB_EslestirmeliSoru_ önekli saklı yordamları çağırmaktadır.
    /// Saklı yordamlar daha sonra belirtilen tablo ile ilgili veri tabanına erişir.
    /// </summary>
    public class EslestirmeliSoruDAL : MaintainableDAL
    {
        private static readonly string TABLE_NAME = "SB_EslestirmeliSorular";
        //CRUD işlemlerini destekleyen saklı yordamlar
        private static readonly string PROCEDURE_DELETE = "PRC_SB_EslestirmeliSoru_Delete";
        private static readonly string PROCEDURE_FIND = "PRC_SB_EslestirmeliSoru_Find";
        private static readonly string PROCEDURE_GET = "PRC_SB_EslestirmeliSoru_Get";
        private static readonly string PROCEDURE_SAVE = "PRC_SB_EslestirmeliSoru_Save";
        private static readonly string PROCEDURE_SAVE_XML = "PRC_SB_EslestirmeliSoru_Save_Xml";

        public const string FIELD_ESLESTIRMELISORU_ID = "EslestirmeliSoruID";
        public const string FIELD_SORU_ID = "SoruID";
        /// <summary>
        /// The value is spelled EslestirmeIfadeID, and that exact text is both the dictionary key
        /// Save looks up and the parameter name sent to the procedure.
        /// </summary>
        public const string FIELD_ESLESTIRMELIIFADE_ID = "EslestirmeIfadeID";

        public override string GetDeleteProcedureName { get { return PROCEDURE_DELETE; } }
        public override string GetGetProcedureName { get { return PROCEDURE_GET; } }
        public override string GetIDFieldName { get { return FIELD_ESLESTIRMELISORU_ID; } }
        public override string GetTableName { get { return TABLE_NAME; } }

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            //Parametreler
            AddInParameter(dbCommand, FIELD_SORU_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SORU_ID].ToString()));
            // Each ID is read from the dictionary and turned into text before GuidIDConverter
            // runs, so a null entry throws here.
            AddInParameter(dbCommand, FIELD_ESLESTIRMELIIFADE_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_ESLESTIRMELIIFADE_ID].ToString()));

            // Output only, with size 16 for the Guid. The caller cannot pass an existing
            // EslestirmeliSoruID in through this method.
            AddOutParameter(dbCommand, FIELD_ESLESTIRMELISORU_ID, DbType.Guid,16);

            ExecuteNonQuery(dbCommand, transaction);

            // Returns the string form of whatever Guid the procedure wrote to the output
            // parameter.
            return GetParameterValue(dbCommand, FIELD_ESLESTIRMELISORU_ID).ToString();
        }

        public DataSet Find()
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);

            return ExecuteDataSet(dbCommand);
        }

        public DataSet Get(string soruID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_GET);

            // Filters by SoruID, not by EslestirmeliSoruID, so a single question ID is the whole
            // query input.
            AddInParameter(dbCommand, FIELD_SORU_ID, DbType.Guid, GuidIDConverter(soruID));

            return ExecuteDataSet(dbCommand);
        }
    }
}
