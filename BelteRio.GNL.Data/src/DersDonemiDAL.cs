/*
 * Reads and writes rows of the GNL_DersDonemleri table through stored procedures, built on
 * MaintainableDAL. The four overriding properties give the base class the table name, the ID
 * column and the delete and get procedure names. The other methods build commands with inherited
 * helpers. The dictionary Save writes one row, the XML Save writes a batch, and the three Find
 * methods return DataSets. Both Save overloads run in the caller's transaction; the Find methods
 * take none.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace BelteRio.GNL.Data
{
    public class DersDonemiDAL : MaintainableDAL
    {
        #region Constants

        /// <summary>
        /// These public constants are both the stored-procedure parameter names and the keys Save
        /// reads from its dictionary, so callers must fill the dictionary under exactly these
        /// names.
        /// </summary>
        public const string FIELD_DERSDONEMI_ID = "DersDonemiID";
        public const string FIELD_KULLANICI_ID = "KullaniciID";
        public const string FIELD_EGITIMYILI_ID = "EgitimYiliID";
        public const string FIELD_DONEM_ID = "DonemID";
        public const string FIELD_BASLANGICTARIHI = "BaslangicTarihi";
        public const string FIELD_BITISTARIHI = "BitisTarihi";
        public const string FIELD_HAFTASAYISI = "HaftaSayisi";
        private const string TABLE_NAME = "GNL_DersDonemleri";
        #endregion

        #region Stored Procedure Constants and Methods

        private const string PROCEDURE_DELETE = "PRC_GNL_DersDonemi_Delete";
        private const string PROCEDURE_GET = "PRC_GNL_DersDonemi_Get";
        private const string PROCEDURE_FIND = "PRC_GNL_DersDonemi_Find";
        private const string PROCEDURE_FINDEGITIMYILI = "PRC_GNL_DersDonemi_FindEgitimYili";
        private const string PROCEDURE_FINDDONEMTARIH = "PRC_GNL_DersDonemi_FindDonemTarihByKullaniciIDYil";
        private const string PROCEDURE_SAVE = "PRC_GNL_DersDonemi_Save";
        private const string PROCEDURE_SAVE_XML = "PRC_GNL_DersDonemi_Save_Xml";
        #endregion


        #region Abstract Method Implementations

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
            get { return FIELD_DERSDONEMI_ID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }
        #endregion



        #region Save functions
        /// <summary>
        /// Converts each dictionary entry to its parameter type and adds them in a fixed order,
        /// then returns the row's DersDonemiID as a string. A null entry becomes 0 through
        /// Convert.ToInt32 and DateTime.MinValue through Convert.ToDateTime. A null KullaniciID
        /// entry makes .ToString() throw NullReferenceException.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            try
            {
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
                AddInParameter(dbCommand, FIELD_KULLANICI_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_KULLANICI_ID].ToString()));
                AddInParameter(dbCommand, FIELD_EGITIMYILI_ID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_EGITIMYILI_ID]));
                AddInParameter(dbCommand, FIELD_DONEM_ID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_DONEM_ID]));
                AddInParameter(dbCommand, FIELD_BASLANGICTARIHI, DbType.DateTime, Convert.ToDateTime(parameterArray[FIELD_BASLANGICTARIHI]));
                AddInParameter(dbCommand, FIELD_BITISTARIHI, DbType.DateTime, Convert.ToDateTime(parameterArray[FIELD_BITISTARIHI]));
                AddInParameter(dbCommand, FIELD_HAFTASAYISI, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_HAFTASAYISI]));
                // The ID is output-only: it is never read from the dictionary and comes from the
                // procedure. 16 is the byte size of a Guid.
                AddOutParameter(dbCommand, FIELD_DERSDONEMI_ID, DbType.Guid, 16);

                ExecuteNonQuery(dbCommand, transaction);
                // The output value exists only after ExecuteNonQuery has run, so this read must
                // stay after that call.
                return GetParameterValue(dbCommand, FIELD_DERSDONEMI_ID).ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the whole XML document as one XMLData parameter. It returns the procedure's
        /// one-byte boolean "result" output, which is read only after execution.
        /// </summary>
        public bool Save(string xmlDoc, DbTransaction transaction)
        {
            try
            {
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_XML);
                AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
                AddOutParameter(dbCommand, "result", DbType.Boolean, 1);
                ExecuteNonQuery(dbCommand, transaction);
                return Convert.ToBoolean(GetParameterValue(dbCommand, "result"));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// Takes no filters and returns whatever the find procedure selects.
        /// </summary>
        public DataSet Find()
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(dbCommand);
        }
        /// <summary>
        /// sorguTarihi is parsed with DateTime.Parse under the current culture, so the same text
        /// can give different dates on servers set up differently. Unparsable text throws
        /// FormatException and null throws ArgumentNullException, both before any database call.
        /// </summary>
        public DataSet FindEgitimYili(string kullaniciID, String sorguTarihi)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDEGITIMYILI);
            AddInParameter(dbCommand, FIELD_KULLANICI_ID, DbType.Guid, GuidIDConverter(kullaniciID));
            AddInParameter(dbCommand, "sorguTarihi", DbType.DateTime, DateTime.Parse(sorguTarihi));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// The EgitimYillari value is cast to int, so the procedure receives the enum's numeric
        /// value, not its name.
        /// </summary>
        public DataSet FindDonemTarihleri(string kullaniciID, BelteRio.GNL.Enumeration.EgitimYillari egitimYiliID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDDONEMTARIH);
            AddInParameter(dbCommand, FIELD_KULLANICI_ID, DbType.Guid, GuidIDConverter(kullaniciID));
            AddInParameter(dbCommand, FIELD_EGITIMYILI_ID, DbType.Int32, (int)egitimYiliID);
            return ExecuteDataSet(dbCommand);
        }
    }
}
