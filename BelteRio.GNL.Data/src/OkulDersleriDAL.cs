/*
 * Saves and queries GNL_OkulDersleri rows, each holding an OkulID and a DersID under an
 * OkulDersID. Every finder filters by OkulID, one of them also by a KisiID, and each returns a
 * DataSet. Save writes one row with the caller's transaction and returns the OkulDersID that the
 * procedure writes back. The overridden properties hand MaintainableDAL the table name, the ID
 * column and the delete and get procedure names.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;

namespace BelteRio.GNL.Data
{
    public class OkulDersleriDAL : MaintainableDAL
    {
        #region Constants
        private const string TABLE_NAME = "GNL_OkulDersleri";
        private const string PROCEDURE_DELETE = "PRC_GNL_OkulDersleri_Delete";
        private const string PROCEDURE_FIND = "";
        private const string PROCEDURE_GET = "PRC_GNL_OkulDersleri_Get";
        private const string PROCEDURE_SAVE = "PRC_GNL_OkulDersleri_Save";
        private const string PROCEDURE_FINDBYOKULID = "PRC_GNL_OkulDersleri_FindByOkulID";
        private const string PROCEDURE_FINDBYOKULIDKISIID = "PRC_GNL_OkulDersleri_FindByOkulIDKisiID";
        private const string PROCEDURE_FINDBYOKULIDNOTINOKULDERSLERI = "PRC_GNL_OkulDersleri_FindByOkulIDNotInOkulDersleri";

        #endregion

        #region Fields

        public readonly String FIELD_OKULDERSID = "OkulDersID";
        public readonly String FIELD_OKULID = "OkulID";
        public readonly String FIELD_DERSID = "DersID";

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

        /// <summary>
        /// OkulDersID is both the ID column reported to the base class and the InputOutput
        /// parameter whose value Save returns.
        /// </summary>
        public override string GetIDFieldName
        {
            get
            {
                return FIELD_OKULDERSID;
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

        #region Public Functions

        public DataSet Find_ByOkulID(string okulID)
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_FINDBYOKULID);
            this.AddInParameter(command, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));

            return this.ExecuteDataSet(command);
        }

        /// <summary>
        /// The KisiID parameter name is read from a new KisilerDAL instance, because FIELD_KISI_ID
        /// is an instance member.
        /// </summary>
        public DataSet FindByOkulIdKisiId(string okulId, string kisiId)
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_FINDBYOKULIDKISIID);
            this.AddInParameter(command, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulId));
            this.AddInParameter(command, (new KisilerDAL()).FIELD_KISI_ID, DbType.Guid, GuidIDConverter(kisiId));

            return this.ExecuteDataSet(command);
        }
	
        /// <summary>
        /// Takes the same single OkulID as Find_ByOkulID but calls a different procedure, which
        /// decides which rows come back.
        /// </summary>
        public DataSet Find_ByOkulIDNotInOkulDersleri(string okulID)
        {
            DbCommand command = this.GetStoredProcCommand(PROCEDURE_FINDBYOKULIDNOTINOKULDERSLERI);
            this.AddInParameter(command, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));

            return this.ExecuteDataSet(command);
        }
	
        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            try
            {
                DbCommand command = this.GetStoredProcCommand(PROCEDURE_SAVE);
                // OkulDersID is an InputOutput parameter: the given id goes in and the procedure's
                // value is read back after execution. All three entries are read with ToString, so
                // a null in any of them throws before the command runs.
                this.AddParameter(command, FIELD_OKULDERSID, DbType.Guid, ParameterDirection.InputOutput, FIELD_OKULDERSID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_OKULDERSID].ToString()));
                this.AddInParameter(command, FIELD_OKULID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OKULID].ToString()));
                this.AddInParameter(command, FIELD_DERSID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_DERSID].ToString()));
                // The caller's transaction is passed to the base ExecuteNonQuery, so the output
                // value is only available after this line.
                base.ExecuteNonQuery(command, transaction);
                return this.GetParameterValue(command, FIELD_OKULDERSID).ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
	
        #endregion
    }
}
