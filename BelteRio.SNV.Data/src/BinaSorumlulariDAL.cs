/*
 * Wraps the SNV_BinaSorumlulari stored procedures. Each public method builds a stored-procedure
 * command, binds GUID or string parameters named by the field strings declared below, and then
 * either executes it or returns its result as a DataSet. Save reads its values from a
 * caller-filled dictionary keyed by those same strings, joins the transaction it is given, and
 * returns the ID that the procedure leaves in the InputOutput parameter. The two XML save methods
 * pass no transaction and turn any exception into a false return. Institution ID parameters take
 * their name from a new KurumDAL instance created on each call.
 */
namespace BelteRio.SNV.Data
{
    using BelteRio.GNL.Data;
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Bina Sorumlulari 
    /// 
    /// Bina Sorumlularının Atanması
    /// 
    /// </summary>
    public class BinaSorumlulariDAL : MaintainableDAL
    {
        #region Veritabanı Tablo Adı

        /// <summary>
        /// Veritabanı Tablo Adı
        /// </summary>
        private const string TABLE_NAME = "SNV_BinaSorumlulari";

        /// <summary>
        /// Veritabanı Tablosundaki Kayıtları GetiriyorGet işlemi
        /// </summary>
        private const string PROCEDURE_GET = "PRC_SNV_BinaSorumlulari_Get";

        /// <summary>
        /// Veritabanı Tablosundaki Kayıtları ListeliyorFind işlemi
        /// </summary>                
        private const string PROCEDURE_FIND = "PRC_SNV_BinaSorumlulari_Find";

        /// <summary>
        /// Veritabanı TablosundakiKayıtıSiler Delete işlemi
        /// </summary>
        private const string PROCEDURE_DELETE = "PRC_SNV_BinaSorumlulari_Delete";

        /// <summary>
        /// Veritabanı TablosuncaKayıtıKaydeder Save işlemi
        /// </summary>
        private const string PROCEDURE_SAVE = "PRC_SNV_BinaSorumlulari_Save";

        private const string PROCEDURE_FINDBYKURUMID = "PRC_SNV_BinaSorumlulari_FindByKurumID";
        private const string PROCEDURE_FINDBYSINAVIDBINAID = "PRC_SNV_BinaSorumlulari_FindBySinavIDBinaID";

        private const string PROCEDURE_SAVEXML = "PRC_SNV_BinaSorumlulari_SaveXML";
        private const string PROCEDURE_SAVEALLXML = "PRC_SNV_BinaSorumlulari_SaveAllXML";

        private const string PROCEDURE_FINDSINAVSORUMLULARI = "PRC_SNV_BinaSorumlulari_FindSorumluOlanlarByKurumIDSinavID";
        private const string PROCEDURE_FINDBYSINAVIDKURUMID_FORREPORT = "PRC_SNV_RPT_BinaSorumlulari_FindBySinavIDKurumID";
        /// <summary>
        /// Name of the key column, used three ways: as the Save dictionary key, as the InputOutput
        /// parameter name and its source column, and as the ID field reported through
        /// GetIDFieldName.
        /// </summary>
        public readonly string FIELD_BINASORUMLULARIID = "BinaSorumlulariID";
        #endregion

        #region Fields

        /// <summary>
        /// Save looks up each value in its dictionary by these exact strings, so callers must fill
        /// the dictionary using these field values as keys.
        /// </summary>
        public readonly string FIELD_SINAVID = "SinavID";

        public readonly string FIELD_BINAID = "BinaID";

        public readonly string FIELD_USERID = "UserID";

        public readonly string FIELD_ACIKLAMA = "Aciklama";



        /// <summary>
        /// Names with the SP_FIELD prefix are not bound as parameters by any method in this class.
        /// </summary>
        public readonly string SP_FIELD_SINAVSORUMLUID = "SinavSorumluID";
        public readonly string SP_FIELD_SINAVYERIID = "SinavYeriID";
        public readonly string SP_FIELD_MEKANACIKLAMA = "MekanAciklama";
        public readonly string SP_FIELD_SINAVSORUMLUTURID = "SinavSorumluTurID";
        public readonly string SP_FIELD_KISIKURUMADI = "KisiKurumAdi";
        public readonly string SP_FIELD_GOREVLIOLUNANKURUMID = "GorevliOlunanKurumID";
        public readonly string SP_FIELD_GOREVLIOLUNANKURUMADI = "GorevliOlunanKurumAdi";

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// These four overrides supply the MaintainableDAL contract with this table's name, its key
        /// column and its Get and Delete procedure names.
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
                return this.FIELD_BINASORUMLULARIID;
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
        /// Veritabanı Tablosuncaki kaydı Kaydeden Save işlemi
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            // The ID goes in as InputOutput, so whatever value the procedure writes back replaces
            // the one sent in, and that value is what the caller receives as a string.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            // Each dictionary entry is read with ToString, so a missing or null entry for any of
            // the five keys throws NullReferenceException before the procedure runs.
            AddParameter(dbCommand, this.FIELD_BINASORUMLULARIID, DbType.Guid, ParameterDirection.InputOutput, FIELD_BINASORUMLULARIID, DataRowVersion.Default, GuidIDConverter((parameterArray[FIELD_BINASORUMLULARIID]).ToString()));
            AddInParameter(dbCommand, this.FIELD_SINAVID, DbType.Guid, GuidIDConverter((parameterArray[FIELD_SINAVID]).ToString()));
            AddInParameter(dbCommand, this.FIELD_BINAID, DbType.Guid, GuidIDConverter((parameterArray[FIELD_BINAID]).ToString()));
            AddInParameter(dbCommand, this.FIELD_USERID, DbType.Guid, GuidIDConverter((parameterArray[FIELD_USERID]).ToString()));
            AddInParameter(dbCommand, this.FIELD_ACIKLAMA, DbType.String, (parameterArray[FIELD_ACIKLAMA]).ToString());

            // Runs on the caller's transaction, so this write commits or rolls back together with
            // the caller's other work.
            ExecuteNonQuery(dbCommand, transaction);

            return GetParameterValue(dbCommand, this.FIELD_BINASORUMLULARIID).ToString();
        }

        /// <summary>
        /// Veritabanı Tablosundan  ID 'ye göre kayıtlar  iliştirilmiş verieri dönen Get işlemi
        /// </summary>
        public DataRow Get(string id)
        {
            // Passes the ID string unchanged to GetByID, which is inherited from MaintainableDAL.
            return GetByID(id);
        }

        /// <summary>
        /// Veritabanı Tablosundaki verilen Bina ID ve Sınav ID'ye gore kayıtları getiren Find işlemi
        /// </summary>
        public DataSet Find(string binaID, string sinavID)
        {
            // Note the argument order: the building comes first and the exam second, which is the
            // reverse of FindBySinavIDBinaID. Both methods bind the same two GUID parameters but
            // call different procedures.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);

            AddInParameter(dbCommand, this.FIELD_BINAID, DbType.Guid, GuidIDConverter(binaID));
            AddInParameter(dbCommand, this.FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));

            return ExecuteDataSet(dbCommand);
        }

        public DataSet FindByKurumID(string kurumID, string sinavID)
        {
            // A new KurumDAL is created only to read its FIELD_KURUM_ID parameter name. Here
            // kurumID comes first, but in Find_BySinavIDKurumID_Rpt it comes second.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYKURUMID);
            AddInParameter(dbCommand, new KurumDAL().FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumID));
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            return ExecuteDataSet(dbCommand);
        }


        public DataSet FindBySinavIDBinaID(string sinavID, string binaID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYSINAVIDBINAID);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, FIELD_BINAID, DbType.Guid, GuidIDConverter(binaID));
            return ExecuteDataSet(dbCommand);
        }






        public DataSet FindSorumluOlanlarByKurumIDSinavID(string kurumID, string sinavID)
        {
            // Binds the same two parameters as FindByKurumID but calls a different procedure, so
            // the rows returned are whatever that procedure selects.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDSINAVSORUMLULARI);
            AddInParameter(dbCommand, new KurumDAL().FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumID));
            AddInParameter(dbCommand, this.FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            return ExecuteDataSet(dbCommand);
        }

        public bool saveXML(string sinavID, string binaID, string userXML)
        {

            // Any exception raised inside the try, including from the ID conversions, is caught
            // and reported only as false, so the caller gets no error detail. True means only that
            // ExecuteNonQuery returned without throwing.
            try
            {
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVEXML);
                AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
                AddInParameter(dbCommand, FIELD_BINAID, DbType.Guid, GuidIDConverter(binaID));
                // The XML is sent as a plain string parameter named UserXML, not as DbType.Xml. No
                // transaction is passed, so this save commits on its own.
                AddInParameter(dbCommand, "UserXML", DbType.String, userXML);

                ExecuteNonQuery(dbCommand);
                return true;

            }
            catch
            {
                return false;
            }

        }

        public bool saveAllXML(string kurumID, string sinavID, string binaXML, string katXML, string mekanXML)
        {
            try
            {
                // Sends BinaXML, KatXML and MekanXML together in one procedure call. As in
                // saveXML, any failure comes back as false and the exception is discarded.
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVEALLXML);
                AddInParameter(dbCommand, new KurumDAL().FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumID));
                AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
                AddInParameter(dbCommand, "BinaXML", DbType.String, binaXML);
                AddInParameter(dbCommand, "KatXML", DbType.String, katXML);
                AddInParameter(dbCommand, "MekanXML", DbType.String, mekanXML);

                ExecuteNonQuery(dbCommand);
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Veritabanı Tablosundaki verilen Sınav IDye ve Kurum IDye Gore rapor kayıtlarını getiren Find_BySinavIDKurumID_Rpt işlemi
        /// </summary>       
        public DataSet Find_BySinavIDKurumID_Rpt(string sinavID, string kurumID)
        {
            // Takes the exam ID first and the institution ID second. The parameter names come from
            // this class and from KurumDAL, and the whole DataSet is returned without touching the
            // rows.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYSINAVIDKURUMID_FORREPORT);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, new KurumDAL().FIELD_KURUM_ID, DbType.Guid, GuidIDConverter(kurumID));
            return ExecuteDataSet(dbCommand);

        }

        #endregion
    }
}
