/*
 * Maps the SNV_SinavKurumlari table to stored procedures, where each row links an exam ID to a
 * BagliKurumID under a GUID SinavKurumID. Save takes those three values from a caller dictionary
 * and returns the key the procedure leaves behind. DeleteSinav removes rows by exam ID. The Find
 * methods each bind the exam ID, some also bind an institution ID whose parameter name is read
 * from KurumDAL or BagliKurumDAL, and each returns the whole DataSet. Save and DeleteSinav join
 * the caller's transaction, whereas SaveXML sends a whole XML document in one call with no
 * transaction.
 */
namespace BelteRio.SNV.Data
{
    using BelteRio.GNL.Data;
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.Common;
    using System.Xml;

    /// <summary>
    /// Sınav Kurumları  
    ///  
    /// Programın çalıştığı veya uygulama anlamında den Kullanıcının atandığı Kurumun Seçilmiş Olan Sınavlara ait atanmış Kurumlar.
    /// 
    /// </summary>
    public class SinavKurumlariDAL : MaintainableDAL
    {
        #region Veritabanı Tablo Adı

        /// <summary>
        /// Veritabanı Tablo Adı
        /// </summary>
        private const string TABLE_NAME = "SNV_SinavKurumlari";

        /// <summary>
        /// Veritabanı Tablosundaki Kayıtları GetiriyorGet işlemi
        /// </summary>
        private const string PROCEDURE_GET = "PRC_SNV_SinavKurumlari_Get";

        /// <summary>
        /// Veritabanı Tablosundaki Kayıtları VerilenSınavIDeGöreGetirir Find işlemi
        /// </summary>
        private const string PROCEDURE_FIND_BYSINAVID = "PRC_SNV_SinavKurumlari_FindBySinavID";

        /// <summary>
        /// Veritabanı TablosundakiKayıtıSiler Delete işlemi
        /// </summary>
        private const string PROCEDURE_DELETE = "PRC_SNV_SinavKurumlari_Delete";

        /// <summary>
        /// Veritabanı TablosundakiKayıtıSiler Delete işlemi
        /// </summary>
        private const string PROCEDURE_DELETESINAV = "PRC_SNV_SinavKurumlari_DeleteSinav";

        /// <summary>
        /// Veritabanı TablosuncaKayıtıKaydeder Save işlemi
        /// </summary>
        private const string PROCEDURE_SAVE = "PRC_SNV_SinavKurumlari_Save";

        private const string PROCEDURE_SAVEXML = "PRC_SNV_SinavKurumlari_SaveXML";
        /// <summary>
        /// Key column name, used as the Save dictionary key, as the InputOutput parameter name and
        /// source column, and as the value GetIDFieldName reports.
        /// </summary>
        public readonly string FIELD_SINAVKURUMID = "SinavKurumID";

        #endregion

        #region Fields

        public readonly string FIELD_SINAVID = "SinavID";

        /// <summary>
        /// Save requires this value in its dictionary under this exact key.
        /// </summary>
        public readonly string FIELD_BAGLIKURUMID = "BagliKurumID";

        /// <summary>
        /// Parameter name for the document that SaveXML sends, which is bound with DbType.Xml.
        /// </summary>
        public readonly string SP_FIELD_XML = "xml";

        private const string PROCEDURE_FIND_BYSINAVIDKURUMID = "PRC_SNV_SinavKurumlari_FindBySinavIDKurumID";
        private const string PROCEDURE_FIND_BYSINAVIDUSTKURUMID = "PRC_SNV_SinavKurumlari_FindBySinavIDUstKurumID";
        private const string PROCEDURE_FIND_BYSINAVIDBAGLIKURUMID = "PRC_SNV_SinavKurumlari_FindBySinavIDBagliKurumID";
        private const string PROCEDURE_FIND_BYSINAVIDSINAVOKULLARI = "PRC_SNV_SinavKurumlari_FindBySinavIDSinavOkullari";

        /// <summary>
        /// Names with the SP_FIELD prefix are not bound as parameters by any method in this class.
        /// </summary>
        public readonly string SP_FIELD_ISSELECTED = "isSelected";
        public readonly string SP_FIELD_ISDELETABLE = "isDeletable";
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// These four overrides give MaintainableDAL the table name, the key column and the Get and
        /// Delete procedure names for this class.
        /// </summary>
        public override string GetDeleteProcedureName
        {
            get
            {
                return PROCEDURE_DELETE;
            }
        }

        public override string GetGetProcedureName
        {
            get
            {
                return PROCEDURE_GET;
            }
        }

        public override string GetIDFieldName
        {
            get
            {
                return this.FIELD_SINAVKURUMID;
            }
        }

        public override string GetTableName
        {
            get
            {
                return TABLE_NAME;
            }
        }

        /// <summary>
        /// Veritabanı Tablosuna kaydı kaydeden Save işlemi
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            // Three GUID values are read from the dictionary with ToString, so a missing or null
            // entry throws NullReferenceException before anything reaches the database.
            AddParameter(dbCommand, this.FIELD_SINAVKURUMID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVKURUMID, DataRowVersion.Default, GuidIDConverter((parameterArray[FIELD_SINAVKURUMID]).ToString()));
            AddInParameter(dbCommand, this.FIELD_SINAVID, DbType.Guid, GuidIDConverter((parameterArray[FIELD_SINAVID]).ToString()));
            AddInParameter(dbCommand, this.FIELD_BAGLIKURUMID, DbType.Guid, GuidIDConverter((parameterArray[FIELD_BAGLIKURUMID]).ToString()));

            // Joins the caller's transaction, so the row commits or rolls back together with the
            // caller's other work.
            ExecuteNonQuery(dbCommand, transaction);

            // The key is InputOutput, so the value returned is whatever the procedure left in it,
            // which may differ from the value sent.
            return GetParameterValue(dbCommand, this.FIELD_SINAVKURUMID).ToString();
        }

        /// <summary>
        /// Veritabanı Tablosundan  ID 'ye göre kayıtlar  iliştirilmiş verieri dönen Get işlemi
        /// </summary>
        public DataRow Get(string id)
        {
            // Passes the ID string unchanged to the inherited GetByID.
            return GetByID(id);
        }

        public void DeleteSinav(string id, DbTransaction transaction)
        {
            // The parameter named id is an exam ID, not a SinavKurumID key. Only that exam ID is
            // sent, so which rows are removed is decided by the procedure, not by this class.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETESINAV);
            AddInParameter(dbCommand, this.FIELD_SINAVID, DbType.Guid, GuidIDConverter(id));
            ExecuteNonQuery(dbCommand, transaction);
        }

        /// <summary>
        /// Veritabanı Tablosuncaki verilen SınavIDye Göre Sınav Okullarını dönen Find_BySinavIDSinavOkullari işlemi
        /// </summary>
        public DataSet FindBySinavIDSinavOkullari(string sinavID)
        {
            // Binds only the exam ID, like FindBySinavID and FindBySinavIDBagliKurumID. Just the
            // procedure differs between the three, so the shape of the returned rows depends on
            // which one is called.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYSINAVIDSINAVOKULLARI);

            AddInParameter(dbCommand, this.FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));

            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanı Tablosuncaki verilen SınavIDye Göre Sınav Okullarını dönen Find_BySinavIDBagliKurumID işlemi
        /// </summary>
        public DataSet FindBySinavIDBagliKurumID(string sinavID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYSINAVIDBAGLIKURUMID);

            AddInParameter(dbCommand, this.FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));

            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanı Tablosuncaki verilen SınavIDye Göre Sınav Okullarını dönen Find_BySinavID işlemi
        /// </summary>
        public DataSet FindBySinavID(string sinavID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYSINAVID);

            AddInParameter(dbCommand, this.FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));

            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanı Tablosuncaki verilen SınavIDye ve Kurum ID Göre Sınav Okullarını dönen FindBySinavIDKurumID işlemi
        /// </summary>
        public DataSet FindBySinavIDKurumID(string sinavID, string kurumID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYSINAVIDKURUMID);

            AddInParameter(dbCommand, this.FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            // A new KurumDAL is created only to supply its FIELD_KURUM_ID parameter name.
            AddInParameter(dbCommand, new KurumDAL().FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumID));

            return ExecuteDataSet(dbCommand);
        }

        public DataSet FindBySinavIDUstKurumID(string sinavID, string ustKurumID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYSINAVIDUSTKURUMID);

            AddInParameter(dbCommand, this.FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            // The upper-institution parameter name is taken from a new BagliKurumDAL rather than
            // KurumDAL, so this method binds a differently named parameter than
            // FindBySinavIDKurumID does.
            AddInParameter(dbCommand, new BagliKurumDAL().FIELD_USTKURUMID, DbType.Guid, GuidIDConverter(ustKurumID));

            return ExecuteDataSet(dbCommand);
        }

        public void SaveXML(string xml)
        {
            // No transaction is passed, so this write commits independently of any transaction the
            // caller holds. Unlike saveXML in BinaSorumlulariDAL, exceptions are not caught here
            // and reach the caller.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVEXML);

            AddInParameter(dbCommand, this.SP_FIELD_XML, DbType.Xml, xml);

            ExecuteNonQuery(dbCommand);
        }

        #endregion
    }
}
