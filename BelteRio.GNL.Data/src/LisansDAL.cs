/*
 * Saves and queries GNL_Lisanslar rows through stored procedures built with the MaintainableDAL
 * helpers. The ID column reported to the base class is KurumID, so Save's InputOutput parameter
 * and its returned string are a KurumID and not a key of their own. Find filters by KurumID, and
 * Find_ByProgramID filters by a Programlar value cast to int.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Data
{
    public class LisansDAL : MaintainableDAL
    {
        #region Constants
        private const string TABLE_NAME = "GNL_Lisanslar";
        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_FIND = "PRC_GNL_Lisanslar_Find";
        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_SAVE = "PRC_GNL_Lisanslar_Save";
        private const string PROCEDURE_FIND_BYPROGRAMID = "PRC_GNL_Lisanslar_Find_ByProgramID";
        #endregion

        #region Fields

        public readonly String FIELD_KURUMID = "KurumID";
        public readonly String FIELD_LISANSTIPID = "LisansTipID";
        public readonly String FIELD_DETAY = "Detay";
        public readonly String FINDFIELD_PROGRAMID = "ProgramID";
        #endregion

        #region Overridden Properties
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
                return FIELD_KURUMID;
            }
        }

        public override string GetTableName
        {
            get
            {
                return TABLE_NAME;
            }
        }

        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {

            DbCommand command = this.GetStoredProcCommand(PROCEDURE_SAVE);
            // KurumID goes in and is read back after execution. A null entry makes ToString throw
            // a NullReferenceException before the database is touched.
            this.AddParameter(command, FIELD_KURUMID, DbType.Guid, ParameterDirection.InputOutput, FIELD_KURUMID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_KURUMID].ToString()));
            // A null LisansTipID becomes 0 through Convert.ToInt32, while a null Detay throws at
            // ToString.
            this.AddInParameter(command, FIELD_LISANSTIPID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_LISANSTIPID]));
            this.AddInParameter(command, FIELD_DETAY, DbType.String, parameterArray[FIELD_DETAY].ToString());

            // There is no try/catch here, so any exception from execution reaches the caller as
            // thrown.
            base.ExecuteNonQuery(command, transaction);

            return this.GetParameterValue(command, FIELD_KURUMID).ToString();
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Filters by a single KurumID, converted through GuidIDConverter.
        /// </summary>
        public DataSet Find(string kurumID)
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_FIND);
            this.AddInParameter(command, FIELD_KURUMID, DbType.Guid, GuidIDConverter(kurumID));

            return this.ExecuteDataSet(command);
        }


        public DataSet Find_ByProgramID(Programlar program)
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_FIND_BYPROGRAMID);
            // The Programlar enum is cast to its int value and sent under the ProgramID name,
            // which is not a parameter that Save writes.
            this.AddInParameter(command, FINDFIELD_PROGRAMID, DbType.Int32, (int)program);

            return this.ExecuteDataSet(command);
        }


        #endregion
    }
}
