/*
 * Writes approval rows for questions through stored procedures. The dictionary Save writes one
 * row, converts the date, flag and text values taken from the caller's dictionary, and returns the
 * SoruOnayID left in its InputOutput parameter. Two bulk methods each send a question ID and an
 * OkulSoruBankaID to their own procedure, and they borrow that parameter name from
 * OkulSoruBankasiDAL. UpdateForDeletedKomisyonUyeId sends one KomisyonUyeID. Every write here runs
 * inside the caller's DbTransaction, while Find reads outside one.
 */
using BelteRio.GNL.Data;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace BelteRio.SB.Data
{
    /// <summary>
    /// Bu sınıf SB_SoruOnaylari tablosu için veri katmanı sınıfıdır.
    /// Bu veri katmanı sınıfının CRUD metotları PRC_SB_SoruOnaylari_ önekli saklı yordamları çağırmaktadır.
    /// Saklı yordamlar daha sonra belirtilen tablo ile ilgili veri tabanına erişir.
    /// </summary>
    public class SoruOnaylariDAL : MaintainableDAL
    {
        private static readonly string TABLE_NAME = "SB_SoruOnaylari";
        //CRUD işlemlerini destekleyen saklı yordamlar
        private static readonly string PROCEDURE_DELETE = "";
        private static readonly string PROCEDURE_FIND = "PRC_SB_SoruOnaylari_Find";
        private static readonly string PROCEDURE_SAVE = "PRC_SB_SoruOnaylari_Save";
        private static readonly string PROCEDURE_SAVEALL = "PRC_SB_SoruOnaylariAll_Save";
        private static readonly string PROCEDURE_GET = "";
        //anakurum için düzenleme
        private static readonly string PROCEDURE_SAVEALLFORANAKURUM = "PRC_SB_SoruOnaylariForAnaKurumAll_Save";

        private static readonly string PROCEDURE_UPDATEFORDELETEDKOMISYONUYEID = "PRC_SB_SoruOnaylari_UpdateForDeletedKomisyonUyeID";

        /// <summary>
        /// These are public instance fields that serve both as the keys Save reads from the
        /// dictionary and as the parameter names it sends.
        /// </summary>
        public readonly string FIELD_SORUONAYID = "SoruOnayID";
        public readonly string FIELD_SORUID = "SoruID";
        public readonly string FIELD_KOMISYONUYEID = "KomisyonUyeID";
        public readonly string FIELD_ONAYLANMATARIHI = "OnaylanmaTarihi";
        public readonly string FIELD_ISONAYLANDI = "isOnaylandi";
        public readonly string FIELD_ISLEMACIKLAMASI = "IslemAciklamasi";

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            // InputOutput carries the caller's SoruOnayID in and brings the procedure's value
            // back, and that returned value is the result of Save.
            AddParameter(dbCommand, FIELD_SORUONAYID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SORUONAYID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SORUONAYID].ToString()));
            AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SORUID].ToString()));
            AddInParameter(dbCommand, FIELD_KOMISYONUYEID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_KOMISYONUYEID].ToString()));
            // Convert.ToDateTime parses the string with the current thread culture, so text
            // written in day-first order can be read as month-first under another culture. A
            // DateTime value survives the ToString round trip only when the same culture formats
            // and parses it.
            AddInParameter(dbCommand, FIELD_ONAYLANMATARIHI, DbType.DateTime, System.Convert.ToDateTime(parameterArray[FIELD_ONAYLANMATARIHI].ToString()));
            // Convert.ToBoolean on a string accepts only "True" or "False", in any letter case. A
            // stored 1, which ToString turns into "1", throws FormatException.
            AddInParameter(dbCommand, FIELD_ISONAYLANDI, DbType.Boolean, System.Convert.ToBoolean(parameterArray[FIELD_ISONAYLANDI].ToString()));
            // The value is sent as text. A null entry makes ToString throw before the command
            // runs, so callers must put a non-null value under this key.
            AddInParameter(dbCommand, FIELD_ISLEMACIKLAMASI, DbType.String, parameterArray[FIELD_ISLEMACIKLAMASI].ToString());

            ExecuteNonQuery(dbCommand, transaction);

            return GetParameterValue(dbCommand, FIELD_SORUONAYID).ToString();
        }

        public override string GetDeleteProcedureName { get { return PROCEDURE_DELETE; } }
        public override string GetGetProcedureName { get { return PROCEDURE_GET; } }
        public override string GetIDFieldName { get { return FIELD_SORUID; } }
        public override string GetTableName { get { return TABLE_NAME; } }

        public DataSet Find(string soruID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);

            // The only filter is the question ID, and the read uses no transaction, so it does not
            // see uncommitted approvals from an open transaction.
            AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruID));

            return ExecuteDataSet(dbCommand);
        }

        public void Save(string soruID, string OkulSoruBankaID,DbTransaction dbTransaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVEALL);

            AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruID));
            // The parameter name is read from a new OkulSoruBankasiDAL object because
            // FIELD_OKULSORUBANKAID is an instance member there. Only that name is used from the
            // object.
            AddInParameter(dbCommand, (new OkulSoruBankasiDAL()).FIELD_OKULSORUBANKAID, DbType.Guid, GuidIDConverter(OkulSoruBankaID));

            ExecuteNonQuery(dbCommand, dbTransaction);
        }

        /// <summary>
        /// Anakurumlarda onay koyarken O Ana kurumun hepsine onay koyulsun diye hazırlanmıştır
        /// Gerekirse PRC_SB_SoruOnaylariForAnaKurumAll_Save sp sinde revize edilmelidir
        /// </summary>
        public void SaveForAnaKurum(string soruID, string OkulSoruBankaID, DbTransaction dbTransaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVEALLFORANAKURUM);

            AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruID));
            // The inputs and parameter names match the bulk Save above. Only the procedure
            // differs, so which rows get approved is decided inside that procedure.
            AddInParameter(dbCommand, (new OkulSoruBankasiDAL()).FIELD_OKULSORUBANKAID, DbType.Guid, GuidIDConverter(OkulSoruBankaID));

            ExecuteNonQuery(dbCommand, dbTransaction);
        }

        public void UpdateForDeletedKomisyonUyeId(string komisyonUyeId, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_UPDATEFORDELETEDKOMISYONUYEID);

            // The member ID is the only input, and the command joins the caller's transaction so
            // it can commit together with the removal of that member.
            AddInParameter(dbCommand, FIELD_KOMISYONUYEID, DbType.Guid, GuidIDConverter(komisyonUyeId));

            ExecuteNonQuery(dbCommand, transaction);
        }
    }
}
