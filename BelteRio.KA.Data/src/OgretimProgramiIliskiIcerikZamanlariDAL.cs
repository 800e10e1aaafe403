/*
 * Wraps the KA_OgretimProgramiIliskiIcerikZamanlari stored procedures. Two Save overloads write
 * through different procedures inside the caller's transaction. The dictionary version saves one
 * row and returns its ID from an InputOutput parameter; the string version sends a whole XML
 * document in one call and returns nothing. Get and Find read back through the inherited GetByID
 * and the find procedure, and the property overrides expose the procedure, ID column and table
 * names.
 */
using System;
using System.Collections;
using System.Data.Common;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using System.Data;
using System.Xml;
namespace BelteRio.KA.Data
{
    public class OgretimProgramiIliskiIcerikZamanlariDAL : MaintainableDAL
    {
        #region Constants

        private const string TABLE_NAME = "KA_OgretimProgramiIliskiIcerikZamanlari";
        private const string PROCEDURE_GET = "PRC_KA_OgretimProgramiIliskiIcerikZamanlari_Get";
        private const string PROCEDURE_FIND = "PRC_KA_OgretimProgramiIliskiIcerikZamanlari_Find";
        private const string PROCEDURE_DELETE = "PRC_KA_OgretimProgramiIliskiIcerikZamanlari_Delete";
        private const string PROCEDURE_SAVE = "PRC_KA_OgretimProgramiIliskiIcerikZamanlari_Save";
        private const string PROCEDURE_SAVE_XML = "PRC_KA_OgretimProgramiIliskiIcerikZamanlari_Save_Xml";
        #endregion
        #region Fields

        public readonly string FIELD_ILISKIICERIKZAMANLARIID = "IliskiIcerikZamanlariID";
        public readonly string FIELD_ILISKIICERIKID = "IliskiIcerikID";
        public readonly string FIELD_AY = "Ay";
        public readonly string FIELD_HAFTA = "Hafta";
        public readonly string FIELD_SAAT = "Saat";
        #endregion

        #region Ctor

        /// <summary>
        /// Empty constructor; the class keeps no state beyond its readonly name fields.
        /// </summary>
        public OgretimProgramiIliskiIcerikZamanlariDAL()
        {
        }
        #endregion
        #region Props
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
            get { return FIELD_ILISKIICERIKZAMANLARIID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Unlike the Save methods of the other classes here, this one has no try/catch, so
        /// exceptions go straight to the caller. The ID and IliskiIcerikID entries must be
        /// non-null, or ToString throws NullReferenceException.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {

            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_SAVE);

            this.AddParameter(cmd, FIELD_ILISKIICERIKZAMANLARIID, DbType.Guid, System.Data.ParameterDirection.InputOutput,
                                            FIELD_ILISKIICERIKZAMANLARIID, System.Data.DataRowVersion.Default, GuidIDConverter((parameterArray[FIELD_ILISKIICERIKZAMANLARIID]).ToString()));
            this.AddInParameter(cmd, FIELD_ILISKIICERIKID, DbType.Guid,
                                           GuidIDConverter((parameterArray[FIELD_ILISKIICERIKID]).ToString()));
            // Ay, Hafta and Saat are passed unconverted as Int16, Int16 and Decimal, so the caller
            // must supply values the provider can convert to those types.
            this.AddInParameter(cmd, FIELD_AY, DbType.Int16, parameterArray[FIELD_AY]);
            this.AddInParameter(cmd, FIELD_HAFTA, DbType.Int16, parameterArray[FIELD_HAFTA]);
            this.AddInParameter(cmd, FIELD_SAAT, DbType.Decimal, parameterArray[FIELD_SAAT]);

            this.ExecuteNonQuery(cmd, transaction);
            return (this.GetParameterValue(cmd, FIELD_ILISKIICERIKZAMANLARIID)).ToString();

        }

        /// <summary>
        /// Bulk counterpart of the dictionary Save: the whole XML string is one DbType.Xml
        /// parameter, and no ID comes back.
        /// </summary>
        public void Save(string xmlDoc, DbTransaction transaction)
        {

            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_SAVE_XML);

            this.AddInParameter(cmd, "XMLData", DbType.Xml, xmlDoc);

            this.ExecuteNonQuery(cmd,transaction);

        }
        #endregion

        public DataRow Get(string id)
        {
            return GetByID(id);
        }

        public DataSet Find()
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FIND);

            return this.ExecuteDataSet(cmd);
        }
    }

}
