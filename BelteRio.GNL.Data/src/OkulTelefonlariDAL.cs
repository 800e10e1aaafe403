/*
 * Saves and queries GNL_OkulTelefonlari rows, each holding TelefonDAL's phone fields plus an
 * OkulID and an OkulTelefonTurID. Save reads the phone parts under key names taken from a shared
 * static TelefonDAL, so callers must fill parameterArray with those keys alongside this class's
 * own FIELD_ values. FindByOkulID returns, as a DataSet, the rows the find procedure yields for
 * one OkulID. The overridden properties give MaintainableDAL the table name, the TelefonID column
 * and the procedure names.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using System.Collections;

namespace BelteRio.GNL.Data
{
    public class OkulTelefonlariDAL : MaintainableDAL
    {
        #region Constants

        private const string TABLE_NAME = "GNL_OkulTelefonlari";

        private const string PROCEDURE_DELETE = "PRC_GNL_OkulTelefon_Delete";
        private const string PROCEDURE_FIND = "PRC_GNL_OkulTelefon_Find";
        private const string PROCEDURE_SAVE = "PRC_GNL_OkulTelefon_Save";
        private const string PROCEDURE_GET = "PRC_GNL_OkulTelefon_Get";

        #endregion

        #region Fields

        public readonly String FIELD_TELEFONID = "TelefonID";
        public readonly String FIELD_OKULID = "OkulID";
        public readonly String FIELD_OKULTELEFONTURID = "OkulTelefonTurID";
        public readonly String FIELD_TELEFONTAM = "TelefonTam";
        #endregion
        
        #region Overridden Properties

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            try
            {
                DbCommand command = this.GetStoredProcCommand(PROCEDURE_SAVE);
                this.AddParameter(command, FIELD_TELEFONID, DbType.Guid, ParameterDirection.InputOutput, FIELD_TELEFONID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_TELEFONID].ToString()));
                this.AddInParameter(command, FIELD_OKULID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OKULID].ToString()));
                // The value goes through ToString before Convert.ToInt32, so it must parse as an
                // integer string. A null entry throws, and text such as "abc" raises
                // FormatException.
                this.AddInParameter(command, FIELD_OKULTELEFONTURID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_OKULTELEFONTURID].ToString()));
                // Both the dictionary key and the parameter name come from TELEFONDAL, so they
                // track TelefonDAL's FIELD_ values rather than constants of this class.
                this.AddInParameter(command, TELEFONDAL.FIELD_ALANKODU, DbType.String, parameterArray[TELEFONDAL.FIELD_ALANKODU].ToString());
                this.AddInParameter(command, TELEFONDAL.FIELD_TELEFON, DbType.String, parameterArray[TELEFONDAL.FIELD_TELEFON].ToString());
                this.AddInParameter(command, TELEFONDAL.FIELD_ULKEKODU, DbType.String, parameterArray[TELEFONDAL.FIELD_ULKEKODU].ToString());
                // Convert.ToBoolean on a string accepts only "True" or "False", in any case. A
                // boxed true becomes "True" and then true, while any other text throws
                // FormatException.
                this.AddInParameter(command, TELEFONDAL.FIELD_IRTIBAT, DbType.Boolean, Convert.ToBoolean(parameterArray[TELEFONDAL.FIELD_IRTIBAT].ToString()));

                base.ExecuteNonQuery(command, transaction);

                return this.GetParameterValue(command, FIELD_TELEFONID).ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        #endregion

        /// <summary>
        /// A single TelefonDAL is shared by every instance of this class. It is created by the
        /// static initializer before Save first reads it, and it is used here only for its field
        /// names.
        /// </summary>
        static TelefonDAL TELEFONDAL = new TelefonDAL();

        #region Functions
        public DataSet FindByOkulID(string okulID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND);
            base.AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));

            return base.ExecuteDataSet(dbCommand);
        }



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
                return FIELD_TELEFONID;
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
 
    }
}
