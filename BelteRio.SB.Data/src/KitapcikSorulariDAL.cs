/*
 * Reads and writes the rows that place questions into a booklet, each row with a Sira position.
 * Single rows go through the dictionary-based Save. Bulk saves, bulk deletes and reorderings send
 * a whole XML document to one stored procedure in a single call. DeleteXml, UpdateSoruSiralari and
 * UpdateSoruSiralariXml each come in two overloads: one joins a caller's DbTransaction, the other
 * runs the command with no transaction. A caller who deletes rows and then renumbers them must use
 * the transactional overloads for both steps so the two commit or roll back together. The four
 * Find methods each send one GUID and return their procedure's DataSet.
 */
using BelteRio.GNL.Data;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace BelteRio.SB.Data
{
    /// <summary>
    /// Bu sınıf SB_KitapcikSorulari tablosu için veri katmanı sınıfıdır.
    /// Bu veri katmanı sınıfının CRUD metotları PRC_SB_KitapcikSorulari_ önekli saklı yordamları çağırmaktadır.
    /// Saklı yordamlar daha sonra belirtilen tablo ile ilgili veri tabanına erişir.
    /// </summary>
    public class KitapcikSorulariDAL : MaintainableDAL
    {
        private static readonly string TABLE_NAME = "SB_KitapcikSorulari";

        //CRUD işlemlerini destekleyen saklı yordamlar
        private static readonly string PROCEDURE_DELETE = "PRC_SB_KitapcikSorulari_Delete";
        private static readonly string PROCEDURE_DELETE_XML = "PRC_SB_KitapcikSorulari_Delete_Xml";
        private static readonly string PROCEDURE_UPDATE_SORUSIRALARI_XML = "PRC_SB_KitapcikSorulari_UpdateSoruSiralari_Xml";
        private static readonly string PROCEDURE_UPDATE_SORUSIRALARI = "PRC_SB_KitapcikSorulari_UpdateSoruSiralari";
        private static readonly string PROCEDURE_FIND = "";
        private static readonly string PROCEDURE_FINDBYSORUID = "PRC_SB_KitapcikSorulari_FindBySoruID";
        private static readonly string PROCEDURE_FINDBYKITAPCIKID = "PRC_SB_KitapcikSorulari_FindByKitapcikID";
        private static readonly string PROCEDURE_FINDBYSORUKITAPCIKID = "PRC_SB_KitapcikSorulari_FindBySoruKitapcikID";
        private static readonly string PROCEDURE_FINDBYKITAPCIKIDTASNIFNOORDERED = "PRC_SB_KitapcikSorulari_FindByKitapcikIDTasnifNoOrdered";
        private static readonly string PROCEDURE_SAVE = "PRC_SB_KitapcikSorulari_Save";
        private static readonly string PROCEDURE_SAVE_XML = "PRC_SB_KitapcikSorulari_Save_Xml";
        private static readonly string PROCEDURE_GET = "PRC_SB_KitapcikSorulari_Get";

        /// <summary>
        /// These are public instance fields, not constants, so other classes must read them through
        /// an object of this class. They serve as the dictionary keys Save reads and as the
        /// parameter names it sends.
        /// </summary>
        public readonly string FIELD_KITAPCIKSORULARIID = "KitapcikSorulariID";
        public readonly string FIELD_SORUKITAPCIKID = "SoruKitapcikID";
        public readonly string FIELD_SORUID = "SoruID";
        public readonly string FIELD_SIRA = "Sira";
        public readonly string FIELD_CEVAP = "Cevap";

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            // This one reads back KitapcikSorulariID, which is an InputOutput parameter. So it
            // returns the row ID written to KitapcikSorulariID, not the booklet ID that was
            // passed in.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            //Parametreler

            AddParameter(dbCommand, FIELD_KITAPCIKSORULARIID, DbType.Guid, ParameterDirection.InputOutput, FIELD_KITAPCIKSORULARIID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_KITAPCIKSORULARIID].ToString()));
            AddInParameter(dbCommand, FIELD_SORUKITAPCIKID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SORUKITAPCIKID].ToString()));
            AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SORUID].ToString()));
            // Convert.ToInt32 turns a null entry into 0 and throws FormatException on text such as
            // "2a". Both a boxed 3 and the string "3" give 3.
            AddInParameter(dbCommand, FIELD_SIRA, DbType.Int32, System.Convert.ToInt32(parameterArray[FIELD_SIRA]));
            
            ExecuteNonQuery(dbCommand, transaction);

            return GetParameterValue(dbCommand, FIELD_KITAPCIKSORULARIID).ToString();
        }

        /// <summary>
        /// Bulk save: the whole XML document goes in as one DbType.Xml parameter named XMLData,
        /// next to the booklet ID, so every entry in it travels in a single command inside the
        /// caller's transaction.
        /// </summary>
        public string Save(string kitapcikID, string xmlDoc, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_XML);

            AddInParameter(dbCommand, FIELD_SORUKITAPCIKID, DbType.Guid, GuidIDConverter(kitapcikID));
            AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            ExecuteNonQuery(dbCommand, transaction);
            // The value read back is the SoruKitapcikID parameter, which was added as input only.
            // This method takes no ID written by the procedure.
            return GetParameterValue(dbCommand, FIELD_SORUKITAPCIKID).ToString();
        }

        public void DeleteXml(string xmlDoc)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETE_XML);

            AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            // This overload takes no transaction, so the delete is not bound to any unit of work
            // the caller has open.
            ExecuteNonQuery(dbCommand);
        }
        public void DeleteXml(string xmlDoc, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETE_XML);

            AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            // Use this overload when the delete must commit or roll back together with other work
            // in the same transaction.
            ExecuteNonQuery(dbCommand, transaction);
        }
        public void UpdateSoruSiralari(string soruKitapcikId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_UPDATE_SORUSIRALARI);

            // The booklet ID is the only input, so any new order has to come from rows already
            // stored for that booklet. Run this after those rows are saved or deleted.
            AddInParameter(dbCommand, FIELD_SORUKITAPCIKID, DbType.Guid, GuidIDConverter(soruKitapcikId));

            ExecuteNonQuery(dbCommand);
        }
        public void UpdateSoruSiralari(string soruKitapcikId ,DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_UPDATE_SORUSIRALARI);

            AddInParameter(dbCommand, FIELD_SORUKITAPCIKID, DbType.Guid, GuidIDConverter(soruKitapcikId));

            // This is the transactional twin of the overload above. Inside a transaction it sees
            // that transaction's uncommitted saves and deletes.
            ExecuteNonQuery(dbCommand, transaction);
        }
        public void UpdateSoruSiralariXml(string xmlDoc)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_UPDATE_SORUSIRALARI_XML);

            // Here the new order travels in the XML document under the name XMLData, the same
            // parameter name the XML save and delete procedures take.
            AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);

            ExecuteNonQuery(dbCommand);
        }
        public void UpdateSoruSiralariXml(string xmlDoc, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_UPDATE_SORUSIRALARI_XML);

            AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);

            ExecuteNonQuery(dbCommand, transaction);
        }
        public override string GetDeleteProcedureName { get { return PROCEDURE_DELETE; } }
        public override string GetGetProcedureName { get { return PROCEDURE_GET; } }
        /// <summary>
        /// The base class gets KitapcikSorulariID as the key column, the same parameter Save passes
        /// in and reads back.
        /// </summary>
        public override string GetIDFieldName { get { return FIELD_KITAPCIKSORULARIID; } }
        public override string GetTableName { get { return TABLE_NAME; } }

        public DataSet FindBySoruID(string soruID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYSORUID);

            // Selects by question, so the result spans every booklet row that carries this SoruID.
            AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruID));

            return ExecuteDataSet(dbCommand);
        }

        public DataSet FindByKitapcikID(string soruKitapcikID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYKITAPCIKID);

            // FindByKitapcikID and FindBySoruKitapcikID send the same parameter name and value.
            // They differ only in the procedure they call.
            AddInParameter(dbCommand, FIELD_SORUKITAPCIKID, DbType.Guid, GuidIDConverter(soruKitapcikID));

            return ExecuteDataSet(dbCommand);
        }

        public DataSet FindBySoruKitapcikID(string soruKitapcikID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYSORUKITAPCIKID);

            AddInParameter(dbCommand, FIELD_SORUKITAPCIKID, DbType.Guid, GuidIDConverter(soruKitapcikID));

            return ExecuteDataSet(dbCommand);
        }

        public DataSet FindByKitapcikIDTasnifNoOrdered(string soruKitapcikID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYKITAPCIKIDTASNIFNOORDERED);

            // The input is the same as in FindByKitapcikID. Any ordering comes from the procedure,
            // since nothing is sorted here.
            AddInParameter(dbCommand, FIELD_SORUKITAPCIKID, DbType.Guid, GuidIDConverter(soruKitapcikID));

            return ExecuteDataSet(dbCommand);
        }
    }
}
