/*
 * Reads and writes rows of OD_OgrenciKategoriSonuclari through stored procedures on a
 * MaintainableDAL base. Keys are Guids passed as strings and run through GuidIDConverter before
 * binding. Save sends the ID as InputOutput and returns the value left in it. Get hands the string
 * ID to the base GetByID, and Find returns the find procedure's DataSet with no filter parameters.
 * The XML lookup returns an open IDataReader. The public FIELD_ strings serve both as Save's
 * dictionary keys and as parameter names.
 */
using System;
using System.Data;
using System.Data.Common;

using BelteRio.GNL.Data;
using BelteRio.SNV.Data;

using BelteRio.SNV.Enumeration;


namespace BelteRio.OD.Data
{
    public class OgrenciKategoriSonuclariDAL : MaintainableDAL
    {
        #region Declerations

        public readonly string FIELD_OGRENCIKATEGORISONUCID = "OgrenciKategoriSonucID";
        public readonly string FIELD_SINAVOGRENCIID  = "SinavOgrenciID";
        public readonly string FIELD_SINAVBOLUMKATEGORISABITID = "SinavBolumKategoriSabitID";
        public readonly string FIELD_KATEGORIPUANI = "KategoriPuani";
        public readonly string FIELD_HAMPUANI  = "HamPuani";

        private const string TABLE_NAME = "OD_OgrenciKategoriSonuclari";

        private const string PROCEDURE_GET = "PRC_OD_OgrenciKategoriSonuclari_Get";
        private const string PROCEDURE_FIND = "PRC_OD_OgrenciKategoriSonuclari_Find";
     
        private const string PROCEDURE_DELETE = "PRC_OD_OgrenciKategoriSonuclari_Delete";
        private const string PROCEDURE_SAVE = "PRC_OD_OgrenciKategoriSonuclari_Save";

        private const string PROCEDURE_FINDBYSINAVOGRENCIIDXML = "PRC_OD_OgrenciKategoriSonuclari_FindBySinavOgrenciID_XML";

        #endregion Declerations

        #region Overriden Methods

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
            get { return FIELD_OGRENCIKATEGORISONUCID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand;

            dbCommand = base.GetStoredProcCommand(PROCEDURE_SAVE);
            // The ID is bound InputOutput so its final value can be read back after execution. A
            // dictionary value of null throws at ToString before anything is sent.
            base.AddParameter(dbCommand, FIELD_OGRENCIKATEGORISONUCID, DbType.Guid, ParameterDirection.InputOutput, FIELD_OGRENCIKATEGORISONUCID, DataRowVersion.Default, base.GuidIDConverter(parameterArray[FIELD_OGRENCIKATEGORISONUCID].ToString()));
            
            base.AddInParameter(dbCommand, FIELD_SINAVOGRENCIID, DbType.Guid, base.GuidIDConverter(parameterArray[FIELD_SINAVOGRENCIID].ToString()));
            base.AddInParameter(dbCommand, FIELD_SINAVBOLUMKATEGORISABITID, DbType.Guid, base.GuidIDConverter(parameterArray[FIELD_SINAVBOLUMKATEGORISABITID].ToString()));
            // Both score values are sent as unparsed strings with DbType.String, so no numeric
            // conversion or check happens in this method.
            base.AddInParameter(dbCommand, FIELD_KATEGORIPUANI, DbType.String, parameterArray[FIELD_KATEGORIPUANI].ToString());
            base.AddInParameter(dbCommand, FIELD_HAMPUANI, DbType.String, parameterArray[FIELD_HAMPUANI].ToString());
            base.ExecuteNonQuery(dbCommand, transaction);

            // Returns the ID parameter's final value as text; a DBNull there yields an empty
            // string.
            return base.GetParameterValue(dbCommand, FIELD_OGRENCIKATEGORISONUCID).ToString();
        }

        #endregion Overriden Methods

        /// <summary>
        /// Passes the string ID unchanged to the base GetByID; no Guid conversion happens here,
        /// unlike in Save.
        /// </summary>
        public DataRow Get(string id)
        {
            return base.GetByID(id);
        }

        public DataSet Find()
        {
            DbCommand dbCommand;

            dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND);

            return base.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// The XML text goes in unchanged under the literal name "XMLData". The returned reader is
        /// open, and the caller owns it and must close or dispose it.
        /// </summary>
        public IDataReader FindBySinavOgrenciIdXmlUseReader(string xmlDoc)
        {
            DbCommand dbCommand;

            dbCommand = base.GetStoredProcCommand(PROCEDURE_FINDBYSINAVOGRENCIIDXML);

            base.AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);

            return base.ExecuteReader(dbCommand);
        }
 
    }
}
