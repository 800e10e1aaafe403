using System;
using System.Collections;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;


namespace BelteRio.SNV.Data
{
    /// <summary>
    /// 'SNV_SinavOptikFormlari' veritabanı tablosunun değerlerini getiren ve kaydeden stored procedureları çağıran class
    /// </summary>
    public class SinavOptikFormlariDAL : MaintainableDAL
    {
        #region Defines

        /// <summary>
        /// Sınav optik formlarının verilerini tutan 'SNV_SinavOptikFormlari' veritabanıTablo Adı
        /// </summary>
        private const string TABLE_NAME = "SNV_SinavOptikFormlari";

        /// <summary>
        /// Stored Procedure 'Delete' Komutu
        /// </summary>
        private const string PROCEDURE_DELETE = "PRC_SNV_SinavOptikFormlari_Delete";
        /// <summary>
        /// Stored Procedure 'Find' Komutu
        /// </summary>
        private const string PROCEDURE_FIND = "PRC_SNV_SinavOptikFormlari_Find";
        /// <summary>
        /// Stored Procedure 'FindBySinavID' Komutu
        /// </summary>
        private const string PROCEDURE_FIND_BYSINAVID = "PRC_SNV_SinavOptikFormlari_Find_BySinavID";
        /// <summary>
        /// Stored Procedure 'Get' Komutu
        /// </summary>
        private const string PROCEDURE_GET = "PRC_SNV_SinavOptikFormlari_Get";
        /// <summary>
        /// Stored Procedure 'Save' Komutu
        /// </summary>
        private const string PROCEDURE_SAVE = "PRC_SNV_SinavOptikFormlari_Save";
       
        /// <summary>
        /// Seçilen 'SinavOptikFormlari' tablosunun 'SinavOptikFormID' kolon adı
        /// </summary>
        public readonly string FIELD_SINAVOPTIKFORMID="SinavOptikFormID";
        /// <summary>
        /// Seçilen 'SinavOptikFormlari' tablosunun 'SinavID' kolon adı
        /// </summary>
        public readonly string FIELD_SINAVID="SinavID";
        /// <summary>
        /// Seçilen 'SinavOptikFormlari' tablosunun 'OptikFormID' kolon adı
        /// </summary>
        public readonly string FIELD_OPTIKFORMID="OptikFormID";
        /// <summary>
        /// Seçilen 'SinavOptikFormlari' tablosunun 'OptikFormKodu' kolon adı
        /// </summary>
        public readonly string SP_FIELD_OPTIKFORMKODU = "OptikFormKodu";
       
        #endregion

        #region Abstract

        /// <summary>
        /// GuidID'li olan tablonun silme metodunu kapsayan SP. Ör.'PRC_TNM_Birimler_Delete'
        /// </summary>
        public override string GetDeleteProcedureName { get { return PROCEDURE_DELETE; } }
        /// <summary>
        /// GuidID'li olan tablonun seçim metodunu kapsayan SP. Ör.'PRC_TNM_Birimler_Get'
        /// </summary>
        public override string GetGetProcedureName { get { return PROCEDURE_GET; } }
        /// <summary>
        /// GuidID'li olan tablonun ID field adını verir Örn. 'BilsapID'
        /// </summary>
        public override string GetIDFieldName { get { return this.FIELD_SINAVOPTIKFORMID; } }
        /// <summary>
        /// GuidID'li olan tablonun adını verir. Ör.'Seviyeler' tablosu için 'TNM_Birimler' 
        /// </summary>
        public override string GetTableName { get { return TABLE_NAME; } }

        /// <summary>
        /// SNV_SinavOptikFormlari tablosunu kaydeder
        /// </summary>
        /// <param name="parameterArray">parametre dizisi</param>
        /// <param name="transaction">Transaction bilgisi</param>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            // Returns the key written by the procedure through the InputOutput parameter.
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_SAVE);
            this.AddParameter(cmd, FIELD_SINAVOPTIKFORMID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVOPTIKFORMID, System.Data.DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SINAVOPTIKFORMID].ToString()));
            
            this.AddInParameter(cmd, this.FIELD_SINAVID, DbType.Guid, this.GuidIDConverter(parameterArray[this.FIELD_SINAVID].ToString()));
            // This passes the raw object rather than its string, so a null OptikFormID becomes 0
            // instead of throwing.
            this.AddInParameter(cmd, this.FIELD_OPTIKFORMID, DbType.Int32, Convert.ToInt32(parameterArray[this.FIELD_OPTIKFORMID]));

            this.ExecuteNonQuery(cmd, transaction);
            
            return (this.GetParameterValue(cmd, FIELD_SINAVOPTIKFORMID)).ToString();
        }

        #endregion

        #region Metod

        /// <summary>
        /// SNV_SinavOptikFormlari tablosunun  'PRC_SNV_SinavOptikFormlari_Find' komutu ile getirir
        /// </summary>
        public DataSet Find()
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(cmd);
        }

        /// <summary>
        /// SNV_SinavOptikFormlari tablosunu 'PRC_SNV_SinavOptikFormlari_Find_BySinavID' komutu ile  SinavID kolon adını parametre alarak getirir
        /// </summary>
        /// <param name="sinavID">SinavOptikFormlari tablosunun SinavID bilgisi</param>
        public DataSet FindBySinavID(string sinavID)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND_BYSINAVID);
            this.AddInParameter(cmd, FIELD_SINAVID, DbType.Guid, this.GuidIDConverter(sinavID));
            return ExecuteDataSet(cmd);
        }

        /// <summary>
        /// 'SNV_SinavOptikFormlari' tablosunu 'PRC_SNV_SinavOptikFormlari_Find_BySinavID' komutu ile SinavID kolon adını parametre alarak okuyucu bir nesne olarak getirir
        /// </summary>
        /// <param name="sinavID">SinavOptikFormlari tablosunun SinavID bilgisi</param>
        /// <returns>Okuyucu olarak doldurulan idatareader nesnesi</returns>
        public IDataReader FindBySinavIDUseReader(string sinavID)
        {
            // Uses the same procedure as FindBySinavID but returns an open reader, which the
            // caller must dispose.
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND_BYSINAVID);
            this.AddInParameter(cmd, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            return this.ExecuteReader(cmd);
        }

        /// <summary>
        ///  'SNV_SinavOptikFormlari' tablosunu 'PRC_SNV_SinavOptikFormlari_Get' komutu ile  'SinavOptikFormID' kolon adını parametre olarak alıp getirir
        /// </summary>
        /// <param name="sinavOptikFormID">SinavOptikFormlari tablosunun 'SinavOptikFormID' bilgisi</param>
        /// <returns>Satır olarak karşılık gelen verilen getirilen nesne</returns>
        public DataRow Get(string sinavOptikFormID)
        {
            return this.GetByID(sinavOptikFormID);
        }

        #endregion
    }
}
