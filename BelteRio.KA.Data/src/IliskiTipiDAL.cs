/*
 * Supplies the LookupDAL base with the find and get procedure names, a cache key, and the value
 * and text column names for IliskiTipi rows; the class runs no queries itself.
 */
using System.Data.Common;
using BelteRio.GNL.Data;

namespace BelteRio.KA.Data
{
	/// <summary>
	/// Tables Description	: IliskiTipi
	/// Summary description	: Interacts with IliskiTipi tables.
	/// </summary>
	public class IliskiTipiDAL: LookupDAL
	{
		#region Constant
		#region StoredProcedure Definition
		private const string PROCEDURE_FIND = "PRC_KA_IliskiTipi_Find";
		private const string PROCEDURE_GET = "PRC_KA_IliskiTipi_Get";
		#endregion

		#region Column Definition
		private const string FIELD_ILISKITIPI_ID = "IliskiTipiID";
		private const string FIELD_ILISKITIPIACIKLAMA_ID = "IliskiTipiAciklama";
		#endregion
		#endregion

		#region Abstract Methods Implementations
		public override string CacheItemKey
		{
			get
			{
				// A fixed key string, returned unchanged on every read; how it is used is up to
				// the base class.
				return "ILISKITIPI";
			}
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
			get { return FIELD_ILISKITIPIACIKLAMA_ID; }
		}

		public override string GetValueFieldName
		{
			get { return FIELD_ILISKITIPI_ID; }
		}
		#endregion
	}
}
