using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Data;

namespace BelteRio.KA.Data
{
	/// <summary>
	/// Data access for relation content items, which form a tree through ParentIliskiIcerikID and
	/// are ordered by IliskiIcerikSira.
	/// </summary>
	public class OgretimProgramiIliskiIcerikleriDAL: MaintainableDAL
	{
		#region Constant
		//Table Name
		private const string TABLE_NAME = "KA_OgretimProgramiIliskiIcerikleri";

		#region Stored Procedure Definition
		private const string PROCEDURE_GET = "PRC_KA_OgretimProgramiIliskiIcerikleri_Get";
		private const string PROCEDURE_FIND = "PRC_KA_OgretimProgramiIliskiIcerikleri_Find";
		private const string PROCEDURE_DELETE = "PRC_KA_OgretimProgramiIliskiIcerikleri_Delete";
		private const string PROCEDURE_SAVE = "PRC_KA_OgretimProgramiIliskiIcerikleri_Save";
		private const string PROCEDURE_DELETE_XML = "PRC_KA_OgretimProgramiIliskiIcerikleri_Delete_Xml";
		/// <summary>
		/// Deletes the attribute, time and node rows hanging off one content item, apart from the
		/// item itself.
		/// </summary>
		private const string PROCEDURE_DELETE_OZELLIKZAMANDUGUMBYILISKIICERIKID = "PRC_KA_OgretimProgramiIliskiIcerikleri_DeleteOzellikZamanDugumByIliskiIcerikID";
		#endregion

		#region Column Definition
		public readonly string FIELD_ILISKIICERIKID = "IliskiIcerikID";

		public readonly string FIELD_PARENTILISKIICERIKID = "ParentIliskiIcerikID";

		public readonly string FIELD_ILISKIICERIKSIRA = "IliskiIcerikSira";

		public readonly string FIELD_ILISKIICERIK = "IliskiIcerik";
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
			get { return FIELD_ILISKIICERIKID; }
		}

		public override string GetTableName
		{
			get { return TABLE_NAME; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Adds a new row to OgretimProgramiIliskiIcerikleri
		/// </summary>
		/// <param name="parameterArray">hashtable containing the parameter names and values</param>
		/// <param name="transaction">transaction object if called within a transaction, otherwise null</param>
		/// <returns>returns id as string, of the row that is added</returns>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
			// InputOutput ID lets the procedure return the key of the row it wrote.
			AddParameter(dbCommand, FIELD_ILISKIICERIKID, DbType.Guid, ParameterDirection.InputOutput, FIELD_ILISKIICERIKID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_ILISKIICERIKID].ToString()));
			// The parent ID is sent as a string, not a Guid, and without conversion, so a null
			// parent passes through as a null value, which allows root items.
			AddInParameter(dbCommand, FIELD_PARENTILISKIICERIKID, DbType.String, parameterArray[FIELD_PARENTILISKIICERIKID]);
			// Sira is passed as given; the caller must supply something convertible to Int32.
			AddInParameter(dbCommand, FIELD_ILISKIICERIKSIRA, DbType.Int32, parameterArray[FIELD_ILISKIICERIKSIRA]);
			// The content body goes as binary Image data.
			AddInParameter(dbCommand, FIELD_ILISKIICERIK, SqlDbType.Image, parameterArray[FIELD_ILISKIICERIK]);
			ExecuteNonQuery(dbCommand, transaction);
			return GetParameterValue(dbCommand, FIELD_ILISKIICERIKID).ToString();
		}

		/// <summary>
		/// Gets row by ilişkiICerikID
		/// </summary>
		/// <param name="id">ilişkiICerikID</param>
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

		/// <summary>
		/// Deletes rows as xml dataset
		/// </summary>
		/// <param name="xmlDoc">xmlDoc</param>
		public void DeleteXml(string xmlDoc, DbTransaction transaction)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETE_XML);
			// All rows to delete travel in one XML parameter, in the caller's transaction.
			AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
			ExecuteNonQuery(dbCommand, transaction);
		}

		/// <summary>
		/// Deletes ozellik, zaman and dugum items based on iliskiIcerikId
		/// </summary>
		/// <param name="iliskiIcerikId">iliskiIcerikId</param>
		/// <param name="transaction">DbTransaction</param>
		public void DeleteOzellikZamanDugumByIliskiIcerikId(string iliskiIcerikId, DbTransaction transaction)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETE_OZELLIKZAMANDUGUMBYILISKIICERIKID);
			// The ID string is converted to a Guid before the call; this runs in the caller's
			// transaction, so it can pair with other deletes atomically.
			AddInParameter(dbCommand, FIELD_ILISKIICERIKID, DbType.Guid, GuidIDConverter(iliskiIcerikId));
			ExecuteNonQuery(dbCommand, transaction);
		}
		#endregion
	}
}
