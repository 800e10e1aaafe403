using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Data;

namespace BelteRio.KA.Data
{
	/// <summary>
	/// Data access for content attributes, keyed by OzellikID.
	/// </summary>
	public class OgretimProgramiIcerikOzellikleriDAL: MaintainableDAL
	{
		#region Constant
		//Table Name
		private const string TABLE_NAME = "KA_OgretimProgramiIcerikOzellikleri";

		#region Stored Procedure Definition
		private const string PROCEDURE_GET = "PRC_KA_OgretimProgramiIcerikOzellikleri_Get";
		private const string PROCEDURE_FIND = "PRC_KA_OgretimProgramiIcerikOzellikleri_Find";
		private const string PROCEDURE_DELETE = "PRC_KA_OgretimProgramiIcerikOzellikleri_Delete";
		private const string PROCEDURE_SAVE = "PRC_KA_OgretimProgramiIcerikOzellikleri_Save";
		#endregion

		#region Column Definition
		public readonly string FIELD_OZELLIKID = "OzellikID";
		public readonly string FIELD_OZELLIKACIKLAMA = "OzellikAciklama";
		public readonly string FIELD_OZELLIKIMAGE = "OzellikImage";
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
			get { return FIELD_OZELLIKID; }
		}

		public override string GetTableName
		{
			get { return TABLE_NAME; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Adds a new row to OgretimProgramiIcerikOzellikleri
		/// </summary>
		/// <param name="parameterArray">hashtable containing the parameter names and values</param>
		/// <param name="transaction">transaction object if called within a transaction, otherwise null</param>
		/// <returns>returns id as string, of the row that is added</returns>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
			// The ID is InputOutput so the procedure can hand back the row's ID, whether it
			// inserted or updated.
			AddParameter(dbCommand, FIELD_OZELLIKID, DbType.Guid, ParameterDirection.InputOutput, FIELD_OZELLIKID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_OZELLIKID].ToString()));
			// Description and image are passed as raw objects without ToString, so a missing key
			// reaches the procedure as a null value instead of throwing here.
			AddInParameter(dbCommand, FIELD_OZELLIKACIKLAMA, DbType.String, parameterArray[FIELD_OZELLIKACIKLAMA]);
			// The image is sent as SqlDbType.Image, which ties this call to the SQL Server
			// provider.
			AddInParameter(dbCommand, FIELD_OZELLIKIMAGE, SqlDbType.Image, parameterArray[FIELD_OZELLIKIMAGE]);
			ExecuteNonQuery(dbCommand, transaction);
			return GetParameterValue(dbCommand, FIELD_OZELLIKID).ToString();
		}

		/// <summary>
		/// Gets row by ozellikID
		/// </summary>
		/// <param name="id">ozellikID</param>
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
