/*
 * Gives read access to per-exam performance and ranking rows. Three query methods each run a
 * stored procedure keyed by a SinavID together with either an OkulID or a SinavOgrenciID, and each
 * returns the resulting DataSet. All three bind their IDs the same way: GuidIDConverter first,
 * then a Guid parameter. The overrides report the table name and SinavID as the key column to
 * MaintainableDAL.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using BelteRio.GNL.Data;

namespace BelteRio.OD.Data
{
    public class SinavPerformansVeSiralariDAL : MaintainableDAL
    {
        private const string TABLE_NAME = "OD_SinavPerformansVeSiralari";          
        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_FIND_BYSINAVIDOKULID = "PRC_OD_SinavPerformansVeSiralari_Find_BySinavIDOkulID";
        private const string PROCEDURE_FIND_BYSINAVIDSINAVOGRENCIID = "PRC_OD_SinavPerformansVeSiralari_Find_BySinavIDSinavOgrenciID";

        private const string PROCEDURE_KISISELSINAVPERFORMANSKARSILASTIRMA = "PRC_OD_SinavPerformansVeSiralari_KisiselPerformansKarsilastirma";

        /// <summary>
        /// Among these public names, only FIELD_SINAVID is bound as a procedure parameter in this
        /// class.
        /// </summary>
        public readonly string FIELD_SINAVID = "SinavID";
        public readonly string FIELD_SINAVDERSSABITID = "SinavDersSabitID";
        public readonly string FIELD_ILID = "IlID";
        public readonly string FIELD_ILCEID = "IlceID";
        public readonly string FIELD_OKULID = "OkulID";
        public readonly string FIELD_DOGRU = "Dogru";
        public readonly string FIELD_YANLIS = "Yanlis";
        public readonly string FIELD_BOS = "Bos";
        public readonly string FIELD_NET = "Net";
        public readonly string FIELD_PUAN = "Puan";
        public readonly string FIELD_GENELSIRA = "GenelSira";
        public readonly string FIELD_ILSIRA = "IlSira";
        public readonly string FIELD_ILCESIRA = "IlceSira";
        public readonly string FIELD_OKULSIRA = "OkulSira";
        public readonly string FIELD_SINIFSIRA = "SinifSira";
        public readonly string FIELD_EGTBOLGESIRA = "EgtBolgeSira";

        /// <summary>
        /// Unlike the public FIELD_ strings, these two are private constants, so no other class can
        /// read them. SP_FIELD_OKULID holds the same text as FIELD_OKULID.
        /// </summary>
        private const string SP_FIELD_OKULID = "OkulID";
        private const string SP_FIELD_SINAVOGRENCIID = "SinavOgrenciID";

        #region Common Methods
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            throw new Exception("The method or operation is not implemented.");
        }        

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

        /// <summary>
        /// The key column reported to the base class is SinavID, not a per-row identifier.
        /// </summary>
        public override string GetIDFieldName 
        {
            get 
            {
                return FIELD_SINAVID;
            }
        }

        public override string GetTableName 
        {
            get 
            {
                return TABLE_NAME;
            }
        }
        #endregion

        #region IDAL Methods
        #region Izleme Methods
        /// <summary>
        /// School-level query: both IDs are converted and bound as the Guid parameters SinavID and
        /// OkulID.
        /// </summary>
        public DataSet Izleme_SinavPerformansVeSiralari_Find(string sinavID, string okulID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYSINAVIDOKULID);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, SP_FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Takes the same two arguments as Izleme_KisiselSinavPerformansKarsilastirma and binds
        /// them identically. Only the procedure that runs differs.
        /// </summary>
        public DataSet Izleme_KisiselSinavPerformansVeSiralari_Find(string sinavID, string sinavOgrenciID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYSINAVIDSINAVOGRENCIID);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, SP_FIELD_SINAVOGRENCIID, DbType.Guid, GuidIDConverter(sinavOgrenciID));
            return ExecuteDataSet(dbCommand);
        }

        public DataSet Izleme_KisiselSinavPerformansKarsilastirma(string sinavID, string sinavOgrenciID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_KISISELSINAVPERFORMANSKARSILASTIRMA);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, SP_FIELD_SINAVOGRENCIID, DbType.Guid, GuidIDConverter(sinavOgrenciID));
            return ExecuteDataSet(dbCommand);
        }
        #endregion
        #endregion


    }
}
