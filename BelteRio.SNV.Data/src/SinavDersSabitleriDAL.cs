/*
 * Reads and writes SNV_SinavDersSabitleri rows through stored procedures, keyed by an integer
 * SinavDersSabitID rather than a GUID. Save converts the dictionary values to Int32, GUID and
 * string parameters and returns the ID left in its InputOutput parameter. The lookup and the
 * delete by category and course take a BolumKategorileri enum, pass its integer value, and run on
 * the caller's transaction. GetMaxSinavDersSabitIDSira returns only the first result table of its
 * procedure.
 */
namespace BelteRio.SNV.Data
{
    using BelteRio.GNL.Data;
    using BelteRio.SNV.Enumeration;
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Sınav Ders Sabitleri  
    ///  
    /// Sabit Ders 
    /// OPT_SinavDersSabitleri(Detay Ders) formdan veri atanması
    /// </summary>
    public class SinavDersSabitleriDAL : MaintainableDAL
    {
        #region Veritabanı Tablo Adı

        /// <summary>
        /// Veritabanı Tablo Adı
        /// </summary>
        private const string TABLE_NAME = "SNV_SinavDersSabitleri";

        /// <summary>
        /// Veritabanı Tablosundaki Kayıtları GetiriyorGet işlemi
        /// </summary>
        private const string PROCEDURE_GET = "PRC_SNV_SinavDersSabitleri_Get";

        /// <summary>
        /// Veritabanı Tablosundaki Kayıtları ListeliyorFind_ByBolumKategoriID işlemi
        /// </summary>
        private const string PROCEDURE_FINDBYBOLUMKATEGORIID = "PRC_SNV_SinavDersSabitleri_Find_ByBolumKategoriID";

        /// <summary>
        /// Veritabanı TablosundakiKayıtıSiler Delete işlemi
        /// </summary>
        private const string PROCEDURE_DELETE = "";

        /// <summary>
        /// Veritabanı TablosuncaKayıtıKaydeder Save işlemi
        /// </summary>
        private const string PROCEDURE_SAVE = "PRC_SNV_SinavDersSabitleri_Save";

        private const string PROCEDURE_GETMAXSINAVDERSSABITIDSIRA = "PRC_SNV_SinavDersSabitleri_GetMaxSinavDersSabitIDSira";

        /// <summary>
        /// Veritabanı TablosundakiKayıtıSiler DeleteByBolumKategoriIDDersID işlemi
        /// </summary>
        private const string PROCEDURE_DELETEBYBOLUMKATEGORIIDDERSID = "PRC_SNV_SinavDersSabitleri_DeleteByBolumKategoriIDDersID";

        /// <summary>
        /// Veritabanı Tablosundaki kayıtları getiriyorFindByBolumKategoriIDDersID işlemi
        /// </summary>
        private const string PROCEDURE_FINDBYBOLUMKATEGORIIDDERSID = "PRC_SNV_SinavDersSabitleri_FindByBolumKategoriIDDersID";
        /// <summary>
        /// Integer key column name. It serves as the Save dictionary key, as the InputOutput
        /// parameter name and source column, and as the value GetIDFieldName reports.
        /// </summary>
        public readonly string FIELD_SINAVDERSSABITID = "SinavDersSabitID";

        public readonly int STS_SINAVDERSSABITID_BASLANGIC_DEGERI = 10000;

        #endregion

        #region Fields

        public readonly string FIELD_BOLUMKATEGORIID = "BolumKategoriID";

        public readonly string FIELD_DERSID = "DersID";

        public readonly string FIELD_SIRA = "Sira";

        public readonly string FIELD_SORUSAYISI = "SoruSayisi";

        public readonly string FIELD_DERSKODU = "DersKodu";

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
                return this.FIELD_SINAVDERSSABITID;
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
        /// Veritabanı Tablosuna Kayıt yapan Save işlemi
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            // Every value is read as parameterArray[key].ToString() first. A missing or null entry
            // throws NullReferenceException. For the Int32 fields, an empty or non-numeric string
            // makes Convert.ToInt32 throw FormatException: for example, "12" binds 12 but ""
            // fails.
            AddParameter(dbCommand, this.FIELD_SINAVDERSSABITID, DbType.Int32, ParameterDirection.InputOutput, FIELD_SINAVDERSSABITID, DataRowVersion.Default, Convert.ToInt32(parameterArray[FIELD_SINAVDERSSABITID].ToString()));
            AddInParameter(dbCommand, this.FIELD_BOLUMKATEGORIID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_BOLUMKATEGORIID].ToString()));
            AddInParameter(dbCommand, this.FIELD_DERSID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_DERSID].ToString()));
            AddInParameter(dbCommand, this.FIELD_SIRA, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_SIRA].ToString()));
            AddInParameter(dbCommand, this.FIELD_SORUSAYISI, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_SORUSAYISI].ToString()));
            AddInParameter(dbCommand, this.FIELD_DERSKODU, DbType.String, parameterArray[FIELD_DERSKODU].ToString());

            // Joins the caller's transaction, so a Save that follows DeleteByBolumKategoriIdDersId
            // on the same transaction commits or rolls back with it.
            ExecuteNonQuery(dbCommand, transaction);

            // The procedure may replace the key it was given, and the value held after execution
            // is what the caller gets back as a string.
            return GetParameterValue(dbCommand, this.FIELD_SINAVDERSSABITID).ToString();
        }

        /// <summary>
        /// Veritabanı Tablosundan  ID 'ye göre kayıtlar  iliştirilmiş verieri dönen Get işlemi
        /// </summary>
        public DataRow Get(int id)
        {
            // Uses the int overload of GetByID, which matches the integer key of this table.
            return GetByID(id);
        }

        /// <summary>
        /// Veritabanı Tablosundaki kayıtları GetiriyorFind işlemi
        /// </summary>                
        public DataSet Find_ByBolumKategoriID(int bolumKategoriID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYBOLUMKATEGORIID);

            AddInParameter(dbCommand, this.FIELD_BOLUMKATEGORIID, DbType.Int32, bolumKategoriID);

            return ExecuteDataSet(dbCommand);
        }

        public DataTable GetMaxSinavDersSabitIDSira(int bolumKategoriId)
        {
            // Only Tables[0] is returned. If the procedure produces no result set, indexing
            // Tables[0] throws instead of returning an empty table.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_GETMAXSINAVDERSSABITIDSIRA);
            AddInParameter(dbCommand, this.FIELD_BOLUMKATEGORIID, DbType.Int32, bolumKategoriId);
            return ExecuteDataSet(dbCommand).Tables[0];
        }


        /// <summary>
        /// Veritabanı Tablosundaki kayıtları getiriyorFindByBolumKategoriIDDersID işlemi
        /// </summary>        
        public DataRow FindByBolumKategoriIdDersId(BolumKategorileri bolumKategoriId, string dersId, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYBOLUMKATEGORIIDDERSID);

            // Convert.ToInt32 on the enum gives its underlying integer, so the procedure receives
            // the number behind the BolumKategorileri member, not its name.
            AddInParameter(dbCommand, FIELD_BOLUMKATEGORIID, DbType.Int32, Convert.ToInt32(bolumKategoriId));
            AddInParameter(dbCommand, this.FIELD_DERSID, DbType.Guid, GuidIDConverter(dersId));

            // Runs inside the caller's transaction, so the lookup can see rows written earlier in
            // that same transaction.
            DataSet ds = ExecuteDataSet(dbCommand, transaction);

            // Only the first row of the first table is used. Extra matching rows are ignored, and
            // no match yields null, which callers have to check for.
            if (ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0];
            else
                return null;
        }

        /// <summary>
        /// Veritabanı Tablosundaki kayıtları sil DeleteByBolumKategoriIDDersID işlemi
        /// </summary>        
        public void DeleteByBolumKategoriIdDersId(BolumKategorileri bolumKategoriId, string dersId, DbTransaction transaction)
        {
            // Deletes by the category and course pair rather than by the integer key, using the
            // same enum-to-integer conversion as FindByBolumKategoriIdDersId.
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETEBYBOLUMKATEGORIIDDERSID);

            AddInParameter(dbCommand, this.FIELD_BOLUMKATEGORIID, DbType.Int32, Convert.ToInt32(bolumKategoriId));
            AddInParameter(dbCommand, this.FIELD_DERSID, DbType.Guid, GuidIDConverter(dersId));

            ExecuteNonQuery(dbCommand, transaction);
        }
        #endregion
    }
}
