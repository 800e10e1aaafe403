/*
 * Reads and writes result rows keyed by SinavOgrenciID and SinavDersID, each holding DogruSayisi,
 * YanlisSayisi, BosSayisi and Net values, and runs several read-only queries over scores,
 * rankings, answers and monitoring views. Every method follows one pattern: it builds a
 * stored-procedure command from a name constant, adds parameters named by the FIELD_ or SP_FIELD_
 * strings, then executes it through the inherited MaintainableDAL helpers. The overridden name
 * properties give the base class this table's name, key column and get/delete procedures, and Get
 * relies on the inherited GetByID. Identifier strings pass through GuidIDConverter before they are
 * bound as Guid parameters.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using BelteRio.GNL.Data;

namespace BelteRio.OD.Data
{
    public class OgrenciSonuclariDAL : MaintainableDAL
    {
        /// <summary>
        /// The table and procedure names are only passed around as strings, so each must match its
        /// database object exactly. A mismatch shows up when the command executes, not when the
        /// code compiles.
        /// </summary>
        private const string TABLE_NAME = "OD_OgrenciSonuclari";        
        private const string PROCEDURE_GET = "PRC_OD_OgrenciSonuclari_Get";
        private const string PROCEDURE_FIND = "PRC_OD_OgrenciSonuclari_Find";
        private const string PROCEDURE_DELETE = "PRC_OD_OgrenciSonuclari_Delete";
        private const string PROCEDURE_SAVE = "PRC_OD_OgrenciSonuclari_Save";
        private const string PROCEDURE_SAVE_XML = "PRC_OD_OgrenciSonuclari_Save_XML";

        /// <summary>
        /// Each of the three read procedures below is keyed on a SinavOgrenciID. The answers query
        /// also needs a SinavDersID.
        /// </summary>
        private const string PROCEDURE_FIND_OGRENCIPUANSIRALARIWITHPUANLARI_BYSINAVOGRENCIID = "PRC_OD_OgrenciPuanSiralariWithPuanlari_FindBySinavOgrenciID";
        private const string PROCEDURE_FIND_OGRENCISONUCLARIWITHDERSADISORUSAYISI_BYSINAVOGRENCIID = "PRC_OD_OgrenciSonuclariWithDersAdiSoruSayisi_FindBySinavOgrenciID";
        private const string PROCEDURE_FIND_OGRENCICEVAPLARIWITHSORUCEVAPLARI_BYSINAVOGRENCIIDSINAVDERSID = "PRC_OD_OgrenciCevaplariWithSoruCevaplari_FindBySinavOgrenciIDSinavDersID";

        /// <summary>
        /// There are two score queries, and both take the lesson nets as an XML document. The first
        /// is scoped by a SinavID Guid, and the lookup-table variant by an integer SinavTurID.
        /// </summary>
        private const string PROCEDURE_FIND_OGRENCIPUANLARI_BYSINAVDERSNETLERI = "PRC_OD_OgrenciPuanlari_FindBySinavDersNetleri";
        private const string PROCEDURE_FIND_OGRENCIPUANLARI_BYSINAVDERSNETLERIUSELOOKUPTABLES = "PRC_OD_OgrenciPuanlari_FindBySinavDersNetleriUseLookUpTables";

        private const string PROCEDURE_IZLEME_OKULSINAV_FIND = "PRC_IZL_OkulSinav_Find";
        private const string PROCEDURE_IZLEME_KISISELSINAV_FIND = "PRC_IZL_KisiselSinav_Find";
    
        /// <summary>
        /// These are public readonly instance fields, not constants, so another class needs an
        /// instance to read them. SinavBolumKategoriCarpimKatsayilariDAL does exactly that with
        /// SinavlarDAL. The FIELD_ values double as the parameter names in Save, so renaming one
        /// changes what the procedure receives.
        /// </summary>
        public readonly string FIELD_OGRENCISONUCID = "OgrenciSonucID";
        public readonly string FIELD_SINAVOGRENCIID = "SinavOgrenciID";
        public readonly string FIELD_SINAVDERSID = "SinavDersID";
        public readonly string FIELD_DOGRUSAYISI = "DogruSayisi";
        public readonly string FIELD_YANLISSAYISI = "YanlisSayisi";
        public readonly string FIELD_BOSSAYISI = "BosSayisi";
        public readonly string FIELD_NET = "Net";

        /// <summary>
        /// SP_FIELD_SINAVID, SP_FIELD_SINAVTURID, SP_FIELD_USERID and SP_FIELD_OKULID name
        /// procedure parameters in the query methods below.
        /// </summary>
        public readonly string SP_FIELD_PUANTIPKODU = "PuanTipKodu";
        public readonly string SP_FIELD_PUAN = "Puan";
        public readonly string SP_FIELD_SORUPUANI = "SoruPuani";
        public readonly string SP_FIELD_BOLUMADI = "BolumAdi";
        public readonly string SP_FIELD_BOLUMKATEGORIADI = "BolumKategoriAdi";
        public readonly string SP_FIELD_DERSADI = "DersAdi";
        public readonly string SP_FIELD_DERSSORUSAYISI = "DersSoruSayisi";
        public readonly string SP_FIELD_SORUSIRA = "SoruSira";
        public readonly string SP_FIELD_DOGRUCEVAP = "DogruCevap";
        public readonly string SP_FIELD_OGRENCICEVAP = "OgrenciCevap";
        public readonly string SP_FIELD_SINAVKATEGORIID = "SinavKategoriID";
        public readonly string SP_FIELD_SINAVID = "SinavID";
        public readonly string SP_FIELD_OKULID = "OkulID";
        public readonly string SP_FIELD_SINAVTURID = "SinavTurID";
        public readonly string SP_FIELD_USERID = "UserID";

        public readonly string SP_FIELD_ALDIGIPUAN = "AldigiPuan";
        public readonly string SP_FIELD_SORUTURID = "SoruTurID";

        #region Common Methods
        /// <summary>
        /// Together these four overrides supply MaintainableDAL with this table's delete procedure,
        /// get procedure, key column and table name.
        /// </summary>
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
                return FIELD_OGRENCISONUCID;
            }
        }

        public override string GetTableName 
        {
            get 
            {
                return TABLE_NAME;
            }
        }

        /// <summary>
        /// Inserts or updates one result row and returns its key as text. Every dictionary entry
        /// read below must be present and non-null, because ToString is called on each one. The key
        /// is bound InputOutput, so the procedure can hand back a different ID than the one passed
        /// in.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);
            AddParameter(dbCommand, FIELD_OGRENCISONUCID, DbType.Guid, ParameterDirection.InputOutput, FIELD_OGRENCISONUCID, DataRowVersion.Default, GuidIDConverter(parameterArray[FIELD_OGRENCISONUCID].ToString()));
            AddInParameter(dbCommand, FIELD_SINAVOGRENCIID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVOGRENCIID].ToString()));
            AddInParameter(dbCommand, FIELD_SINAVDERSID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_SINAVDERSID].ToString()));
            // The counts and Net are sent as DbType.String using each value's own ToString, which
            // formats numbers with the current thread culture.
            AddInParameter(dbCommand, FIELD_DOGRUSAYISI, DbType.String, parameterArray[FIELD_DOGRUSAYISI].ToString());
            AddInParameter(dbCommand, FIELD_YANLISSAYISI, DbType.String, parameterArray[FIELD_YANLISSAYISI].ToString());
            AddInParameter(dbCommand, FIELD_BOSSAYISI, DbType.String, parameterArray[FIELD_BOSSAYISI].ToString());
            AddInParameter(dbCommand, FIELD_NET, DbType.String, parameterArray[FIELD_NET].ToString());
            // The ID parameter must be read after ExecuteNonQuery. Before execution it still holds
            // the value passed in.
            ExecuteNonQuery(dbCommand, transaction);
            return GetParameterValue(dbCommand, FIELD_OGRENCISONUCID).ToString();
        }

        /// <summary>
        /// This is the bulk variant: all rows travel as one XML document in the XMLData parameter,
        /// inside the caller's transaction, and nothing is returned.
        /// </summary>
        public void Save(string xmlDoc, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_XML);
            AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            ExecuteNonQuery(dbCommand, transaction);
        }

        /// <summary>
        /// Delegates to the inherited GetByID. The id string is passed on without conversion here.
        /// </summary>
        public DataRow Get(string id)
        {
            return GetByID(id);
        }

        /// <summary>
        /// Runs the find procedure with no parameters and returns its whole result set.
        /// </summary>
        public DataSet Find()
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            return ExecuteDataSet(dbCommand);
        }
        #endregion

        #region IDAL Methods
        #region Sinav Methods
        public DataSet FindOgrenciPuanSiralariWithPuanlariBySinavOgrenciID(string sinavOgrenciID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_OGRENCIPUANSIRALARIWITHPUANLARI_BYSINAVOGRENCIID);
            AddInParameter(dbCommand, FIELD_SINAVOGRENCIID, DbType.Guid, GuidIDConverter(sinavOgrenciID));
            return ExecuteDataSet(dbCommand);
        }

        public DataSet FindOgrenciSonuclariWithDersAdiSoruSayisiBySinavOgrenciID(string sinavOgrenciID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_OGRENCISONUCLARIWITHDERSADISORUSAYISI_BYSINAVOGRENCIID);
            AddInParameter(dbCommand, FIELD_SINAVOGRENCIID, DbType.Guid, GuidIDConverter(sinavOgrenciID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Both IDs are converted and bound as Guid parameters. The result covers one
        /// SinavOgrenciID narrowed to one SinavDersID.
        /// </summary>
        public DataSet FindOgrenciCevaplariWithSoruCevaplariBySinavOgrenciIDSinavDersID(string sinavOgrenciID, string sinavDersID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_OGRENCICEVAPLARIWITHSORUCEVAPLARI_BYSINAVOGRENCIIDSINAVDERSID);
            AddInParameter(dbCommand, FIELD_SINAVOGRENCIID, DbType.Guid, GuidIDConverter(sinavOgrenciID));
            AddInParameter(dbCommand, FIELD_SINAVDERSID, DbType.Guid, GuidIDConverter(sinavDersID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// sinavID is bound as the SinavID Guid and xmlDoc under the XMLData name. The procedure's
        /// result set is returned unchanged.
        /// </summary>
        public DataSet FindOgrenciPuanlariBySinavDersNetleri(string sinavID, string xmlDoc)
        {            
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_OGRENCIPUANLARI_BYSINAVDERSNETLERI);
            AddInParameter(dbCommand, SP_FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Takes the same XML input as FindOgrenciPuanlariBySinavDersNetleri but is scoped by an
        /// integer instead of a Guid. For example, sinavTurId 2 is sent as the Int32 parameter
        /// SinavTurID.
        /// </summary>
        public DataSet FindOgrenciPuanlariBySinavDersNetleriUseLookUpTables(int sinavTurId, string xmlDoc)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_OGRENCIPUANLARI_BYSINAVDERSNETLERIUSELOOKUPTABLES);
            AddInParameter(dbCommand, SP_FIELD_SINAVTURID, DbType.Int32, sinavTurId);
            AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            return ExecuteDataSet(dbCommand);
        }
        #endregion

        #region Izleme Methods
        /// <summary>
        /// Monitoring query for one UserID and SinavTurID pair. userID goes through
        /// GuidIDConverter, while the type id is bound as-is.
        /// </summary>
        public DataSet Izleme_KisiselSinav_Find(string userID, int sinavTurID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_IZLEME_KISISELSINAV_FIND);
            AddInParameter(dbCommand, SP_FIELD_USERID, DbType.Guid, GuidIDConverter(userID));
            AddInParameter(dbCommand, SP_FIELD_SINAVTURID, DbType.Int32, sinavTurID);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Same shape as Izleme_KisiselSinav_Find, but scoped by OkulID instead of UserID.
        /// </summary>
        public DataSet Izleme_OkulSinav_Find(string okulID, int sinavTurID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_IZLEME_OKULSINAV_FIND);
            AddInParameter(dbCommand, SP_FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            AddInParameter(dbCommand, SP_FIELD_SINAVTURID, DbType.Int32, sinavTurID);
            return ExecuteDataSet(dbCommand);
        }
        #endregion
        #endregion
    }
}
