/*
 * Stores an isWork flag per DersSaatleriID for a school teacher in
 * DRS_OkulOgretmenCalismaSaatleri, through MaintainableDAL stored procedure helpers. Save sends
 * one row's ID, teacher ID, DersSaatleriID and flag as plain inputs and returns an empty string,
 * so no key is read back. Find returns a teacher's rows for a DersYiliID from the WithPivot
 * procedure. Only Find and Save are defined here; everything else comes from the base class
 * through the overridden names.
 */
using System;
using System.Collections.Generic;
using BelteRio.GNL.Data;
using System.Data;
using System.Data.Common;

namespace FENRARIO.WEBDershane.Data
{
    public class OkulOgretmenCalismaSaatleriDAL : MaintainableDAL
    {
        #region "Constructor"

        public OkulOgretmenCalismaSaatleriDAL()
        {
        }
        #endregion

        #region "Stored Procedures"
        private const string TABLE_NAME = "DRS_OkulOgretmenCalismaSaatleri";

        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_FIND = "PRC_DRS_OkulOgretmenCalismaSaatleri_Find_WithPivot";
        private const string PROCEDURE_GET = "PRC_DRS_OkulOgretmenCalismaSaatleri_Get";
        private const string PROCEDURE_SAVE = "PRC_DRS_OkulOgretmenCalismaSaatleri_Save";

        #endregion

        #region "Fields"

        /// <summary>
        /// These names serve as both Save dictionary keys and procedure parameter names.
        /// </summary>
        public readonly string FIELD_OKULOGRETMENCALISMASAATLERIID = "OkulOgretmenCalismaSaatleriID";
        public readonly string FIELD_OKULOGRETMENID = "OkulOgretmenID";
        public readonly string FIELD_DERSSAATLERIID = "DersSaatleriID";
        public readonly string FIELD_ISWORK = "isWork";
        #endregion


        #region "Properties"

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
            get { return FIELD_OKULOGRETMENCALISMASAATLERIID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        #endregion

        #region "Implisit Methods"

        /// <summary>
        /// The year ID is bound under DersYillariDAL's column name, read from a new instance
        /// because that name is a readonly instance field.
        /// </summary>
        public System.Data.DataSet Find(string OkulOgretmenID, string DersYiliID)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND);
            AddInParameter(cmd, FIELD_OKULOGRETMENID, DbType.Guid, GuidIDConverter(OkulOgretmenID));
            AddInParameter(cmd, new BelteRio.GNL.Data.DersYillariDAL().FIELD_DERSYILIID, DbType.Guid, GuidIDConverter(DersYiliID));
            return ExecuteDataSet(cmd);
        }

        /// <summary>
        /// The first three entries must be non-null because ToString is called on them. isWork is
        /// unboxed, so it must be a boxed bool, and a string such as "true" throws
        /// InvalidCastException.
        /// </summary>
        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            AddInParameter(dbCommand, FIELD_OKULOGRETMENCALISMASAATLERIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OKULOGRETMENCALISMASAATLERIID].ToString()));
            AddInParameter(dbCommand, FIELD_OKULOGRETMENID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OKULOGRETMENID].ToString()));
            AddInParameter(dbCommand, FIELD_DERSSAATLERIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_DERSSAATLERIID].ToString()));
            AddInParameter(dbCommand, FIELD_ISWORK, DbType.Boolean, (bool)parameterArray[FIELD_ISWORK]);
            ExecuteNonQuery(dbCommand, transaction);
            // The ID is input-only here, so the empty string is the only result and the caller
            // keeps the ID it supplied.
            return "";
        }
        #endregion
    }
}
