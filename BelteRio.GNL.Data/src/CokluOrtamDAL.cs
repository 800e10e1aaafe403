using System;
using System.Data;
using System.Data.Common;
using System.Collections;

namespace BelteRio.GNL.Data
{
    /// <summary>
    /// CokluOrtam Tablosu Data Access Layer
    /// </summary>
    public class CokluOrtamDAL : MaintainableDAL
    {
        #region Constants

        /// <summary>
        /// Tablo Adı
        /// </summary>
        private const string TABLE_NAME = "GNL_CokluOrtam";

        /// <summary>
        /// PRC_GNL_CokluOrtam_Delete store procedure'ünün adı
        /// </summary>
        private const string PROCEDURE_DELETE = "PRC_GNL_CokluOrtam_Delete";

        /// <summary>
        /// PRC_GNL_CokluOrtam_Find store procedure'ünün adı
        /// </summary>
        private const string PROCEDURE_FIND = "PRC_GNL_CokluOrtam_Find";

        /// <summary>
        /// PRC_GNL_CokluOrtam_Get store procedure'ünün adı
        /// </summary>
        private const string PROCEDURE_GET = "PRC_GNL_CokluOrtam_Get";

        /// <summary>
        /// PRC_GNL_CokluOrtam_Save store procedure'ünün adı
        /// </summary>
        private const string PROCEDURE_SAVE = "PRC_GNL_CokluOrtam_Save";

        #endregion Constants

        #region Fields

        /// <summary>
        /// Tabloda CokluOrtamID Alanının adı
        /// </summary>
        public const string FIELD_COKLUORTAM_ID = "CokluOrtamID";

        /// <summary>
        /// Tabloda CokluOrtamDurumID Alanının adı
        /// </summary>
        public const string FIELD_COKLUORTAMDURUM_ID = "CokluOrtamDurumID";

        /// <summary>
        /// Tabloda YukleyenKisiID Alanının adı
        /// </summary>
        public const string FIELD_YUKLEYENKISI_ID = "YukleyenKisiID";

        /// <summary>
        /// Tabloda DosyaYolu Alanının adı
        /// </summary>
        public const string FIELD_DOSYAYOLU = "DosyaYolu";

        /// <summary>
        /// Tabloda YuklenmeTarihi Alanının adı
        /// </summary>
        public const string FIELD_YUKLENMETARIHI = "YuklenmeTarihi";

        /// <summary>
        /// Tabloda IzlenmeSayisi Alanının adı
        /// </summary>
        public const string FIELD_IZLENMESAYISI = "IzlenmeSayisi";

        /// <summary>
        /// Tabloda OylanmaSayisi Alanının adı
        /// </summary>
        public const string FIELD_OYLANMASAYISI = "OylanmaSayisi";

        /// <summary>
        /// Tabloda ToplamOy Alanının adı
        /// </summary>
        public const string FIELD_TOPLAMOY = "ToplamOy";

        /// <summary>
        /// Tabloda Video Alanının adı
        /// </summary>
        public const string FIELD_VIDEO = "Video";

        /// <summary>
        /// Tabloda Aktif Alanının adı
        /// </summary>
        public const string FIELD_AKTIF = "Aktif";
        #endregion Fields

        #region Methods

        /// <summary>
        /// Silmek için store procedure
        /// </summary>
        public override string GetDeleteProcedureName
        {
            get
            {
                return PROCEDURE_DELETE;
            }
        }

        /// <summary>
        /// Getirmek için store procedure
        /// </summary>
        public override string GetGetProcedureName
        {
            get
            {
                return PROCEDURE_GET;
            }
        }

        /// <summary>
        /// Tablonun ID alanının adı
        /// </summary>
        public override string GetIDFieldName
        {
            get
            {
                return FIELD_COKLUORTAM_ID;
            }
        }

        /// <summary>
        /// Tablonun adı
        /// </summary>
        public override string GetTableName
        {
            get
            {
                return TABLE_NAME;
            }
        }

        /// <summary>
        /// Tabloya kayıt eklemek için kullanılan store procedure
        /// </summary>
        /// <param name="parameterArray">IDictionary kaydetme işlemine katılacak alanları içerir</param>
        /// <param name="transaction">DbTransaction bu kaydetme işlemiyle birlikte dbTransaction kullanılacaksa gönderilen parametre</param>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            try
            {
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

                // Every listed key must be present: a missing key throws NullReferenceException on
                // ToString, or yields a default value from the Convert calls.
                AddInParameter(dbCommand, FIELD_COKLUORTAMDURUM_ID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_COKLUORTAMDURUM_ID]));
                AddInParameter(dbCommand, FIELD_YUKLEYENKISI_ID, DbType.Guid, this.GuidIDConverter(parameterArray[FIELD_YUKLEYENKISI_ID].ToString()));
                // DosyaYolu is passed as the raw object without conversion, unlike the other
                // fields.
                AddInParameter(dbCommand, FIELD_DOSYAYOLU, DbType.String, parameterArray[FIELD_DOSYAYOLU]);
                // Convert.ToDateTime on a missing entry gives DateTime.MinValue, which lies
                // outside SQL Server's datetime range and fails at execution.
                AddInParameter(dbCommand, FIELD_YUKLENMETARIHI, DbType.DateTime, Convert.ToDateTime(parameterArray[FIELD_YUKLENMETARIHI]));
                AddInParameter(dbCommand, FIELD_VIDEO, DbType.Boolean, Convert.ToBoolean(parameterArray[FIELD_VIDEO]));
                AddInParameter(dbCommand, FIELD_AKTIF, DbType.Boolean, Convert.ToBoolean(parameterArray[FIELD_AKTIF]));

                // The new CokluOrtamID is generated by the procedure and read back through this
                // output parameter; it is not taken from the input.
                AddOutParameter(dbCommand, FIELD_COKLUORTAM_ID, DbType.Guid, 16);

                // Counters IzlenmeSayisi, OylanmaSayisi and ToplamOy are not sent, so the
                // procedure alone decides their values.
                ExecuteNonQuery(dbCommand, transaction);

                return GetParameterValue(dbCommand, FIELD_COKLUORTAM_ID).ToString();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Tüm kayıtları getiren store procedure
        /// </summary>
        public DataSet Find()
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);

            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Verilen CokluOrtamID değerine göre kaydı getiren SP'u çağırır.
        /// </summary>
        /// <param name="cokluOrtamID"></param>
        public DataSet Get(String cokluOrtamID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_GET);

            // GetGetProcedureName exposes the same procedure for the base-class lookup path.
            AddInParameter(dbCommand, FIELD_COKLUORTAM_ID, DbType.Guid, GuidIDConverter(cokluOrtamID));

            return ExecuteDataSet(dbCommand);
        }

        #endregion Methods
    }
}
