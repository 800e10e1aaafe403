/*
 * Maps keyword records to stored procedures through the MaintainableDAL base. The four overridden
 * properties give the base the delete and get procedure names, the ID column and the table name.
 * Save and the Find and Get methods build their own commands. Each method creates a command for
 * one procedure, adds parameters named after the column constants, then executes it. Save writes
 * on the caller's transaction, while the reads run without one.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BelteRio.SB.Data
{
	/// <summary>
	/// Summary description for AnahtarKelimeDAL.
	/// </summary>
	public class AnahtarKelimeDAL : BelteRio.GNL.Data.MaintainableDAL
	{
		#region CONSTRUCTOR - DESTRUCTOR

		public AnahtarKelimeDAL() : base()
		{
		}

		#endregion //CONSTRUCTOR - DESTRUCTOR

		#region FIELDS

		/// <summary>
		/// Each constant is both the key looked up in Save's dictionary and the stored-procedure
		/// parameter name, so renaming one changes both.
		/// </summary>
		public const string FIELD_ANAHTARKELIME_ID = "AnahtarKelimeID";
		public const string FIELD_ANAHTARKELIME = "AnahtarKelime";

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
			get { return FIELD_ANAHTARKELIME_ID; }
		}
		public override string GetTableName
		{
			get { return TABLE_NAME; }
		}
		/// <summary>
		/// No ID is sent in. The 16-byte GUID output parameter carries back whatever ID the
		/// procedure sets, and it is read only after ExecuteNonQuery, because output values are
		/// filled in once the command has run.
		/// </summary>
		public override string Save (IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_SAVE);

			// The keyword goes in straight from the dictionary, with no conversion or ToString, so
			// a null entry is passed on rather than throwing here.
			AddInParameter(command, FIELD_ANAHTARKELIME , DbType.String, parameterArray[FIELD_ANAHTARKELIME]);
			this.AddOutParameter(command, FIELD_ANAHTARKELIME_ID, DbType.Guid, 16);

			ExecuteNonQuery(command, transaction);

			return GetParameterValue(command, FIELD_ANAHTARKELIME_ID).ToString();
		}

		#endregion //PROPERTIES

		#region METHODS
		
		/// <summary>
		/// PROCEDURE_DELETE reaches the base only through GetDeleteProcedureName, and PROCEDURE_GET
		/// serves both the base and Get. The remaining names are used only by this class's own
		/// methods.
		/// </summary>
		private const string TABLE_NAME = "SB_AnahtarKelimeler";

		private const string PROCEDURE_DELETE = "PRC_SB_AnahtarKelime_Delete";
		private const string PROCEDURE_FIND = "PRC_SB_AnahtarKelime_Find";
		private const string PROCEDURE_GET = "PRC_SB_AnahtarKelime_Get";
		private const string PROCEDURE_SAVE = "PRC_SB_AnahtarKelime_Save";
		private const string PROCEDURE_FINDBYANAHTARKELIME = "PRC_SB_AnahtarKelime_FindByAnahtarKelime";
		private const string PROCEDURE_FINDBYSORUBANKASIID = "PRC_SB_AnahtarKelime_FindBySoruBankasiID";


		public DataSet Find()
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_FIND);

			return ExecuteDataSet(command);
		}

		/// <summary>
		/// ilgili bankadaki(soru bankası id gonderiliyor) tüm anahtar kelimeleri getirir
		/// </summary>
		/// <param name="soruBankasiID">soru bankası id</param>
		public DataSet FindBySoruBankasiID(string soruBankasiID)
		{
			// Lists keywords by question bank ID.
			DbCommand command = GetStoredProcCommand(PROCEDURE_FINDBYSORUBANKASIID);

			// The parameter name is a literal rather than a field constant and has to match the
			// procedure's parameter name. The string ID goes through the base GuidIDConverter
			// before it is sent as a GUID.
			AddInParameter(command, "soruBankasiID", DbType.Guid, GuidIDConverter(soruBankasiID));
 
			return ExecuteDataSet(command);
		}

		/// <summary>
		/// This Find overload filters by keyword text, which is sent unconverted as a string.
		/// </summary>
		public DataSet Find(string anahtarKelime)
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_FINDBYANAHTARKELIME);

			AddInParameter(command, FIELD_ANAHTARKELIME, DbType.String, anahtarKelime);


			return ExecuteDataSet(command);
		}

		public DataSet Get(string anahtarKelimeID)
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_GET);

			// The ID string is converted by GuidIDConverter and sent as a GUID under the same name
			// that GetIDFieldName hands to the base.
			AddInParameter(command, FIELD_ANAHTARKELIME_ID, DbType.Guid, GuidIDConverter(anahtarKelimeID));
 
			return ExecuteDataSet(command);
		}
		#endregion //METHODS
	}
}
