/*
 * Data access for SB_SoruIcerikleri, whose rows are addressed by SoruID. Save stores a question's
 * content and solution as binary values, together with an optional SoruCevaplariID and an isDogru
 * flag. FindBySoruKelimeleriSoruIcerik searches by person, question bank, text and an XML payload.
 * It borrows parameter names from fresh KisilerDAL and SorularDAL instances, so those classes'
 * fields must keep matching this procedure's parameters.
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
    public class SoruIcerikleriDAL : MaintainableDAL
    {
        #region Public Members

        public readonly string FIELD_SORUID = "SoruID";
        public readonly string FIELD_SORUCEVAPLARIID = "SoruCevaplariID";
        public readonly string FIELD_SORUICERIK = "SoruIcerik";
        public readonly string FIELD_SORUCOZUMU = "SoruCozumu";
        public readonly string FIELD_ISDOGRU = "isDogru";

        #endregion

        #region Constant Members

        private const string TABLE_NAME = "SB_SoruIcerikleri";
        private const string PROCEDURE_DELETE = "";
        private const string PROCEDURE_FIND = "";
        private const string PROCEDURE_SAVE = "PRC_SB_SoruIcerikleri_Save";
        private const string PROCEDURE_GET = "PRC_SB_SoruIcerikleri_Get";

        private const string PROCEDURE_FINDBYSORUID = "PRC_SB_SoruIcerikleri_FindBySoruID";
        private const string PROCEDURE_FINDBYSORUKELIMELERISORUICERIK = "PRC_SB_SoruIcerikleri_FindBySoruKelimeleriSoruIcerik";

        #endregion


        #region Other  Methods

        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            // SoruID travels both ways: the caller's ID is sent in, and the value left in the
            // parameter after execution is what Save returns. The key must exist, or ToString
            // throws.
            AddParameter(dbCommand, FIELD_SORUID, DbType.Guid, ParameterDirection.InputOutput, this.FIELD_SORUID, DataRowVersion.Default, GuidIDConverter(parameterArray[this.FIELD_SORUID].ToString()));

            // A missing or null SoruCevaplariID is bound as a Guid parameter with a null value
            // instead of being converted, so the optional link never reaches ToString.
            if (parameterArray[this.FIELD_SORUCEVAPLARIID] != null)
            {
                AddInParameter(dbCommand, this.FIELD_SORUCEVAPLARIID, DbType.Guid, GuidIDConverter(parameterArray[this.FIELD_SORUCEVAPLARIID].ToString()));
            }
            else
            {
                AddInParameter(dbCommand, this.FIELD_SORUCEVAPLARIID, DbType.Guid, null);
            }
            // Content and solution are passed as the raw dictionary objects under SqlDbType.Image.
            // No conversion happens here, so callers must supply them already in binary form.
            AddInParameter(dbCommand, FIELD_SORUICERIK, SqlDbType.Image, parameterArray[this.FIELD_SORUICERIK]);
            AddInParameter(dbCommand, FIELD_SORUCOZUMU, SqlDbType.Image, parameterArray[this.FIELD_SORUCOZUMU]);
            // The (bool) unboxing needs a boxed bool under the lower-case isDogru key; null or a
            // string throws.
            AddInParameter(dbCommand, this.FIELD_ISDOGRU, DbType.Boolean, (bool)parameterArray[this.FIELD_ISDOGRU]);


            this.ExecuteNonQuery(dbCommand, transaction);

            return GetParameterValue(dbCommand, FIELD_SORUID).ToString();
        }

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
            get { return FIELD_SORUID; }
        }

        public override string GetTableName
        {
            get
            {
                return TABLE_NAME;
            }
        }

        /// <summary>
        /// kisiId and okulSoruBankaId are converted to Guids, soruIcerik is sent as text, and
        /// xmlDoc is passed as a string typed DbType.Xml. No transaction is used.
        /// </summary>
        public DataSet FindBySoruKelimeleriSoruIcerik(string kisiId, string okulSoruBankaId, string soruIcerik, string xmlDoc)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYSORUKELIMELERISORUICERIK);
            // These DAL instances are created only to read their field names, because readonly
            // instance fields need an object; no query runs on them here.
            KisilerDAL kisilerDal = new KisilerDAL();
            this.AddInParameter(dbCommand, kisilerDal.FIELD_KISI_ID, DbType.Guid, this.GuidIDConverter(kisiId));
            SorularDAL sorularDal = new SorularDAL();
            this.AddInParameter(dbCommand, sorularDal.FIELD_OKULSORUBANKAID, DbType.Guid, this.GuidIDConverter(okulSoruBankaId));
            this.AddInParameter(dbCommand, FIELD_SORUICERIK, DbType.String, soruIcerik);
            // This parameter name is a literal rather than a field, so it must be kept in step
            // with the procedure by hand.
            this.AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            return ExecuteDataSet(dbCommand);
        }

        #endregion
    }
}
