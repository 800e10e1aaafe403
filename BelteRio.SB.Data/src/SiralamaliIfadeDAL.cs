/*
 * Data access for SB_SiralamaliIfadeler. Save writes an Aciklama text and a SiraNo number inside
 * the caller's transaction and returns the ID the procedure puts into a Guid output parameter.
 * Find calls its procedure with no filters, and Get returns rows for one SiralamaliIfadeID.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Data;

namespace BelteRio.SB.Data
{
    public class SiralamaliIfadeDAL : MaintainableDAL
    {
        #region Constant Members

        public const string FIELD_SIRALAMALIIFADE_ID = "SiralamaliIfadeID";
        public const string FIELD_ACIKLAMA = "Aciklama";
        public const string FIELD_SIRANO = "SiraNo";

        private const string TABLE_NAME = "SB_SiralamaliIfadeler";
        private const string PROCEDURE_DELETE = "PRC_SB_SiralamaliIfade_Delete";
        private const string PROCEDURE_FIND = "PRC_SB_SiralamaliIfade_Find";
        private const string PROCEDURE_GET = "PRC_SB_SiralamaliIfade_Get";
        private const string PROCEDURE_SAVE = "PRC_SB_SiralamaliIfade_Save";
        #endregion

        #region Properties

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
                return FIELD_SIRALAMALIIFADE_ID;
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

        #region Abstract Methods

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            // Aciklama must be present, because a null value throws on ToString; an empty string
            // is passed through unchanged.
            AddInParameter(dbCommand, FIELD_ACIKLAMA, DbType.String, parameterArray[FIELD_ACIKLAMA].ToString());
// The (int) unboxing accepts only a boxed Int32. A SiraNo stored as a long, a short or a string
// such as "3" throws InvalidCastException, so callers must put an int into the dictionary.
AddInParameter(dbCommand, FIELD_SIRANO, DbType.Int32, (int)parameterArray[FIELD_SIRANO]);
// No ID is read from the dictionary: the row ID comes only from this output parameter, sized 16
// bytes for a Guid.
AddOutParameter(dbCommand, FIELD_SIRALAMALIIFADE_ID, DbType.Guid, 16);

            this.ExecuteNonQuery(dbCommand, transaction);

            return GetParameterValue(dbCommand, FIELD_SIRALAMALIIFADE_ID).ToString();
        }

        #endregion

        #region Other Methods

        public DataSet Find()
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);

            return ExecuteDataSet(dbCommand);
        }

        public DataSet Get(string siralamaliIfadeID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_GET);
            // Get binds the row's own SiralamaliIfadeID, the same field GetIDFieldName reports.
            this.AddInParameter(dbCommand, FIELD_SIRALAMALIIFADE_ID, DbType.Guid, GuidIDConverter(siralamaliIfadeID));

            return ExecuteDataSet(dbCommand);
        }


        #endregion
    }
}
