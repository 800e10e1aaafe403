using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Data;

namespace BelteRio.KA.Data
{
	/// <summary>
	/// Summary description for ModelDuzeyDAL.
	/// </summary>
	public class ModelDuzeyDAL: MaintainableDAL
	{
		#region Constant
		//Table Name
		private const string TABLE_NAME = "KA_ModelDuzeyler";
		
		#region Stored Procedure Definition
		private const string PROCEDURE_DELETE = "PRC_KA_ModelDuzey_Delete";
		private const string PROCEDURE_FIND = "PRC_KA_ModelDuzey_Find";
		private const string PROCEDURE_GET = "PRC_KA_ModelDuzey_Get";
		private const string PROCEDURE_SAVE = "PRC_KA_ModelDuzey_Save";
		private const string PROCEDURE_FIND_BYMODELID = "PRC_KA_ModelDuzey_FindByModelID";
		#endregion
		
		#region Column Definition
		public readonly string FIELD_DUZEY_ID = "DuzeyID";
		public readonly string FIELD_DUZEYACIKLAMA = "DuzeyAciklama";
		public readonly string FIELD_ISKAZANIM = "IsKazanim";
		/// <summary>
		/// Private and const, unlike the other fields, because it is only used as the filter
		/// parameter in Find_ByModelID.
		/// </summary>
		private const string FIELD_MODELID = "ModelID";
		#endregion
		#endregion
		
		#region Abstract Methods Implementations
		public override string GetDeleteProcedureName
		{
			get{ return PROCEDURE_DELETE; }
		}

		public override string GetGetProcedureName
		{
			get{ return PROCEDURE_GET; }
		}

		public override string GetIDFieldName
		{
			get{ return FIELD_DUZEY_ID; }
		}
		public override string GetTableName
		{
			get{ return TABLE_NAME; }
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// Adds a new row to ModelDuzeyler 
		/// </summary>
		/// <param name="parameterArray">parameterArray containing the values of parameters</param>
		/// <param name="transaction">transaction object if called within a transaction,otherwise null</param>
		/// <returns>returns id as string, of the row that is added</returns>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			try
			{
				DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
				// Only the description is saved; IsKazanim and ModelID are not written here, and
				// the DuzeyID key is never sent in.
				AddInParameter(dbCommand, FIELD_DUZEYACIKLAMA , DbType.String, parameterArray[FIELD_DUZEYACIKLAMA].ToString());
				// The ID is output only, so each call creates a new level and cannot update one.
				AddOutParameter(dbCommand, FIELD_DUZEY_ID, DbType.Guid, 16);
				ExecuteNonQuery(dbCommand, transaction);
				return GetParameterValue(dbCommand, FIELD_DUZEY_ID).ToString();
			}
			catch(Exception ex)
			{
				// Rethrowing with throw ex discards the original stack trace.
				throw ex;
			}
		}
		/// <summary>
		/// Gets all rows in ModelDuzeyler
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet Find()
		{
			DbCommand dbCommand =  GetStoredProcCommand(PROCEDURE_FIND);
			return ExecuteDataSet(dbCommand);
		}

		/// <summary>
		/// Gets all rows in ModelDuzeyler by modelID
		/// </summary>
		/// <param name="modelID">modelID</param>
		/// <returns>DataSet</returns>
		public DataSet Find_ByModelID(string modelID)
		{
			DbCommand dbCommand =  GetStoredProcCommand(PROCEDURE_FIND_BYMODELID);
			AddInParameter(dbCommand, FIELD_MODELID, DbType.Guid, GuidIDConverter(modelID));
			return ExecuteDataSet(dbCommand);
		}
		#endregion
	}
}
