/*
 * Describes the KurumTuru lookup to LookupDAL through its cache key, procedure names, and text and
 * value columns. It adds one extra query, FindByIsOgretimProgramiGir, which calls its own
 * procedure with no parameters and returns the DataSet.
 */
namespace BelteRio.GNL.Data
{
    using System.Data;
    using System.Data.Common;

    public class KurumTurDAL : LookupDAL
    {
        public readonly string FIELD_ISOGRETIMPROGRAMIGIR = "IsOgretimProgramiGir";
        public readonly string FIELD_KURUMGRUP_ID = "KurumGrupID";
        /// <summary>
        /// The text column is KurumTuru, even though the field is named FIELD_KURUMTUR_ACIKLAMA;
        /// GetTextFieldName returns it.
        /// </summary>
        public readonly string FIELD_KURUMTUR_ACIKLAMA = "KurumTuru";
        public readonly string FIELD_KURUMTUR_ID = "KurumTurID";
        private const string PROCEDURE_FIND = "PRC_GNL_KurumTuru_Find";
        private const string PROCEDURE_FINDBYISOGRETIMPROGRAMIGIR = "PRC_GNL_KurumTuru_FindByIsOgretimProgramiGir";
        private const string PROCEDURE_GET = "PRC_GNL_KurumTuru_Get";

        public override string CacheItemKey
        {
            get
            {
                return "KURUMTURU";
            }
        }

        public override string GetFindProcedureName
        {
            get
            {
                return "PRC_GNL_KurumTuru_Find";
            }
        }

        public override string GetGetProcedureName
        {
            get
            {
                return "PRC_GNL_KurumTuru_Get";
            }
        }

        public override string GetTextFieldName
        {
            get
            {
                return this.FIELD_KURUMTUR_ACIKLAMA;
            }
        }

        public override string GetValueFieldName
        {
            get
            {
                return this.FIELD_KURUMTUR_ID;
            }
        }

        /// <summary>
        /// Binds no parameters, so whatever rows the procedure selects do not depend on the caller.
        /// </summary>
        public DataSet FindByIsOgretimProgramiGir()
        {
            DbCommand storedProcCommand = base.GetStoredProcCommand("PRC_GNL_KurumTuru_FindByIsOgretimProgramiGir");
            return base.ExecuteDataSet(storedProcCommand);
        }
    }
}
