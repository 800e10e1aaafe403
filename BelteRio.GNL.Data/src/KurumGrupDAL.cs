/*
 * Defines the KurumGrup lookup. It derives from LookupDAL and only supplies strings the base class
 * reads: a fixed cache key, the find and get procedure names, and which columns act as text and
 * value.
 */
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BelteRio.GNL.Data
{
	public class KurumGrupDAL : LookupDAL 
	{
		#region Constants		

		public const string FIELD_KURUMGRUP_ID = "KurumGrupID";
		public const string FIELD_KURUMGRUPADI = "KurumGrupAdi";
		#endregion

		#region Stored Procedure Constants and Methods

		private const string PROCEDURE_FIND	= "PRC_GNL_KurumGrup_Find";
        private const string PROCEDURE_GET = "PRC_GNL_KurumGrup_Get";
        #endregion

        #region Abstract Method Implementations

        public override string CacheItemKey
        {
            get { return "KURUMGRUP"; }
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
            get { return FIELD_KURUMGRUPADI; }
        }

        /// <summary>
        /// KurumGrupID is the value side and KurumGrupAdi the text side of each lookup item.
        /// </summary>
        public override string GetValueFieldName
        {
            get { return FIELD_KURUMGRUP_ID; }
        }
        #endregion
    }
}
