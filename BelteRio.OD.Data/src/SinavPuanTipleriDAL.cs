/*
 * Stores and lists per-exam score-type rows, each tying a SinavID to an integer PuanTipID with
 * TabanPuan, EnKucukPuan, EnBuyukPuan, ToplamSabiti and CarpimSabiti values. Save binds these
 * through a stored procedure and returns the key the procedure hands back. Find lists the rows of
 * one exam, and Get uses the inherited GetByID. The overrides supply MaintainableDAL with the
 * table name, key column and get/delete procedure names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Globalization;
using BelteRio.GNL.Data;

namespace BelteRio.OD.Data
{
    public class SinavPuanTipleriDAL : MaintainableDAL
    {
        private const string TABLE_NAME = "OD_SinavPuanTipleri";        
        private const string PROCEDURE_GET = "PRC_OD_SinavPuanTipleri_Get";
        private const string PROCEDURE_FIND = "PRC_OD_SinavPuanTipleri_Find";
        private const string PROCEDURE_DELETE = "PRC_OD_SinavPuanTipleri_Delete";
        private const string PROCEDURE_SAVE = "PRC_OD_SinavPuanTipleri_Save";       

        /// <summary>
        /// These are public readonly instance fields, and the FIELD_ values double as the parameter
        /// names bound in Save and Find.
        /// </summary>
        public readonly string FIELD_SINAVPUANTIPID = "SinavPuanTipID";
        public readonly string FIELD_SINAVID = "SinavID";
        public readonly string FIELD_PUANTIPID = "PuanTipID";
        public readonly string FIELD_TABANPUAN = "TabanPuan";
        public readonly string FIELD_ENKUCUKPUAN = "EnKucukPuan";
        public readonly string FIELD_ENBUYUKPUAN = "EnBuyukPuan";
        public readonly string FIELD_TOPLAMSABITI = "ToplamSabiti";
        public readonly string FIELD_CARPIMSABITI = "CarpimSabiti";

        public readonly string SP_FIELD_PUANTIPKODU = "PuanTipKodu";
        public readonly string SP_FIELD_PUANTIPADI = "PuanTipAdi";

        #region Common Methods
        public override string GetDeleteProcedureName 
        {
            get 
            {
                return PROCEDURE_DELETE;
            }
        }

        public override string GetGetProcedureName 
        {
            get 
            {
                return PROCEDURE_GET;
            }
        }

        public override string GetIDFieldName 
        {
            get 
            {
                return FIELD_SINAVPUANTIPID;
            }
        }

        public override string GetTableName 
        {
            get 
            {
                return TABLE_NAME;
            }
        }

        /// <summary>
        /// Inserts or updates one row. The key is passed InputOutput and read back after
        /// ExecuteNonQuery, so the returned string is whatever the procedure leaves there.
        /// SinavPuanTipID, SinavID and PuanTipID must be present and non-null, because ToString is
        /// called on them.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            AddParameter(dbCommand, FIELD_SINAVPUANTIPID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVPUANTIPID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SINAVPUANTIPID].ToString()));
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVID].ToString()));
            // PuanTipID round-trips through text: 4 becomes "4" and then 4, while any fractional
            // value throws a FormatException.
            AddInParameter(dbCommand, FIELD_PUANTIPID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_PUANTIPID].ToString()));
            // The score limits and constants are sent as invariant-culture text, so a value like 0.5
            // reaches the procedure as "0.5" whatever the thread culture.
            AddInParameter(dbCommand, FIELD_TABANPUAN, DbType.String, Convert.ToString(parameterArray[FIELD_TABANPUAN], CultureInfo.InvariantCulture));
            // Convert.ToString turns a null entry into an empty string, so these five fields do
            // not throw on null, unlike the three ID fields above.
            AddInParameter(dbCommand, FIELD_ENKUCUKPUAN, DbType.String, Convert.ToString(parameterArray[FIELD_ENKUCUKPUAN], CultureInfo.InvariantCulture));
            AddInParameter(dbCommand, FIELD_ENBUYUKPUAN, DbType.String, Convert.ToString(parameterArray[FIELD_ENBUYUKPUAN], CultureInfo.InvariantCulture));
            AddInParameter(dbCommand, FIELD_TOPLAMSABITI, DbType.String, Convert.ToString(parameterArray[FIELD_TOPLAMSABITI], CultureInfo.InvariantCulture));
            AddInParameter(dbCommand, FIELD_CARPIMSABITI, DbType.String, Convert.ToString(parameterArray[FIELD_CARPIMSABITI], CultureInfo.InvariantCulture));
            ExecuteNonQuery(dbCommand, transaction);
            return GetParameterValue(dbCommand, FIELD_SINAVPUANTIPID).ToString();
        }

        /// <summary>
        /// Delegates to the inherited GetByID with the id string unchanged.
        /// </summary>
        public DataRow Get(string id)
        {
            return GetByID(id);
        }

        /// <summary>
        /// Lists the rows of one exam. sinavID passes through GuidIDConverter and is bound as the
        /// SinavID Guid.
        /// </summary>
        public DataSet Find(string sinavID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            return ExecuteDataSet(dbCommand);
        }
        #endregion
    }
}
