/*
 * Records student payments in DRS_OgrenciOdemeleri through MaintainableDAL helpers. Save maps a
 * dictionary keyed by the FIELD_ names onto typed stored procedure parameters, converting two
 * entries from the OgrenciOdemeTurleri and AlacakTurleri enums to integers. It runs the save
 * procedure in the caller's transaction and returns the ID read back from its InputOutput
 * parameter. Find lists the payments for one OgrenciAidatBilgiID, while Get and Delete go through
 * the base class by key.
 */
using System;
using System.Collections.Generic;
using BelteRio.GNL.Data;
using System.Data;
using System.Data.Common;
using FENRARIO.WEBDershane.Enumaration;

namespace BelteRio.DRS.Data
{
    public class OgrenciOdemeleriDAL : MaintainableDAL
    {
        #region "Constructor"

        public OgrenciOdemeleriDAL()
        {

        }
        #endregion

        #region "Stored Procedures"
        private const string TABLE_NAME = "DRS_OgrenciOdemeleri";

        private const string PROCEDURE_GET = "PRC_DRS_OgrenciOdemeleri_Get";
        /// <summary>
        /// Find is bound to the FindByOgrenciAidatBilgiID procedure, so it always needs that ID and
        /// does not list the whole table.
        /// </summary>
        private const string PROCEDURE_FIND = "PRC_DRS_OgrenciOdemeleri_FindByOgrenciAidatBilgiID";
        private const string PROCEDURE_DELETE = "PRC_DRS_OgrenciOdemeleri_Delete";
        private const string PROCEDURE_SAVE = "PRC_DRS_OgrenciOdemeleri_Save";

        #endregion

        #region "Fields"

        /// <summary>
        /// Each name is both a key Save reads from the dictionary and the parameter name sent to
        /// the procedure.
        /// </summary>
        public readonly string FIELD_OGRENCIODEMEID = "OgrenciOdemeID";
        public readonly string FIELD_OGRENCIAIDATBILGIID = "OgrenciAidatBilgiID";
        public readonly string FIELD_OGRENCIODEMETURID = "OgrenciOdemeTurID";
        public readonly string FIELD_ALACAKTURID = "AlacakTurID";
        public readonly string FIELD_KREDIKARTITURID = "KrediKartiTurID";
        public readonly string FIELD_TAHSILATNO = "TahsilatNo";
        public readonly string FIELD_FATURANO = "FaturaNo";
        public readonly string FIELD_MAKBUZNO = "MakbuzNo";
        public readonly string FIELD_ODEMETARIHI = "OdemeTarihi";
        public readonly string FIELD_TUTAR = "Tutar";
        public readonly string FIELD_ACIKLAMA = "Aciklama";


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
            get { return FIELD_OGRENCIODEMEID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        #endregion

        #region "Implisit Methods"

        /// <summary>
        /// Entries read with ToString must be non-null, or a NullReferenceException is thrown.
        /// Entries cast directly must hold exactly the type they are cast to, or an
        /// InvalidCastException is thrown.
        /// </summary>
        public override string Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {

            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            AddParameter(dbCommand, FIELD_OGRENCIODEMEID, DbType.Guid, ParameterDirection.InputOutput, FIELD_OGRENCIODEMEID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_OGRENCIODEMEID].ToString()));
            AddInParameter(dbCommand, FIELD_OGRENCIAIDATBILGIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OGRENCIAIDATBILGIID].ToString()));
            // The entry must hold a boxed OgrenciOdemeTurleri value, whose numeric value is then
            // sent as Int32. An entry of another type, such as a string, throws
            // InvalidCastException. AlacakTurID on the next line works the same way with
            // AlacakTurleri.
            AddInParameter(dbCommand, FIELD_OGRENCIODEMETURID, DbType.Int32, (int)(OgrenciOdemeTurleri)parameterArray[FIELD_OGRENCIODEMETURID]);
            AddInParameter(dbCommand, FIELD_ALACAKTURID, DbType.Int32, (int)(AlacakTurleri)parameterArray[FIELD_ALACAKTURID]);
            // Unlike the other ID entries, the credit card type is passed to GuidIDConverter as
            // the raw object without ToString, so this line does not itself dereference the entry.
            AddInParameter(dbCommand, FIELD_KREDIKARTITURID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_KREDIKARTITURID]));
            AddInParameter(dbCommand, FIELD_FATURANO, DbType.String, parameterArray[FIELD_FATURANO].ToString());
            AddInParameter(dbCommand, FIELD_MAKBUZNO, DbType.String, parameterArray[FIELD_MAKBUZNO].ToString());
            // OdemeTarihi is unboxed rather than parsed, so it must already be a DateTime; a date
            // string here throws InvalidCastException.
            AddInParameter(dbCommand, FIELD_ODEMETARIHI, DbType.DateTime, (DateTime)parameterArray[FIELD_ODEMETARIHI]);
            AddInParameter(dbCommand, FIELD_TUTAR, DbType.Decimal, (decimal)parameterArray[FIELD_TUTAR]);
            AddInParameter(dbCommand, FIELD_ACIKLAMA, DbType.String, parameterArray[FIELD_ACIKLAMA].ToString());
            ExecuteNonQuery(dbCommand, transaction);
            // Returns the ID as the procedure left it in the InputOutput parameter after
            // execution.
            return GetParameterValue(dbCommand, FIELD_OGRENCIODEMEID).ToString();
        }
        #endregion

        #region "Explicit Methods"

        public System.Data.DataRow Get(string id)
        {
            return GetByID(id);
        }

        /// <summary>
        /// Filters by the aidat record ID, bound under this class's own OgrenciAidatBilgiID
        /// parameter name.
        /// </summary>
        public System.Data.DataSet Find(string OgrenciAidatBilgiID)
        {
            DbCommand cmd = GetStoredProcCommand(PROCEDURE_FIND);
            AddInParameter(cmd, FIELD_OGRENCIAIDATBILGIID, DbType.Guid, GuidIDConverter(OgrenciAidatBilgiID));
            return ExecuteDataSet(cmd);
        }

        /// <summary>
        /// Passes the delete to the base class unchanged, within the caller's transaction.
        /// </summary>
        public override void Delete(string id, DbTransaction transaction)
        {
            base.Delete(id, transaction);
        }



        #endregion
    }
}
