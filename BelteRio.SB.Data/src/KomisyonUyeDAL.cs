/*
 * Data access for SB_KomisyonUyeleri. Save inserts or updates a member row through an input-output
 * ID parameter inside the caller's transaction. Two finders list rows, one by KomisyonID and one
 * by UserID. The key names are public readonly instance fields rather than constants, so callers
 * need a KomisyonUyeDAL instance to reference them; the same strings serve as dictionary keys and
 * procedure parameter names.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using BelteRio.GNL.Data;

namespace BelteRio.SB.Data
{
    public class KomisyonUyeDAL : MaintainableDAL
    {
        #region Constant Members

        public  readonly string FIELD_KOMISYONUYE_ID = "KomisyonUyeID";
        public  readonly string FIELD_KOMISYON_ID = "KomisyonID";
        public  readonly string FIELD_OKULOGRETMENID = "OkulOgretmenID";
        /// <summary>
        /// The key starts with a lower-case i, so callers should pass this field's value rather
        /// than retyping the name.
        /// </summary>
        public  readonly string FIELD_ISAKTIF = "isAktif";

        private const string TABLE_NAME = "SB_KomisyonUyeleri";
        private const string PROCEDURE_DELETE = "PRC_SB_KomisyonUyeleri_Delete";
        private const string PROCEDURE_FIND_BYKOMISYONID = "PRC_SB_KomisyonUyeleri_FindByKomisyonID";
        private const string PROCEDURE_GET = "PRC_SB_KomisyonUyeleri_Get";
        private const string PROCEDURE_SAVE = "PRC_SB_KomisyonUyeleri_Save";
        private const string PROCEDURE_FIND_BYUSERID = "PRC_SB_KomisyonUyeleri_FindByUserID";

        /// <summary>
        /// UserID is only a parameter of FindByUserID and never a Save key, so it stays private.
        /// </summary>
        private const string FIELD_USERID = "UserID";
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
                return this.FIELD_KOMISYONUYE_ID;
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

            // The ID travels both ways: the caller's current ID is sent in, and whatever the
            // procedure leaves in the parameter after execution is returned. All four keys must be
            // present, or ToString or the bool cast below throws.
            AddParameter(dbCommand, FIELD_KOMISYONUYE_ID, DbType.Guid, ParameterDirection.InputOutput, this.FIELD_KOMISYONUYE_ID, DataRowVersion.Default, GuidIDConverter(parameterArray[this.FIELD_KOMISYONUYE_ID].ToString()));
AddInParameter(dbCommand, FIELD_KOMISYON_ID, DbType.Guid,  GuidIDConverter(parameterArray[this.FIELD_KOMISYON_ID].ToString()));
AddInParameter(dbCommand, FIELD_OKULOGRETMENID, DbType.Guid,  GuidIDConverter(parameterArray[this.FIELD_OKULOGRETMENID].ToString()));
// Unboxing with (bool) needs a boxed bool. A string such as "true" throws InvalidCastException,
// and a missing key's null throws NullReferenceException.
AddInParameter(dbCommand, FIELD_ISAKTIF, DbType.Boolean, (bool)parameterArray[this.FIELD_ISAKTIF]);

            this.ExecuteNonQuery(dbCommand, transaction);

            return GetParameterValue(dbCommand, FIELD_KOMISYONUYE_ID).ToString();
        }

        #endregion

        #region Other Methods

        public DataSet FindByKomisyonID(string komisyonID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYKOMISYONID);
            this.AddInParameter(dbCommand, FIELD_KOMISYON_ID, DbType.Guid, this.GuidIDConverter(komisyonID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// This lists rows linked to a user, whereas FindByKomisyonID lists one KomisyonID's rows;
        /// neither finder takes a transaction.
        /// </summary>
        public DataSet FindByUserID(string userID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYUSERID);
            this.AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, this.GuidIDConverter(userID));
            return ExecuteDataSet(dbCommand);
        }

        #endregion
    }
}
