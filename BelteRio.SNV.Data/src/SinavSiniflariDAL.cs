/*
 * Stores and looks up SNV_SinavSiniflari rows through stored procedures. Save turns the dictionary
 * values into typed parameters, treats MekanID as the one optional value, and returns the key the
 * procedure writes back into the InputOutput parameter. FindByOkulID filters by exam and school.
 * Find filters by exam inside the caller's transaction, so it can follow Save calls made in the
 * same unit of work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;

namespace BelteRio.SNV.Data
{
    public class SinavSiniflariDAL : MaintainableDAL
    {
        #region Defines

        private const string TABLE_NAME = "SNV_SinavSiniflari";

        private const string PROCEDURE_GET = "PRC_SNV_SinavSiniflari_Get";
        private const string PROCEDURE_FIND = "PRC_SNV_SinavSiniflari_Find";
        private const string PROCEDURE_FINDBYOKULID = "PRC_SNV_SinavSiniflari_FindbyOkulID";
        private const string PROCEDURE_DELETE = "PRC_SNV_SinavSiniflari_Delete";
        private const string PROCEDURE_SAVE = "PRC_SNV_SinavSiniflari_Save";

        /// <summary>
        /// These are instance fields rather than constants, so other classes need a
        /// SinavSiniflariDAL instance to read them. They double as parameter names and as Save's
        /// dictionary keys.
        /// </summary>
        public readonly string FIELD_SINAVSINIFID="SinavSinifID";
        public readonly string FIELD_SINAVID="SinavID";
        public readonly string FIELD_MEKANID="MekanID";
        public readonly string FIELD_SINIFKODU="SinifKodu";
        public readonly string FIELD_ACIKLAMA="Aciklama";
        public readonly string FIELD_SINAVTARIHI="SinavTarihi";
        
        #endregion

        #region Abstracts

        public override string GetDeleteProcedureName { get { return PROCEDURE_DELETE; } }

        public override string GetGetProcedureName { get { return PROCEDURE_GET; } }

        public override string GetIDFieldName { get { return this.FIELD_SINAVSINIFID; } }

        public override string GetTableName { get { return TABLE_NAME; } }

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand cmd = this.GetStoredProcCommand(SinavSiniflariDAL.PROCEDURE_SAVE);
            // InputOutput lets the procedure report the saved row's key, which is read back after
            // ExecuteNonQuery.
            this.AddParameter(cmd, FIELD_SINAVSINIFID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVSINIFID, System.Data.DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SINAVSINIFID].ToString()));
            
            this.AddInParameter(cmd, this.FIELD_SINAVID, DbType.Guid, this.GuidIDConverter(parameterArray[this.FIELD_SINAVID].ToString()));
            // MekanID is the only entry checked for null. A null here sends a null value instead
            // of calling ToString, while any other missing or null entry throws.
            if (parameterArray[this.FIELD_MEKANID] == null)
                this.AddInParameter(cmd, this.FIELD_MEKANID, DbType.Guid, null);
            else
                this.AddInParameter(cmd, this.FIELD_MEKANID, DbType.Guid, this.GuidIDConverter(parameterArray[this.FIELD_MEKANID].ToString()));
            // SinifKodu and Aciklama are sent through ToString, so a non-string value such as a
            // number arrives as its text form.
            this.AddInParameter(cmd, this.FIELD_SINIFKODU, DbType.String, parameterArray[this.FIELD_SINIFKODU].ToString());
            this.AddInParameter(cmd, this.FIELD_ACIKLAMA, DbType.String, parameterArray[this.FIELD_ACIKLAMA].ToString());
            // The date is formatted with ToString and parsed back with Convert.ToDateTime, both
            // under the current culture. A DateTime value survives this round trip but loses its
            // fractional seconds, and text that does not parse throws FormatException.
            this.AddInParameter(cmd, this.FIELD_SINAVTARIHI, DbType.DateTime, Convert.ToDateTime(parameterArray[this.FIELD_SINAVTARIHI].ToString()));

            this.ExecuteNonQuery(cmd, transaction);

            return (this.GetParameterValue(cmd, FIELD_SINAVSINIFID)).ToString();
        }

        #endregion

        #region Finders

        /// <summary>
        /// ID'si verilen sınav sınıfı kaydını getirir
        /// </summary>
        /// <param name="id">SinavSinifID'yi belirtir</param>
        /// <returns>tablodaki row-kayıt döndürür</returns>
        public DataRow Get(string id)
        {
            return this.GetByID(id);
        }

        public DataSet FindByOkulID(string sinavID, string okulID)
        {
            DbCommand cmd = this.GetStoredProcCommand(SinavSiniflariDAL.PROCEDURE_FINDBYOKULID);
            this.AddInParameter(cmd, FIELD_SINAVID, DbType.Guid, this.GuidIDConverter(sinavID));
            // OkulDAL is instantiated only to read its school-key parameter name.
            this.AddInParameter(cmd, new OkulDAL().FIELD_OKUL_ID, DbType.Guid, this.GuidIDConverter(okulID));
            return this.ExecuteDataSet(cmd);
        }

        /// <summary>
        /// The caller's transaction is passed through so the read takes part in it and can see rows
        /// saved earlier in that transaction.
        /// </summary>
        public DataSet Find(string sinavID, DbTransaction dbtransaction)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FIND);
            this.AddInParameter(cmd, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            return this.ExecuteDataSet(cmd, dbtransaction);
        }
        #endregion
    }
}
