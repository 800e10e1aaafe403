/*
 * Reads and writes SNV_SinavOptikFormDetaylari rows through stored procedures. Rows are saved
 * either one at a time from a dictionary, which returns the key the procedure writes back, or in
 * bulk as one XML document. Both Save overloads, like the delete by SinavOptikFormID, run on the
 * caller's transaction. Reads come back either as a DataSet or as an open IDataReader that the
 * caller is responsible for disposing.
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
    /// Sınav Optik Form Detayları  
    ///  
    /// OPT_OptikForm(Optik Form) tablosunun detay bilgileridir.
    /// 
    /// </summary>
    public class SinavOptikFormDetaylariDAL : MaintainableDAL
    {
        #region Veritabanı Tablo Adı

        /// <summary>
        /// Veritabanı Tablo Adı
        /// </summary>
        private const string TABLE_NAME = "SNV_SinavOptikFormDetaylari";

        /// <summary>
        /// Veritabanı Tablosundaki Kayıtları SiliyorDelete işlemi
        /// </summary>
        private const string PROCEDURE_DELETE = "PRC_SNV_SinavOptikFormDetaylari_Delete";

        /// <summary>
        /// Veritabanı Tablosundaki Kayıtları SiliyorDelete_BySinavOptikFormID işlemi
        /// </summary>
        private const string PROCEDURE_DELETE_BYSINAVOPTIKFORMID = "PRC_SNV_SinavOptikFormDetaylari_DeleteBySinavOptikFormID";

        /// <summary>
        /// Veritabanı Tablosundaki Kayıtları ListeliyorFind işlemi
        /// </summary>
        private const string PROCEDURE_FIND = "PRC_SNV_SinavOptikFormDetaylari_Find";

        /// <summary>
        /// Veritabanı Tablosundaki Kayıtları ListeliyorFind_BySinavOptikFormID işlemi
        /// </summary>
        private const string PROCEDURE_FIND_BYSINAVOPTIKFORMID = "PRC_SNV_SinavOptikFormDetaylari_FindBySinavOptikFormID";

        /// <summary>
        /// Veritabanı Tablosundaki Kayıtları GetiriyorGet işlemi
        /// </summary>
        private const string PROCEDURE_GET = "PRC_SNV_SinavOptikFormDetaylari_Get";

        /// <summary>
        /// Veritabanı TablosuncaKayıtıKaydederSave işlemi
        /// </summary>
        private const string PROCEDURE_SAVE = "PRC_SNV_SinavOptikFormDetaylari_Save";

        /// <summary>
        /// Veritabanı Tablosuna XML ile Kayıt yapan Save işlemi
        /// </summary>
        private const string PROCEDURE_SAVE_XML = "PRC_SNV_SinavOptikFormDetaylari_Save_Xml";

        /// <summary>
        /// GUID key column name, used as the Save dictionary key, as the InputOutput parameter name
        /// and source column, and as the value GetIDFieldName reports.
        /// </summary>
        public readonly string FIELD_SINAVOPTIKFORMDETAYID = "SinavOptikFormDetayID";

        #endregion

        #region Fields

        public readonly string FIELD_SINAVOPTIKFORMID = "SinavOptikFormID";

        /// <summary>
        /// OptikFormDetayID is an integer, unlike the GUID IDs around it, and Save converts it with
        /// Convert.ToInt32.
        /// </summary>
        public readonly string FIELD_OPTIKFORMDETAYID = "OptikFormDetayID";

        public readonly string FIELD_SIRA = "Sira";

        public readonly string FIELD_BASLANGIC = "Baslangic";

        public readonly string FIELD_BITIS = "Bitis";

        /// <summary>
        /// Names with the SP_FIELD prefix are not bound as parameters by any method in this class.
        /// </summary>
        public readonly string SP_FIELD_ALANADI = "AlanAdi";
        public readonly string SP_FIELD_UZUNLUK = "Uzunluk";
        public readonly string SP_FIELD_BOLUMSABITID = "BolumSabitID";
        public readonly string SP_FIELD_BOLUMADI = "BolumAdi";
        public readonly string SP_FIELD_BOLUMKATEGORIID = "BolumKategoriID";
        public readonly string SP_FIELD_BOLUMKATEGORIADI = "BolumKategoriAdi";
        public readonly string SP_FIELD_OPTIKFORMALANDBKARSILIKID = "OptikFormAlanDBKarsilikID";
        public readonly string SP_FIELD_OPTIKFORMALANTURID = "OptikFormAlanTurID";
        public readonly string SP_FIELD_SINAVDERSSABITID = "SinavDersSabitID";
        #endregion

        #region Public Methods and Operators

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
                return this.FIELD_SINAVOPTIKFORMDETAYID;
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
        /// Veritabanı Tablosundaki Kayıtları Listeliyor Find işlemi
        /// </summary>                
        public DataSet Find()
        {
            // Takes no parameters, so which rows come back in the single DataSet is decided
            // entirely by the procedure.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanı Tablosundaki Kayıtları Listeliyor  FindBySinavOptikFormID işlemi
        /// </summary>                
        public DataSet FindBySinavOptikFormID(string sinavOptikFormID)
        {
            // The form ID is converted with GuidIDConverter and bound as the only parameter.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYSINAVOPTIKFORMID);
            AddInParameter(dbCommand, this.FIELD_SINAVOPTIKFORMID, DbType.Guid, GuidIDConverter(sinavOptikFormID));
            return ExecuteDataSet(dbCommand);

        }

        /// <summary>
        /// Veritabanı Tablosundaki Kayıtları Listeliyor  FindBySinavOptikFormID işlemi
        /// Reader ile
        /// </summary>                
        public IDataReader FindBySinavOptikFormIDUseReader(string sinavOptikFormID)
        {
            // Uses the same procedure and parameter as FindBySinavOptikFormID but returns a
            // forward-only reader instead of a filled DataSet. An open reader keeps its connection
            // busy until the caller closes or disposes it, so it belongs in a using block.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYSINAVOPTIKFORMID);
            AddInParameter(dbCommand, this.FIELD_SINAVOPTIKFORMID, DbType.Guid, GuidIDConverter(sinavOptikFormID));
            return ExecuteReader(dbCommand);

        }

        /// <summary>
        /// Veritabanı Tablosuna Kayıt yapan Save işlemi
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            // The two GUID entries are read with ToString, so a missing or null entry throws
            // NullReferenceException. The key is InputOutput, and its value after execution is
            // returned as a string.
            AddParameter(dbCommand, this.FIELD_SINAVOPTIKFORMDETAYID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVOPTIKFORMDETAYID, DataRowVersion.Default, GuidIDConverter((parameterArray[FIELD_SINAVOPTIKFORMDETAYID]).ToString()));
            AddInParameter(dbCommand, this.FIELD_SINAVOPTIKFORMID, DbType.Guid, GuidIDConverter((parameterArray[FIELD_SINAVOPTIKFORMID]).ToString()));
            // These four fields call Convert.ToInt32 on the raw object rather than on ToString. A
            // null entry therefore binds 0 instead of throwing, the string "12" binds 12, and a
            // non-numeric string such as "a" throws FormatException.
            AddInParameter(dbCommand, this.FIELD_OPTIKFORMDETAYID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_OPTIKFORMDETAYID]));
            AddInParameter(dbCommand, this.FIELD_SIRA, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_SIRA]));
            AddInParameter(dbCommand, this.FIELD_BASLANGIC, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_BASLANGIC]));
            AddInParameter(dbCommand, this.FIELD_BITIS, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_BITIS]));

            // Joins the caller's transaction, so a batch of single-row saves commits or rolls back
            // as one unit.
            ExecuteNonQuery(dbCommand, transaction);

            return GetParameterValue(dbCommand, this.FIELD_SINAVOPTIKFORMDETAYID).ToString();
        }

        public void Save(string xmlDoc, DbTransaction transaction)
        {
            // Bulk overload that sends the whole XML string as a single DbType.Xml parameter named
            // XMLData. How that document becomes rows is up to the procedure, and no ID is
            // returned to the caller.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_XML);

            AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);

            ExecuteNonQuery(dbCommand, transaction);
        }

        /// <summary>
        /// Veritabanı Tablosundan  ID 'ye göre kayıtlar  iliştirilmiş verieri dönen Get işlemi
        /// </summary>
        public DataRow Get(string sinavOptikFormDetayID)
        {
            // Passes the detail ID string unchanged to the inherited GetByID.
            return GetByID(sinavOptikFormDetayID);
        }

        /// <summary>
        /// Veritabanı Tablosundaki Kayıtları Siliyor  Delete işlemi
        /// </summary>
        public void DeleteBySinavOptikFormID(string sinavOptikFormID, DbTransaction transaction)
        {
            // Deletes by the parent form ID rather than by the detail key. Running it and
            // Save(xmlDoc, transaction) on the same transaction lets the caller replace a form's
            // details so that both steps commit or roll back together.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETE_BYSINAVOPTIKFORMID);
            AddInParameter(dbCommand, this.FIELD_SINAVOPTIKFORMID, DbType.Guid, GuidIDConverter(sinavOptikFormID));
            ExecuteNonQuery(dbCommand, transaction);
        }

        #endregion
    }
}
