/*
 * Describes a lookup list to the LookupDAL base entirely through overrides. It supplies a cache
 * key, the find and get procedure names, the OkulTelefonTuru column for display text and the
 * OkulTelefonTurID column for the value. It adds no queries of its own, and
 * FIELD_OKULTELEFONTURUACIKLAMA is not passed to the base.
 */
namespace BelteRio.GNL.Data
{
    public class OkulTelefonTuruDAL : LookupDAL 
    {
        #region Fields
        private const string PROCEDURE_FIND = "PRC_GNL_OkulTelefonTurleri_Find";
        private const string PROCEDURE_GET = "PRC_GNL_OkukTelefonTuru_Get";
        public readonly string FIELD_OKULTELEFONTURID = "OkulTelefonTurID";
        public readonly string FIELD_OKULTELEFONTURU = "OkulTelefonTuru";
        public readonly string FIELD_OKULTELEFONTURUACIKLAMA = "OkulTelefonTuruAciklama";

        #endregion
        #region Constructor
        public OkulTelefonTuruDAL ()
	    {}
        #endregion        

        #region Abstract Methods
        public override string CacheItemKey { get { return "OKULTELEFONTURU"; } }
        public override string GetFindProcedureName { get { return PROCEDURE_FIND; } }
        public override string GetGetProcedureName { get { return PROCEDURE_GET; } }
        public override string GetTextFieldName { get { return FIELD_OKULTELEFONTURU; } }
        public override string GetValueFieldName { get { return FIELD_OKULTELEFONTURID; } }

        #endregion             
    }
}
