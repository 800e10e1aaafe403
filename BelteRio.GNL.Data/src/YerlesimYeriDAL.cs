/*
 * Describes the YerlesimYeri lookup to LookupDAL: its find and get procedures, the YerlesimYerID
 * value column, the YerlesimYeri text column and a cache key.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace BelteRio.GNL.Data
{
    public class YerlesimYeriDAL : LookupDAL
    {
        #region Constants
        private const string PROCEDURE_FIND = "PRC_GNL_YerlesimYeri_Find";
        private const string PROCEDURE_GET = "PRC_GNL_YerlesimYeri_Get";

        #endregion
	
        #region Fields

        public readonly String FIELD_YERLESIMYER_ID = "YerlesimYerID";
        public readonly String FIELD_YERLESIMYERI = "YerlesimYeri";

        #endregion

        #region Overridden Properties

        public override string GetFindProcedureName
        {
            get { return PROCEDURE_FIND; }
        }

        /// <summary>
        /// This value field name is the same string as KurumDAL.FIELD_YERLESIMYER_ID, which
        /// KurumDAL.Save sends as Int32.
        /// </summary>
        public override string GetValueFieldName
        {
            get { return FIELD_YERLESIMYER_ID; }
        }

        public override string GetTextFieldName
        {
            get { return FIELD_YERLESIMYERI; }
        }

        /// <summary>
        /// The key is a fixed literal, so every instance reports the same cache item name.
        /// </summary>
        public override string CacheItemKey
        {
            get { return "YERLESIMYERI"; }
        }

        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }

        #endregion
    }
}
