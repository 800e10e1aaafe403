/*
 * Describes the status lookup to the LookupDAL base and has no methods of its own. The overridden
 * properties supply a key, the find and get procedure names, and which column holds the display
 * text and which holds the value.
 */
using BelteRio.GNL.Data; 


namespace BelteRio.SB.Data
{
	/// <summary>
	/// Summary description for DurumDAL.
	/// </summary>
	public class DurumDAL : LookupDAL
	{
		#region CONSTRUCTOR - DESTRUCTOR

		public DurumDAL() : base()
		{
		}

		#endregion //CONSTRUCTOR - DESTRUCTOR

		#region FIELDS

		const string PROCEDURE_FIND = "PRC_SB_Durum_Find";
		const string PROCEDURE_GET = "PRC_SB_Durum_Get";

		/// <summary>
		/// These constants are private, unlike the column names in the other DAL classes here, so
		/// callers reach them only through GetTextFieldName and GetValueFieldName.
		/// </summary>
		const string FIELD_DURUM_ID = "DurumID";
		const string FIELD_DURUMACIKLAMA = "DurumAciklama";


		#endregion //FIELDS
 
		#region PROPERTIES

		/// <summary>
		/// Returns a fixed key string on every call.
		/// </summary>
		public override string CacheItemKey
		{
			get { return "DURUM"; }
		}

		public override string GetFindProcedureName
		{
			get { return PROCEDURE_FIND; }
		}
		public override string GetGetProcedureName
		{
			get { return PROCEDURE_GET; }
		}
		public override string GetTextFieldName
		{
			get { return FIELD_DURUMACIKLAMA; }
		}
		public override string GetValueFieldName
		{
			get { return FIELD_DURUM_ID; }
		}

		#endregion //PROPERTIES
	}
}
