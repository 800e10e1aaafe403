using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Data;

namespace BelteRio.KA.Data
{
	/// <summary>
	/// Summary description for ModelDetaylariDAL.
	/// </summary>
	public class ModelDetaylariDAL: MaintainableDAL
	{
		#region Constant
		//Table Name
		private const string TABLE_NAME = "KA_ModelDetaylar";
		
		#region Stored Procedure Definition
		/// <summary>
		/// Procedure names use the singular ModelDetay while the table is KA_ModelDetaylar.
		/// </summary>
		private const string PROCEDURE_DELETE = "PRC_KA_ModelDetay_Delete";
		private const string PROCEDURE_FIND = "PRC_KA_ModelDetay_Find";
		private const string PROCEDURE_GET = "PRC_KA_ModelDetay_Get";
		private const string PROCEDURE_SAVE = "PRC_KA_ModelDetay_Save";
		private const string PROCEDURE_SAVE_XML = "PRC_KA_ModelDetay_Save_Xml";
		private const string PROCEDURE_FINDWITHMODELID = "PRC_KA_ModelDetay_FindWithModelID";
		private const string PROCEDURE_FINDBYMODELID = "PRC_KA_ModelDetay_FindByModelID";
		#endregion
		
		#region Column Definition
		public readonly string FIELD_MODELDETAY_ID = "ModelDetayID";
		public readonly string FIELD_MODEL_ID = "ModelID";
		public readonly string FIELD_SIRA = "Sira";
		public readonly string FIELD_DUZEY_ID = "DuzeyID";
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
			// The ID field reported to the base class is ModelID, not ModelDetayID, so base get
			// and delete work by model.
			get{ return FIELD_MODEL_ID; }
		}

		public override string GetTableName
		{
			get{ return TABLE_NAME; }
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// Adds a new row to ModelDetaylar
		/// </summary>
		/// <param name="parameterArray">hashtable containing the parameter names and values</param>
		/// <param name="transaction">transaction object if called within a transaction,otherwise null</param>
		/// <returns>returns id as string, of the row that is added</returns>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			try
			{
				DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
				// ModelID, Sira and DuzeyID are all required; ModelDetayID is never sent and only
				// comes back as output.
				AddInParameter(dbCommand, FIELD_MODEL_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_MODEL_ID].ToString()));
				AddInParameter(dbCommand, FIELD_SIRA , DbType.Int32, Convert.ToInt32(parameterArray[FIELD_SIRA]));
				AddInParameter(dbCommand, FIELD_DUZEY_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_DUZEY_ID].ToString()));
				// Size 16 matches the byte length of a Guid.
				AddOutParameter(dbCommand, FIELD_MODELDETAY_ID, DbType.Guid, 16);
				ExecuteNonQuery(dbCommand,transaction);
				return GetParameterValue(dbCommand, FIELD_MODELDETAY_ID).ToString();
			}
			catch(Exception ex)
			{
				// Rethrowing with throw ex loses the original stack trace.
				throw ex;
			}
		}
		/// <summary>
		/// Saves an xml as dataset
		/// </summary>
		/// <param name="modelID">modelID</param>
		/// <param name="duzeySayisi">duzeySayisi</param>
		/// <param name="xmlDoc">xmlDoc</param>
		/// <returns>ModelID</returns>
		public string Save(string modelID, int duzeySayisi, string xmlDoc)
		{
			try
			{
				DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_XML);
				// ModelID is InputOutput so the procedure can return the model ID it saved the
				// details under.
				AddParameter(dbCommand, FIELD_MODEL_ID, DbType.Guid, ParameterDirection.InputOutput, FIELD_MODEL_ID, DataRowVersion.Default, GuidIDConverter(modelID));
				// The level count is sent as Int16, so values above 32767 cannot be sent.
				AddInParameter(dbCommand, "DuzeySayisi", DbType.Int16, duzeySayisi);
				AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
				// This overload runs with no transaction, unlike the other saves.
				ExecuteNonQuery(dbCommand);
				return GetParameterValue(dbCommand, FIELD_MODEL_ID).ToString();
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Gets all rows 
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet Find()
		{
			DbCommand dbCommand =  GetStoredProcCommand(PROCEDURE_FIND);
			return ExecuteDataSet(dbCommand);
		}

		/// <summary>
		/// Gets all rows by modelID
		/// </summary>
		/// <param name="modelID">modelID</param>
		/// <returns>DataSet</returns>
		public DataSet Find(string modelID)
		{
			DbCommand dbCommand =  GetStoredProcCommand(PROCEDURE_FINDBYMODELID);
			// Filters by model; FindAllModels instead calls a separate procedure with no filter.
			AddInParameter(dbCommand, FIELD_MODEL_ID, DbType.Guid, GuidIDConverter(modelID));
			return ExecuteDataSet(dbCommand);
		}

		/// <summary>
		/// Gets all rows with ModelID
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet FindAllModels()
		{
			DbCommand dbCommand =  GetStoredProcCommand(PROCEDURE_FINDWITHMODELID);
			return ExecuteDataSet(dbCommand);
		}
		#endregion
	}
}
