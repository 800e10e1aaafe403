using System;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Data;

namespace BelteRio.SNV.Data
{
    /// <summary>
    /// Reads the sections (BolumSabitleri) of the exam types. Written from its callers: the rows
    /// carry BolumSabitID, BolumKodu, BolumAdi and the exam type's SinavTurAdi.
    /// </summary>
    public class BolumSabitleriDAL : DAL
    {
        #region Procedure Names
        private const string PROCEDURE_FIND_BYSINAVTURID = "PRC_SNV_BolumSabitleri_Find_BySinavTurID";
        private const string PROCEDURE_FIND_BYSINAVOPTIKFORMID = "PRC_SNV_BolumSabitleri_Find_BySinavOptikFormID";
        private const string SP_FIELD_SINAVTURID = "SinavTurID";
        private const string SP_FIELD_SINAVOPTIKFORMID = "SinavOptikFormID";
        #endregion

        #region Fields
        public readonly string FIELD_BOLUMSABITID = "BolumSabitID";
        public readonly string FIELD_BOLUMKODU = "BolumKodu";
        public readonly string FIELD_BOLUMADI = "BolumAdi";
        #endregion

        #region Ado Methods
        public DataSet Find_BySinavTurID(int sinavTurID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYSINAVTURID);
            AddInParameter(dbCommand, SP_FIELD_SINAVTURID, DbType.Int32, sinavTurID);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// The sections that the exam's optical form holds.
        /// </summary>
        public DataSet Find_BySinavOptikFormID(string sinavOptikFormID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYSINAVOPTIKFORMID);
            AddInParameter(dbCommand, SP_FIELD_SINAVOPTIKFORMID, DbType.Guid, GuidIDConverter(sinavOptikFormID));
            return ExecuteDataSet(dbCommand);
        }
        #endregion
    }
}
