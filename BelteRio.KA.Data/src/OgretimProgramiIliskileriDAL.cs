using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Data;

namespace BelteRio.KA.Data
{
	/// <summary>
	/// Data access for curriculum relations, keyed by IliskiID.
	/// </summary>
	public class OgretimProgramiIliskileriDAL: MaintainableDAL
	{
		#region Constant
		//Table Name
		private const string TABLE_NAME = "KA_OgretimProgramiIliskileri";

		#region Stored Procedure Definition
		private const string PROCEDURE_GET = "PRC_KA_OgretimProgramiIliskileri_Get";
		private const string PROCEDURE_FIND = "PRC_KA_OgretimProgramiIliskileri_Find";
		private const string PROCEDURE_DELETE = "PRC_KA_OgretimProgramiIliskileri_Delete";
		private const string PROCEDURE_SAVE = "PRC_KA_OgretimProgramiIliskileri_Save";
		#endregion

		#region Column Definition
		public readonly string FIELD_ILISKIID = "IliskiID";
		public readonly string FIELD_ILISKIACIKLAMA = "IliskiAciklama";
		#endregion
		#endregion

		#region Abstract Methods Implementations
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
			get { return FIELD_ILISKIID; }
		}

		public override string GetTableName
		{
			get { return TABLE_NAME; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Adds a new row to OgretimProgramiIliskileri.
		/// </summary>
		/// <param name="parameterArray">hashtable containing the parameter names and values</param>
		/// <param name="transaction">transaction object if called within a transaction, otherwise null</param>
		/// <returns>returns id as string, of the row that is added</returns>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
			// InputOutput ID: the value sent decides the target row and the value read back is
			// returned to the caller.
			AddParameter(dbCommand, FIELD_ILISKIID, DbType.Guid, ParameterDirection.InputOutput, FIELD_ILISKIID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_ILISKIID].ToString()));
			// Unlike the attribute save, the description is converted with ToString, so it is
			// required and a missing key throws.
			AddInParameter(dbCommand, FIELD_ILISKIACIKLAMA, DbType.String, parameterArray[FIELD_ILISKIACIKLAMA].ToString());
			ExecuteNonQuery(dbCommand, transaction);
			return GetParameterValue(dbCommand, FIELD_ILISKIID).ToString();
		}

		/// <summary>
		/// Gets row by ilişkiID
		/// </summary>
		/// <param name="id">ilişkiID</param>
		/// <returns>DataRow</returns>
		public DataRow Get(string id)
		{
			return GetByID(id);
		}

		/// <summary>
		/// Gets all rows
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet Find()
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
			return ExecuteDataSet(dbCommand);
		}
		#endregion
	}
}
