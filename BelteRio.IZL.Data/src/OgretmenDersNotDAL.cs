using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace BelteRio.IZL.Data
{
    /// <summary>
    /// Öğretmen Ders Notu sınıfı
    /// </summary>
    public class OgretmenDersNotDAL : BelteRio.GNL.Data.MaintainableDAL
    {
        #region Procedure ve Table isimlerininin bildirildiği bölüm
        private const string TABLE_NAME = "IZL_OgretmenDersNotlari";
        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_FIND = "PRC_IZL_OgretmenDersNot_Find";
        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_SAVE = "";
        private const string PROCEDURE_FINDSINIF = "PRC_IZL_OgretmenDersNot_FindSinif";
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
        /// ID kolonu olarak sınıf kolonunun ismini döner
        /// </summary>
        public override string GetIDFieldName
        {
            // Sinif is reported as the ID column instead of OgrNo, so the key names a class rather
            // than a single student row.
            get { return FIELD_SINIF; }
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
        public readonly string FIELD_SINIF = "Sinif";
        public readonly string FIELD_OGRNO = "OgrNo";
        public readonly string FIELD_ADSOYAD = "AdSoyad";

        /// <summary>
        /// There are six written-exam slots, numbered from 1. Adding a seventh also needs a
        /// matching column from the Find procedure.
        /// </summary>
        public readonly string FIELD_YAZILI1 = "Yazili1";
        public readonly string FIELD_YAZILI2 = "Yazili2";
        public readonly string FIELD_YAZILI3 = "Yazili3";
        public readonly string FIELD_YAZILI4 = "Yazili4";
        public readonly string FIELD_YAZILI5 = "Yazili5";
        public readonly string FIELD_YAZILI6 = "Yazili6";

        /// <summary>
        /// The oral-exam slots mirror the written ones and are also numbered one to six.
        /// </summary>
        public readonly string FIELD_SOZLU1 = "Sozlu1";
        public readonly string FIELD_SOZLU2 = "Sozlu2";
        public readonly string FIELD_SOZLU3 = "Sozlu3";
        public readonly string FIELD_SOZLU4 = "Sozlu4";
        public readonly string FIELD_SOZLU5 = "Sozlu5";
        public readonly string FIELD_SOZLU6 = "Sozlu6";

        public readonly string FIELD_ODEV = "Odev";
        public readonly string FIELD_KANAAT = "Kanaat";

        public readonly string FIELD_DONEMNOT = "DonemNot";

        #endregion

        /// <summary>
        /// OgretmenDersNotDAL sınıfı için instance oluşturur
        /// </summary>       
        public OgretmenDersNotDAL()
            : base()
        {
        }

        /// <summary>
        /// Verilen sınıfa ait kayıtları Dataset olarak döner
        /// </summary>
        /// <returns>Bulunan kayıtlar Dataset olarak geri döndürülür</returns>
        public DataSet Find(string sinif)
        {
            DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FIND);

            // FIELD_SINIF is used both as a column name and as the procedure parameter name.
            // Renaming the column constant therefore renames the parameter too, and the call will
            // fail unless the procedure changes with it. The sinif value is passed unchanged.
            AddInParameter(dbCommand, FIELD_SINIF, DbType.String, sinif);

            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Unlike Find, no class filter is sent, and the result comes straight from the FindSinif
        /// procedure.
        /// </summary>
        public DataSet FindSinif()
        {
            DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDSINIF);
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
            // Nothing is saved and the transaction is left as given.
            return (null);
        }
    }
}
