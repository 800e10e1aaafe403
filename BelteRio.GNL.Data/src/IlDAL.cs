/*
 * Gives the LookupDAL base what it needs for one lookup list: the find and get procedure names,
 * the cache key "IL", and the IlID and IlAdi column names for value and text. No query runs in
 * this class itself.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BelteRio.GNL.Data
{
	public class IlDAL:LookupDAL
	{
		public readonly string FIELD_IL_ID = "IlID";
		public readonly string FIELD_ILADI = "IlAdi";

		#region "Lookup DAL Members"


		public override string GetFindProcedureName
		{
			get	{ return PROCEDURE_FIND; }
		}

		public override string GetGetProcedureName
		{
			get	{ return PROCEDURE_GET; }
		}
		
		public override string CacheItemKey
		{
			get	{ return "IL"; }
		}


		public override string GetValueFieldName
		{
			get { return FIELD_IL_ID; }
		}

		public override string GetTextFieldName
		{
			get { return FIELD_ILADI; }
		}

		#endregion

		#region "Procedures"

		private const string PROCEDURE_FIND = "PRC_GNL_Il_Find";
		private const string PROCEDURE_GET = "PRC_GNL_Il_Get";

		#endregion
	}
}
