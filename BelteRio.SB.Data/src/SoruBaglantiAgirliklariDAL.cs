/*
 * Runs two stored procedures keyed by a single SoruID. Save(String, DbTransaction) executes the
 * save procedure within the caller's transaction, and FindSoruBenzerlikOranlarinaGoreSoruSayilari
 * returns a DataSet from the similarity-count procedure. The IDictionary Save override and the
 * procedure-name overrides return String.Empty, and GetIDFieldName reports BaglantiliSoruID.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Data;

namespace BelteRio.SB.Data
{
    public class SoruBaglantiAgirliklariDAL : MaintainableDAL
    {
        #region Constant"s

        private const string TABLE_NAME = "SB_SoruBaglantiAgirliklari";

        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_FIND = "";
        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_FINDBENZERLIKORANLARINAGOREBENZERLIKSAYILARI = "PRC_SB_SoruBenzerlikDerecelerineGoreSayilarFind_BySoruID";
        private const string PROCEDURE_SAVE = "PRC_SB_SoruBaglantiAgirliklari_Save";

        public readonly string FIELD_SORUID = "SoruID";
        public readonly string FIELD_BAGLANTILISORUID = "BaglantiliSoruID";
        public readonly string FIELD_AGIRLIK = "Agirlik";

        public readonly string SP_FIELD_DERECE = "Derece_";

        #endregion

        public override string  Save(IDictionary parameterArray, DbTransaction transaction)
        {
            return String.Empty;
        }

        public override string GetDeleteProcedureName
        {
            get { return String.Empty; }
        }

        public override string GetGetProcedureName
        {
            get{ return String.Empty; }
        }

        public override string GetIDFieldName
        {
            get { return this.FIELD_BAGLANTILISORUID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        /// <summary>
        /// Only the question ID is sent; which rows and weights get written is decided by the
        /// procedure, and nothing is returned to the caller.
        /// </summary>
        public void Save(String soruID, DbTransaction transaction)
        {
            DbCommand dbCmd = GetStoredProcCommand(PROCEDURE_SAVE);

            base.AddInParameter(dbCmd, this.FIELD_SORUID, DbType.Guid, this.GuidIDConverter(soruID));

            base.ExecuteNonQuery(dbCmd, transaction);
        }

        /// <summary>
        /// Binds the ID the same way Save does, converted through GuidIDConverter to a Guid, and
        /// returns the procedure's DataSet unchanged.
        /// </summary>
        public DataSet FindSoruBenzerlikOranlarinaGoreSoruSayilari(String soruID)
        {
            DbCommand dbCmd = GetStoredProcCommand(PROCEDURE_FINDBENZERLIKORANLARINAGOREBENZERLIKSAYILARI);

            base.AddInParameter(dbCmd, this.FIELD_SORUID, DbType.Guid, this.GuidIDConverter(soruID));

            return base.ExecuteDataSet(dbCmd);
        }
    }
}
