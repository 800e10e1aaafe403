/*
 * Reads and writes rows of SB_OgretmenDersYetkileri through stored procedures. Each method gets a
 * command, binds named parameters, then returns a DataSet or runs a non-query. Several lookups
 * take parameter names from other DAL classes by creating a throwaway instance of each, because
 * those names are readonly instance fields and not constants. Enum arguments go to the database as
 * int. Save uses the caller's transaction and returns the ID the procedure writes back. Delete
 * matches on the OkulOgretmenID and OkulDersID pair and runs without a transaction.
 */
#region Using directives

using BelteRio.GNL.Data;
using System;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Enumeration;

using KAData = BelteRio.KA.Data;

using ENUM_Seviye =  BelteRio.GNL.Enumeration.Seviyeler;
using ENUM_EgitimYillari =  BelteRio.GNL.Enumeration.EgitimYillari;

#endregion

namespace BelteRio.SB.Data
{
    /// <summary>
    /// To manipulate the underlying table(s).   
    /// </summary>   
    public class OgretmenDersYetkileriDAL : MaintainableDAL
    {
        #region Constants
        // Table name
        private const string TABLE_NAME = "SB_OgretmenDersYetkileri";

        // Stored procedure names
        private const string PROCEDURE_FIND = "PRC_SB_OgretmenDersYetkileri_Find";
        private const string PROCEDURE_FINDKISI = "PRC_SB_OgretmenDersYetkileri_FindKisi";
        private const string PROCEDURE_SAVE = "PRC_SB_OgretmenDersYetkileri_Save";
        private const string PROCEDURE_DELETE = "PRC_SB_OgretmenDersYetkileri_Delete";
        private const string PROCEDURE_GET = "PRC_SB_OgretmenDersYetki_Get";
        /// <summary>
        /// Used by FindDugumIDs. Its parameters match the first five that FindByKosul sends.
        /// </summary>
        private const string PROCEDURE_FINDDUGUMIDS = "PRC_SB_OgretmenDersYetkileriFindDugumID";
        /// <summary>
        /// Used by FindByKosul, which sends every FindDugumIDs parameter plus node, course, level
        /// and Kosul.
        /// </summary>
        private const string PROCEDURE_FINDBYKOSUL = "PRC_SB_OgretmenDersYetkileriFindByKosul";
        private const string PROCEDURE_FINDBYDUGUMID_OKULOGRETMENID = "PRC_SB_OgretmenDersYetkileriFindByDugumID_OkulOgretmenID";
        private const string PROCEDURE_FIND_BYOKULIDDERSLERXML = "PRC_SB_OgretmenDersYetkileriFindByDugumID_OkulIDDerslerXML";
        private const string PROCEDURE_FIND_BYOKULID = "PRC_SB_OgretmenDersYetkileriFindByDugumID_OkulID";

        /// <summary>DerslerXML</summary>
        private const string SP_FIELD_DERSLERXML = "DerslerXML";         
        #endregion

        #region Constant Columns
        /// <summary>OgretmenDersYetkiID</summary>
        public readonly string FIELD_OGRETMENDERSYETKIID = "OgretmenDersYetkiID";
        /// <summary>OkulOgretmenID</summary>
        public readonly string FIELD_OKULOGRETMENID = "OkulOgretmenID";
        /// <summary>OkulDersID</summary>
        public readonly string FIELD_OKULDERSID = "OkulDersID";
        /// <summary>SoruSayisi</summary>
        public readonly string FIELD_SORUSAYISI = "SoruSayisi";
        #endregion

        #region Abstract Members
        #region IMaintainable Members
        /// <summary>Stored procedure name</summary>
        public override string GetDeleteProcedureName
        {
            // Delete in this class calls the same procedure directly.
            get { return PROCEDURE_DELETE; }
        }
        /// <summary>Stored procedure name</summary>           
        public override string GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }
        /// <summary>Table ID name</summary>
        public override string GetIDFieldName
        {
            get { return FIELD_OGRETMENDERSYETKIID; }
        }
        /// <summary>Table name</summary>
        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }
        #endregion
        #endregion

        #region Find
        /// <summary>
        /// The ID is bound as an unconverted string, unlike Save, which binds the same column as a
        /// Guid.
        /// </summary>
        public DataSet FindKisi(string ogretmenDersYetkiId)
        {
            DbCommand dbRead = GetStoredProcCommand(PROCEDURE_FINDKISI);
            AddInParameter(dbRead, FIELD_OGRETMENDERSYETKIID, DbType.String, ogretmenDersYetkiId);
            return ExecuteDataSet(dbRead);
        }
        #endregion 

        #region Find
        /// <summary>
        /// The teacher ID is passed as a string, with no GuidIDConverter step.
        /// </summary>
        public DataSet Find(string okulOgretmenID)
        {
            DbCommand dbRead = GetStoredProcCommand(PROCEDURE_FIND);
            this.AddInParameter(dbRead, this.FIELD_OKULOGRETMENID, DbType.String, okulOgretmenID);
            return this.ExecuteDataSet(dbRead);
        }
        #endregion

        #region FindDugumIDs

        public DataSet FindDugumIDs(string OkulSoruBankID, string ogretmenID, ENUM_EgitimYillari EgitimYiliID, bool ajaxEnabled, string parentDugumID)
        {
            DbCommand dbRead = GetStoredProcCommand(PROCEDURE_FINDDUGUMIDS);
            // A new SorularDAL is created only to read its FIELD_OKULSORUBANKAID name, because
            // that name is an instance field. The same pattern repeats for OgretmenDAL and
            // OkulSeviyeleriDAL below.
            AddInParameter(dbRead, new SorularDAL().FIELD_OKULSORUBANKAID, DbType.String, OkulSoruBankID);
            AddInParameter(dbRead, new OgretmenDAL().FIELD_OGRETMENID, DbType.String, ogretmenID);
            // The cast sends the enum member's numeric value, not its name.
            AddInParameter(dbRead, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int32, (int)EgitimYiliID);
            // These two parameter names are literals, because no constant for them exists in this
            // class.
            AddInParameter(dbRead, "AjaxEnabled", DbType.Boolean, ajaxEnabled);
            AddInParameter(dbRead, "ParentDugumID", DbType.String, parentDugumID);
            return ExecuteDataSet(dbRead);
        }
        #endregion

        #region FindByKosul
        /// <summary>
        /// Takes the FindDugumIDs parameters and adds node, course, level and an integer Kosul.
        /// Each of these is always bound, even when its value is null.
        /// </summary>
        public DataSet FindByKosul(string okulSoruBankId, string ogretmenId, ENUM_EgitimYillari egitimYiliId, bool ajaxEnabled, string parentDugumId, string dugumId, string okulDersId, ENUM_Seviye seviyeId, int kosul)
        {
            DbCommand dbRead = GetStoredProcCommand(PROCEDURE_FINDBYKOSUL);

            AddInParameter(dbRead, new SorularDAL().FIELD_OKULSORUBANKAID, DbType.String, okulSoruBankId);
            AddInParameter(dbRead, new OgretmenDAL().FIELD_OGRETMENID, DbType.String, ogretmenId);
            AddInParameter(dbRead, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int32, (int)egitimYiliId);
            AddInParameter(dbRead, "AjaxEnabled", DbType.Boolean, ajaxEnabled);
            AddInParameter(dbRead, "ParentDugumID", DbType.String, parentDugumId);

            // Both branches bind a parameter named DugumID, so the procedure always receives it. A
            // null dugumId is sent as a null value.
            if (dugumId != null)
            {
                AddInParameter(dbRead, new SorularDAL().FIELD_DUGUMID, DbType.String, dugumId);
            }
            else
            {
                AddInParameter(dbRead, new SorularDAL().FIELD_DUGUMID, DbType.String, null);
            }
            // OkulDersID follows the same rule: it is always bound, with null passed through as
            // null.
            if (okulDersId != null)
            {
                AddInParameter(dbRead, new OkulDersleriDAL().FIELD_OKULDERSID, DbType.String, okulDersId);
            }
            else
            {
                AddInParameter(dbRead, new OkulDersleriDAL().FIELD_OKULDERSID, DbType.String, null);
            }
            // The level enum is sent as its numeric value, in the same way as the education year
            // above.
            AddInParameter(dbRead, new OkulSeviyeleriDAL().FIELD_SEVIYEID, DbType.Int32, (int)seviyeId);
            // Kosul is passed unchanged. Any meaning of its values lives in the procedure.
            AddInParameter(dbRead, "Kosul", DbType.Int32, kosul);

            return ExecuteDataSet(dbRead);
        }
        #endregion


        #region Save
        /// <summary>
        /// The dictionary needs non-null entries for the ID, OkulOgretmenID and OkulDersID, because
        /// each is turned into a string before conversion. SoruSayisi is not sent.
        /// </summary>
        public override String Save(System.Collections.IDictionary parameterArray, DbTransaction transaction)
        {
            try
            {
                DbCommand dbSave = GetStoredProcCommand(PROCEDURE_SAVE);

                // The ID is an InputOutput Guid parameter, so the procedure can return an ID
                // through it.
                AddParameter(dbSave, FIELD_OGRETMENDERSYETKIID, DbType.Guid, ParameterDirection.InputOutput, FIELD_OGRETMENDERSYETKIID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_OGRETMENDERSYETKIID].ToString()));
                AddInParameter(dbSave, FIELD_OKULOGRETMENID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OKULOGRETMENID].ToString()));
                AddInParameter(dbSave, FIELD_OKULDERSID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OKULDERSID].ToString()));

                // This runs on the caller's transaction, leaving commit and rollback to the
                // caller.
                ExecuteNonQuery(dbSave, transaction);

                // Returns the ID parameter's value after execution, not the value passed in.
                return GetParameterValue(dbSave, FIELD_OGRETMENDERSYETKIID).ToString();
            }
            catch
            {
                // A bare throw rethrows with the original stack trace, so callers see the same
                // exception as they would without the try block.
                throw;
            }
        }
        #endregion
        #region FindByDugumID_OkulOgretmenID
        public DataSet FindByDugumID_OkulOgretmenID(string dugumID, string okulOgretmenID)
        {
            DbCommand dbRead = GetStoredProcCommand(PROCEDURE_FINDBYDUGUMID_OKULOGRETMENID);
            // The node parameter name comes from the DugumDAL class in the KA data namespace. Both
            // IDs are bound as Guids after conversion.
            AddInParameter(dbRead, new KAData.DugumDAL().FIELD_DUGUMID, DbType.Guid, GuidIDConverter(dugumID));
            AddInParameter(dbRead, FIELD_OKULOGRETMENID, DbType.Guid, GuidIDConverter(okulOgretmenID));
            return ExecuteDataSet(dbRead);
        }
        #endregion

        #region FindByOkulIDDerslerXML
        public DataSet FindByOkulIDDerslerXML(string okulID, string derslerXML)
        {
            DbCommand dbRead = this.GetStoredProcCommand(PROCEDURE_FIND_BYOKULIDDERSLERXML);
            // The school ID parameter name is borrowed from OkulDAL and its value is converted to
            // a Guid.
            this.AddInParameter(dbRead, new OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulID));
            // The XML text is bound with DbType.Xml, so it must be XML the provider and procedure
            // accept.
            this.AddInParameter(dbRead, SP_FIELD_DERSLERXML, DbType.Xml, derslerXML);
            return this.ExecuteDataSet(dbRead);
        }
        #endregion

        #region FindByOkulID
        public DataSet FindByOkulID(string okulID)
        {
            DbCommand dbRead = this.GetStoredProcCommand(PROCEDURE_FIND_BYOKULID);
            // Uses a different procedure from FindByOkulIDDerslerXML and sends only the school ID,
            // with no course XML.
            this.AddInParameter(dbRead, new OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulID));
            return this.ExecuteDataSet(dbRead);
        }
        #endregion

        #region Delete
        /// <summary>
        /// Rows are matched by the OkulOgretmenID and OkulDersID pair, not by the row ID. Both
        /// entries must be non-null, or ToString throws.
        /// </summary>
        public void Delete(System.Collections.IDictionary parameterArray)
        {
            try
            {
                DbCommand dbDelete = GetStoredProcCommand(PROCEDURE_DELETE);

                AddInParameter(dbDelete, FIELD_OKULOGRETMENID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OKULOGRETMENID].ToString()));
                AddInParameter(dbDelete, FIELD_OKULDERSID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OKULDERSID].ToString()));

                // No transaction is passed, so this delete runs apart from any transaction the
                // caller has open.
                ExecuteNonQuery(dbDelete);
            }
            catch
            {
                throw;
            }
        }
        #endregion
    }
}
