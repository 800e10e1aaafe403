/*
 * Reads and writes SNV_Binalar rows through stored procedures. Each public method builds a
 * stored-procedure command with the base class, adds typed parameters named by the column fields,
 * and runs it as a query or a non-query. The overrides give MaintainableDAL the table, ID column
 * and get/delete procedure names, and Get relies on the inherited GetByID. Save and Delete run in
 * the caller's transaction; Find and FindByKurumID take none.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;

namespace BelteRio.SNV.Data
{
    public class BinalarDAL : MaintainableDAL
    {
        #region Defines

        private const string TABLE_NAME = "SNV_Binalar";
        private const string PROCEDURE_GET = "PRC_SNV_Binalar_Get";
        private const string PROCEDURE_FIND = "PRC_SNV_Binalar_Find";
        private const string PROCEDURE_DELETE = "PRC_SNV_Binalar_Delete";
        private const string PROCEDURE_SAVE = "PRC_SNV_Binalar_Save";
        private const string PROCEDURE_FINDBYKURUMID = "PRC_SNV_Binalar_FindByKurumID";

        /// <summary>
        /// These are instance fields rather than constants, so other DALs must create a BinalarDAL
        /// to read them. They serve both as parameter names and as the keys Save looks up in its
        /// dictionary.
        /// </summary>
        public readonly string FIELD_BINAID="BinaID";
        public readonly string FIELD_KURUMID="KurumID";
        public readonly string FIELD_ACIKLAMA="Aciklama";
        
        #endregion

        #region Abstracts

        public override string GetDeleteProcedureName { get { return PROCEDURE_DELETE; } }
        public override string GetGetProcedureName { get { return PROCEDURE_GET; } }
        public override string GetIDFieldName { get { return this.FIELD_BINAID; } }
        public override string GetTableName { get { return TABLE_NAME; } }

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand cmd = this.GetStoredProcCommand(BinalarDAL.PROCEDURE_SAVE);
            // The key is passed as InputOutput so the procedure can hand back the key of the row
            // it saved. It is read only after ExecuteNonQuery, because before the call the
            // parameter still holds the input value.
            this.AddParameter(cmd, FIELD_BINAID, DbType.Guid, ParameterDirection.InputOutput, FIELD_BINAID, System.Data.DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_BINAID].ToString()));
            
            // Each dictionary entry is read with ToString, so a missing or null KurumID or
            // Aciklama throws before the command runs.
            this.AddInParameter(cmd, this.FIELD_KURUMID, DbType.Guid, this.GuidIDConverter(parameterArray[this.FIELD_KURUMID].ToString()));
            this.AddInParameter(cmd, this.FIELD_ACIKLAMA, DbType.String, parameterArray[this.FIELD_ACIKLAMA].ToString());

            this.ExecuteNonQuery(cmd, transaction);

            return (this.GetParameterValue(cmd, FIELD_BINAID)).ToString();
        }

        #endregion

        #region Metod

        /// <summary>
        /// ID'si verilen bina kaydını getirir
        /// </summary>
        /// <param name="id">BinaID'yi belirtir</param>
        /// <returns>tablodaki row-kayıt döndürür</returns>
        public DataRow Get(string id)
        {
            return this.GetByID(id);
        }

        public DataSet Find()
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(cmd);
        }

        public DataSet FindByKurumID(string kurumID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYKURUMID);
            this.AddInParameter(cmd, FIELD_KURUMID, DbType.Guid, this.GuidIDConverter(kurumID));
            return this.ExecuteDataSet(cmd);
        }

        /// <summary>
        /// This builds its own command from PROCEDURE_DELETE, the same name GetDeleteProcedureName
        /// reports. It runs in the caller's transaction, so a rollback of that transaction also
        /// undoes the delete.
        /// </summary>
        public void Delete(string id, DbTransaction transaction)
        {
            DbCommand cmd = this.GetStoredProcCommand(BinalarDAL.PROCEDURE_DELETE);
            this.AddInParameter(cmd, FIELD_BINAID, DbType.Guid, this.GuidIDConverter(id));
            this.ExecuteNonQuery(cmd, transaction);
        }

        #endregion
    }
}
