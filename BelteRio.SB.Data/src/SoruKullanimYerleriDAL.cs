/*
 * Writes rows of SB_SoruKullanimYerleri as a MaintainableDAL, and Save is the only method here
 * that runs a stored procedure. Save takes a dictionary keyed by the public readonly FIELD_ names.
 * It sends the ID as an InputOutput Guid and the text value as a string, and returns the ID the
 * procedure leaves behind.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Data;

namespace BelteRio.SB.Data
{
    //Kullanım yerleri tablosu için yazılan DAL sınıfı
    public class SoruKullanimYerleriDAL : MaintainableDAL
    {
        #region Constant"s
        private const string TABLE_NAME                    = "SB_SoruKullanimYerleri";

        private const string PROCEDURE_DELETE              = "";
        private const string PROCEDURE_FIND                = "";
        private const string PROCEDURE_SAVE                = "PRC_SB_SoruKullanimYerleri_Save";
        private const string PROCEDURE_GET                = "";


        public readonly string FIELD_SORUKULLANIMYERIID   = "SoruKullanimYeriID";
        public readonly string FIELD_SORUKULLANIMYERI     = "SoruKullanimYeri";

        #endregion

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCmd = base.GetStoredProcCommand(PROCEDURE_SAVE);

            // The ID goes in converted by GuidIDConverter and comes back from the same parameter.
            // A null dictionary entry throws NullReferenceException at ToString before the command
            // runs.
            base.AddParameter(dbCmd,
                              this.FIELD_SORUKULLANIMYERIID,
                              DbType.Guid,
                              System.Data.ParameterDirection.InputOutput,
                              this.FIELD_SORUKULLANIMYERIID,
                              DataRowVersion.Default,
                              base.GuidIDConverter(parameterArray[this.FIELD_SORUKULLANIMYERIID].ToString()));

            base.AddInParameter(dbCmd, this.FIELD_SORUKULLANIMYERI, DbType.String, parameterArray[this.FIELD_SORUKULLANIMYERI].ToString());

            base.ExecuteNonQuery(dbCmd, transaction);

            // The result is the Guid as text, or an empty string if the parameter holds DBNull.
            return GetParameterValue(dbCmd, this.FIELD_SORUKULLANIMYERIID).ToString();
        }
        
        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }

        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }

        public override string GetIDFieldName
        {
            // This ID field name is the same string Save uses for its InputOutput parameter.
            get { return this.FIELD_SORUKULLANIMYERIID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }
    }
}
