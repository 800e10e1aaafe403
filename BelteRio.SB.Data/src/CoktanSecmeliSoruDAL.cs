/*
 * Maps the SB_CoktanSecmeliSorular table to its stored procedures. The constants name the table,
 * the four procedures and the parameters. The overridden properties hand those names to
 * MaintainableDAL. Save, Find and Get each build a stored procedure command, bind its parameters
 * and run it. In this file only Save takes a transaction; Find and Get run outside one.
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
    public class CoktanSecmeliSoruDAL : MaintainableDAL
    {
        #region Constant Members

        /// <summary>
        /// These public constants are both the stored-procedure parameter names and the keys Save
        /// reads from its dictionary, so renaming one changes both contracts.
        /// </summary>
        public const string FIELD_COKTANSECMELISORU_ID = "CoktanSecmeliSoruID";
        public const string FIELD_SORU_ID = "SoruID";
        public const string FIELD_SECENEK_ID = "SecenekID";

        private const string TABLE_NAME = "SB_CoktanSecmeliSorular";
        private const string PROCEDURE_DELETE = "PRC_SB_CoktanSecmeliSoru_Delete";
        private const string PROCEDURE_FIND = "PRC_SB_CoktanSecmeliSoru_Find";
        private const string PROCEDURE_GET = "PRC_SB_CoktanSecmeliSoru_Get";
        private const string PROCEDURE_SAVE = "PRC_SB_CoktanSecmeliSoru_Save";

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
                return FIELD_COKTANSECMELISORU_ID;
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

        /// <summary>
        /// Both ID keys must be present: a missing key gives null from the dictionary, and ToString
        /// then throws before any database call. The new row's ID comes back through the output
        /// parameter and is returned as its string form.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            AddInParameter(dbCommand, FIELD_SORU_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SORU_ID].ToString()));
            AddInParameter(dbCommand, FIELD_SECENEK_ID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SECENEK_ID].ToString()));
            // A Guid is 16 bytes, which is why the output parameter is given that size.
            AddOutParameter(dbCommand, FIELD_COKTANSECMELISORU_ID, DbType.Guid, 16);

            this.ExecuteNonQuery(dbCommand, transaction);

            return GetParameterValue(dbCommand, FIELD_COKTANSECMELISORU_ID).ToString();
        }

        #endregion

        #region Other Methods

        public DataSet Find()
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);

            return ExecuteDataSet(dbCommand);
        }

        public DataSet Get(string soruID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_GET);
            // Get filters by the SoruID passed in, not by the CoktanSecmeliSoruID that
            // GetIDFieldName reports as the row key.
            this.AddInParameter(dbCommand, FIELD_SORU_ID, DbType.Guid, GuidIDConverter(soruID));

            return ExecuteDataSet(dbCommand);
        }

        #endregion
    }
}
