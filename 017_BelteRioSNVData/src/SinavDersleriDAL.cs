using System;
using System.Collections;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;

namespace BelteRio.SNV.Data
{
    /// <summary>
    /// Data access for the subjects of an exam, each tied to an exam category and a subject constant.
    /// </summary>
    public class SinavDersleriDAL : MaintainableDAL
    {
        #region Defines

        private const string TABLE_NAME = "SNV_SinavDersleri";

        private const string PROCEDURE_GET = "PRC_SNV_SinavDersleri_Get";
        private const string PROCEDURE_DELETE = "PRC_SNV_SinavDersleri_Delete";
        private const string PROCEDURE_SAVE = "PRC_SNV_SinavDersleri_Save";

        public readonly string FIELD_SINAVDERSID = "SinavDersID";
        public readonly string FIELD_SINAVKATEGORIID = "SinavKategoriID";
        public readonly string FIELD_SINAVDERSSABITID = "SinavDersSabitID";
        public readonly string FIELD_ARITMETIKORTALAMA = "AritmetikOrtalama";
        public readonly string FIELD_STANDARTSAPMA = "StandartSapma";
        public readonly string FIELD_DERSSORUSAYISI = "DersSoruSayisi";
        public readonly string FIELD_BASARIPUANI = "BasariPuani";

        #endregion

        #region Abstracts

        public override string GetDeleteProcedureName { get { return PROCEDURE_DELETE; } }

        public override string GetGetProcedureName { get { return PROCEDURE_GET; } }

        public override string GetIDFieldName { get { return this.FIELD_SINAVDERSID; } }

        public override string GetTableName { get { return TABLE_NAME; } }

        /// <summary>
        /// Returns the subject key from the InputOutput parameter after the procedure runs.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand cmd = this.GetStoredProcCommand(SinavDersleriDAL.PROCEDURE_SAVE);
            this.AddParameter(cmd, FIELD_SINAVDERSID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVDERSID, System.Data.DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SINAVDERSID]));

            this.AddInParameter(cmd, this.FIELD_SINAVKATEGORIID, DbType.Guid, this.GuidIDConverter(parameterArray[this.FIELD_SINAVKATEGORIID]));
            this.AddInParameter(cmd, this.FIELD_SINAVDERSSABITID, DbType.Int32, Convert.ToInt32(parameterArray[this.FIELD_SINAVDERSSABITID]));
            this.AddInParameter(cmd, this.FIELD_ARITMETIKORTALAMA, DbType.Decimal, Convert.ToDecimal(parameterArray[this.FIELD_ARITMETIKORTALAMA]));
            this.AddInParameter(cmd, this.FIELD_STANDARTSAPMA, DbType.Decimal, Convert.ToDecimal(parameterArray[this.FIELD_STANDARTSAPMA]));
            this.AddInParameter(cmd, this.FIELD_DERSSORUSAYISI, DbType.Int32, Convert.ToInt32(parameterArray[this.FIELD_DERSSORUSAYISI]));
            this.AddInParameter(cmd, this.FIELD_BASARIPUANI, DbType.Decimal, Convert.ToDecimal(parameterArray[this.FIELD_BASARIPUANI]));

            this.ExecuteNonQuery(cmd, transaction);

            return (this.GetParameterValue(cmd, FIELD_SINAVDERSID)).ToString();
        }

        #endregion
    }
}
