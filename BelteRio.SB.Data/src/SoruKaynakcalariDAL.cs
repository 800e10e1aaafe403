/*
 * Writes rows of SB_SoruKaynakcalari that pair a SoruID with a KaynakcaID, as a MaintainableDAL.
 * Save writes one row from a dictionary keyed by the public readonly FIELD_ names and returns its
 * SoruKaynakcaID. DeleteSoruKaynakcalari removes rows by question ID. Both take a DbTransaction,
 * so a delete and the saves that follow it can share one transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Data;

namespace BelteRio.SB.Data
{
    //Soru kaynakçaları tablosu için yazılan DAL sınıfı
    public class SoruKaynakcalariDAL : MaintainableDAL
    {
        #region Constant"s
        private const string TABLE_NAME                    = "SB_SoruKaynakcalari";

        private const string PROCEDURE_DELETE              = "";
        private const string PROCEDURE_DELETE_SORU         = "PRC_SB_SoruKaynakcalariSoru_Delete";
        private const string PROCEDURE_FIND                = "";
        private const string PROCEDURE_SAVE                = "PRC_SB_SoruKaynakcalari_Save";
        private const string PROCEDURE_GET                 = "";


        public readonly string FIELD_SORUKAYNAKCAID       = "SoruKaynakcaID";
        public readonly string FIELD_SORUID               = "SoruID";
        public readonly string FIELD_KAYNAKCAID           = "KaynakcaID";

        #endregion

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_SAVE);

            // SoruKaynakcaID is InputOutput: the caller's ID is converted by GuidIDConverter and
            // sent, and whatever the procedure leaves there is returned. All three dictionary
            // entries must be non-null, because ToString is called on each.
            base.AddParameter(dbCmd,
                              this.FIELD_SORUKAYNAKCAID,
                              DbType.Guid,
                              System.Data.ParameterDirection.InputOutput,
                              this.FIELD_SORUKAYNAKCAID,
                              DataRowVersion.Default,
                              base.GuidIDConverter(parameterArray[this.FIELD_SORUKAYNAKCAID].ToString()));

          

            base.AddInParameter(dbCmd, this.FIELD_SORUID, DbType.Guid, base.GuidIDConverter(parameterArray[this.FIELD_SORUID].ToString()));
            base.AddInParameter(dbCmd, this.FIELD_KAYNAKCAID, DbType.Guid, base.GuidIDConverter(parameterArray[this.FIELD_KAYNAKCAID].ToString()));

            base.ExecuteNonQuery(dbCmd, transaction);

            return GetParameterValue(dbCmd, this.FIELD_SORUKAYNAKCAID).ToString();
        }
        
        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }

        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }

        /// <summary>
        /// The ID field reported here is the same parameter Save returns.
        /// </summary>
        public override string GetIDFieldName
        {
            get { return this.FIELD_SORUKAYNAKCAID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        
        /// <summary>
        /// Deletes by question ID rather than by SoruKaynakcaID, so every row the procedure matches
        /// for that question is affected. The caller owns and finishes the transaction.
        /// </summary>
        public void DeleteSoruKaynakcalari(String soruID, System.Data.Common.DbTransaction dbTransaction)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_DELETE_SORU);
            base.AddInParameter(dbCmd, FIELD_SORUID, DbType.Guid, base.GuidIDConverter(soruID));
            base.ExecuteNonQuery(dbCmd, dbTransaction);
        }
    }
}
