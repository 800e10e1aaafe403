/*
 * Reads and writes KA_OgretimProgramiIliskiOzellikleri rows, each linking a DersHavuzuID, an
 * IliskiID and an OzellikID, through stored procedures on top of MaintainableDAL. The overridden
 * properties give the base class the table name, the ID column and the get and delete procedure
 * names. Save and the XML Save run inside the caller's transaction. Find and the three
 * DersHavuzuID lookups run without a transaction and return either a DataSet or an open reader.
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
	/// Summary description for OgretimProgramiIliskiOzellikleri
	/// </summary>
	public class OgretimProgramiIliskiOzellikleriDAL: MaintainableDAL
	{
		public OgretimProgramiIliskiOzellikleriDAL() : base() { }
		#region Static Variable

		private const string TABLE_NAME = "KA_OgretimProgramiIliskiOzellikleri";

		#region Stored Procedure Names
		private const string PROCEDURE_GET = "PRC_KA_OgretimProgramiIliskiOzellikleri_Get";
		private const string PROCEDURE_FIND = "PRC_KA_OgretimProgramiIliskiOzellikleri_Find";
		private const string PROCEDURE_FINDBYDERSHAVUZUID = "PRC_KA_OgretimProgramiIliskiOzellikleri_FindByDersHavuzuID";
		private const string PROCEDURE_FINDBYDERSHAVUZUIDILISKIID = "PRC_KA_OgretimProgramiIliskiOzellikleri_FindByDersHavuzuIDIliskiID";
		private const string PROCEDURE_FINDWITHILISKIOZELLIKACIKLAMABYDERSHAVUZUID = "PRC_KA_OgretimProgramiIliskiOzellikleri_FindWithIliskiOzellikAciklamaByDersHavuzuID";
		private const string PROCEDURE_DELETE = "PRC_KA_OgretimProgramiIliskiOzellikleri_Delete";
		private const string PROCEDURE_SAVE = "PRC_KA_OgretimProgramiIliskiOzellikleri_Save";
		private const string PROCEDURE_SAVE_XML = "PRC_KA_OgretimProgramiIliskiOzellikleri_Save_Xml";
		#endregion Stored Procedure Names

		/// <summary>
		/// These names serve as stored procedure parameter names and as the dictionary keys that
		/// Save reads, and the lookups below reuse them for their filter parameters.
		/// </summary>
		public readonly string FIELD_ILISKIOZELLIKID = "IliskiOzellikID";
		public readonly string FIELD_DERSHAVUZUID = "DersHavuzuID";
		public readonly string FIELD_ILISKIID = "IliskiID";
		public readonly string FIELD_OZELLIKID = "OzellikID";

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
			get {return FIELD_ILISKIOZELLIKID;}
		}
		public override string GetTableName
		{
			get {return TABLE_NAME;}
		}

		/// <summary>
		/// All four keys must be present with non-null values, since ToString is called on each one
		/// before GuidIDConverter receives it.
		/// </summary>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

			// InputOutput lets the procedure return the row's ID, which is read back after the
			// call and returned as a string.
			AddParameter(dbCommand, FIELD_ILISKIOZELLIKID, DbType.Guid, ParameterDirection.InputOutput, FIELD_ILISKIOZELLIKID, DataRowVersion.Default,GuidIDConverter(parameterArray[FIELD_ILISKIOZELLIKID].ToString()));
			AddInParameter(dbCommand, FIELD_DERSHAVUZUID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_DERSHAVUZUID].ToString()));
			AddInParameter(dbCommand, FIELD_ILISKIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_ILISKIID].ToString()));
			AddInParameter(dbCommand, FIELD_OZELLIKID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OZELLIKID].ToString()));

			ExecuteNonQuery(dbCommand, transaction);
			return GetParameterValue(dbCommand, FIELD_ILISKIOZELLIKID).ToString() ;
		}
		#endregion

		/// <summary>
		/// Data kayýtlarýný Xml olarak kaydeder.
		/// </summary>
		public void Save(string xmlDoc, DbTransaction transaction)
		{
			DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_XML);
			// The full document is sent as a single XMLData parameter, so the procedure does all
			// per-row work and this overload returns nothing.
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
        /// <summary>
        /// Filters by one DersHavuzuID, converted the same way Save converts it, and returns the
        /// whole result as a DataSet.
        /// </summary>
        public DataSet FindByDersHavuzuId(string dersHavuzuId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYDERSHAVUZUID);

            AddInParameter(dbCommand, FIELD_DERSHAVUZUID, DbType.Guid, GuidIDConverter(dersHavuzuId));

            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Narrows the search to one DersHavuzuID and IliskiID pair, passing both under the same
        /// parameter names Save uses.
        /// </summary>
        public DataSet FindByDersHavuzuIdIliskiId(string dersHavuzuId, string iliskiId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYDERSHAVUZUIDILISKIID);

            AddInParameter(dbCommand, FIELD_DERSHAVUZUID, DbType.Guid, GuidIDConverter(dersHavuzuId));
           
            AddInParameter(dbCommand, FIELD_ILISKIID, DbType.Guid, GuidIDConverter(iliskiId));
            return ExecuteDataSet(dbCommand);
        }
        /// <summary>
        /// Unlike the other finds, this returns a live IDataReader rather than a filled DataSet, so
        /// the caller owns the reader and must close or dispose it when done reading.
        /// </summary>
        public IDataReader FindWithIliskiOzellikAciklamaByDersHavuzuId(string dersHavuzuId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDWITHILISKIOZELLIKACIKLAMABYDERSHAVUZUID);

            AddInParameter(dbCommand, FIELD_DERSHAVUZUID, DbType.Guid, GuidIDConverter(dersHavuzuId));

            return ExecuteReader(dbCommand);
        }	
	}
}
