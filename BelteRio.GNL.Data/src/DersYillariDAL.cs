/*
 * Saves and queries GNL_DersYillari rows through stored procedures, building each DbCommand with
 * the MaintainableDAL helpers. Save runs with the caller's transaction and returns the DersYiliID
 * that the procedure writes back. Find sends one OkulID and one EgitimYillari value and returns
 * the whole DataSet. The overridden properties give the base class this table's name, its ID
 * column and its procedure names.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Collections;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Data
{
    public class DersYillariDAL : MaintainableDAL
    {

        #region Constants
        private const string TABLE_NAME = "GNL_DersYillari";
        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_FIND = "GNL_DersYillari_Find";
        private const string PROCEDURE_GET = "";
        private const string PROCEDURE_SAVE = "PRC_GNL_DersYillari_Save";
        #endregion

        #region Fields

        public readonly String FIELD_DERSYILIID = "DersYiliID";
        public readonly String FIELD_OKULID = "OkulID";
        public readonly String FIELD_EGITIMYILIID = "EgitimYiliID";

        #endregion

        #region Overridden Properties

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
            get { return FIELD_DERSYILIID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            try
            {
                DbCommand command = this.GetStoredProcCommand(PROCEDURE_SAVE);
                // DersYiliID is an InputOutput parameter. The caller's value goes in, and after
                // execution the procedure's value is read back and returned as a string. A null
                // entry makes ToString throw a NullReferenceException before any database work.
                this.AddParameter(command, FIELD_DERSYILIID, DbType.Guid, ParameterDirection.InputOutput, FIELD_DERSYILIID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_DERSYILIID].ToString()));
                this.AddInParameter(command, FIELD_OKULID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OKULID].ToString()));
                // Convert.ToInt32 maps a null entry to 0, so a missing EgitimYiliID is sent as 0
                // and does not fail.
                this.AddInParameter(command, FIELD_EGITIMYILIID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_EGITIMYILIID]));

                base.ExecuteNonQuery(command, transaction);
                return GetParameterValue(command, FIELD_DERSYILIID).ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Public Functions 

        public DataSet Find(string OkulID, EgitimYillari EgitimYili)
        {
            DbCommand command = GetStoredProcCommand(PROCEDURE_FIND);
            AddInParameter(command, FIELD_OKULID, DbType.Guid, GuidIDConverter(OkulID));
            // The enum is sent as its underlying integer value through Convert.ToInt32.
            AddInParameter(command, FIELD_EGITIMYILIID, DbType.Int32, Convert.ToInt32(EgitimYili));

            return base.ExecuteDataSet(command);
        }

        #endregion
    }
}
