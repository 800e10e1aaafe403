/*
 * Persists the details of short and long answer questions through the MaintainableDAL base
 * overrides plus its own Save, Find and Get. The rows are keyed by the question ID rather than by
 * an ID of their own. Save writes within the caller's transaction, while Find and Get read without
 * one.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BelteRio.SB.Data
{
	/// <summary>
	/// Summary description for KisaUzunCevapliSoruDAL.
	/// </summary>
	public class KisaUzunCevapliSoruDAL : BelteRio.GNL.Data.MaintainableDAL
	{
		#region CONSTRUCTOR - DESTRUCTOR

		public KisaUzunCevapliSoruDAL() : base()
		{
		}

		#endregion //CONSTRUCTOR - DESTRUCTOR

		#region FIELDS

		public const string FIELD_SORU_ID = "SoruID";
		public const string FIELD_MAXKARAKTERSAYISI = "MaxKarakterSayisi";
		public const string FIELD_DOGRUCEVAP = "DogruCevap";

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
		/// <summary>
		/// The ID column is SoruID, the same column that ties a row to its question.
		/// </summary>
		public override string GetIDFieldName
		{
			get { return FIELD_SORU_ID; }
		}
		public override string GetTableName
		{
			get { return TABLE_NAME; }
		}
		public override string Save (IDictionary parameterArray, DbTransaction transaction)
		{
			DbCommand  command = GetStoredProcCommand(PROCEDURE_SAVE);

			// SoruID goes in unconverted as DbType.String, whereas Get sends the same column as a
			// GUID. There is no output parameter, so the value Save returns is this input SoruID
			// read back.
			AddInParameter(command, FIELD_SORU_ID , DbType.String, parameterArray[FIELD_SORU_ID]);
			// The direct (int) cast unboxes the entry, so it must be a boxed int. A long or a
			// string throws InvalidCastException, and a null entry throws NullReferenceException.
			AddInParameter(command, FIELD_MAXKARAKTERSAYISI , DbType.Int32, (int)(parameterArray[FIELD_MAXKARAKTERSAYISI]));
			// ToString makes a null correct-answer entry throw NullReferenceException.
			AddInParameter (command , FIELD_DOGRUCEVAP ,DbType.String , parameterArray[FIELD_DOGRUCEVAP].ToString());

			ExecuteNonQuery(command, transaction);

			return GetParameterValue(command, FIELD_SORU_ID).ToString();
		}

		#endregion //PROPERTIES

		#region METHODS		
		
		private const string TABLE_NAME = "SB_KisaUzunCevapliSorular";

		private const string PROCEDURE_DELETE = "PRC_SB_KisaUzunCevapliSoru_Delete";
		private const string PROCEDURE_FIND = "PRC_SB_KisaUzunCevapliSoru_Find";
		private const string PROCEDURE_GET = "PRC_SB_KisaUzunCevapliSoru_Get";
		private const string PROCEDURE_SAVE = "PRC_SB_KisaUzunCevapliSoru_Save";



		public DataSet Find()
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_FIND);

			return ExecuteDataSet(command);
		}

		public DataSet Get(string soruID)
		{
			DbCommand command = GetStoredProcCommand(PROCEDURE_GET);

			// The string ID passes through GuidIDConverter and is sent as a GUID.
			AddInParameter(command, FIELD_SORU_ID, DbType.Guid, GuidIDConverter(soruID));
 
			return ExecuteDataSet(command);
		}
		#endregion //METHODS
	}
}
