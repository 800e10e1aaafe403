/*
 * Stores evaluations of questions, each tied to a question, an approval state, a commission member
 * and a date. Save writes one evaluation on the caller's transaction and reads the new ID back
 * from an output parameter. Find lists all evaluations. One Get overload fetches an evaluation by
 * its ID, and the other filters by person and approval state. The overrides give the
 * MaintainableDAL base the table, the ID column, and the delete and get procedure names.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BelteRio.SB.Data
{
	/// <summary>
	/// Summary description for DegerlendirilmisSoruDAL.
	/// </summary>
	public class DegerlendirilmisSoruDAL : BelteRio.GNL.Data.MaintainableDAL
	{
		#region CONSTRUCTOR - DESTRUCTOR

		public DegerlendirilmisSoruDAL() : base()
		{
		}

		#endregion //CONSTRUCTOR - DESTRUCTOR

		#region FIELDS

		/// <summary>
		/// These constants are used both as keys into Save's dictionary and as procedure parameter
		/// names.
		/// </summary>
		public const string FIELD_DEGERLENDIRILME_ID = "DegerlendirilmeID";
		public const string FIELD_SORU_ID = "SoruID";
		public const string FIELD_SORUONAYI_ID = "SoruOnayiID";
		public const string FIELD_KOMISYONUYEKISI_ID = "KomisyonUyeKisiID";
		public const string FIELD_TARIH = "Tarih";
		public const string FIELD_ACIKLAMA = "Aciklama";

		#endregion //FIELDS

		#region PROCEDURES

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
			get { return FIELD_DEGERLENDIRILME_ID; }
		}

		public override string GetTableName
		{
			get { return TABLE_NAME; }
		}

		/// <summary>
		/// Save sends five input values and one GUID output. The returned string is the ID that the
		/// procedure leaves in the output parameter after ExecuteNonQuery.
		/// </summary>
		public override string Save(IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand  command = GetStoredProcCommand(PROCEDURE_SAVE);

			// Calling ToString on the entry means a null SoruID or KomisyonUyeKisiID throws
			// NullReferenceException before any command runs.
			AddInParameter(command, FIELD_SORU_ID , DbType.Guid, base.GuidIDConverter(parameterArray[FIELD_SORU_ID].ToString()));
			// Convert.ToInt32 accepts a boxed enum, an int or a numeric string, and a null entry
			// becomes 0 instead of failing.
			AddInParameter(command, FIELD_SORUONAYI_ID , DbType.Int32, Convert.ToInt32(parameterArray[FIELD_SORUONAYI_ID]));
			AddInParameter(command, FIELD_KOMISYONUYEKISI_ID , DbType.Guid, base.GuidIDConverter(parameterArray[FIELD_KOMISYONUYEKISI_ID].ToString()));
			// Convert.ToDateTime turns a null entry into DateTime.MinValue rather than throwing.
			AddInParameter(command, FIELD_TARIH , DbType.DateTime, Convert.ToDateTime(parameterArray[FIELD_TARIH]));
			// The description is passed through unconverted, so a null entry is sent as it is.
			AddInParameter(command, FIELD_ACIKLAMA , DbType.String, parameterArray[FIELD_ACIKLAMA]);
            // The output value can be read only after the command has executed, which is why
            // GetParameterValue comes after ExecuteNonQuery.
            AddOutParameter(command, FIELD_DEGERLENDIRILME_ID, DbType.Guid, 16);
			
			ExecuteNonQuery(command, transaction);

			return GetParameterValue(command, FIELD_DEGERLENDIRILME_ID).ToString();
		}

		#endregion //PROCEDURES

		#region METHODS
		
		private const string TABLE_NAME = "SB_DegerlendirilmisSorular";

		private const string PROCEDURE_DELETE = "PRC_SB_DegerlendirilmisSoru_Delete";
		private const string PROCEDURE_FIND = "PRC_SB_DegerlendirilmisSoru_Find";
		private const string PROCEDURE_GET = "PRC_SB_DegerlendirilmisSoru_Get";
		private const string PROCEDURE_SAVE = "PRC_SB_DegerlendirilmisSoru_Save";
		private const string PROCEDURE_GETBYKISIID = "PRC_SB_DegerlendirilmisSoru_GetByKisiID";


		public DataSet Find()
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_FIND);

			return ExecuteDataSet(command);
		}
		/// <summary>
		/// Degerlendirilen soruyu degerlendirilme_id gore getirir
		/// </summary>
		public DataSet Get(string degerlendirilmeID)
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_GET);

			AddInParameter(command, FIELD_DEGERLENDIRILME_ID, DbType.Guid, GuidIDConverter(degerlendirilmeID));
 
			return ExecuteDataSet(command);
		}

        /// <summary>
        /// Filters by person and approval state. The enum is sent as its underlying integer, so a
        /// member declared as 2 goes in as 2.
        /// </summary>
        public DataSet Get(string kisiID, BelteRio.SB.Enumeration.SoruOnayi soruOnayi)
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_GETBYKISIID);

            // The person parameter uses the literal name kisiID, which must match the procedure.
            AddInParameter(command, "kisiID", DbType.Guid, GuidIDConverter(kisiID));
            AddInParameter(command, FIELD_SORUONAYI_ID, DbType.Int32, Convert.ToInt32(soruOnayi));

            return ExecuteDataSet(command);
        }
		
		#endregion //METHODS
	}
}
