/*
 * Data access for GNL_Ogretmenler. The base-class hooks point at the PRC_GNL_Ogretmen procedures,
 * and several read queries filter by KurumID, OkulID and an IsActive value. Save passes OgretmenID
 * in both directions along with BransID and OgretmenTurID, then returns the ID found in the
 * parameter afterwards. Every other method builds a stored procedure command, binds its Guid
 * filters through GuidIDConverter and returns a DataSet without a transaction. Two readers call
 * procedures outside the GNL prefix, one under PRC_SB_ and one under PRC_DRS_.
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
    public class OgretmenDAL : MaintainableDAL
    {
        /// <summary>
        /// These public readonly instance fields serve as Save's dictionary keys and as procedure
        /// parameter names, so callers need an OgretmenDAL instance to reach them.
        /// </summary>
        public  readonly string FIELD_OGRETMENID = "OgretmenID";
        public  readonly string FIELD_BRANSID = "BransID";
        public  readonly string FIELD_OGRETMENTURID = "OgretmenTurID";
        public  readonly string FIELD_ISACTIVE = "IsActive";
        public  readonly string SP_FIELD_ADSOYAD = "AdSoyad";

        #region Constant Fields

        private const string TABLE_NAME = "GNL_Ogretmenler";

        private const string PROCEDURE_DELETE = "PRC_GNL_Ogretmen_Delete";
        private const string PROCEDURE_FIND = "PRC_GNL_Ogretmen_Find";
        private const string PROCEDURE_GET = "PRC_GNL_Ogretmen_Get";
        private const string PROCEDURE_SAVE = "PRC_GNL_Ogretmen_Save";
        private const string PROCEDURE_FINDNOTSINAVGOREVLISI = "PRC_SB_Ogretmen_FindNotSinavGorevlisi";
        private const string PROCEDURE_FIND_KURUMIDOKULIDISACTIVE = "PRC_GNL_Ogretmen_Find_KurumIDOkulIDIsActive";

        private const string PROCEDURE_FINDFORREHBEROGRETMEN = "PRC_DRS_OkulOgretmenleri_FindForRehberOgretmen";
     
        
        /// <summary>
        /// KurumID and OkulID are only filter parameters of the read queries, so they stay private
        /// constants.
        /// </summary>
        private const string FIELD_KURUMID = "KurumID";
        private const string FIELD_OKULID = "OkulID";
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
                return this.FIELD_OGRETMENID;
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

            // The caller's OgretmenID goes in and whatever the procedure leaves there comes back.
            // The key must exist, or ToString throws before the command runs.
            AddParameter(dbCommand, this.FIELD_OGRETMENID, DbType.Guid, ParameterDirection.InputOutput, this.FIELD_OGRETMENID, DataRowVersion.Default, GuidIDConverter(parameterArray[this.FIELD_OGRETMENID].ToString()));
            // The two integer keys are converted differently. BransID goes through ToString first,
            // so a missing key throws NullReferenceException, while "7" or 7 both give 7.
            // OgretmenTurID goes straight to Convert.ToInt32, where a missing key yields 0. A
            // non-numeric string throws FormatException in both cases.
            AddInParameter(dbCommand, this.FIELD_BRANSID, DbType.Int32, Convert.ToInt32(parameterArray[this.FIELD_BRANSID].ToString()));
            AddInParameter(dbCommand, this.FIELD_OGRETMENTURID, DbType.Int32, Convert.ToInt32(parameterArray[this.FIELD_OGRETMENTURID]));



            try
            {
                base.ExecuteNonQuery(dbCommand, transaction);

                return GetParameterValue(dbCommand, this.FIELD_OGRETMENID).ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }


        /// <summary>
        /// This reads by a single OkulID through the PRC_DRS_ procedure. Although it sits in the
        /// Abstract Methods region, it overrides nothing and takes no transaction.
        /// </summary>
        public DataSet FindForRehberOgretmen(string okulId)
        {
            DbCommand dbCommand = this.GetStoredProcCommand(PROCEDURE_FINDFORREHBEROGRETMEN);
            this.AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, this.GuidIDConverter(okulId));
            return this.ExecuteDataSet(dbCommand);
        }


        #endregion

        #region Other Methods


        /// <summary>
        /// Both filters are strings converted through GuidIDConverter. How empty values behave
        /// depends on that converter and on the procedure.
        /// </summary>
        public DataSet Find(string kurumId, string okulId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            this.AddInParameter(dbCommand, FIELD_KURUMID, DbType.Guid, GuidIDConverter(kurumId));
            this.AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulId));
            return ExecuteDataSet(dbCommand);
        }


        /// <summary>
        /// This filters only by KurumID and calls the PRC_SB_ procedure rather than a GNL one.
        /// </summary>
        public DataSet Find_NotSinavGorevlisi(string kurumId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDNOTSINAVGOREVLISI);
            this.AddInParameter(dbCommand, FIELD_KURUMID, DbType.Guid, GuidIDConverter(kurumId));
            return ExecuteDataSet(dbCommand);
        }


        public DataSet Find_KurumIDOkulIDIsActive(string kurumId, string okulId, short isActive)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_KURUMIDOKULIDISACTIVE);
            this.AddInParameter(dbCommand, FIELD_KURUMID, DbType.Guid, GuidIDConverter(kurumId));
            this.AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulId));
            // isActive is a short sent as Int16, so callers pass a numeric value, not a bool,
            // despite the field's name.
            this.AddInParameter(dbCommand, this.FIELD_ISACTIVE, DbType.Int16, isActive);
            return ExecuteDataSet(dbCommand);
        }
        #endregion
    }
}
