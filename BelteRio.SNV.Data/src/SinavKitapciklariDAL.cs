/*
 * Gives data access to the SNV_SinavKitapciklari table through stored procedures, built on
 * MaintainableDAL, with most lookups keyed by a SinavID rather than a row ID. The overridden name
 * properties hand the base class the table name, the get and delete procedure names and the ID
 * field. Save writes one row inside the caller's transaction and returns its ID.
 * CreateSinavKitapciklari and DeleteBySinavID act on the rows tied to a SinavID, and the Find
 * methods read those rows as a DataSet or a reader. Only Save and one reader overload take a
 * transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;

using BelteRio.GNL.Data;
using BelteRio.SNV.Enumeration;

namespace BelteRio.SNV.Data
{
    public class SinavKitapciklariDAL : MaintainableDAL
    {
        #region public Public

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }

        public override string GetIDFieldName
        {
            get { return FIELD_SINAVKITAPCIKID; }
        }

        public override string GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }

        /// <summary>
        /// Each value is read from parameterArray by its FIELD_ name and converted to the
        /// parameter's type, then the procedure runs under the given transaction. SinavKitapcikID
        /// is InputOutput, so the ID the procedure writes back is what gets returned.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            
            AddParameter(dbCommand, FIELD_SINAVKITAPCIKID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVKITAPCIKID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_SINAVKITAPCIKID].ToString()));
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVID].ToString()));
            // Convert.ToInt32 turns a null entry into 0 rather than throwing, unlike the ToString
            // calls on the other keys.
            AddInParameter(dbCommand, FIELD_KITAPCIKTURID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_KITAPCIKTURID]));
            AddInParameter(dbCommand, FIELD_KITAPCIKADI, DbType.String, parameterArray[FIELD_KITAPCIKADI].ToString());
            AddInParameter(dbCommand, FIELD_KITAPCIKACIKLAMASI, DbType.String, parameterArray[FIELD_KITAPCIKACIKLAMASI].ToString());
            // The date goes through ToString and is parsed again with Convert.ToDateTime, which
            // uses the current culture, so a string entry must be in a format that culture
            // accepts.
            AddInParameter(dbCommand, FIELD_OLUSTURULMATARIHI, DbType.DateTime, Convert.ToDateTime(parameterArray[FIELD_OLUSTURULMATARIHI].ToString()));

            // The content is passed without conversion and typed as a SQL Server image value,
            // using SqlDbType instead of DbType.
            AddInParameter(dbCommand, FIELD_KITAPCIKICERIGI, SqlDbType.Image, parameterArray[FIELD_KITAPCIKICERIGI]);
            ExecuteNonQuery(dbCommand,transaction);            

            return this.GetParameterValue(dbCommand, this.FIELD_SINAVKITAPCIKID).ToString();
        }

        /// <summary>
        /// Runs without a transaction, so it is not part of any transaction a caller has open.
        /// </summary>
        public void CreateSinavKitapciklari(string sinavID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_CREATE);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            ExecuteNonQuery(dbCommand);
        }

        public System.Data.DataRow Get(string id)
        {
            return GetByID(id);
        }

        public DataSet Find(string sinavID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);

            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));

            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Uses the same procedure as Find but returns an open reader within the caller's
        /// transaction; the caller must close it.
        /// </summary>
        public IDataReader FindBySinavIDUseReader(string sinavID, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);

            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));

            return ExecuteReader(dbCommand, transaction);
        }

        /// <summary>
        /// Same as the overload above but with no transaction.
        /// </summary>
        public IDataReader FindBySinavIDUseReader(string sinavID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);

            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));

            return ExecuteReader(dbCommand);
        }

        public void DeleteBySinavID(string sinavID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DELETEBYSINAVID);

            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));

            ExecuteNonQuery(dbCommand);
        }

        #endregion

        #region Constant Fields
        /// <summary>
        /// Bu değişken table adını tutuyor.
        /// </summary>
        private const string TABLE_NAME = "SNV_SinavKitapciklari";
        private const string PROCEDURE_GET = "PRC_SNV_SinavKitapciklari_Get";

        /// <summary>
        /// Find and both reader methods share this procedure, so all three take a SinavID, not a
        /// booklet ID.
        /// </summary>
        private const string PROCEDURE_FIND = "PRC_SNV_SinavKitapciklari_Find_BySinavID";
        private const string PROCEDURE_DELETE = "PRC_SNV_SinavKitapciklari_Delete";
        private const string PROCEDURE_DELETEBYSINAVID = "PRC_SNV_SinavKitapciklari_DeleteBySinavID";
        private const string PROCEDURE_SAVE = "PRC_SNV_SinavKitapciklari_Save";
        private const string PROCEDURE_CREATE = "PRC_SNV_SinavKitapciklari_Create";

        public readonly string FIELD_SINAVKITAPCIKID = "SinavKitapcikID";
        public readonly string FIELD_SINAVID = "SinavID";
        public readonly string FIELD_KITAPCIKTURID = "KitapcikTurID";
        public readonly string FIELD_KITAPCIKADI = "KitapcikAdi";
        public readonly string FIELD_KITAPCIKACIKLAMASI = "KitapcikAciklamasi";
        public readonly string FIELD_OLUSTURULMATARIHI = "OlusturulmaTarihi";
        public readonly string FIELD_KITAPCIKICERIGI= "KitapcikIcerigi";

        #endregion // Constant Fields
    }
}
