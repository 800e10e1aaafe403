using System.Collections;
using System.Data;
using System.Data.Common;

namespace BelteRio.IZL.Data
{
    /// <summary>
    /// Ders Başarı Analizi sınıfı
    /// </summary>
    public class DersBasariAnaliziDAL : BelteRio.GNL.Data.MaintainableDAL
    {
        #region Procedure ve Table isimlerininin bildirildiği bölüm
        private const string TABLE_NAME = "IZL_DersBasariAnalizi";
        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_FIND = "PRC_IZL_DersBasariAnalizi_Find";
        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_SAVE = "";
        /// <summary>
        /// Silme işlemi için stored procedure ismi
        /// </summary>
        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }

        /// <summary>
        /// Özel bilgi alma işlemi için stored procedure ismi
        /// </summary>
        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }

        /// <summary>
        /// ID kolonu olarak ders kolonunun ismini döner
        /// </summary>
        public override string GetIDFieldName
        {
            // Ders is reported as the ID column, so renaming FIELD_DERS also changes the key this
            // class gives to the shared base.
            get { return FIELD_DERS; }
        }

        /// <summary>
        /// Tablo ismi
        /// </summary>
        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }
        #endregion

        #region DataTable Kolon isimlerinin tanımlandığı bölüm
        /// <summary>
        /// These names must match the column names the Find procedure returns. They are instance
        /// fields, not constants, so reading them needs a DAL instance.
        /// </summary>
        public readonly string FIELD_SEVIYE = "Seviye";
        public readonly string FIELD_SINIF = "Sinif";
        public readonly string FIELD_DERS = "Ders";
        public readonly string FIELD_DERSOGRETMEN = "DersOgretmen";
        public readonly string FIELD_KIZ = "Kiz";
        public readonly string FIELD_ERKEK = "Erkek";
        public readonly string FIELD_BASKIZ = "BasKiz";
        public readonly string FIELD_BASERKEK = "BasErkek";
        #endregion

        /// <summary>
        /// DersBasariAnaliziDAL sınıfı için instance oluşturur
        /// </summary>       
        public DersBasariAnaliziDAL()
            : base()
        {
        }

        /// <summary>
        /// Tüm kayıtları Dataset olarak döner
        /// </summary>
        /// <returns>Bulunan kayıtlar Dataset olarak geri döndürülür</returns>
        public DataSet Find()
        {
            // No parameters are added, so deciding which rows come back is left entirely to the
            // procedure.
            DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Bu sınıf kayıt işlemini desteklemez.
        /// </summary>
        /// <param name="parameterArray">Kullanılmaz.</param>
        /// <param name="transaction">Kullanılmaz.</param>
        /// <returns>Her zaman null döner.</returns>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            // Nothing is written and the transaction is never touched, so the caller's commit or
            // rollback is unaffected by this call.
            return (null);
        }
    }
}
