/*
 * Maintains the SNV_SinavTurleri exam type table through stored procedures, keyed by an Int32
 * SinavTurID rather than the Guid IDs that MekanSorumlulariDAL uses. Save sends a dictionary's
 * values inside the caller's transaction and returns the ID that the procedure writes back. The
 * lookups return DataSets filtered by nothing, by a request type byte, or by a KurumGrupID taken
 * from the OkulGrup enumeration. UpdateWithDefaultValues_ByKurumGrupID and Delete change data
 * outside any transaction.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Data;

namespace BelteRio.SNV.Data
{
	/// <summary>
	/// Summary description for SinavTurleriDAL.
	/// </summary>
	public class SinavTurleriDAL : MaintainableDAL
	{
		#region Constants

		private const string TABLE_NAME = "SNV_SinavTurleri";
		private const string PROCEDURE_DELETE = "PRC_SNV_SinavTurleri_Delete";
		private const string PROCEDURE_GET = "PRC_SNV_SinavTurleri_Get";
		private const string PROCEDURE_FIND = "PRC_SNV_SinavTurleri_Find";
		private const string PROCEDURE_SAVE = "PRC_SNV_SinavTurleri_Save";
        private const string PROCEDURE_FIND_FORREQUEST = "PRC_SNV_SinavTurleri_Find_forRequest";
        private const string PROCEDURE_FIND_BYKURUMGRUPID = "PRC_SNV_SinavTurleri_Find_ByKurumGrupID";
        private const string PROCEDURE_UPDATE_WITHDEFAULT = "PRC_SNV_SinavTurleri_UpdateWithDefault";

		#endregion

		#region Fields

		public readonly string FIELD_SINAVTURID = "SinavTurID";
        public readonly string FIELD_KURUMGRUPID = "KurumGrupID";
		public readonly string FIELD_SINAVTURADI = "SinavTurAdi";
		public readonly string FIELD_SINAVTURACIKLAMA = "SinavTurAciklama";
        public readonly string FIELD_SECENEKSAYISI = "SecenekSayisi";
		#endregion

		#region MaintainableDAL Members
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand cmd = GetStoredProcCommand(PROCEDURE_SAVE);
			// SinavTurID is passed through unconverted as an InputOutput Int32, and its value
			// after execution, read back below, is what Save returns.
			AddParameter(cmd, FIELD_SINAVTURID, DbType.Int32,ParameterDirection.InputOutput, FIELD_SINAVTURID,DataRowVersion.Default,parameterArray[FIELD_SINAVTURID]);
			AddInParameter(cmd, FIELD_KURUMGRUPID, DbType.Int32, parameterArray[FIELD_KURUMGRUPID].ToString());
			AddInParameter(cmd, FIELD_SINAVTURADI, DbType.String, parameterArray[FIELD_SINAVTURADI].ToString());
			AddInParameter(cmd, FIELD_SINAVTURACIKLAMA, DbType.String, parameterArray[FIELD_SINAVTURACIKLAMA].ToString());
            // SecenekSayisi is passed as the raw dictionary value. The three entries above go
            // through ToString, so a null in any of them throws NullReferenceException before the
            // call.
            AddInParameter(cmd, FIELD_SECENEKSAYISI, DbType.Int32, parameterArray[FIELD_SECENEKSAYISI]);
			ExecuteNonQuery(cmd, transaction);

			return GetParameterValue(cmd, FIELD_SINAVTURID).ToString();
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
			get { return FIELD_SINAVTURID; }
		}

		public override string GetTableName
		{
			get { return TABLE_NAME; }
		}

        public DataSet Find()
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND);

            return ExecuteDataSet(cmd);
        }

        public DataSet Find_forRequest(byte requestType)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND_FORREQUEST);
            AddInParameter(cmd, "RequestType", DbType.Byte, requestType);

            return ExecuteDataSet(cmd);
        }

        /// <summary>
        /// The enum is cast to its integer value for the KurumGrupID parameter, so the enum's
        /// underlying numbers must match the IDs stored in the table.
        /// </summary>
        public DataSet Find_ByKurumGrupID(BelteRio.GNL.Enumeration.OkulGrup kurumGrupID)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND_BYKURUMGRUPID);
            AddInParameter(cmd, FIELD_KURUMGRUPID, DbType.Int32, (int)kurumGrupID);

            return ExecuteDataSet(cmd);
        }

        /// <summary>
        /// Runs the UpdateWithDefault procedure for one enum-selected KurumGrupID without a
        /// transaction; which defaults are applied is decided inside the procedure.
        /// </summary>
        public void UpdateWithDefaultValues_ByKurumGrupID(BelteRio.GNL.Enumeration.OkulGrup kurumGrupID)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_UPDATE_WITHDEFAULT);
            AddInParameter(cmd, FIELD_KURUMGRUPID, DbType.Int32, (int)kurumGrupID);

            ExecuteNonQuery(cmd);
        }

		/// <summary>
		/// Deletes by Int32 ID outside any transaction, using the same delete procedure that
		/// GetDeleteProcedureName reports to the base class.
		/// </summary>
		public void Delete(int SinavTurID)
		{
			DbCommand cmd = GetStoredProcCommand(PROCEDURE_DELETE);
			AddInParameter(cmd,FIELD_SINAVTURID,DbType.Int32,SinavTurID);
			ExecuteNonQuery(cmd);
		}

		#endregion
	}
}
