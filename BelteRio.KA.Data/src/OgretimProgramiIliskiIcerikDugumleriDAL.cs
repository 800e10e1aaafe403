/*
 * Reads and writes KA_OgretimProgramiIliskiIcerikDugumleri rows through stored procedures on top
 * of MaintainableDAL. The overridden properties give the base class the table name, the ID column
 * and the get and delete procedure names. Save, the XML Save and Find each build a stored
 * procedure command and run it. The two writes run inside the caller's DbTransaction, while Find
 * runs without one.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.KA.Data
{
	/// <summary>
	/// Summary description for OgretimProgramiIliskiIcerikDugumleri
	/// </summary>
	public class OgretimProgramiIliskiIcerikDugumleriDAL: MaintainableDAL
	{
		public OgretimProgramiIliskiIcerikDugumleriDAL() : base() { }
		#region Static Variable

		private const string TABLE_NAME = "KA_OgretimProgramiIliskiIcerikDugumleri";

		#region Stored Procedure Names
		private const string PROCEDURE_GET = "PRC_KA_OgretimProgramiIliskiIcerikDugumleri_Get";
		private const string PROCEDURE_FIND = "PRC_KA_OgretimProgramiIliskiIcerikDugumleri_Find";
		private const string PROCEDURE_DELETE = "PRC_KA_OgretimProgramiIliskiIcerikDugumleri_Delete";
		private const string PROCEDURE_SAVE = "PRC_KA_OgretimProgramiIliskiIcerikDugumleri_Save";
		private const string PROCEDURE_SAVE_XML = "PRC_KA_OgretimProgramiIliskiIcerikDugumleri_Save_Xml";
		#endregion Stored Procedure Names

		/// <summary>
		/// Each string is both a stored procedure parameter name and the key that Save reads from
		/// its dictionary, so a caller must fill the dictionary under these exact names.
		/// </summary>
		public readonly string FIELD_ILISKIICERIKDUGUMID = "IliskiIcerikDugumID";
		public readonly string FIELD_DUGUMID = "DugumID";
		public readonly string FIELD_ILISKIICERIKID = "IliskiIcerikID";

		#endregion

		#region IDAOFunctions Members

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
			get {return FIELD_ILISKIICERIKDUGUMID;}
		}
		public override string GetTableName
		{
			get {return TABLE_NAME;}
		}

		/// <summary>
		/// Each key read here must be present with a non-null value, because ToString is called on
		/// the value before it is passed on.
		/// </summary>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

			// The ID is an InputOutput parameter so the procedure can write back the row's ID,
			// which is read after execution and returned as a string.
			AddParameter(dbCommand, FIELD_ILISKIICERIKDUGUMID, DbType.Guid, ParameterDirection.InputOutput, FIELD_ILISKIICERIKDUGUMID, DataRowVersion.Default,GuidIDConverter(parameterArray[FIELD_ILISKIICERIKDUGUMID].ToString()));
			AddInParameter(dbCommand, FIELD_DUGUMID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_DUGUMID].ToString()));
			AddInParameter(dbCommand, FIELD_ILISKIICERIKID, DbType.Guid, parameterArray[FIELD_ILISKIICERIKID]);

			ExecuteNonQuery(dbCommand, transaction);
			return GetParameterValue(dbCommand, FIELD_ILISKIICERIKDUGUMID).ToString() ;
		}
		#endregion

		/// <summary>
		/// Data kayýtlarýný Xml olarak kaydeder.
		/// </summary>
		public void Save(string xmlDoc, DbTransaction transaction)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_XML);
			// The whole document goes in as one XMLData parameter, so all row handling happens
			// inside the procedure and no ID comes back to the caller.
			AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);

			ExecuteNonQuery(dbCommand, transaction);
		}

		public DataRow Get(string id)
		{
			return GetByID(id);
		}

		public DataSet Find()
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);

			return ExecuteDataSet(dbCommand);
		}
	
	}
}
