/*
 * Gives the LookupDAL base a cache key, the find and get procedure names, and the SeviyeAciklama
 * text and SeviyeID value columns for a lookup list. It also adds Find_byOkulID, which runs a
 * separate procedure with a school ID converted by GuidIDConverter and returns that procedure's
 * DataSet.
 */
using System;
using System.Data;
using System.Data.Common;

namespace BelteRio.GNL.Data
{
    public class SeviyeDAL : LookupDAL
    {
        private const string PROCEDURE_FIND = "PRC_GNL_Seviye_Find";
        private const string PROCEDURE_GET = "PRC_GNL_Seviye_Get";
        private const string PROCEDURE_FIND_BYOKULID = "PRC_GNL_Seviye_Find_ByOkulID";

        public readonly string FIELD_SEVIYE_ID = "SeviyeID";
        public readonly string FIELD_SEVIYE_ACIKLAMA = "SeviyeAciklama";
        public readonly string FIELD_SEVIYE_KODU = "SeviyeKodu";
        public readonly string FIELD_OKULID = "OkulID";

        #region Abstract Methods
        public override string CacheItemKey { get { return "SEVIYE"; } }
        public override string GetFindProcedureName { get { return PROCEDURE_FIND; } }
        public override string GetGetProcedureName { get { return PROCEDURE_GET; } }
        public override string GetTextFieldName { get { return FIELD_SEVIYE_ACIKLAMA; } }
        public override string GetValueFieldName { get { return FIELD_SEVIYE_ID; } }

        #endregion
        public DataSet Find_byOkulID(string okulID)
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_FIND_BYOKULID);
            // The OkulID parameter name comes from this class's own FIELD_OKULID, not from another
            // DAL's instance.
            AddInParameter(command, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            return ExecuteDataSet(command);
        }
    }
}
