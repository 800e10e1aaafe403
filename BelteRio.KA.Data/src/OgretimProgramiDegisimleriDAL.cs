/*
 * Connects OgretimProgramiDegisimleri records to stored procedures through the MaintainableDAL
 * base. The overrides give the base the delete and get procedure names, the ID column and the
 * table name, and Get hands its work to the base GetByID. Save builds the save command from a
 * dictionary keyed by the public FIELD_ strings and runs it with the caller's transaction. It
 * returns the record ID through an input-output parameter. Find runs the find procedure with no
 * parameters, and FindDegisimZamanlari filters by one program ID.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Data;

namespace BelteRio.KA.Data
{
	public class OgretimProgramiDegisimleriDAL: MaintainableDAL
	{
		#region Constant
		//Table Name
		private const string TABLE_NAME = "KA_OgretimProgramiDegisimleri";
		
		#region Stored Procedure Definition
		private const string PROCEDURE_GET = "PRC_KA_OgretimProgramiDegisimleri_Get";
		private const string PROCEDURE_FIND = "PRC_KA_OgretimProgramiDegisimleri_Find";
		private const string PROCEDURE_DELETE = "PRC_KA_OgretimProgramiDegisimleri_Delete";
		private const string PROCEDURE_SAVE = "PRC_KA_OgretimProgramiDegisimleri_Save";
		private const string PROCEDURE_FINDDEGISIMZAMANLARI = "PRC_KA_OgretimProgramiDegisimleri_FindDegisimZamanlari";
		#endregion
		
		#region Column Definition
		/// <summary>
		/// These public strings are both the dictionary keys Save reads and the procedure parameter
		/// names, so callers must fill parameterArray with exactly these keys.
		/// </summary>
		public readonly string FIELD_OGRETIMPROGRAMIDEGISIMID = "OgretimProgramiDegisimID";
		public readonly string FIELD_OGRETIMPROGRAMIID = "OgretimProgramiID";
		public readonly string FIELD_DUGUMID = "DugumID";
		public readonly string FIELD_DEGISIMTURID = "DegisimTurID";
		public readonly string FIELD_DEGISIMZAMANI = "DegisimZamani";
		public readonly string FIELD_DEGISIMONCESINDEKIACIKLAMA = "DegisimOncesindekiAciklama";
		public readonly string FIELD_DEGISIMONCESIDUGUMSIRA = "DegisimOncesiDugumSira";
		public readonly string FIELD_DEGISIMONCESIDUGUMSURE = "DegisimOncesiDugumSure";
		public readonly string FIELD_DEGISIMONCESIEGITIMBASLANGICTARIHI = "DegisimOncesiEgitimBaslangicTarihi";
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
			get{ return FIELD_OGRETIMPROGRAMIDEGISIMID; }
		}

		public override string GetTableName
		{
			get{ return TABLE_NAME; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Adds a new row to OgretimProgramiDegisimleri
		/// </summary>
		/// <param name="parameterArray">hashtable containing the parameter names and values</param>
		/// <param name="transaction">transaction object if called within a transaction, otherwise null</param>
		/// <returns>returns id as string, of the row that is added</returns>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			try
			{
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
                // The ID is InputOutput, so one parameter carries the caller's ID in and whatever
                // the procedure leaves there back out; the entry must exist, since ToString on a
                // missing value fails before anything runs.
                AddParameter(dbCommand, FIELD_OGRETIMPROGRAMIDEGISIMID, DbType.Guid, ParameterDirection.InputOutput, FIELD_OGRETIMPROGRAMIDEGISIMID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_OGRETIMPROGRAMIDEGISIMID].ToString()));
                AddInParameter(dbCommand, FIELD_OGRETIMPROGRAMIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OGRETIMPROGRAMIID].ToString()));
                AddInParameter(dbCommand, FIELD_DUGUMID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_DUGUMID].ToString()));
				// Each value goes through its string form before conversion, e.g. a stored 3
				// becomes "3" and then Int32 3; a non-numeric string throws FormatException.
				AddInParameter(dbCommand, FIELD_DEGISIMTURID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_DEGISIMTURID].ToString()));
				// Convert.ToDateTime parses the string with the current culture, so a DateTime
				// stored in the dictionary round-trips only if ToString used the same culture.
				AddInParameter(dbCommand, FIELD_DEGISIMZAMANI, DbType.DateTime, Convert.ToDateTime(parameterArray[FIELD_DEGISIMZAMANI].ToString()));
				AddInParameter(dbCommand, FIELD_DEGISIMONCESINDEKIACIKLAMA, DbType.String, parameterArray[FIELD_DEGISIMONCESINDEKIACIKLAMA].ToString());
				AddInParameter(dbCommand, FIELD_DEGISIMONCESIDUGUMSIRA, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_DEGISIMONCESIDUGUMSIRA].ToString()));
				// Sure is sent as Decimal; a value such as "1,5" or "1.5" is read according to the
				// current culture's decimal separator.
				AddInParameter(dbCommand, FIELD_DEGISIMONCESIDUGUMSURE, DbType.Decimal, Convert.ToDecimal(parameterArray[FIELD_DEGISIMONCESIDUGUMSURE].ToString()));
				// The pre-change start date is the only optional value: when its entry is null,
				// the parameter is left off the command, while every other key above must be
				// present.
				if(parameterArray[FIELD_DEGISIMONCESIEGITIMBASLANGICTARIHI] != null)
				{
					AddInParameter(dbCommand, FIELD_DEGISIMONCESIEGITIMBASLANGICTARIHI, DbType.DateTime, Convert.ToDateTime(parameterArray[FIELD_DEGISIMONCESIEGITIMBASLANGICTARIHI].ToString()));
				}
				// The transaction is passed through to the base helper, so this write runs in the
				// caller's unit of work.
				ExecuteNonQuery(dbCommand, transaction);
				// Reads the input-output ID after execution and returns it as a string.
				return GetParameterValue(dbCommand, FIELD_OGRETIMPROGRAMIDEGISIMID).ToString();
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Gets row by ogretimProgramiDegisimID
		/// </summary>
		/// <param name="id">ogretimProgramiDegisimID</param>
		/// <returns>DataRow</returns>
		public DataRow Get(string id)
		{
			return GetByID(id);
		}

		/// <summary>
		/// Gets all items.
		/// </summary>
		/// <returns>DataSet</returns>
		public DataSet Find()
		{
			DbCommand dbCommand =  GetStoredProcCommand(PROCEDURE_FIND);
			return ExecuteDataSet(dbCommand);
		}

		/// <summary>
		/// Gets all changes info on a given ogretimProgramiID
		/// </summary>
		/// <param name="ogretimProgramiID">ogretimProgramiID</param>
		/// <returns>DataSet</returns>
		public DataSet FindDegisimZamanlari(string ogretimProgramiID)
		{
			DbCommand dbCommand =  GetStoredProcCommand(PROCEDURE_FINDDEGISIMZAMANLARI);
			// The program ID string becomes a Guid parameter through GuidIDConverter, the same
			// conversion Save uses for its IDs.
			AddInParameter(dbCommand, FIELD_OGRETIMPROGRAMIID, DbType.Guid, GuidIDConverter(ogretimProgramiID));
			return ExecuteDataSet(dbCommand);
		}
		#endregion
	}
}
