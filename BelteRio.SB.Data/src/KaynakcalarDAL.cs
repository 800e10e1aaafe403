/*
 * Saves rows of the SB_Kaynakcalar table through one stored procedure and builds on
 * MaintainableDAL. Save reads the ID and description from a parameter dictionary, runs the save
 * procedure on the caller's transaction and returns the ID left in its InputOutput parameter. The
 * IMaintainable overrides report the table name, ID column and procedure names to the base class.
 */
#region Using directives

using BelteRio.GNL.Data;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using DBParams = System.Collections.IDictionary;

#endregion

namespace BelteRio.SB.Data
{
    /// <summary>
    /// To manipulate the underlying table(s).   
    /// </summary>   
    public class KaynakcalarDAL : MaintainableDAL
    {
        #region Constants
        // Table name
        private const string TABLE_NAME = "SB_Kaynakcalar";

        // Stored procedure names
        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_FIND = "";
        /// <summary>
        /// This is the only procedure name that Save uses here.
        /// </summary>
        private const string PROCEDURE_SAVE = "PRC_SB_Kaynakcalar_Save";
        private const string PROCEDURE_GET = "";

        #endregion

        #region Constant Columns

        // Fields
        /// <summary>KaynakcaID</summary>
        public readonly string FIELD_KAYNAKCAID = "KaynakcaID";
        /// <summary>Aciklama</summary>
        public readonly string FIELD_ACIKLAMA = "Aciklama";
        #endregion

        #region Save
        /// <summary>
        /// Both FIELD_KAYNAKCAID and FIELD_ACIKLAMA must map to non-null values, because a null
        /// entry makes the ToString call throw NullReferenceException before the command runs.
        /// </summary>
        public override string Save(DBParams parameterArray, DbTransaction transaction)
        {
            DbCommand dbSave = GetStoredProcCommand(PROCEDURE_SAVE);

            // The ID is bound as an InputOutput Guid, so one parameter sends the incoming value
            // and can also carry a value back. The dictionary value is turned into a string and
            // passed through GuidIDConverter first.
            AddParameter(dbSave, FIELD_KAYNAKCAID, DbType.Guid, ParameterDirection.InputOutput, FIELD_KAYNAKCAID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_KAYNAKCAID].ToString()));
            AddInParameter(dbSave, FIELD_ACIKLAMA, DbType.String, parameterArray[FIELD_ACIKLAMA].ToString());
            // This runs on the caller's transaction, so the caller decides whether to commit or
            // roll back.
            ExecuteNonQuery(dbSave, transaction);

            // The value is read back after execution rather than taken from the input, so the
            // caller gets whatever the procedure left in the ID parameter.
            return GetParameterValue(dbSave, FIELD_KAYNAKCAID).ToString();
        }
        #endregion 

        #region Abstract Members
        #region IMaintainable Members
        /// <summary>Stored procedure name</summary>
        public override string GetDeleteProcedureName
        {
            get { return ""; }
        }
        /// <summary>Stored procedure name</summary>           
        public override string GetGetProcedureName
        {
            get { return ""; }
        }
        /// <summary>Table ID name</summary>
        public override string GetIDFieldName
        {
            // This is the same column name that Save binds as its InputOutput parameter.
            get { return FIELD_KAYNAKCAID; }
        }
        /// <summary>Table name</summary>
        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }
        
        #endregion
        #endregion
    }
}
