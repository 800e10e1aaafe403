/*
 * Wraps the KA_OgretimProgramlari stored procedures, plus one procedure under the
 * GNL_DersHavuzlari name. Save and SaveWithBlankOgretimProgrami run inside a transaction the
 * caller owns, while Delete opens, commits and rolls back its own. The finders each bind one or a
 * few typed parameters and return the procedure's DataSet. Some of them take parameter names from
 * new instances of OkulSeviyeleriDAL and DugumDAL, so those names are defined in one place. Public
 * readonly fields serve as both parameter names and Save dictionary keys.
 */
using System;
using System.Collections;
using System.Data.Common;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using System.Data;
namespace BelteRio.KA.Data
{
    public class OgretimProgramiDAL : MaintainableDAL
    {
        #region Constants

        private const string TABLE_NAME = "KA_OgretimProgramlari";
        private const string PROCEDURE_DELETE = "PRC_KA_OgretimProgrami_Delete";
        private const string PROCEDURE_GET = "PRC_KA_OgretimProgrami_Get";
        private const string PROCEDURE_FIND = "PRC_KA_OgretimProgrami_Find";
        private const string PROCEDURE_SAVE = "PRC_KA_OgretimProgrami_Save";
        private const string PROCEDURE_FINDBYDERSHAVUZUID = "PRC_KA_OgretimProgrami_FindbyDersHavuzuID";
        private const string PROCEDURE_FINDBYMODELID = "PRC_KA_OgretimProgrami_FindByModelID";
        private const string PROCEDURE_FINDBYDERSYILIID = "PRC_KA_OgretimProgrami_FindbyDersYiliID";
        private const string PROCEDURE_FINDBYOKULSEVIYEID = "PRC_KA_OgretimProgrami_FindByOkulSeviyeID";
        private const string PROCEDURE_FINDBYDUGUMIDFORKAZANIMSECIMI = "PRC_KA_OgretimProgrami_FindByDugumIDForKazanimSecimi";
        private const string PROCEDURE_FINDBYOKULDERSID_XML = "PRC_KA_OgretimProgrami_FindByOkulDersID_Xml";
        /// <summary>
        /// This procedure name lies outside the KA_ prefix used by the others and is called only
        /// from SaveWithBlankOgretimProgrami.
        /// </summary>
        private const string PROCEDURE_SAVEWITHBLANKOGRETIMPROGRAMI = "PRC_GNL_DersHavuzlari_SaveWithBlankOgretimProgrami";
        
        #endregion
        #region Fields

        public readonly string FIELD_OGRETIMPROGRAMIID = "OgretimProgramiID";
        public readonly string FIELD_DERSHAVUZUID = "DersHavuzuID";
        public readonly string FIELD_MODELID = "ModelID";
        public readonly string FIELD_TOPLAMDERSSAATI = "ToplamDersSaati";
        public readonly string FIELD_ISSECMELI = "IsSecmeli";
        public readonly string FIELD_SUREGIRILENDUZEYID = "SureGirilenDuzeyID";
        
        public readonly string SP_FIELD_OGRETIMPROGRAMIADI = "OgretimProgramiAdi";
        public readonly string SP_FIELD_OKULSORUBANKAID = "OkulSoruBankaID";
        public readonly string SP_FIELD_OGRETMENID = "OgretmenID";

        /// <summary>
        /// XMLData is the same parameter name that OgretimProgramiIliskiIcerikZamanlariDAL writes
        /// as a literal in its XML Save.
        /// </summary>
        public readonly string SP_FIELD_XMLDATA = "XMLData";
        public readonly string SP_FIELD_SILINEMEZ = "Silinemez";

        /// <summary>
        /// Private, unlike the other fields, so within this class only FindByDersYiliID uses it.
        /// </summary>
        private readonly string FIELD_DERSYILIID = "DersYiliID";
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
            get { return FIELD_OGRETIMPROGRAMIID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Takes its IDs as strings and runs in the caller's transaction. Nothing is returned, so
        /// any ID the procedure creates is not reported back.
        /// </summary>
        public void SaveWithBlankOgretimProgrami(string dersHavuzuID, string modelID, DbTransaction transaction)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_SAVEWITHBLANKOGRETIMPROGRAMI);
            this.AddInParameter(cmd, FIELD_DERSHAVUZUID, DbType.Guid, GuidIDConverter(dersHavuzuID));
            this.AddInParameter(cmd, FIELD_MODELID, DbType.Guid, GuidIDConverter(modelID));
            this.ExecuteNonQuery(cmd, transaction);

        }

        /// <summary>
        /// This method owns its transaction. It gets the transaction from a new DAL, commits after
        /// the procedure succeeds, rolls back on any exception, and the using block disposes it
        /// either way.
        /// </summary>
        public Boolean Delete(string id)
        {
            using (DbTransaction transaction = (new DAL()).GetTransaction())
            {
                try
                {
                    DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_DELETE);
                    this.AddInParameter(cmd, FIELD_OGRETIMPROGRAMIID, DbType.Guid, GuidIDConverter(id));
                    // Silinemez is an output-only Boolean that the procedure sets. It is the value
                    // this method returns, not a count of deleted rows.
                    this.AddOutParameter(cmd, SP_FIELD_SILINEMEZ, DbType.Boolean, 1);
                    this.ExecuteNonQuery(cmd, transaction);
                    transaction.Commit();
                    // The output value is already filled once ExecuteNonQuery returns, so reading
                    // it after Commit still sees it.
                    return Convert.ToBoolean(this.GetParameterValue(cmd, SP_FIELD_SILINEMEZ));
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Expects keys for the ID, DersHavuzuID, ModelID, ToplamDersSaati, IsSecmeli and
        /// SureGirilenDuzeyID. A null in any of the four Guid entries throws NullReferenceException
        /// from ToString before the command runs.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            try
            {
                DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_SAVE);


                // OgretimProgramiID is InputOutput. The value sent in is replaced by whatever the
                // procedure writes, and that value is returned.
                this.AddParameter(cmd, FIELD_OGRETIMPROGRAMIID, DbType.Guid, System.Data.ParameterDirection.InputOutput,
                                                FIELD_OGRETIMPROGRAMIID, System.Data.DataRowVersion.Default, GuidIDConverter((parameterArray[FIELD_OGRETIMPROGRAMIID]).ToString()));
                this.AddInParameter(cmd, FIELD_DERSHAVUZUID, DbType.Guid, GuidIDConverter((parameterArray[FIELD_DERSHAVUZUID]).ToString()));
                this.AddInParameter(cmd, FIELD_MODELID, DbType.Guid, GuidIDConverter((parameterArray[FIELD_MODELID]).ToString()));
                // Convert.ToDecimal turns a null ToplamDersSaati into 0 and parses a string with
                // the current culture, so "2,5" and "2.5" can read differently depending on that
                // culture.
                this.AddInParameter(cmd, FIELD_TOPLAMDERSSAATI, DbType.Decimal, Convert.ToDecimal(parameterArray[FIELD_TOPLAMDERSSAATI]));
                // IsSecmeli is passed unconverted, so the caller must supply something the
                // provider accepts as a Boolean.
                this.AddInParameter(cmd, FIELD_ISSECMELI, DbType.Boolean, parameterArray[FIELD_ISSECMELI]);
                this.AddInParameter(cmd, FIELD_SUREGIRILENDUZEYID, DbType.Guid, GuidIDConverter((parameterArray[FIELD_SUREGIRILENDUZEYID]).ToString()));
                this.ExecuteNonQuery(cmd, transaction);
                return (this.GetParameterValue(cmd, FIELD_OGRETIMPROGRAMIID)).ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        #endregion

        public DataSet Find()
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FIND);
            return this.ExecuteDataSet(cmd);
        }

        public DataSet FindByDersHavuzuID(string dersHavuzuID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYDERSHAVUZUID);
            this.AddInParameter(cmd, FIELD_DERSHAVUZUID, DbType.Guid, GuidIDConverter(dersHavuzuID));
            return this.ExecuteDataSet(cmd);
        }

        public DataSet FindByModelID(string modelID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYMODELID);
            this.AddInParameter(cmd, FIELD_MODELID, DbType.Guid, GuidIDConverter(modelID));
            return this.ExecuteDataSet(cmd);
        }

        public DataSet FindByDersYiliID(string dersYiliID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYDERSYILIID);
            this.AddInParameter(cmd, FIELD_DERSYILIID, DbType.Guid, GuidIDConverter(dersYiliID));
            return this.ExecuteDataSet(cmd);
        }

        public DataSet FindByOkulSeviyeID(string okulSeviyeID)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYOKULSEVIYEID);
            // The parameter name comes from OkulSeviyeleriDAL's public field, so the name is
            // defined in one place.
            this.AddInParameter(cmd, new OkulSeviyeleriDAL().FIELD_OKULSEVIYEID, DbType.Guid, GuidIDConverter(okulSeviyeID));
            return this.ExecuteDataSet(cmd);
        }

        public DataSet FindByDugumIDForKazanimSecimi(string dugumId)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYDUGUMIDFORKAZANIMSECIMI);
            this.AddInParameter(cmd, new DugumDAL().FIELD_DUGUMID, DbType.Guid, GuidIDConverter(dugumId));
            return this.ExecuteDataSet(cmd);
        }

        /// <summary>
        /// The XML goes in as DbType.Xml. The school bank and teacher IDs go as plain strings
        /// rather than through GuidIDConverter. The EgitimYillari value goes as its underlying int
        /// under OkulSeviyeleriDAL's FIELD_EGITIMYILIID name.
        /// </summary>
        public DataSet FindByOkulDersIdXml(string xml, string okulSoruBankaId, string ogretmenId, EgitimYillari egitimYiliId)
        {
            DbCommand cmd = this.GetStoredProcCommand(PROCEDURE_FINDBYOKULDERSID_XML);
            this.AddInParameter(cmd, SP_FIELD_XMLDATA, DbType.Xml, xml);
            this.AddInParameter(cmd, SP_FIELD_OKULSORUBANKAID, DbType.String, okulSoruBankaId);
            this.AddInParameter(cmd, SP_FIELD_OGRETMENID, DbType.String, ogretmenId);
            this.AddInParameter(cmd, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int32, (int)egitimYiliId);
            return this.ExecuteDataSet(cmd);
        }

        public DataRow Get(string ID)
        {
            return GetByID(ID);
        }


    }
}
