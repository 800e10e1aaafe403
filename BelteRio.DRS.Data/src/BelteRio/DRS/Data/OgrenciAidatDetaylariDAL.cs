/*
 * Stores and reads rows of DRS_OgrenciAidatDetaylari through MaintainableDAL stored procedure
 * helpers. Save turns a dictionary keyed by the FIELD_ names into typed parameters and runs the
 * save procedure inside the caller's transaction. It then returns the key the procedure leaves in
 * the InputOutput ID parameter. Reads can fetch one row by key, list all rows, or filter by a
 * student and a fee type, using parameter names taken from OgrenciAidatBilgileriDAL.
 */
using System;
using System.Collections.Generic;
using BelteRio.GNL.Data;
using System.Data;
using System.Data.Common;

namespace BelteRio.DRS.Data
{
    public class OgrenciAidatDetaylariDAL : MaintainableDAL
    {
        #region "Constructor"

        public OgrenciAidatDetaylariDAL()
        {

        }
        #endregion

        #region "Stored Procedures"
        private const string TABLE_NAME = "DRS_OgrenciAidatDetaylari";

        private const string PROCEDURE_GET = "PRC_DRS_OgrenciAidatDetaylari_Get";
        private const string PROCEDURE_FIND = "PRC_DRS_OgrenciAidatDetaylari_Find";
        private const string PROCEDURE_DELETE = "PRC_DRS_OgrenciAidatDetaylari_Delete";
        private const string PROCEDURE_SAVE = "PRC_DRS_OgrenciAidatDetaylari_Save";
        private const string PROCEDURE_FINDBYOGRENCIIDUCRETTURID = "PRC_DRS_OgrenciAidatDetaylari_FindByOgrenciIDUcretTurID";

        #endregion

        #region "Fields"

        /// <summary>
        /// These strings are both the dictionary keys Save expects and the parameter names it
        /// sends, so a rename affects callers and the procedure alike.
        /// </summary>
        public readonly string FIELD_OGRENCIAIDATDETAYID = "OgrenciAidatDetayID";
        public readonly string FIELD_OGRENCIAIDATBILGIID = "OgrenciAidatBilgiID";
        public readonly string FIELD_BELGENUMARASI = "BelgeNumarasi";
        public readonly string FIELD_VADETARIHI = "VadeTarihi";
        public readonly string FIELD_TUTAR = "Tutar";
        public readonly string FIELD_ACIKLAMA = "Aciklama";
        public readonly string FIELD_ISBANKA = "isBanka";
        public readonly string SP_FIELD_KALANTUTAR = "KalanTutar";
        public readonly string SP_FIELD_ODENENTUTAR = "OdenenTutar";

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
            get { return FIELD_OGRENCIAIDATDETAYID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        #endregion

        #region "Implisit Methods"

        /// <summary>
        /// Every key Save reads must be present. ToString is called on the ID, OgrenciAidatBilgiID,
        /// BelgeNumarasi, VadeTarihi and Aciklama entries, and a null one throws
        /// NullReferenceException. Tutar and isBanka are unboxed, so they must hold an actual
        /// decimal and bool: a boxed int 250 for Tutar throws InvalidCastException, where 250m
        /// binds.
        /// </summary>
        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            AddParameter(dbCommand, FIELD_OGRENCIAIDATDETAYID, DbType.Guid, ParameterDirection.InputOutput, FIELD_OGRENCIAIDATDETAYID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_OGRENCIAIDATDETAYID].ToString()));
            AddInParameter(dbCommand, FIELD_OGRENCIAIDATBILGIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OGRENCIAIDATBILGIID].ToString()));
            AddInParameter(dbCommand, FIELD_BELGENUMARASI, DbType.String, parameterArray[FIELD_BELGENUMARASI].ToString());
            // VadeTarihi is turned into a string and parsed back with Convert.ToDateTime, which
            // uses the current culture. A DateTime therefore keeps only what its default string
            // form shows, which drops fractions of a second.
            AddInParameter(dbCommand, FIELD_VADETARIHI, DbType.DateTime, Convert.ToDateTime(parameterArray[FIELD_VADETARIHI].ToString()));
            AddInParameter(dbCommand, FIELD_TUTAR, DbType.Decimal, (decimal)parameterArray[FIELD_TUTAR]);
            AddInParameter(dbCommand, FIELD_ACIKLAMA, DbType.String, parameterArray[FIELD_ACIKLAMA].ToString());
            AddInParameter(dbCommand, FIELD_ISBANKA, DbType.Boolean, (bool)parameterArray[FIELD_ISBANKA]);
            ExecuteNonQuery(dbCommand, transaction);
            // The ID was added as InputOutput, so the value read after ExecuteNonQuery is what the
            // procedure left there, not necessarily what was passed in.
            return GetParameterValue(dbCommand, FIELD_OGRENCIAIDATDETAYID).ToString();
        }
        #endregion

        #region "Explicit Methods"

        public System.Data.DataRow Get(string id)
        {
            return GetByID(id);
        }

        /// <summary>
        /// Both IDs are bound under OgrenciAidatBilgileriDAL's column names. A new instance is
        /// created for each because those names are readonly instance fields, not constants, and
        /// this keeps the parameter names in step with that class.
        /// </summary>
        public System.Data.DataSet FindByOgrenciIDUcretTurID(string ogrenciID, string ucretTurID)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FINDBYOGRENCIIDUCRETTURID);
            AddInParameter(cmd, new OgrenciAidatBilgileriDAL().FIELD_OGRENCIID, DbType.Guid, GuidIDConverter(ogrenciID));
            AddInParameter(cmd, new OgrenciAidatBilgileriDAL().FIELD_UCRETTURID, DbType.Guid, GuidIDConverter(ucretTurID));
            return ExecuteDataSet(cmd);
        }

        /// <summary>
        /// Runs the Find procedure with no filter and returns its result set as a DataSet.
        /// </summary>
        public System.Data.DataSet Find()
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(cmd);
        }

        /// <summary>
        /// Defers entirely to the base Delete, within the caller's transaction.
        /// </summary>
        public override void Delete(string id, DbTransaction transaction)
        {
            base.Delete(id, transaction);
        }



        #endregion
    }
}
