/*
 * Data access for the SNV_Sinavlar table, built on MaintainableDAL. Each public method creates a
 * stored-procedure command through the base class, adds typed parameters, and runs it with either
 * ExecuteNonQuery or ExecuteDataSet. Save reads a loosely typed dictionary keyed by the FIELD_*
 * strings, converts each entry to its parameter type, and returns the SinavID that the procedure
 * writes back. The other methods take ID strings and enum values, turn IDs into Guids through
 * GuidIDConverter and enums into integers, and return the procedure's result sets unchanged. The
 * class keeps no state between calls beyond its name strings, and some methods borrow parameter
 * names from SeviyeDAL, DersDAL and DugumDAL instances.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;

using BelteRio.GNL.Enumeration;
using BelteRio.SNV.Enumeration;
using BelteRio.GNL.Data;
using BelteRio.KA.Data;
using BelteRio.SB.Data;

namespace BelteRio.SNV.Data
{
    /// <summary>
    /// Every method builds a fresh DbCommand, so calls on one instance do not depend on each other
    /// or on call order. Only Save accepts a caller's DbTransaction. The other commands run through
    /// ExecuteNonQuery or ExecuteDataSet without one.
    /// </summary>
    public class SinavlarDAL : MaintainableDAL
    {
        /// <summary>
        /// Returned by the GetTableName override below, which exposes it to the MaintainableDAL
        /// base.
        /// </summary>
        private const string TABLE_NAME = "SNV_Sinavlar";

        #region Stored Procedure

        /// <summary>
        /// Procedure names passed to GetStoredProcCommand. GET and DELETE are also exposed through
        /// the overrides below. The rest are each used by exactly one method in this class.
        /// </summary>
        private const string PROCEDURE_COPY = "PRC_SNV_Sinavlar_Copy";
        private const string PROCEDURE_GET = "PRC_SNV_Sinavlar_Get";
        private const string PROCEDURE_FIND = "PRC_SNV_Sinavlar_Find";
        private const string PROCEDURE_FIND_BYOKULIDUSERIDEGITIMYILISINAVTURUSINAVIDSEVIYEID = "PRC_SNV_Sinavlar_FindByOkulIdUserIdEgitimYiliSinavTuruSinavIdSeviyeId";
        private const string PROCEDURE_FINDFORKISITLIWEBMODULU = "PRC_SNV_Sinavlar_FindForKisitliWebModulu";
        private const string PROCEDURE_DELETE = "PRC_SNV_Sinavlar_Delete";
        private const string PROCEDURE_SAVE = "PRC_SNV_Sinavlar_Save";
        private const string PROCEDURE_FIND_BYUSERIDOKULIDSEVIYEIDPROGRAMMODULEKEYWORDXML = "PRC_SNV_Sinavlar_Find_ByUserIDOkulIDSeviyeIDProgramModuleKeywordXML";
        private const string PROCEDURE_FINDBYUSERID = "PRC_SNV_Sinavlar_Find_ByUserID";
        private const string PROCEDURE_FINDBYUSERIDEGITIMYILIID = "PRC_SNV_Sinavlar_Find_ByUserIDEgitimYiliID";
        private const string PROCEDURE_FIND_BYUSERIDSINAVLARXML = "PRC_SNV_Sinavlar_Find_ByUserIDSinavlarXML";
        private const string PROCEDURE_FINDBYUSERID_KISITLIWEBMODULU = "PRC_SNV_FindByUserIDForKisitliWebModulu";
        private const string PROCEDURE_FINDBYUSERID_KISITLIWEBMODULUKONUAGACI = "PRC_SNV_FindByUserIDForKisitliWebModuluKonuagaci";
        private const string PROCEDURE_FINDFORLYS = "PRC_SNV_Sinavlar_FindForLYS";
        private const string PROCEDURE_SINAVLAR_CREATEFORDISARIDANALINANKONULAR = "PRC_SNV_Sinavlar_CreateForDisaridanAlinanKonular";
        private const string PROCEDURE_FIND_BYSINAVID_FORIMPORTFROMCSV = "PRC_SNV_Sinavlar_Find_BySinavID_ForImportFromCSV";
        private const string PROCEDURE_SINAVLAR_UPDATEDUGUMLERFROMCSV = "PRC_SNV_Sinavlar_UpdateDugumlerFromCSV";
        private const string PROCEDURE_SINAVLAR_CHECKFORSINAVTABS = "PRC_SNV_Sinavlar_CheckForSinavTabs";
        private const string PROCEDURE_FINDBYTCKIMLIKNODIFFERENTSEVIYEINSINAV = "PRC_SNV_FindByTCKimlikNoDifferentSeviyeInSinav_Xml";
        private const string PROCEDURE_FINDBYOKULID = "PRC_SNV_Sinavlar_Find_ByOkulID";
        #endregion

        #region Stored Procedure Fields
        /// <summary>
        /// Private parameter names that have no matching FIELD_* entry. Copy and
        /// Find_ByUserIDOkulIDSeviyeIDPlrogramModuleKeywordXML are the only methods that use them.
        /// </summary>
        private const string SP_FIELD_PROGRAMMODULE = "Prog_Module";
        private const string SP_FIELD_KEYWORDXML = "KeywordXML";
        private const string SP_FIELD_SINAVTAMAMLANMADURUMU = "sinavTamamlanmaDurumu";
        private const string SP_FIELD_SOURCESINAVID = "SourceSinavID";
        private const string SP_FIELD_TARGETSINAVID = "TargetSinavID";
        private const string SP_FIELD_ISKURUMLAROGRENCILER = "isKurumlarOgrenciler";
        private const string SP_FIELD_ISKITAPCIKCEVAPANAHTARI = "isKitapcikCevapAnahtari";
        private const string SP_FIELD_ISOPTIKFORMAYARLARI = "isOptikFormAyarlari";
        #endregion

        #region Fields
        /// <summary>
        /// These strings do two jobs. In Save each one is both the key looked up in the caller's
        /// dictionary and the name of the stored-procedure parameter. A caller must therefore key
        /// the dictionary with exactly these values, or the lookup comes back without the intended
        /// entry.
        /// </summary>
        public readonly string FIELD_SINAVID = "SinavID";
        public readonly string FIELD_OKULID = "OkulID";
        public readonly string FIELD_USERID = "UserID";
        public readonly string FIELD_SINAVTURID = "SinavTurID";
        public readonly string FIELD_SEVIYEID = "SeviyeID";
        public readonly string FIELD_SINAVUYGULAMASEKLIID = "SinavUygulamaSekliID";
        public readonly string FIELD_KITAPCIKTURID = "KitapcikTurID";
        public readonly string FIELD_SINAVKODU = "SinavKodu";
        public readonly string FIELD_SINAVACIKLAMASI = "SinavAciklamasi";
        public readonly string FIELD_SINAVTARIHI = "SinavTarihi";
        public readonly string FIELD_SINAVBITISTARIHI = "SinavBitisTarihi";
        public readonly string FIELD_SINAVSURESI = "SinavSuresi";
        public readonly string FIELD_KITAPCIKSAYISI = "KitapcikSayisi";
        public readonly string FIELD_DOGRUSILENYANLISSAYISI = "DogruSilenYanlisSayisi";
        public readonly string FIELD_PUANLARYUVARLANSINMI = "PuanlarYuvarlansinMi";
        public readonly string FIELD_ORTALAMAVESAPMAHESAPLANSINMI = "OrtalamaVeSapmaHesaplansinMi";
        public readonly string FIELD_SIRALAMADAYASKONTROLUYAPILSINMI = "SiralamadaYasKontroluYapilsinMi";
        /// <summary>
        /// These boolean flags are unboxed with a direct (Boolean) cast in Save. The dictionary
        /// must hold a boxed bool under each key: a string such as "true" throws
        /// InvalidCastException, and a null entry throws NullReferenceException.
        /// </summary>
        public readonly string FIELD_ISDEGERLENDIRILDI = "isDegerlendirildi";
        public readonly string FIELD_ISALISTIRMA = "isAlistirma";
        public readonly string FIELD_OPTIKFORMGIRISIYAPILABILIRMI = "OptikFormGirisiYapilabilirMi";
        /// <summary>
        /// Save accepts null for this key and also for sonBasilabilirOnayTarihi. It checks both for
        /// null before converting.
        /// </summary>
        public readonly string FIELD_YGSSINAVID = "YGSSinavID";
        public readonly string FIELD_ISOTHERTEACHERS = "isOtherTeachers";
        public readonly string FIELD_ISOGRENCISINAVSORUVISIBLE = "isOgrenciSinavSoruVisible";
        public readonly string FIELD_ISKAYITLISORU = "isKayitliSoru";
        public readonly string FIELD_ISKAYITLIKONU = "isKayitliKonu";
        public readonly string FIELD_SORUNUMARALANDIRMABICIMLERIID = "SoruNumaralandirmaBicimleriID";
        /// <summary>
        /// In Save this entry may be null or a boxed EgitimYillari. In Find,
        /// FindByOkulIdUserIdEgitimYiliSinavTuruSinavIdSeviyeId and FindByUserIDEgitimYiliId it
        /// always carries an enum value.
        /// </summary>
        public readonly string FIELD_EGITIMYILIID = "EgitimYiliID";
        public readonly string FIELD_ISOGRENCIVELISINAVVISIBLE = "isOgrenciVeliSinavVisible";
        public readonly string FIELD_ISSINAVOGRENCISITOOGRENCISAVE = "isSinavOgrencisiToOgrenciSave";
        public readonly string FIELD_ISVELISIRALAMAHIDDEN = "isVeliSiralamaHidden";
        public readonly string FIELD_ISPUANAGORESIRALAMA = "isPuanaGoreSiralama";
        public readonly string FIELD_SINAVSORUSECIMTURID = "SinavSoruSecimTurID";
        public readonly string FIELD_ISALTKURUMHIDDEN = "isAltKurumHidden";
        public readonly string FIELD_SONBASILABILIRONAYTARIHI = "sonBasilabilirOnayTarihi";

        /// <summary>
        /// Public, like the FIELD_* strings, so code outside this class can refer to these column
        /// names. SP_FIELD_KITAPCIKSAYISI holds the same text as FIELD_KITAPCIKSAYISI.
        /// </summary>
        public readonly string SP_FIELD_SINAVAGIRECEKOGRENCISAYISI = "SinavaGirecekOgrenciSayisi";
        public readonly string SP_FIELD_SINAVAGIRENOGRENCISAYISI = "SinavaGirenOgrenciSayisi";
        public readonly string SP_FIELD_KITAPCIKSAYISI = "KitapcikSayisi";
        public readonly string SP_FIELD_SINAVKITAPCIKSORULARI = "SinavKitapcikSorulari";
        public readonly string SP_FIELD_SINAVOGRENCILERI = "SinavOgrencileri";
        public readonly string SP_FIELD_SINAVOGRENCICEVAPLARI = "SinavOgrenciCevaplari";
        
        #endregion

        #region Public Properties
        /// <summary>
        /// These four overrides hand the base class the names for this table. GetIDFieldName
        /// answers with "SinavID", the same name Save uses for its InputOutput parameter.
        /// </summary>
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
            get { return FIELD_SINAVID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }       

        #endregion

        #region Public Methods

        /// <summary>
        /// Inserts or updates one row through PRC_SNV_Sinavlar_Save, then returns the SinavID as a
        /// string. The dictionary must contain every key read below. Mandatory entries go through
        /// ToString() first, so a null value throws NullReferenceException before the command ever
        /// runs.
        /// </summary>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE);

            // Declared InputOutput rather than input-only because the procedure can write the
            // row's ID back into it. That returned value is read at the end of the method.
            AddParameter(dbCommand
                , FIELD_SINAVID
                , DbType.Guid
                , ParameterDirection.InputOutput
                , FIELD_SINAVID
                , DataRowVersion.Default
                , GuidIDConverter(parameterArray[FIELD_SINAVID].ToString()));

            AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_OKULID].ToString()));
            AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_USERID].ToString()));
            // String-then-Convert conversions throw FormatException on non-numeric text. A boxed
            // 12 becomes "12", then 12. Convert.ToInt16 on "40000" throws OverflowException
            // because the value exceeds Int16's range of 32767.
            AddInParameter(dbCommand, FIELD_SINAVTURID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_SINAVTURID].ToString()));
            AddInParameter(dbCommand, FIELD_SEVIYEID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_SEVIYEID].ToString()));
            AddInParameter(dbCommand, FIELD_SINAVUYGULAMASEKLIID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_SINAVUYGULAMASEKLIID].ToString()));
            AddInParameter(dbCommand, FIELD_KITAPCIKTURID, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_KITAPCIKTURID].ToString()));
            AddInParameter(dbCommand, FIELD_SINAVKODU, DbType.String, parameterArray[FIELD_SINAVKODU].ToString());
            AddInParameter(dbCommand, FIELD_SINAVACIKLAMASI, DbType.String, parameterArray[FIELD_SINAVACIKLAMASI].ToString());
            // Convert.ToDateTime parses the ToString() text with the current culture. A DateTime
            // put in the dictionary therefore round-trips through its own culture-formatted
            // string.
            AddInParameter(dbCommand, FIELD_SINAVTARIHI, DbType.DateTime, Convert.ToDateTime(parameterArray[FIELD_SINAVTARIHI].ToString()));
            AddInParameter(dbCommand, FIELD_SINAVBITISTARIHI, DbType.DateTime, Convert.ToDateTime(parameterArray[FIELD_SINAVBITISTARIHI].ToString()));
            AddInParameter(dbCommand, FIELD_SINAVSURESI, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_SINAVSURESI].ToString()));
            AddInParameter(dbCommand, FIELD_KITAPCIKSAYISI, DbType.Int16, Convert.ToInt16(parameterArray[FIELD_KITAPCIKSAYISI].ToString()));
            AddInParameter(dbCommand, FIELD_DOGRUSILENYANLISSAYISI, DbType.Int16, Convert.ToInt16(parameterArray[FIELD_DOGRUSILENYANLISSAYISI].ToString()));
            AddInParameter(dbCommand, FIELD_PUANLARYUVARLANSINMI, DbType.Boolean, (Boolean)parameterArray[FIELD_PUANLARYUVARLANSINMI]);
            AddInParameter(dbCommand, FIELD_ORTALAMAVESAPMAHESAPLANSINMI, DbType.Boolean, (Boolean)parameterArray[FIELD_ORTALAMAVESAPMAHESAPLANSINMI]);
            AddInParameter(dbCommand, FIELD_SIRALAMADAYASKONTROLUYAPILSINMI, DbType.Boolean, (Boolean)parameterArray[FIELD_SIRALAMADAYASKONTROLUYAPILSINMI]);
            AddInParameter(dbCommand, FIELD_ISDEGERLENDIRILDI, DbType.Boolean, (Boolean)parameterArray[FIELD_ISDEGERLENDIRILDI]);
            AddInParameter(dbCommand, FIELD_ISALISTIRMA, DbType.Boolean, (Boolean)parameterArray[FIELD_ISALISTIRMA]);
            AddInParameter(dbCommand, FIELD_OPTIKFORMGIRISIYAPILABILIRMI, DbType.Boolean, (Boolean)parameterArray[FIELD_OPTIKFORMGIRISIYAPILABILIRMI]);
            // A null YGSSinavID is sent as a null parameter value. Any other value is rendered to
            // text and passed through GuidIDConverter like the required IDs above.
            if (parameterArray[FIELD_YGSSINAVID] == null)
                AddInParameter(dbCommand, FIELD_YGSSINAVID, DbType.Guid, null);
            else
                AddInParameter(dbCommand, FIELD_YGSSINAVID, DbType.Guid, GuidIDConverter(parameterArray[FIELD_YGSSINAVID].ToString()));
            AddInParameter(dbCommand, FIELD_ISOTHERTEACHERS, DbType.Boolean, (Boolean)parameterArray[FIELD_ISOTHERTEACHERS]);
            AddInParameter(dbCommand, FIELD_ISOGRENCISINAVSORUVISIBLE, DbType.Boolean, (Boolean)parameterArray[FIELD_ISOGRENCISINAVSORUVISIBLE]);
            AddInParameter(dbCommand, FIELD_ISKAYITLISORU, DbType.Boolean, (Boolean)parameterArray[FIELD_ISKAYITLISORU]);
            AddInParameter(dbCommand, FIELD_ISKAYITLIKONU, DbType.Boolean, (Boolean)parameterArray[FIELD_ISKAYITLIKONU]);
            // This is a direct unbox, so the boxed value must be exactly an Int16. A boxed int
            // (for example 1 rather than (short)1) throws InvalidCastException.
            AddInParameter(dbCommand, FIELD_SORUNUMARALANDIRMABICIMLERIID, DbType.Int16, (Int16)parameterArray[FIELD_SORUNUMARALANDIRMABICIMLERIID]);
            // The unbox goes through Nullable<EgitimYillari>, so a null entry becomes a null
            // Int32? and is sent as a null parameter. A boxed enum member becomes its underlying
            // integer.
            AddInParameter(dbCommand, FIELD_EGITIMYILIID, DbType.Int32, (Int32?)(EgitimYillari?)parameterArray[FIELD_EGITIMYILIID]);
            AddInParameter(dbCommand, FIELD_ISOGRENCIVELISINAVVISIBLE, DbType.Boolean, (Boolean)parameterArray[FIELD_ISOGRENCIVELISINAVVISIBLE]);
            AddInParameter(dbCommand, FIELD_ISSINAVOGRENCISITOOGRENCISAVE, DbType.Boolean, (Boolean)parameterArray[FIELD_ISSINAVOGRENCISITOOGRENCISAVE]);
            AddInParameter(dbCommand, FIELD_ISVELISIRALAMAHIDDEN, DbType.Boolean, (Boolean)parameterArray[FIELD_ISVELISIRALAMAHIDDEN]);
            AddInParameter(dbCommand, FIELD_ISPUANAGORESIRALAMA, DbType.Boolean, (Boolean)parameterArray[FIELD_ISPUANAGORESIRALAMA]);
            // Like the line above for Int16, this unbox requires the boxed value to be exactly an
            // Int32. The value is then handed over with DbType.Int16.
            AddInParameter(dbCommand, FIELD_SINAVSORUSECIMTURID, DbType.Int16, (Int32)parameterArray[FIELD_SINAVSORUSECIMTURID]);
            AddInParameter(dbCommand, FIELD_ISALTKURUMHIDDEN, DbType.Boolean, (Boolean)parameterArray[FIELD_ISALTKURUMHIDDEN]);

            // Unlike the other date fields, a non-null value here is passed as the raw dictionary
            // object, not parsed from a string.
            if (parameterArray[FIELD_SONBASILABILIRONAYTARIHI] == null)
                AddInParameter(dbCommand, FIELD_SONBASILABILIRONAYTARIHI, DbType.DateTime, null);
            else
                AddInParameter(dbCommand, FIELD_SONBASILABILIRONAYTARIHI, DbType.DateTime, parameterArray[FIELD_SONBASILABILIRONAYTARIHI]);
            
            // Runs inside the caller's transaction, so the write commits or rolls back together
            // with whatever else the caller does in that transaction.
            ExecuteNonQuery(dbCommand, transaction);

            // The output value can only be read after execution. This returns the ID the procedure
            // left in the InputOutput parameter, whether that ID was generated or echoed back from
            // the input.
            return GetParameterValue(dbCommand, FIELD_SINAVID).ToString();
        }

        /// <summary>
        /// Calls PRC_SNV_Sinavlar_Copy with source and target IDs plus three booleans that are
        /// passed straight through. What each flag copies is decided inside the procedure. The
        /// command runs outside any caller transaction.
        /// </summary>
        public void Copy(string sourceSinavId, string targetSinavId, bool isKurumlarOgrenciler, bool isKitapcikCevapAnahtari, bool isOptikFormAyarlari)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_COPY);
            AddInParameter(dbCommand, SP_FIELD_SOURCESINAVID, DbType.Guid, GuidIDConverter(sourceSinavId));
            AddInParameter(dbCommand, SP_FIELD_TARGETSINAVID, DbType.Guid, GuidIDConverter(targetSinavId));
            AddInParameter(dbCommand, SP_FIELD_ISKURUMLAROGRENCILER, DbType.Boolean, isKurumlarOgrenciler);
            AddInParameter(dbCommand, SP_FIELD_ISKITAPCIKCEVAPANAHTARI, DbType.Boolean, isKitapcikCevapAnahtari);
            AddInParameter(dbCommand, SP_FIELD_ISOPTIKFORMAYARLARI, DbType.Boolean, isOptikFormAyarlari);

            ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// Delegates to the base class GetByID with the given ID string.
        /// </summary>
        public DataRow Get(string id)
        {
            return GetByID(id);
        }

        /// <summary>
        /// Sends the SinavID and an XML document under the literal parameter name "XMLData", and
        /// returns every result set the procedure produces.
        /// </summary>
        public DataSet FindByTcKimlikNoDifferentSeviyeinSinav(string sinavID, string xmlDoc)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYTCKIMLIKNODIFFERENTSEVIYEINSINAV);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Both IDs pass through GuidIDConverter before they become Guid parameters. The
        /// procedure's result sets are returned as one DataSet.
        /// </summary>
        public DataSet CheckForSinavTabs(string sinavID, string okulID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SINAVLAR_CHECKFORSINAVTABS);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            return ExecuteDataSet(dbCommand);
        }

        public DataSet Find_BySinavID_ForImportFromCSV(string sinavID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYSINAVID_FORIMPORTFROMCSV);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            return ExecuteDataSet(dbCommand);
        }

        public DataSet FindForLYS(string okulID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDFORLYS);
            AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Enum arguments are sent as their underlying integer, so an EgitimYillari member with
        /// value 5 is sent as 5.
        /// </summary>
        public DataSet Find(string okulID, string UserID, EgitimYillari egitimYili)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, GuidIDConverter(UserID));
            AddInParameter(dbCommand, FIELD_EGITIMYILIID, DbType.Int32, (Int32)egitimYili);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Every filter is always sent. Three enums are converted to integers and two string IDs go
        /// through GuidIDConverter. sinavId is converted like the others even though it sits among
        /// the filter values.
        /// </summary>
        public DataSet FindByOkulIdUserIdEgitimYiliSinavTuruSinavIdSeviyeId(string okulId, string userId, EgitimYillari egitimYili, SinavTurleri sinavTuru, string sinavId, Seviyeler seviyeId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYOKULIDUSERIDEGITIMYILISINAVTURUSINAVIDSEVIYEID);
            AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulId));
            AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, GuidIDConverter(userId));
            AddInParameter(dbCommand, FIELD_EGITIMYILIID, DbType.Int32, (Int32)egitimYili);
            AddInParameter(dbCommand, FIELD_SINAVTURID, DbType.Int32, (Int32)sinavTuru);
            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavId));
            AddInParameter(dbCommand, FIELD_SEVIYEID, DbType.Int32, (Int32)seviyeId);
            return ExecuteDataSet(dbCommand);
        }
        /// <summary>
        /// Same OkulID and UserID parameters as Find, but without the EgitimYiliID filter.
        /// </summary>
        public DataSet FindForKisitliWebModulu(string okulID, string UserID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDFORKISITLIWEBMODULU);
            AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, GuidIDConverter(UserID));
            return ExecuteDataSet(dbCommand);
        }



        /// <summary>
        /// The SeviyeDAL instance only supplies its FIELD_SEVIYE_ID name for the level parameter.
        /// The enum is narrowed to Int16 here, whereas the keyword search below sends the same kind
        /// of value as Int32.
        /// </summary>
        public DataSet PRC_SNV_FindByUserIDForKisitliWebModuluKonuagaci(string sinavlarXML, Seviyeler seviye)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYUSERID_KISITLIWEBMODULUKONUAGACI);

            AddInParameter(dbCommand, "sinavlarXML", DbType.Xml, sinavlarXML);

            SeviyeDAL _dalSeviye = new SeviyeDAL();
            AddInParameter(dbCommand, _dalSeviye.FIELD_SEVIYE_ID, DbType.Int16, (Int16)seviye);

            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Combines a user Guid with a caller-built XML list. The "sinavlarXML" parameter name is a
        /// literal, not one of the class's constants.
        /// </summary>
        public DataSet FindByUserIDForKisitliWebModulu(string UserID, string sinavlarXML)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYUSERID_KISITLIWEBMODULU);
            AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, GuidIDConverter(UserID));

            AddInParameter(dbCommand, "sinavlarXML", DbType.Xml, sinavlarXML);

            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Same parameter pair as FindByUserIDForKisitliWebModulu, sent to the
        /// Find_ByUserIDSinavlarXML procedure.
        /// </summary>
        public DataSet Find_ByUserIDSinavlarXML(string userId, string xml)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_BYUSERIDSINAVLARXML);
            AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, GuidIDConverter(userId));
            AddInParameter(dbCommand, "sinavlarXML", DbType.Xml, xml);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Filters by user and education-year enum only, with no school ID.
        /// </summary>
        public DataSet FindByUserIDEgitimYiliId(string userId, EgitimYillari egitimYiliId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYUSERIDEGITIMYILIID);
            AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, GuidIDConverter(userId));
            AddInParameter(dbCommand, FIELD_EGITIMYILIID, DbType.Int32, (Int32)egitimYiliId);
            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// The broadest search: all ten filters are always added. Blank or absent filters are not
        /// skipped here; any such handling is up to GuidIDConverter and the procedure.
        /// </summary>
        public DataSet Find_ByUserIDOkulIDSeviyeIDPlrogramModuleKeywordXML(
            string userID
            , string okulID
            , Seviyeler seviye
            , FenrarioProgramlari programModule
            , string keywordXML
            , SinavTamamlanmaDurumlari sinavTamamlanmaDurumu
            , string dersID
            , string dugumID
            , string sinavXML
            , EgitimYillari egitimYiliId)
        {
            DbCommand dbCommand =
                GetStoredProcCommand(PROCEDURE_FIND_BYUSERIDOKULIDSEVIYEIDPROGRAMMODULEKEYWORDXML);
            AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, GuidIDConverter(userID));
            AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            // SeviyeDAL, DersDAL and DugumDAL are instantiated only to read their public
            // field-name strings. This keeps these parameter names identical to the ones those
            // classes use.
            SeviyeDAL _dalSeviye = new SeviyeDAL();
            AddInParameter(dbCommand, _dalSeviye.FIELD_SEVIYE_ID, DbType.Int32, Convert.ToInt32(seviye));
            AddInParameter(dbCommand, SP_FIELD_PROGRAMMODULE, DbType.Int32, Convert.ToInt32(programModule));
            AddInParameter(dbCommand, SP_FIELD_KEYWORDXML, DbType.Xml, keywordXML);
            // Convert.ToInt32 on an enum yields its underlying value, the same result the (Int32)
            // casts elsewhere produce.
            AddInParameter(dbCommand, SP_FIELD_SINAVTAMAMLANMADURUMU, DbType.Int32, Convert.ToInt32(sinavTamamlanmaDurumu));
            DersDAL _dalDers = new DersDAL();
            AddInParameter(dbCommand, _dalDers.FIELD_DERS_ID, DbType.Guid, GuidIDConverter(dersID));
            DugumDAL _dalDugum = new DugumDAL();
            AddInParameter(dbCommand, _dalDugum.FIELD_DUGUMID, DbType.Guid, GuidIDConverter(dugumID));
            // Two XML inputs are sent: keywordXML under the private KeywordXML constant, and
            // sinavXML under a literal name.
            AddInParameter(dbCommand, "sinavXML", DbType.Xml, sinavXML);
            AddInParameter(dbCommand, FIELD_EGITIMYILIID, DbType.Int32, (Int32)egitimYiliId);

            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// The SinavListeTurleri value is sent as an integer under the parameter named SinavTurID.
        /// </summary>
        public DataSet FindByOkulID(string okulID, SinavListeTurleri sinavListeTuru)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYOKULID);
            AddInParameter(dbCommand, FIELD_OKULID, DbType.Guid, GuidIDConverter(okulID));
            AddInParameter(dbCommand, FIELD_SINAVTURID, DbType.Int32, (Int32)sinavListeTuru);

            return ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Sends the exam ID and an XML payload under the literal name "XMLData", and returns
        /// nothing. The command runs without a transaction.
        /// </summary>
        public void Sinavlar_UpdateDugumlerFromCSV(string sinavID, string xmlData)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SINAVLAR_UPDATEDUGUMLERFROMCSV);

            AddInParameter(dbCommand, FIELD_SINAVID, DbType.Guid, GuidIDConverter(sinavID));
            AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlData);

            ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// Parameter names here are literals. The int option count is declared as Int16, so the
        /// provider has to fit it into that type.
        /// </summary>
        public void SinavlarCreateForDisaridanAlinanKonular(string derslerXML, string sinaviAcanKisiID, int secenekSayisi)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SINAVLAR_CREATEFORDISARIDANALINANKONULAR);

            AddInParameter(dbCommand, "DerslerXML", DbType.Xml, derslerXML);
            AddInParameter(dbCommand, "SinaviAcanKisiID", DbType.Guid, GuidIDConverter(sinaviAcanKisiID));
            AddInParameter(dbCommand, "SoruSecenekSayisi", DbType.Int16, secenekSayisi);

            ExecuteNonQuery(dbCommand);
        }

        #endregion
    }
}
