/*
 * Data access for the SB_DersYetkileri table. Constants name the table, the procedures and the
 * parameters, and the property overrides hand them to MaintainableDAL. Save binds a SeviyeID and a
 * DersID inside the caller's transaction and returns the ID the procedure writes into a Guid
 * output parameter. Find and Get build and run their own stored procedure commands and return
 * DataSets.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Data;

namespace BelteRio.SB.Data
{
    public class DersYetkiDAL : MaintainableDAL
    {
        #region Constant Members

        public const string FIELD_DERSYETKI_ID = "DersYetkiID";
        public const string FIELD_SEVIYE_ID = "SeviyeID";
        public const string FIELD_DERS_ID = "DersID";

        private const string TABLE_NAME = "SB_DersYetkileri";
        private const string PROCEDURE_DELETE = "PRC_SB_DersYetki_Delete";
        private const string PROCEDURE_FIND = "PRC_SB_DersYetki_Find";
        private const string PROCEDURE_GET = "PRC_SB_DersYetki_Get";
        private const string PROCEDURE_SAVE = "PRC_SB_DersYetki_Save";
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
                return FIELD_DERSYETKI_ID;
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

            // The input keys are the field-name constants;
            // callers must use exactly these keys, since Hashtable lookups are case-sensitive.
            AddInParameter(dbCommand, FIELD_SEVIYE_ID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_SEVIYE_ID]));
            // SeviyeID above goes through Convert.ToInt32, so a missing key becomes 0. DersID is
            // read with ToString first, so a missing DersID key throws NullReferenceException
            // instead.
            AddInParameter(dbCommand, FIELD_DERS_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_DERS_ID].ToString()));
            // The 16-byte size matches a Guid; this output parameter is the only source of the
            // returned ID.
            AddOutParameter(dbCommand, FIELD_DERSYETKI_ID, DbType.Guid, 16);

            this.ExecuteNonQuery(dbCommand, transaction);

            return GetParameterValue(dbCommand, FIELD_DERSYETKI_ID).ToString();
        }

        #endregion

        #region Other Methods

        public DataSet Find()
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);

            return ExecuteDataSet(dbCommand);
        }

        public DataSet Get(string dersYetkiID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_GET);
            // Get looks up a record by its own DersYetkiID, the same field GetIDFieldName reports.
            // The ID string goes through GuidIDConverter like every other Guid here.
            this.AddInParameter(dbCommand, FIELD_DERSYETKI_ID, DbType.Guid, GuidIDConverter(dersYetkiID));

            return ExecuteDataSet(dbCommand);
        }


        #endregion
    }
}
