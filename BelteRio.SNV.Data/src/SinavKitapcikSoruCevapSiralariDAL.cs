/*
 * Reads and writes SNV_SinavKitapcikSoruCevapSiralari rows, with one stored procedure per
 * operation. Save sends the row key as InputOutput along with the other column values and returns
 * the key the procedure reports. The finders select rows by booklet question, by booklet question
 * and exam student, or by booklet, returning a DataSet or an open reader. Parameter names for
 * other tables' keys are taken from fresh instances of those tables' DALs, so each name is defined
 * in one place.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;

namespace BelteRio.SNV.Data
{
    public class SinavKitapcikSoruCevapSiralariDAL : MaintainableDAL
    {
        #region Defines

        private const string TABLE_NAME = "SNV_SinavKitapcikSoruCevapSiralari";

        private const string PROCEDURE_GET = "PRC_SNV_SinavKitapcikSoruCevapSiralari_Get";
        private const string PROCEDURE_FIND = "PRC_SNV_SinavKitapcikSoruCevapSiralari_Find";
        private const string PROCEDURE_DELETE = "PRC_SNV_SinavKitapcikSoruCevapSiralari_Delete";
        private const string PROCEDURE_SAVE = "PRC_SNV_SinavKitapcikSoruCevapSiralari_Save";
        private const string PROCEDURE_FINDBYSINAVKITAPCIKSORUIDSINAVOGRENCIID = "PRC_SNV_SinavKitapcikSoruCevapSiralari_FindBySinavKitapcikSoruIDSinavOgrenciID";
        private const string PROCEDURE_FINDBYSINAVKITAPCIKID = "PRC_SNV_SinavKitapcikSoruCevapSiralari_FindBySinavKitapcikID";

        public readonly string FIELD_SINAVKITAPCIKSORUCEVAPSIRAID="SinavKitapcikSoruCevapSiraID";
        public readonly string FIELD_SINAVKITAPCIKSORUID="SinavKitapcikSoruID";
        public readonly string FIELD_SORUCEVAPLARIID="SoruCevaplariID";
        public readonly string FIELD_CEVAPSIKLARISIRASI="CevapSiklariSirasi";

        /// <summary>
        /// No parameter in this class uses the SP_FIELD names. They are public instance fields, so
        /// code outside the class can refer to the same names.
        /// </summary>
        public readonly string SP_FIELD_SECILI = "Secili";
        public readonly string SP_FIELD_ISDOGRUCEVAPSIKKI = "isDogruCevapSikki";
        
        #endregion

        #region Abstracts
        
        public override string GetDeleteProcedureName { get { return PROCEDURE_DELETE; } }

        public override string GetGetProcedureName { get { return PROCEDURE_GET; } }

        public override string GetIDFieldName { get { return this.FIELD_SINAVKITAPCIKSORUCEVAPSIRAID; } }

        public override string GetTableName { get { return TABLE_NAME; } }

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand cmd = this.GetStoredProcCommand(SinavKitapcikSoruCevapSiralariDAL.PROCEDURE_SAVE);
            // InputOutput lets the procedure return the saved row's key. That value is read back
            // only after ExecuteNonQuery.
            AddParameter(cmd, FIELD_SINAVKITAPCIKSORUCEVAPSIRAID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVKITAPCIKSORUCEVAPSIRAID, System.Data.DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SINAVKITAPCIKSORUCEVAPSIRAID].ToString()));

            this.AddInParameter(cmd, this.FIELD_SINAVKITAPCIKSORUID, DbType.Guid, this.GuidIDConverter(parameterArray[this.FIELD_SINAVKITAPCIKSORUID].ToString()));
            this.AddInParameter(cmd, this.FIELD_SORUCEVAPLARIID, DbType.Guid, this.GuidIDConverter(parameterArray[this.FIELD_SORUCEVAPLARIID].ToString()));
            // The order value is converted through its string form: 2 becomes "2" and then 2. A
            // non-numeric string throws FormatException, and a value above Int32.MaxValue throws
            // OverflowException, both before the command runs.
            this.AddInParameter(cmd, this.FIELD_CEVAPSIKLARISIRASI, DbType.Int32, Convert.ToInt32(parameterArray[this.FIELD_CEVAPSIKLARISIRASI].ToString()));

            this.ExecuteNonQuery(cmd, transaction);

            return (this.GetParameterValue(cmd, FIELD_SINAVKITAPCIKSORUCEVAPSIRAID)).ToString();
        }

        #endregion

        #region Finders

        /// <summary>
        /// ID'si verilen cevap sırası kaydını getirir
        /// </summary>
        /// <param name="id">SinavKitapcikSoruCevapSiraID'yı belirtir</param>
        /// <returns>tablodaki row-kayıt döndürür</returns>
        public DataRow Get(string id)
        {
            return this.GetByID(id);
        }

        /// <summary>
        /// Unlike Get, which takes the row's own key, this filters by the booklet question's key
        /// and so returns a set of rows.
        /// </summary>
        public DataSet Find(string sinavKitapcikSoruID)
        {
            DbCommand cmd = this.GetStoredProcCommand(SinavKitapcikSoruCevapSiralariDAL.PROCEDURE_FIND);
            this.AddInParameter(cmd, FIELD_SINAVKITAPCIKSORUID, DbType.Guid, this.GuidIDConverter(sinavKitapcikSoruID));
            return this.ExecuteDataSet(cmd);
        }

        public DataSet Find_BySivavKitapcikSoruIDSinavOgrenciID(string sinavKitapcikSoruID, string sinavOgrenciID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYSINAVKITAPCIKSORUIDSINAVOGRENCIID);
            this.AddInParameter(cmd, FIELD_SINAVKITAPCIKSORUID, DbType.Guid, this.GuidIDConverter(sinavKitapcikSoruID));
            // A new SinavOgrencileriDAL is created only to read FIELD_SINAVOGRENCIID, because that
            // name is an instance field and not a constant.
            this.AddInParameter(cmd, new SinavOgrencileriDAL().FIELD_SINAVOGRENCIID, DbType.Guid, this.GuidIDConverter(sinavOgrenciID));
            return this.ExecuteDataSet(cmd);
        }

        public IDataReader FindBySinavKitapcikIDUseReader(string sinavKitapcikID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYSINAVKITAPCIKID);
            this.AddInParameter(cmd, new SinavKitapciklariDAL().FIELD_SINAVKITAPCIKID, DbType.Guid, this.GuidIDConverter(sinavKitapcikID));
            // The reader is returned open. The caller owns it and must close or dispose it when
            // done.
            return this.ExecuteReader(cmd);
        }
        
        #endregion
    }
}
