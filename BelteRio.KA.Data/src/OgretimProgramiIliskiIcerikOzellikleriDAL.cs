/*
 * Connects OgretimProgramiIliskiIcerikOzellikleri rows to stored procedures through the
 * MaintainableDAL base, which gets the table name, ID column and get and delete procedure names
 * from the overrides. Rows are written one at a time from a dictionary, with the row ID returned.
 * They can also be written in bulk by passing one XML document to a separate procedure. Both
 * writes run with the transaction the caller passes in.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Data;

namespace BelteRio.KA.Data
{
	public class OgretimProgramiIliskiIcerikOzellikleriDAL: MaintainableDAL
	{
		#region Constant
		//Table Name
		private const string TABLE_NAME = "KA_OgretimProgramiIliskiIcerikOzellikleri";

		#region Stored Procedure Definition
		private const string PROCEDURE_GET = "PRC_KA_OgretimProgramiIliskiIcerikOzellikleri_Get";
		private const string PROCEDURE_FIND = "PRC_KA_OgretimProgramiIliskiIcerikOzellikleri_Find";
		private const string PROCEDURE_DELETE = "PRC_KA_OgretimProgramiIliskiIcerikOzellikleri_Delete";
		private const string PROCEDURE_SAVE = "PRC_KA_OgretimProgramiIliskiIcerikOzellikleri_Save";
		private const string PROCEDURE_SAVE_XML = "PRC_KA_OgretimProgramiIliskiIcerikOzellikleri_Save_Xml";
		#endregion

		#region Column Definition
		/// <summary>
		/// Public so callers can use them as dictionary keys for Save; the same strings name the
		/// stored procedure parameters.
		/// </summary>
		public readonly string FIELD_ILISKIICERIKOZELLIKID = "IliskiIcerikOzellikID";
		public readonly string FIELD_ILISKIOZELLIKID = "IliskiOzellikID";
		public readonly string FIELD_ILISKIICERIKID = "IliskiIcerikID";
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
			get { return FIELD_ILISKIICERIKOZELLIKID; }
		}

		public override string GetTableName
		{
			get { return TABLE_NAME; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Adds a new row to OgretimProgramiIliskiIcerikOzellikleri
		/// </summary>
		/// <param name="parameterArray">hashtable containing the parameter names and values</param>
		/// <param name="transaction">transaction object if called within a transaction, otherwise null</param>
		/// <returns>returns id as string, of the row that is added</returns>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
			// InputOutput ID: the caller's value goes in and the procedure's value is read back
			// once the command has run.
			AddParameter(dbCommand, FIELD_ILISKIICERIKOZELLIKID, DbType.Guid, ParameterDirection.InputOutput, FIELD_ILISKIICERIKOZELLIKID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_ILISKIICERIKOZELLIKID].ToString()));
			// Both link IDs are required; a missing entry fails on ToString before the command
			// executes.
			AddInParameter(dbCommand, FIELD_ILISKIOZELLIKID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_ILISKIOZELLIKID].ToString()));
			AddInParameter(dbCommand, FIELD_ILISKIICERIKID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_ILISKIICERIKID].ToString()));
			ExecuteNonQuery(dbCommand, transaction);
			return GetParameterValue(dbCommand, FIELD_ILISKIICERIKOZELLIKID).ToString();
		}

		/// <summary>
		/// Saves dataset as xml
		/// </summary>
		/// <param name="xmlDoc">xmlDoc</param>
		public void Save(string xmlDoc, DbTransaction transaction)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_XML);
			// The whole XML text goes in one Xml-typed parameter; this method does not check it
			// and returns no ID.
			AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
			ExecuteNonQuery(dbCommand,transaction);
		}

		/// <summary>
		/// Gets row by iliskiIcerikOzellikID
		/// </summary>
		/// <param name="id">iliskiIcerikOzellikID</param>
		/// <returns>DataRow</returns>
		public DataRow Get(string id)
		{
			// The base GetByID does the lookup, using what the overrides above supply.
			return GetByID(id);
		}

		/// <summary>
		/// Gets all rows
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet Find()
		{
			// Runs the find procedure with no parameters and returns its result set unchanged.
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
			return ExecuteDataSet(dbCommand);
		}
		#endregion
	}
}
