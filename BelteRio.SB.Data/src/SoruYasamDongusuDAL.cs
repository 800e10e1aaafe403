/*
 * Data access for SB_SoruYasamDongusu entries. Each entry ties a SoruID to a
 * SoruYasamDongusuDurumID, a Tarih and an Aciklama, with an optional SoruKullanimYeriID and
 * UserID. Save sends the entry ID in both directions inside the caller's transaction and leaves
 * the optional Guids off the command when their values are empty. Find lists entries for one
 * SoruID. The daily-questions search filters by an optional user and a required date range, using
 * two of the SP_FIELD_ names as its date parameters.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Data;

#endregion

namespace BelteRio.SB.Data
{
    public class SoruYasamDongusuDAL : MaintainableDAL
    {
        #region Public Members

        /// <summary>
        /// These public readonly instance fields serve as Save's dictionary keys and as procedure
        /// parameter names, so callers need an instance to reference them.
        /// </summary>
        public readonly string FIELD_SORUYASAMDONGUSUID = "SoruYasamDongusuID";
        public readonly string FIELD_SORUID = "SoruID";
        public readonly string FIELD_SORUYASAMDONGUSUDURUMID = "SoruYasamDongusuDurumID";
        public readonly string FIELD_TARIH = "Tarih";
        public readonly string FIELD_ACIKLAMA = "Aciklama";
        public readonly string FIELD_SORUKULLANIMYERIID = "SoruKullanimYeriID";
        public readonly string FIELD_USERID = "UserID";
        public readonly string SP_FIELD_DURUM = "Durum";
        public readonly string SP_FIELD_SORUKULLANIMYERI = "SoruKullanimYeri";
        public readonly string SP_FIELD_FIRSTDATE = "FirstDate";
        public readonly string SP_FIELD_LASTDATE = "LastDate";
        public readonly string SP_FIELD_ADISOYADI = "AdiSoyadi";

        #endregion

        #region Constant Members

        private const string TABLE_NAME = "SB_SoruYasamDongusu";
        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_FIND = "PRC_SB_SoruYasamDongusu_Find";
        private const string PROCEDURE_SAVE = "PRC_SB_SoruYasamDongusu_Save";
        private const string PROCEDURE_GET = "";

        private const string PROCEDURE_SORUYASAMDONGUSU_FINDBYUSERID_FORDAILYQUESTIONS = "PRC_SB_SoruYasamDongusu_FindByUserIDForDailyQuestions";

        #endregion

        #region Abstract Methods



        #endregion

        #region Other  Methods

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            // The ID key must exist, like every key read with ToString below, and the value left
            // in the parameter after execution is returned.
            AddParameter(dbCommand, FIELD_SORUYASAMDONGUSUID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SORUYASAMDONGUSUID, DataRowVersion.Default, GuidIDConverter(parameterArray[this.FIELD_SORUYASAMDONGUSUID].ToString()));
            AddInParameter(dbCommand, FIELD_SORUID, DbType.Guid, GuidIDConverter(parameterArray[this.FIELD_SORUID].ToString()));
            // The (int) unboxing requires the status to be stored as an Int32; a long or a string
            // throws InvalidCastException.
            AddInParameter(dbCommand, FIELD_SORUYASAMDONGUSUDURUMID, DbType.Int32, (int)parameterArray[this.FIELD_SORUYASAMDONGUSUDURUMID]);
            // Tarih goes through ToString and Convert.ToDateTime, both using the current culture.
            // A DateTime value survives the round trip, but a string written in another culture's
            // date order can fail to parse or give a different date.
            AddInParameter(dbCommand, FIELD_TARIH, DbType.DateTime, Convert.ToDateTime(parameterArray[this.FIELD_TARIH].ToString()));
            AddInParameter(dbCommand, FIELD_ACIKLAMA, DbType.String, parameterArray[this.FIELD_ACIKLAMA].ToString());
            // The key must exist, since null would throw on ToString. An empty string skips the
            // parameter entirely rather than binding a null, which leaves the procedure to handle
            // its absence.
            if (!string.IsNullOrEmpty(parameterArray[this.FIELD_SORUKULLANIMYERIID].ToString()))
            {
                AddInParameter(dbCommand, this.FIELD_SORUKULLANIMYERIID, DbType.Guid, GuidIDConverter(parameterArray[this.FIELD_SORUKULLANIMYERIID].ToString()));
            }
            // UserID follows the same rule: present but empty means the parameter is not added.
            if (!string.IsNullOrEmpty(parameterArray[this.FIELD_USERID].ToString()))
            {
                AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_USERID].ToString()));
            }


            ExecuteNonQuery(dbCommand, transaction);
            return GetParameterValue(dbCommand, FIELD_SORUYASAMDONGUSUID).ToString();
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
            get { return FIELD_SORUYASAMDONGUSUID; }
        }

        public override string GetTableName
        {
            get
            {
                return TABLE_NAME;
            }
        }


        public DataSet Find(string soruID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            this.AddInParameter(dbCommand, "SoruID", DbType.Guid, this.GuidIDConverter(soruID));
            return ExecuteDataSet(dbCommand);
        }

        public DataSet SoruYasamDongusuFindByUserIdForDailyQuestions(string userId, DateTime? firstDate, DateTime? lastDate)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SORUYASAMDONGUSU_FINDBYUSERID_FORDAILYQUESTIONS);
            // A null userId leaves the UserID parameter off the command, but an empty string is
            // still passed to GuidIDConverter.
            if (userId != null)
            {
                this.AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, this.GuidIDConverter(userId));
            }
            // firstDate and lastDate are nullable in the signature, but both must have values:
            // .Value on a null DateTime? throws InvalidOperationException before the query runs.
            this.AddInParameter(dbCommand, SP_FIELD_FIRSTDATE, DbType.DateTime, firstDate.Value);
            this.AddInParameter(dbCommand, SP_FIELD_LASTDATE, DbType.DateTime, lastDate.Value);
            return ExecuteDataSet(dbCommand);
        }

        #endregion
    }
}
