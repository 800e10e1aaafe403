/*
 * Stores the ordered answer options of a question. Save writes one answer with its position and
 * content, and find lists a question's answers. FindBySinavKitapcikSoruID lists answers by booklet
 * question, and DeleteSoruCevaplari deletes by question ID. Save, the find overload that takes a
 * transaction, and DeleteSoruCevaplari all run on the caller's transaction, so answers can be
 * removed, written and read back as one unit.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BelteRio.SB.Data
{
	/// <summary>
	/// Summary description for SoruCevaplariDAL.
	/// </summary>
	public class SoruCevaplariDAL : BelteRio.GNL.Data.MaintainableDAL
	{
		#region CONSTRUCTOR - DESTRUCTOR

		public SoruCevaplariDAL() : base()
		{
		}

		#endregion //CONSTRUCTOR - DESTRUCTOR

		#region FIELDS

		/// <summary>
		/// These instance readonly names are both the Save dictionary keys and the procedure
		/// parameter names.
		/// </summary>
		public readonly string FIELD_SORUCEVAPLARIID = "SoruCevaplariID";
		public readonly string FIELD_SORUID = "SoruID";
		public readonly string FIELD_SIRA = "Sira";
		public readonly string FIELD_CEVAPICERIK = "CevapIcerik";

		#endregion //FIELDS

		#region PROPERTIES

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
			get { return FIELD_SORUCEVAPLARIID; }
		}
		public override string GetTableName
		{
			get { return TABLE_NAME; }
		}
		public override string Save (IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_SAVE);

			// The answer ID goes in and comes back through an input-output parameter, and its
			// final value is what Save returns. A null entry throws NullReferenceException at
			// ToString.
			AddParameter(command, FIELD_SORUCEVAPLARIID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SORUCEVAPLARIID, DataRowVersion.Default, base.GuidIDConverter(parameterArray[FIELD_SORUCEVAPLARIID].ToString()));
			AddInParameter(command, FIELD_SORUID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SORUID].ToString()));
			// The (int) cast unboxes the entry. For example, a Sira of 3 stored as the long 3L
			// throws InvalidCastException, and a null entry throws NullReferenceException.
			AddInParameter(command, FIELD_SIRA , DbType.Int32 , (int)parameterArray[FIELD_SIRA]);
			// The answer content is passed straight through as the SQL Server image type, with no
			// conversion.
			AddInParameter(command, FIELD_CEVAPICERIK, SqlDbType.Image, parameterArray[FIELD_CEVAPICERIK]);

			ExecuteNonQuery(command, transaction);

			return GetParameterValue(command, FIELD_SORUCEVAPLARIID).ToString();
		}

		#endregion //PROPERTIES

		#region METHODS

		
		private const string TABLE_NAME = "SB_SoruCevaplari";

		private const string PROCEDURE_DELETE = "";
        /// <summary>
        /// Used by DeleteSoruCevaplari, which deletes by question ID. It is separate from
        /// PROCEDURE_DELETE, which the base receives through GetDeleteProcedureName.
        /// </summary>
        private const string PROCEDURE_DELETE_SORU = "PRC_SB_SoruCevaplari_Delete";
		private const string PROCEDURE_FIND = "PRC_SB_SoruCevaplari_Find";
        private const string PROCEDURE_FINDBYSINAVKITAPCIKSORUID = "PRC_SB_SoruCevaplari_FindBySinavKitapcikSoruID";
		private const string PROCEDURE_SAVE = "PRC_SB_SoruCevaplari_Save";
		private const string PROCEDURE_GET = "PRC_SB_SoruCevaplari_Get";

        /// <summary>
        /// This is a parameter name only, not a column that Save writes.
        /// </summary>
        const string SP_FIELD_SINAVKITAPCIKSORUID = "SinavKitapcikSoruID";

		/// <summary>
		/// Lists the answers for one question without a transaction.
		/// </summary>
		public DataSet find(string soruID)
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_FIND);

			AddInParameter(command, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruID));
 
			return ExecuteDataSet(command);
		}

        public DataSet FindBySinavKitapcikSoruID(string sinavKitapcikSoruID)
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_FINDBYSINAVKITAPCIKSORUID);

            AddInParameter(command, SP_FIELD_SINAVKITAPCIKSORUID, DbType.Guid, GuidIDConverter(sinavKitapcikSoruID));

            return ExecuteDataSet(command);
        }

		/// <summary>
		/// Runs the same query as find(string), but on the given transaction, so it reads rows
		/// written earlier in that transaction.
		/// </summary>
		public DataSet find(string soruID, DbTransaction  dbTransaction)
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_FIND);

			AddInParameter(command, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruID));
 
			return ExecuteDataSet(command, dbTransaction);
		}

        /// <summary>
        /// Takes a question ID rather than an answer ID. It runs on the caller's transaction, so it
        /// commits or rolls back together with the other writes made in that transaction.
        /// </summary>
        public void DeleteSoruCevaplari(string soruID, DbTransaction dbTransaction)
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_DELETE_SORU);

            AddInParameter(command, FIELD_SORUID, DbType.Guid, GuidIDConverter(soruID));

            ExecuteNonQuery(command, dbTransaction);
        }
		#endregion //METHODS
	}
}
