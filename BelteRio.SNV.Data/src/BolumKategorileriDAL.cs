/*
 * Runs the section-category stored procedures: three finders and one XML save. Each finder builds
 * a command, adds one typed input parameter and returns the whole result as a DataSet. Exam ids
 * arrive as strings and pass through GuidIDConverter before being sent as Guid parameters, while
 * section and exam-type ids are sent as Int32.
 */
using System;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Data;

namespace BelteRio.SNV.Data
{
    /// <summary>
    /// Reads and saves the section categories (BolumKategorileri) of the exam types. Written from
    /// its callers: the rows carry BolumKategoriID, BolumSabitID, BolumKategoriAdi,
    /// AritmetikOrtalama and StandartSapma.
    /// </summary>
    public class BolumKategorileriDAL : DAL
    {
        #region Procedure Names
        private const string PROCEDURE_FIND_BYBOLUMSABITID = "PRC_SNV_BolumKategorileri_Find_ByBolumSabitID";
        private const string PROCEDURE_FIND_BYSINAVTURID = "PRC_SNV_BolumKategorileri_Find_BySinavTurID";
        private const string PROCEDURE_FIND_FORSINAVBILGISI = "PRC_SNV_BolumKategorileri_Find_ForSinavBilgisi";
        private const string PROCEDURE_SAVE_XML = "PRC_SNV_BolumKategorileri_SaveXML";
        private const string SP_FIELD_SINAVTURID = "SinavTurID";
        private const string SP_FIELD_SINAVID = "SinavID";
        private const string SP_FIELD_XML = "xmlDoc";
        #endregion

        #region Fields
        /// <summary>
        /// Instance fields, so a caller needs a BolumKategorileriDAL object to read them.
        /// FIELD_BOLUMSABITID also serves as a parameter name below.
        /// </summary>
        public readonly string FIELD_BOLUMKATEGORIID = "BolumKategoriID";
        public readonly string FIELD_BOLUMSABITID = "BolumSabitID";
        public readonly string FIELD_BOLUMKATEGORIADI = "BolumKategoriAdi";
        public readonly string FIELD_ARITMETIKORTALAMA = "AritmetikOrtalama";
        public readonly string FIELD_STANDARTSAPMA = "StandartSapma";
        #endregion

        #region Ado Methods
        public DataSet Find_ByBolumSabitID(int bolumSabitID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYBOLUMSABITID);
            // Uses the column-name constant as the parameter name, unlike the other finders, which
            // use the SP_FIELD_ names.
            AddInParameter(dbCommand, FIELD_BOLUMSABITID, DbType.Int32, bolumSabitID);
            return ExecuteDataSet(dbCommand);
        }

        public DataSet Find_BySinavTurID(int sinavTurID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYSINAVTURID);
            AddInParameter(dbCommand, SP_FIELD_SINAVTURID, DbType.Int32, sinavTurID);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// The exam's categories with their weight (Agirlik) for the exam summary.
        /// </summary>
        public DataSet Find_ForSinavBilgisi(string sinavID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_FORSINAVBILGISI);
            // The exam id text is converted for the Guid parameter before the command runs.
            AddInParameter(dbCommand, SP_FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Saves every category row of the document in one call; false when it fails.
        /// </summary>
        public bool saveXML(string bolumKategorileriXML)
        {
            try
            {
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_XML);
                // The document goes in as one Xml-typed parameter, so the procedure receives every
                // row in a single call.
                AddInParameter(dbCommand, SP_FIELD_XML, DbType.Xml, bolumKategorileriXML);
                ExecuteNonQuery(dbCommand);
                return true;
            }
            catch
            {
                // Any exception, whether from building the command or from the procedure, ends
                // here. The caller learns only that the save did not complete, with no message.
                return false;
            }
        }
        #endregion
    }
}
