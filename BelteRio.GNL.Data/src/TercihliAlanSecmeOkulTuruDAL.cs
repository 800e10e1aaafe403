/*
 * Supplies the LookupDAL base with a cache key, the find and get procedure names, the
 * TercihliAlanSecmeOkulTurAdi text column and the TercihliAlanSecmeOkulTurID value column. The
 * column names are public const, so they can be read without an instance.
 */
namespace BelteRio.GNL.Data
{
    public class TercihliAlanSecmeOkulTuruDAL : LookupDAL
    {
        private const string PROCEDURE_FIND = "PRC_GNL_TercihliAlanSecmeOkulTuru_Find";
        private const string PROCEDURE_GET = "PRC_GNL_TercihliAlanSecmeOkulTuru_Get";
		public const string FIELD_TERCIHLIALANSECMEOKULTUR_ID = "TercihliAlanSecmeOkulTurID";
        public const string FIELD_TERCIHLIALANSECMEOKULTURADI = "TercihliAlanSecmeOkulTurAdi";

        #region Abstract Methods
        public override string CacheItemKey { get { return "TERCIHLIALANSECMEOKULTURU"; } }
        public override string GetFindProcedureName { get { return PROCEDURE_FIND; } }
        public override string GetGetProcedureName { get { return PROCEDURE_GET; } }
        public override string GetTextFieldName { get { return FIELD_TERCIHLIALANSECMEOKULTURADI; } }
        public override string GetValueFieldName { get { return FIELD_TERCIHLIALANSECMEOKULTUR_ID; } }

        #endregion
    }
}
