/*
 * Wraps the stored procedures behind the OD_BolumKategoriCarpimKatsayilari table on a
 * MaintainableDAL base. Save writes one row from a dictionary of string-convertible values. The
 * two Find methods return DataSets filtered by Int32 SinavTurID and PuanTipID values. saveXML
 * hands a whole XML batch to one procedure. The overridden properties expose the table name, the
 * Int32 ID column and the get/delete procedure names. Each public FIELD_ string is both the key
 * Save reads from parameterArray and the stored procedure parameter name, so callers should index
 * the dictionary with these fields.
 */
using System;
using System.Collections.Generic;

using BelteRio.GNL.Data;
using BelteRio.SNV.Data;

using System.Data;
using System.Data.Common;



namespace BelteRio.OD.Data
{
    public class BolumKategoriCarpimKatsayilariDAL:MaintainableDAL
    {
        private const string TABLE_NAME = "OD_BolumKategoriCarpimKatsayilari";

        private const string PROCEDURE_GET = "PRC_OD_BolumKategoriCarpimKatsayilari_Get";
        private const string PROCEDURE_SAVE = "PRC_OD_BolumKategoriCarpimKatsayilari_Save";

        private const string PROCEDURE_FIND_BYSINAVTURID = "PRC_OD_BolumKategoriCarpimKatsayilari_FindBySinavTurID";

        private const string PROCEDURE_DELETE = "PRC_OD_BolumKategoriCarpimKatsayilari_Delete";

        private const string PROCEDURE_FIND_BYSINAVTURIDPUANTIPID = "PRC_OD_BolumKategoriCarpimKatsayilari_FindBySinavTurIDPuanTipID";

        private const string PROCEDURE_SAVE_XML = "PRC_OD_BolumKategoriCarpimKatsayilari_SaveXML";

        /// <summary>
        /// These are instance fields, not const, so reading one needs an object, as with new
        /// SinavTurleriDAL() below. In Save each string is the dictionary key and the parameter
        /// name at once.
        /// </summary>
        public readonly string FIELD_BOLUMKATEGORICARPIMKATSAYIID = "BolumKategoriCarpimKatsayiID";
        public readonly string FIELD_BOLUMKATEGORIID = "BolumKategoriID";
        public readonly string FIELD_PUANTIPID = "PuanTipID";
        public readonly string FIELD_KATSAYI = "Katsayi";
        
        /// <summary>
        /// These parameter names are bound only by the two-key find and the XML save.
        /// SP_FIELD_PUANTIPID holds the same text as FIELD_PUANTIPID.
        /// </summary>
        private const string SP_FIELD_PUANTIPID = "PuanTipID";
        private const string SP_FIELD_BOLUMKATEGORICARPIMKATSAYILARIXML = "BolumKategoriCarpimKatsayilariXML";
        

        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand;

            dbCommand = base.GetStoredProcCommand(PROCEDURE_SAVE);

            // An empty ID string sends DBNull in the InputOutput parameter. Any other text must
            // parse as Int32, for example "15" binds 15 while "abc" throws FormatException. A
            // dictionary value of null throws at ToString before the command runs.
            if (parameterArray[FIELD_BOLUMKATEGORICARPIMKATSAYIID].ToString() != String.Empty)
                base.AddParameter(dbCommand, FIELD_BOLUMKATEGORICARPIMKATSAYIID, DbType.Int32, ParameterDirection.InputOutput, FIELD_BOLUMKATEGORICARPIMKATSAYIID, DataRowVersion.Default, Convert.ToInt32(parameterArray[FIELD_BOLUMKATEGORICARPIMKATSAYIID].ToString()));
            else base.AddParameter(dbCommand, FIELD_BOLUMKATEGORICARPIMKATSAYIID, DbType.Int32, ParameterDirection.InputOutput, FIELD_BOLUMKATEGORICARPIMKATSAYIID, DataRowVersion.Default, DBNull.Value);

            base.AddInParameter(dbCommand, FIELD_BOLUMKATEGORIID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_BOLUMKATEGORIID].ToString()));
            base.AddInParameter(dbCommand, FIELD_PUANTIPID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_PUANTIPID].ToString()));
            // Convert.ToDecimal parses with the current culture, so the decimal separator in the
            // text must match that culture. The two values above must parse as Int32 or the call
            // throws before executing.
            base.AddInParameter(dbCommand, FIELD_KATSAYI, DbType.Decimal, Convert.ToDecimal(parameterArray[FIELD_KATSAYI].ToString()));
 
            // Runs on the caller's transaction, so committing or rolling back is left to the
            // caller.
            base.ExecuteNonQuery(dbCommand, transaction);

            // Returns as text whatever the procedure leaves in the InputOutput ID parameter. If
            // DBNull is left there, DBNull.Value.ToString() gives an empty string.
            return base.GetParameterValue(dbCommand, FIELD_BOLUMKATEGORICARPIMKATSAYIID).ToString();
        }

        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }

        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }

        public override string GetIDFieldName
        {
            get { return FIELD_BOLUMKATEGORICARPIMKATSAYIID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        public DataSet Find_BySinavTurID(int sinavTurID)
        {
            DbCommand dbCommand;

            dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_BYSINAVTURID);
            // A SinavTurleriDAL is created only to read its FIELD_SINAVTURID name for this
            // parameter.
            base.AddInParameter(dbCommand, new SinavTurleriDAL().FIELD_SINAVTURID, DbType.Int32, sinavTurID);

            return base.ExecuteDataSet(dbCommand);
        }

        public DataSet Find_BySinavTurIDPuanTipID(int sinavTurID, int puanTipID)
        {
            DbCommand dbCommand;

            dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_BYSINAVTURIDPUANTIPID);
            base.AddInParameter(dbCommand, new SinavTurleriDAL().FIELD_SINAVTURID, DbType.Int32, sinavTurID);
            // The PuanTipID name comes from the private SP_ constant, while SinavTurID's name
            // comes from SinavTurleriDAL.
            base.AddInParameter(dbCommand, SP_FIELD_PUANTIPID , DbType.Int32, puanTipID);

            return base.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Sends the whole XML text as one DbType.Xml parameter and executes without a transaction
        /// argument. Any exception is caught and turned into false, so callers must test the result
        /// because the exception itself is discarded.
        /// </summary>
        public bool saveXML(string bolumKategoricarpimKatsayilariXML)
        {
            bool result;
            try
            {
                DbCommand dbCommand;

                dbCommand = base.GetStoredProcCommand(PROCEDURE_SAVE_XML);
                base.AddInParameter(dbCommand, SP_FIELD_BOLUMKATEGORICARPIMKATSAYILARIXML, DbType.Xml , bolumKategoricarpimKatsayilariXML );

                base.ExecuteNonQuery(dbCommand);

                result = true;

            }
            catch
            {
                result = false;
            }
            return result;
        }

    }
}
