/*
 * Serves lookups for OD_OgrenciPuanSiralari. Each lookup binds a SinavID Guid together with either
 * an OkulID or a SinavOgrenciID Guid, runs one PRC_IZL_ procedure and returns its DataSet. Neither
 * method takes a transaction. The overrides give the base class the table name and
 * FIELD_OGRENCIPUANSIRAID as the ID column.
 */
using System;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;
using BelteRio.SNV.Data;

using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Enumeration;

namespace BelteRio.OD.Data
{
    public class OgrenciPuanSiralariDAL : MaintainableDAL
    {
        #region Declerations

        public readonly string FIELD_OGRENCIPUANSIRAID = "OgrenciPuanSiraID";
        public readonly string FIELD_OGRENCIPUANID = "OgrenciPuanID";
        public readonly string FIELD_PUANSIRALAMATIPID = "PuanSiralamaTipID";
        public readonly string FIELD_SIRA = "Sira";
        public readonly string FIELD_SINAVAGIRENOGRENCISAYISI = "SinavaGirenOgrenciSayisi";
                                                            
        private const string TABLE_NAME = "OD_OgrenciPuanSiralari";

        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_DELETE = "";

        private const string PROCEDURE_OKULSINAV_KATILIMDETAY_FIND = "PRC_IZL_OkulSinav_KatilimDetay_Find";
        private const string PROCEDURE_OGRENCISINAV_KATILIMDETAY_FIND = "PRC_IZL_OgrenciSinav_KatilimDetay_Find";

        /// <summary>
        /// These are private parameter names bound by the two lookup methods below; callers pass
        /// values, never names.
        /// </summary>
        private const string SP_FIELD_OKULID = "OkulID";
        private const string SP_FIELD_SINAVID = "SinavID"; 
        private const string SP_FIELD_SINAVOGRENCIID = "SinavOgrenciID";

        #endregion Declerations

        #region Overriden Methods

        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override string GetDeleteProcedureName
        {
            get { return string.Empty; }
        }

        public override string GetGetProcedureName
        {
            get { return string.Empty; }
        }

        public override string GetIDFieldName
        {
            get { return FIELD_OGRENCIPUANSIRAID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        #endregion Overriden Methods

        public DataSet Izleme_OkulSinav_KatilimDetay_Find(string sinavID, string okulID)
        {
            DbCommand dbCommand;

            // Calls go through inherited members without the base prefix, which is the same as
            // calling them through base here.
            dbCommand = GetStoredProcCommand(PROCEDURE_OKULSINAV_KATILIMDETAY_FIND);
            // Both IDs arrive as strings and pass through GuidIDConverter before being bound as
            // DbType.Guid, so callers supply the text form of each Guid.
            AddInParameter(dbCommand, SP_FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, SP_FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));

            return ExecuteDataSet(dbCommand);
        }

        public DataSet Izleme_OgrenciSinav_KatilimDetay_Find(string sinavID, string sinavOgrenciID)
        {
            DbCommand dbCommand;

            dbCommand = GetStoredProcCommand(PROCEDURE_OGRENCISINAV_KATILIMDETAY_FIND);
            // Same shape as the school lookup, with the SinavOgrenciID Guid in place of the OkulID
            // one.
            AddInParameter(dbCommand, SP_FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, SP_FIELD_SINAVOGRENCIID, DbType.Guid, GuidIDConverter(sinavOgrenciID));

            return ExecuteDataSet(dbCommand);
        }
    }
}
