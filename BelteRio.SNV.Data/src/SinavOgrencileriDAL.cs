/*
 * Maps a set of stored procedures for SinavOgrencileri records onto typed C# calls. Every method
 * follows the same path. It fetches a stored-procedure command by one private constant name and
 * adds parameters through the inherited helpers, converting string IDs with GuidIDConverter and
 * enums to their int values. It then executes the command either as a non-query or as a DataSet
 * read. The two ID-returning save methods read an InputOutput parameter after execution and hand
 * its value back as a string. Instances of other DAL classes are created only to read their public
 * field-name strings, which serve here as parameter names. Methods that take a DbTransaction run
 * inside the caller's transaction, and the rest are executed without one.
 */
using System;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Data;
using System.Collections;
using BelteRio.GNL.Enumeration;
using BelteRio.SB.Data;
using BelteRio.KA.Data;
using BelteRio.SNV.Enumeration;

namespace BelteRio.SNV.Data
{
    /// <summary>
    /// Derives from MaintainableDAL, and the four overrides below give the base type this entity's
    /// table, ID column and get and delete procedure names. The class declares no mutable fields of
    /// its own, and each method builds a fresh DbCommand, so calls share no state through this
    /// class.
    /// </summary>
    public class SinavOgrencileriDAL : MaintainableDAL
    {
        #region Const Key

        /// <summary>
        /// Column and parameter names are instance readonly fields rather than const. Code in other
        /// classes must therefore read them through an instance, which is what this class does with
        /// SinavlarDAL, KurumDAL, OkulDAL and the others.
        /// </summary>
        public readonly String FIELD_SINAVOGRENCIID = "SinavOgrenciID";
        public readonly String FIELD_SINAVSINIFID = "SinavSinifID";
        public readonly String FIELD_USERID = "UserID";
        public readonly String FIELD_SINAVKITAPCIKID = "SinavKitapcikID";
        public readonly String FIELD_SINAVAGIRILECEKOKULID = "SinavaGirecegiOkulID";
        public readonly String FIELD_SINAVOKULID = "SinavOkulID";
        public readonly String FIELD_OGRENCINUMARASI = "OgrenciNumarasi";
        public readonly String FIELD_MEKANYERISIRANO = "MekanYeriSiraNo";
        public readonly String FIELD_SINIFKODU = "SinifKodu";

        /// <summary>
        /// Table name reported to the base type through GetTableName.
        /// </summary>
        private const string TABLE_NAME = "SNV_SinavOgrencileri";

        /// <summary>
        /// Each method binds to exactly one of these procedure names. The two FindByTcKimlikNoSaved
        /// overloads share one name, and the two FindByTcKimlikNoUnSaved overloads share another.
        /// </summary>
        private const string PROCEDURE_GET = "PRC_SNV_SinavOgrencileri_Get";
        private const string PROCEDURE_GETSINAVDAGITIMISTATUS = "PRC_SNV_GetSinavDagitimiStatus";
        private const string PROCEDURE_FINDOGRENCISAYISIMEKANKAPASITESIFORALTKURUMLARDADAGITIM = "PRC_SNV_SinavOgrencileri_FindOgrenciSayisiMekanKapasitesi_ForSaveDagitim_AltKurumlarda";
        private const string PROCEDURE_FIND = "PRC_SNV_SinavOgrencileri_Find";
        private const string PROCEDURE_DELETE = "PRC_SNV_SinavOgrencileri_Delete";
        private const string PROCEDURE_DELETE_BYSINAVOKULIDSINIFKODU = "PRC_SNV_SinavOgrencileri_DeleteBySinavOkulIDSinifKodu";
        private const string PROCEDURE_SAVE = "PRC_SNV_SinavOgrencileri_Save";
        private const string PROCEDURE_SAVEXML = "PRC_SNV_SinavOgrencileri_Save_XML";
        private const string PROCEDURE_SAVEDAGITIM = "PRC_SNV_SinavOgrencileri_SaveDagitim";
        private const string PROCEDURE_SAVEDAGITIMMEKANSIZ = "PRC_SNV_SinavOgrencileri_SaveDagitimMekansiz";
        private const string PROCEDURE_SAVEDAGITIMALTKURUMLARDA = "PRC_SNV_SinavOgrencileri_SaveDagitim_AltKurumlarda";
        private const string PROCEDURE_SAVEALLKURUM = "PRC_SNV_SinavOgrencileri_SaveAllKurum";
        private const string PROCEDURE_SAVE_OPTIKDOSYA_XML = "PRC_SNV_SinavOgrencileri_Save_OptikDosya_XML";
        
        private const string PROCEDURE_FIND_BYOKULIDSINAVIDDERSYILIID = "PRC_SNV_SinavOgrencileri_Find_ByOkulIDSinavIDDersYiliID";
        private const string PROCEDURE_FIND_HASOGRENCIROLEBUTNOTOGRENCI = "PRC_SNV_SinavOgrencileri_FindHasOgrenciRoleButNotOgrenciInKurumBySinavIDKurumID";
        private const string PROCEDURE_FIND_BYSINAVIDUSERID = "PRC_SNV_SinavOgrencileri_Find_BySinavIDUserID";
        private const string PROCEDURE_FIND_BYSINAVIDOKULID = "PRC_SNV_SinavOgrencileri_FindBySinavIDOkulID";
        private const string PROCEDURE_FIND_BYSINAVIDOKULIDSEARCH = "PRC_SNV_SinavOgrencileri_FindBySinavIDOkulIDSearch";
        private const string PROCEDURE_FIND_BYSINAVOKULIDSINIFKODU = "PRC_SNV_SinavOgrencileri_FindBySinavOkulIDSinifKodu";
        private const string PROCEDURE_FIND_BYTCKIMLIKNOSAVED_XML = "PRC_SNV_SinavOgrencileri_FindByTcKimlikNoSaved_Xml";
        private const string PROCEDURE_CSVOGRENCILERI_FIND_XML = "PRC_SNV_SinavOgrencileri_CsvOgrencileri_Find_Xml";
        private const string PROCEDURE_CSVOGRENCILERI_SAVE_XML = "PRC_SNV_SinavOgrencileri_CsvOgrencileri_Save_XML";
        private const string PROCEDURE_FIND_BYTCKIMLIKNOUNSAVED_XML = "PRC_SNV_SinavOgrencileri_FindByTcKimlikNoUnSaved_Xml";        
        private const string PROCEDURE_FIND_BYOKULIDSINAVIDFORBINAKATMEKAN = "PRC_SNV_SinavOgrencileri_FindByOkulIDSinavIDForBinaKatMekan";
        private const string PROCEDURE_FIND_BYSINAVSINIFID = "PRC_SNV_SinavOgrencileri_FindBySinavSinifID";
        private const string PROCEDURE_FIND_BYSINAVIDMEKANID = "PRC_SNV_SinavOgrencileri_Find_BySinavIDMekanID";
        private const string PROCEDURE_FIND_BYSINAVOGRENCIID = "PRC_SNV_SinavOgrencileri_FindBySinavOgrenciID";
        private const string PROCEDURE_FIND_BYUSERID = "PRC_SNV_SinavOgrencileri_FindByUserID";
        private const string PROCEDURE_FINDFORSINAVKOPYAANALIZI = "PRC_SNV_SinavOgrencileri_FindForSinavKopyaAnalizi";
        private const string PROCEDURE_FINDDERSBASARIISTATISTIKLERI = "PRC_SNV_SinavOgrencileri_FindDersBasariIstatistikleri";
        private const string PROCEDURE_FINDDERSBASARIISTATISTIKLERIGROUPBYSINAVID = "PRC_SNV_SinavOgrencileri_FindDersBasariIstatistikleriGroupBySinavID";
        private const string PROCEDURE_FINDBYSINAVIDFORSINAVAGIRENOGRENCILER = "PRC_SNV_SinavOgrencileri_FindBySinavID_ForSinavaGirenOgrenciler";
        
        private const string PROCEDURE_FIND_SINAVIDKURUMIDFORREPORT = "PRC_SNV_RPT_SinavOgrencileri_FindByKurumIDSinavID";
        private const string PROCEDURE_FIND_SINAVIDOKULIDUSERIDFORREPORT = "PRC_SNV_SinavOgrencileri_SinavSiniflari_Find";
        private const string PROCEDURE_FIND_SINAVIDOKULIDUSERIDFORREPORTOKULGRUBU = "PRC_SNV_SinavOgrencileri_SinavSiniflari_FindByOkulGrubu";

        
        private const string PROCEDURE_ISSINAVICEVAPLADI = "PRC_SNV_SinavOgrenci_isSinaviCevaplamis";

        private const string PROCEDURE_SAVEWITHSINAVOGRENCIIDUSERIDSINAVIDOKULIDOKULSEVIYEID = "PRC_SNV_SinavOgrencileri_CreateByUserIDSinavIDOkulID";
        private const string PROCEDURE_DELETEBYSINAVID = "PRC_SNV_SinavOgrencileri_DeleteBySinavID";
        private const string PROCEDURE_FINDBYTCKIMLIKNO_FOROPTIKDOSYAEDIT_XML = "PRC_SNV_SinavOgrencileri_FindByTcKimlikNo_ForOptikDosyaEdit_Xml";
        private const string PROCEDURE_FINDBYOGRENCINO_FOROPTIKDOSYAEDIT_XML = "PRC_SNV_SinavOgrencileri_FindByOgrenciNo_ForOptikDosyaEdit_Xml";
        private const string PROCEDURE_FINDBYTCKIMLIKNOUSESINAVOGRENCILERI_FOROPTIKDOSYAEDIT_XML = "PRC_SNV_SinavOgrencileri_FindByTcKimlikNoUseSinavOgrencileri_ForOptikDosyaEdit_Xml";
        private const string PROCEDURE_FINDBYOGRENCINOUSESINAVOGRENCILERI_FOROPTIKDOSYAEDIT_XML = "PRC_SNV_SinavOgrencileri_FindByOgrenciNoUseSinavOgrencileri_ForOptikDosyaEdit_Xml";
        private const string PROCEDURE_SINAVOGRENCILERI_SAVEMEKAN = "PRC_SNV_SinavOgrencileri_SaveMekan";
        private const string PROCEDURE_SINAVOGRENCILERI_SAVEKITAPCIK = "PRC_SNV_SinavOgrencileri_SaveKitapcik";
        private const string PROCEDURE_FINDBYSINAVOKULID = "PRC_SNV_SinavOgrencileri_FindBySinavOkulID";
        private const string PROCEDURE_SINAVOGRENCILERI_FINDGRUPLAR = "PRC_SNV_SinavOgrencileri_FindGruplar";
        private const string PROCEDURE_SINAVOGRENCILERI_FINDGRUPLARILCE = "PRC_SNV_SinavOgrencileri_FindGruplarIlce";
        private const string PROCEDURE_DELETEBYSINAVIDFORSINAVAGIRMEYENOGRENCILER = "PRC_SNV_SinavOgrencileri_DeleteBySinavIDForSinavaGirmeyenOgrenciler";
        private const string PROCEDURE_OGRENCI_FINDSINAVLARBYEGITIMYILIIDSINAVTURID = "PRC_IZL_Ogrenci_FindSinavlarByEgitimYiliIDSinavTurID";
       

        /// <summary>
        /// Parameter names needed only by methods of this class, so they stay private const.
        /// </summary>
        private const string SP_FIELD_SINAVID = "SinavID";
        private const string SP_FIELD_OGRENCILERXML = "OgrencilerXML";
        private const string SP_FIELD_DERSYILIID = "DersYiliID";

        /// <summary>
        /// These are public so other classes can read them. Within this class only OkulID and
        /// GrupOgrenciSayisi are passed as parameter names.
        /// </summary>
        public readonly String SP_FIELD_OKULID = "OkulID";
        public readonly String SP_FIELD_OGRENCISAYISI = "OgrenciSayisi";
        public readonly String SP_FIELD_OKULOGRENCISAYISI = "OkulOgrenciSayisi";
        public readonly String SP_FIELD_SINIFACIKLAMA = "SinifAciklama";
        public readonly String SP_FIELD_SORUSAYISI = "SoruSayisi";
        public readonly String SP_FIELD_OGRENCI1ADISOYADI = "Ogrenci1_AdiSoyadi";
        public readonly String SP_FIELD_OGRENCI2ADISOYADI = "Ogrenci2_AdiSoyadi";
        public readonly String SP_FIELD_S1YANLISSAYISI = "S1YanlisSayisi";
        public readonly String SP_FIELD_S2YANLISSAYISI = "S2YanlisSayisi";
        public readonly String SP_FIELD_S1MEKANYERISIRANO = "S1MekanYeriSiraNo";
        public readonly String SP_FIELD_S2MEKANYERISIRANO = "S2MekanYeriSiraNo";
        public readonly String SP_FIELD_CEVAPLARIAYNIYANLISSAYISI = "CevaplariAyniYanlisSayisi";
        public readonly String SP_FIELD_YUZDEORANI = "YuzdeOrani";
        public readonly String SP_FIELD_S1SINAVOGRENCIID = "S1SinavOgrenciID";
        public readonly String SP_FIELD_DOGRUSAYISI = "DogruSayisi";
        public readonly String SP_FIELD_YANLISSAYISI = "YanlisSayisi";
        public readonly String SP_FIELD_TOPLAMSORUSAYISI = "ToplamSoruSayisi";
        public readonly String SP_FIELD_SINAVSINIFKODU = "SinavSinifKodu";
        public readonly String SP_FIELD_VELIEPOSTA = "VeliEPosta";

        public readonly String SP_FIELD_ISOGRENCIDISARIDAN = "isOgrenciDisaridan";
        public readonly String SP_FIELD_GRUPOGRENCISAYISI = "GrupOgrenciSayisi";
        public readonly String SP_FIELD_GRUPADI = "GrupAdi";
        
        #endregion

        #region Override Methods
        /// <summary>
        /// GetDeleteProcedureName, GetGetProcedureName, GetIDFieldName and GetTableName supply this
        /// entity's names to MaintainableDAL. Changing one of the constants they return changes
        /// what the base type works with.
        /// </summary>
        public override String GetDeleteProcedureName
        {
            get { return PROCEDURE_DELETE; }
        }

        public override String GetGetProcedureName
        {
            get { return PROCEDURE_GET; }
        }

        public override String GetIDFieldName
        {
            get { return FIELD_SINAVOGRENCIID; }
        }

        public override string GetTableName
        {
            get { return TABLE_NAME; }
        }

        /// <summary>
        /// Writes one record from a dictionary keyed by the FIELD_ names. Every key must be present
        /// with a non-null value, because each value is read through ToString(). A missing key or a
        /// null value therefore ends in an exception before the procedure runs.
        /// </summary>
        public override String Save(IDictionary parameterArray, DbTransaction transaction)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_SAVE);

            // The ID travels both ways. The incoming string is converted and sent, and after
            // execution the value the procedure leaves in this parameter is read back and
            // returned.
            base.AddParameter(dbCommand, FIELD_SINAVOGRENCIID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVOGRENCIID, DataRowVersion.Default, base.GuidIDConverter(parameterArray[FIELD_SINAVOGRENCIID].ToString()));

            base.AddInParameter(dbCommand, FIELD_SINAVSINIFID, DbType.Guid, base.GuidIDConverter(parameterArray[FIELD_SINAVSINIFID].ToString()));
            base.AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, base.GuidIDConverter(parameterArray[FIELD_USERID].ToString()));
            base.AddInParameter(dbCommand, FIELD_SINAVKITAPCIKID, DbType.Guid, base.GuidIDConverter(parameterArray[FIELD_SINAVKITAPCIKID].ToString()));
            base.AddInParameter(dbCommand, FIELD_SINAVAGIRILECEKOKULID, DbType.Guid, base.GuidIDConverter(parameterArray[FIELD_SINAVAGIRILECEKOKULID].ToString()));
            base.AddInParameter(dbCommand, FIELD_SINAVOKULID, DbType.Guid, base.GuidIDConverter(parameterArray[FIELD_SINAVOKULID].ToString()));

            // Numeric values go through ToString and Convert, so the dictionary may hold them as
            // strings or as numbers. Both "1204" and 1204 become 1204L. A non-numeric text such as
            // "abc" throws FormatException, and a MekanYeriSiraNo above Int32.MaxValue throws
            // OverflowException.
            base.AddInParameter(dbCommand, FIELD_OGRENCINUMARASI, DbType.Int64, Convert.ToInt64(parameterArray[FIELD_OGRENCINUMARASI].ToString()));
            base.AddInParameter(dbCommand, FIELD_MEKANYERISIRANO, DbType.Int32, Convert.ToInt32(parameterArray[FIELD_MEKANYERISIRANO].ToString()));

            // SinifKodu is passed as text with no conversion.
            base.AddInParameter(dbCommand, FIELD_SINIFKODU, DbType.String, parameterArray[FIELD_SINIFKODU].ToString());

            // Runs in the caller's transaction, so a rollback there also undoes this write. The
            // output ID is read only after execution, because only then does the parameter hold
            // the value the procedure set.
            base.ExecuteNonQuery(dbCommand, transaction);
            return GetParameterValue(dbCommand, FIELD_SINAVOGRENCIID).ToString();
        }

        #endregion

        /// <summary>
        /// Deletes under the caller's transaction by SinavID. Which rows are removed is decided by
        /// the procedure, not here.
        /// </summary>
        public void DeleteBySinavIDForSinavaGirmeyenOgrenciler(string sinavID, DbTransaction transaction)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_DELETEBYSINAVIDFORSINAVAGIRMEYENOGRENCILER);

            // A SinavOptikFormlariDAL is created only to read its FIELD_SINAVID string. The
            // procedure must accept a parameter with that name.
            base.AddInParameter(dbCommand, new SinavOptikFormlariDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));

            base.ExecuteNonQuery(dbCommand, transaction);
        }

        /// <summary>
        /// Same shape as the method above, but bound to the DeleteBySinavID procedure. Both take
        /// the caller's transaction, so they can be combined with other writes and rolled back
        /// together.
        /// </summary>
        public void DeleteBySinavID(string sinavID, DbTransaction transaction)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_DELETEBYSINAVID);

            base.AddInParameter(dbCommand, new SinavOptikFormlariDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));

            base.ExecuteNonQuery(dbCommand, transaction);
        }

        /// <summary>
        /// Deletes by the pair SinavOkulID and SinifKodu. Unlike the two deletes above, it is given
        /// no transaction, so it is not part of any caller's unit of work.
        /// </summary>
        public void DeleteBySinavOkulIDSinifKodu(string sinavOkulId, string sinifKodu)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_DELETE_BYSINAVOKULIDSINIFKODU);

            base.AddInParameter(dbCommand, FIELD_SINAVOKULID, DbType.Guid, base.GuidIDConverter(sinavOkulId));
            base.AddInParameter(dbCommand, FIELD_SINIFKODU, DbType.String, sinifKodu);

            base.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// Sends a whole batch as one XML document under XMLData, together with OkulID and SinavID.
        /// In the argument list the transaction comes before the two IDs, so callers pass okulId
        /// and then sinavId after it.
        /// </summary>
        public void CsvSinavOgrencileriSaveXml(string xmlDoc, DbTransaction transaction, string okulId, string sinavId)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_CSVOGRENCILERI_SAVE_XML);

            // DbType.Xml hands the string to the provider as XML, and its element shape must match
            // what the procedure reads.
            base.AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            base.AddInParameter(dbCommand, SP_FIELD_OKULID, DbType.Guid, base.GuidIDConverter(okulId));
            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavId));

            base.ExecuteNonQuery(dbCommand, transaction);
        }

        /// <summary>
        /// Sets the MekanID and seat order number for one SinavOgrenciID, without a transaction.
        /// The MekanID parameter name comes from MekanlarDAL.
        /// </summary>
        public void SinavOgrencileri_SaveMekan(string sinavOgrenciID, string mekanID, int MekanYeriSiraNo)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_SINAVOGRENCILERI_SAVEMEKAN);

            base.AddInParameter(dbCommand, FIELD_SINAVOGRENCIID, DbType.Guid, base.GuidIDConverter(sinavOgrenciID));
            base.AddInParameter(dbCommand, new MekanlarDAL().FIELD_MEKANID, DbType.Guid, base.GuidIDConverter(mekanID));
            // MekanYeriSiraNo is sent as DbType.Int16, so the int has to fit 16 bits, that is, at
            // most 32767.
            base.AddInParameter(dbCommand, FIELD_MEKANYERISIRANO, DbType.Int16, MekanYeriSiraNo);

            base.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// Takes only SinavID and runs without a transaction. Which records are written is left
        /// wholly to the procedure.
        /// </summary>
        public void SaveAllKurum(string sinavID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_SAVEALLKURUM);

            base.AddInParameter(dbCommand, SP_FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));

            base.ExecuteNonQuery(dbCommand);

        }

        /// <summary>
        /// Runs the SaveDagitim procedure for one SinavID and KurumID pair, with the KurumID
        /// parameter named by KurumDAL.FIELD_KURUM_ID. Get_SinavDagitimiStatus queries the same
        /// pair.
        /// </summary>
        public void SaveDagitim(string sinavID, string kurumID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_SAVEDAGITIM);

            base.AddInParameter(dbCommand, SP_FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));
            base.AddInParameter(dbCommand, new KurumDAL().FIELD_KURUM_ID, DbType.Guid, base.GuidIDConverter(kurumID));

            base.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// Variant that takes only SinavID. The matching lookup
        /// FindOgrenciSayisiMekanKapasitesiForSaveDagitimAltKurumlarda also takes only the SinavID.
        /// </summary>
        public void SaveDagitimAltKurumlarda(string sinavId)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_SAVEDAGITIMALTKURUMLARDA);

            base.AddInParameter(dbCommand, SP_FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavId));

            base.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// Binds to PROCEDURE_SAVEDAGITIMMEKANSIZ. GruptakiOgrenciSayisi is passed as Int32 under
        /// the GrupOgrenciSayisi parameter name, next to SinavID and KurumID.
        /// </summary>
        public void SaveOgrenciGruplari(string sinavID, string kurumID, int GruptakiOgrenciSayisi)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_SAVEDAGITIMMEKANSIZ);

            base.AddInParameter(dbCommand, SP_FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));
            base.AddInParameter(dbCommand, new KurumDAL().FIELD_KURUM_ID, DbType.Guid, base.GuidIDConverter(kurumID));
            base.AddInParameter(dbCommand, SP_FIELD_GRUPOGRENCISAYISI, DbType.Int32, GruptakiOgrenciSayisi);

            base.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// Sends records as XML under the OgrencilerXML parameter, not XMLData as in the other XML
        /// methods, along with SinavID and DersYiliID. No transaction is taken.
        /// </summary>
        public void SaveXML(string sinavID, string ogrencilerXML, string dersYiliID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_SAVEXML);

            base.AddInParameter(dbCommand, SP_FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));
            base.AddInParameter(dbCommand, SP_FIELD_OGRENCILERXML, DbType.Xml, ogrencilerXML);
            base.AddInParameter(dbCommand, SP_FIELD_DERSYILIID, DbType.Guid, base.GuidIDConverter(dersYiliID));

            base.ExecuteNonQuery(dbCommand);

        }

        /// <summary>
        /// Overload of Save that takes one XML document under XMLData and runs the
        /// Save_OptikDosya_XML procedure instead of the dictionary-based one. It returns nothing,
        /// so any IDs the procedure produces are not reported back.
        /// </summary>
        public void Save(string xmlDoc, DbTransaction transaction)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_SAVE_OPTIKDOSYA_XML);

            base.AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            
            base.ExecuteNonQuery(dbCommand, transaction);

        }

        /// <summary>
        /// Creates a record for the given user, SinavID, OkulID and OkulSeviyeID. The InputOutput
        /// ID parameter is seeded from GuidIDConverter(string.Empty), and the value the procedure
        /// leaves there is returned as a string.
        /// </summary>
        public string Save_BySinavOgrenciIDUserIDSinavIDOkulIDOkulSeviyeID(string sinavOgrenciID, string userID, string sinavID, string okulID, string okulSeviyeID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_SAVEWITHSINAVOGRENCIIDUSERIDSINAVIDOKULIDOKULSEVIYEID);

            base.AddParameter(dbCommand, FIELD_SINAVOGRENCIID, DbType.Guid, ParameterDirection.InputOutput, FIELD_SINAVOGRENCIID, DataRowVersion.Default, base.GuidIDConverter(string.Empty));
            base.AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, base.GuidIDConverter(userID));
            // SinavID, OkulID and OkulSeviyeID are named by SinavlarDAL, OkulDAL and
            // OkulSeviyeleriDAL respectively. Each instance exists only to supply that name.
            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));
            base.AddInParameter(dbCommand, new OkulDAL().FIELD_OKUL_ID, DbType.Guid, base.GuidIDConverter(okulID));
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_OKULSEVIYEID, DbType.Guid, base.GuidIDConverter(okulSeviyeID));

            base.ExecuteNonQuery(dbCommand);

            // Read only after ExecuteNonQuery, once the procedure has set the output value.
            return GetParameterValue(dbCommand, FIELD_SINAVOGRENCIID).ToString();
        }

        /// <summary>
        /// Stores the kitapcik value for one SinavOgrenciID under
        /// SinavKitapciklariDAL.FIELD_KITAPCIKTURID. The int is sent as Int16, so it must fit 16
        /// bits.
        /// </summary>
        public void UpdateOgrenciSinavKitapcikID(string SinavOgrenciId, int kitapcik) 
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_SINAVOGRENCILERI_SAVEKITAPCIK);

            base.AddInParameter(dbCommand, FIELD_SINAVOGRENCIID, DbType.Guid, base.GuidIDConverter(SinavOgrenciId));
            base.AddInParameter(dbCommand, new SinavKitapciklariDAL().FIELD_KITAPCIKTURID, DbType.Int16, (kitapcik));

            base.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// Both enums are cast to their underlying int values and sent as Int32, so the procedure
        /// receives the numeric value, not the enum name. The BaslangicEgitimYiliID and SinavTurID
        /// parameter names are literals, not fields.
        /// </summary>
        public DataSet FindSinavlarByEgitimYiliIDSinavTurID(string ogrenciID, EgitimYillari BaslangicEgitimYili, SinavTurleri sinavTuru)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_OGRENCI_FINDSINAVLARBYEGITIMYILIIDSINAVTURID);

            base.AddInParameter(dbCommand, new OgrencilerDAL().FIELD_OGRENCIID, DbType.Guid, GuidIDConverter(ogrenciID));
            base.AddInParameter(dbCommand, "BaslangicEgitimYiliID", DbType.Int32, (int)BaslangicEgitimYili);
            base.AddInParameter(dbCommand, "SinavTurID", DbType.Int32, (int)sinavTuru);

            DataSet ds = base.ExecuteDataSet(dbCommand);

            return ds;
        }

        /// <summary>
        /// Read-only lookup by SinavID. Like the other Find methods, it returns the DataSet from
        /// ExecuteDataSet as is, so the tables and columns are defined by the procedure.
        /// </summary>
        public DataSet FindBySinavOgrencileriGruplar(string sinavID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_SINAVOGRENCILERI_FINDGRUPLAR);

            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));
            DataSet ds = base.ExecuteDataSet(dbCommand);
            return ds;
        }

        /// <summary>
        /// Same SinavID filter as the lookup above, run through a different procedure. It adds
        /// KurumNitelikleri cast to int and sent as Int32.
        /// </summary>
        public DataSet FindBySinavOgrencileriGruplarIlce(string sinavID,KurumNitelikleri KurumNitelikID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_SINAVOGRENCILERI_FINDGRUPLARILCE);

            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));
            base.AddInParameter(dbCommand, new KurumDAL().FIELD_KURUMNITELIKID, DbType.Int32,(int)KurumNitelikID);
            DataSet ds = base.ExecuteDataSet(dbCommand);
            return ds;
        }

        /// <summary>
        /// Filters by SinavOkulID, with the parameter named by SinavOkullariDAL.
        /// </summary>
        public DataSet FindBySinavOkulID(string sinavOkulID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FINDBYSINAVOKULID);

            base.AddInParameter(dbCommand, new SinavOkullariDAL().FIELD_SINAVOKULID, DbType.Guid, base.GuidIDConverter(sinavOkulID));

            DataSet ds = base.ExecuteDataSet(dbCommand);
            return ds;
        }

        /// <summary>
        /// Differs from FindDersBasariIstatistikleri by the extra DersID argument and its own
        /// procedure. EgitimYillari is cast to int but sent as Int16, so its numeric value must fit
        /// 16 bits.
        /// </summary>
        public DataSet FindDersBasariIstatistikleriGroupBySinavID(string okulID, string userID, EgitimYillari egitimYilID, string dersID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FINDDERSBASARIISTATISTIKLERIGROUPBYSINAVID);

            base.AddInParameter(dbCommand, new OkulDAL().FIELD_OKUL_ID, DbType.Guid, base.GuidIDConverter(okulID));
            base.AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, base.GuidIDConverter(userID));
            base.AddInParameter(dbCommand, new EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (int)egitimYilID);
            base.AddInParameter(dbCommand, new DersDAL().FIELD_DERS_ID, DbType.Guid, base.GuidIDConverter(dersID));

            DataSet ds = base.ExecuteDataSet(dbCommand);

            return ds;
        }

        /// <summary>
        /// Reads a Boolean from an InputOutput parameter named status, seeded with false, and maps
        /// it to an int. For the same SinavID and KurumID pair that SaveDagitim takes, true gives 1
        /// and false gives 0.
        /// </summary>
        public int Get_SinavDagitimiStatus(string sinavID, string kurumID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_GETSINAVDAGITIMISTATUS);

            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));
            base.AddInParameter(dbCommand, new KurumDAL().FIELD_KURUM_ID , DbType.Guid, base.GuidIDConverter(kurumID));
            base.AddParameter(dbCommand, "status", DbType.Boolean, ParameterDirection.InputOutput, "status", DataRowVersion.Default, false);
            
            DataSet ds = base.ExecuteDataSet(dbCommand);

            // The parameter value is turned into text and parsed, so "True" yields true and the
            // method returns 1, while "False" yields false and it returns 0.
            bool status = Convert.ToBoolean(GetParameterValue(dbCommand, "status").ToString());

            if (status == false) return 0;

            return 1;
        }

        /// <summary>
        /// Returns the first row of the first result table, or null when that table is empty, so
        /// callers must check for null. Any further rows or tables are discarded.
        /// </summary>
        public DataRow FindOgrenciSayisiMekanKapasitesiForSaveDagitimAltKurumlarda(string sinavId)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FINDOGRENCISAYISIMEKANKAPASITESIFORALTKURUMLARDADAGITIM);

            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavId));

            DataSet ds = base.ExecuteDataSet(dbCommand);

            if (ds.Tables[0].Rows.Count <= 0) return null;

            return ds.Tables[0].Rows[0];
            
        }

        /// <summary>
        /// sinavSiniflari is sent as a plain String under the SinavSinifID name, not converted to a
        /// Guid like the same name elsewhere. Its text format is therefore set between the caller
        /// and the procedure. YanlisOrani and isMekanSiraKontrol pass through unchanged.
        /// </summary>
        public DataSet FindForSinavKopyaAnlizi(string sinavID, string sinavSiniflari, int yanlisOrani, bool isMekanSiraKontrol)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FINDFORSINAVKOPYAANALIZI);

            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));

            base.AddInParameter(dbCommand, FIELD_SINAVSINIFID, DbType.String, sinavSiniflari);

            base.AddInParameter(dbCommand, "YanlisOrani", DbType.Int32, yanlisOrani);

            base.AddInParameter(dbCommand, "isMekanSiraKontrol", DbType.Boolean, isMekanSiraKontrol);

            return base.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Lookup by the record's own ID, using FIELD_SINAVOGRENCIID, the same name GetIDFieldName
        /// reports.
        /// </summary>
        public DataSet FindBySinavOgrenciID(string sinavOgrenciID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_BYSINAVOGRENCIID);

            base.AddInParameter(dbCommand, FIELD_SINAVOGRENCIID, DbType.Guid, base.GuidIDConverter(sinavOgrenciID));

            DataSet ds = base.ExecuteDataSet(dbCommand);
            return ds;
        }

        /// <summary>
        /// Both parameter names come from SinavSiniflariDAL, which is instantiated twice just to
        /// read them.
        /// </summary>
        public DataSet FindBySinavIDMekanID(string sinavID, string mekanID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_BYSINAVIDMEKANID);

            base.AddInParameter(dbCommand, new SinavSiniflariDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));
            base.AddInParameter(dbCommand, new SinavSiniflariDAL().FIELD_MEKANID, DbType.Guid, base.GuidIDConverter(mekanID));

            DataSet ds = base.ExecuteDataSet(dbCommand);
            return ds;
        }

        /// <summary>
        /// Filters by both SinavSinifID and SinavOkulID, each converted from string to Guid.
        /// </summary>
        public DataSet FindBySinavSinifID(string sinavSinifID,string sinavOkulID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_BYSINAVSINIFID);

            base.AddInParameter(dbCommand, FIELD_SINAVSINIFID, DbType.Guid, base.GuidIDConverter(sinavSinifID));
            base.AddInParameter(dbCommand, FIELD_SINAVOKULID, DbType.Guid, base.GuidIDConverter(sinavOkulID));

            DataSet ds = base.ExecuteDataSet(dbCommand);
            return ds;
        }

        /// <summary>
        /// OkulID and SinavID are named by SinavlarDAL fields. The arguments are given in the order
        /// okulID, sinavID, the reverse of FindBySinavIDOkulID.
        /// </summary>
        public DataSet FindByOkulIDSinavIDForBinaKatMekan(string okulID, string sinavID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_BYOKULIDSINAVIDFORBINAKATMEKAN);

            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_OKULID, DbType.Guid, base.GuidIDConverter(okulID));
            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));

            DataSet ds = base.ExecuteDataSet(dbCommand);
            return ds;
        }

        /// <summary>
        /// Plain lookup by SinavID through the Find procedure.
        /// </summary>
        public DataSet Find(string sinavID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND);

            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));

            DataSet ds = base.ExecuteDataSet(dbCommand);
            return ds;
        }

        /// <summary>
        /// Filters by OkulID, SinavID and DersYiliID, with the names taken from OkulDAL,
        /// SinavlarDAL and DersYillariDAL.
        /// </summary>
        public DataSet FindByOkulIDSinavIDDersYiliID(string okulID, string sinavID, string dersYiliID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_BYOKULIDSINAVIDDERSYILIID);

            base.AddInParameter(dbCommand, new OkulDAL().FIELD_OKUL_ID, DbType.Guid, base.GuidIDConverter(okulID));
            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));
            base.AddInParameter(dbCommand, new DersYillariDAL().FIELD_DERSYILIID, DbType.Guid, base.GuidIDConverter(dersYiliID));

            DataSet ds = base.ExecuteDataSet(dbCommand);
            return ds;
        }

        /// <summary>
        /// KurumID is named by KurumDAL, while SinavID uses this class's private SP_FIELD_SINAVID
        /// rather than SinavlarDAL's field.
        /// </summary>
        public DataSet FindHasOgrenciRoleButNotOgrenciByKurumIDSinavID(string kurumID, string sinavID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_HASOGRENCIROLEBUTNOTOGRENCI);

            base.AddInParameter(dbCommand, new KurumDAL().FIELD_KURUM_ID, DbType.Guid, base.GuidIDConverter(kurumID));
            base.AddInParameter(dbCommand, SP_FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));

            DataSet ds = base.ExecuteDataSet(dbCommand);
            return ds;
        }

        /// <summary>
        /// The UserID parameter name is read from PortalUsersDAL rather than from this class's
        /// FIELD_USERID.
        /// </summary>
        public DataSet FindBySinavIDUserID(string sinavID, string userID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_BYSINAVIDUSERID);

            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));
            base.AddInParameter(dbCommand, new PortalUsersDAL().FIELD_USERID, DbType.Guid, base.GuidIDConverter(userID));

            DataSet ds = base.ExecuteDataSet(dbCommand);
            return ds;
        }

        /// <summary>
        /// Lookup by SinavID and OkulID. The search variant below adds a flag and a text filter to
        /// the same pair.
        /// </summary>
        public DataSet FindBySinavIDOkulID(string sinavID, string okulID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_BYSINAVIDOKULID);

            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));
            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_OKULID, DbType.Guid, base.GuidIDConverter(okulID));

            DataSet ds = base.ExecuteDataSet(dbCommand);
            return ds;
        }

        /// <summary>
        /// ShowAll and SearchStr are passed exactly as given, so filtering and any handling of a
        /// null search text are left to the procedure.
        /// </summary>
        public DataSet FindBySinavIDOkulIDSearch(string sinavID, string okulID, bool ShowAll, string SearchStr)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_BYSINAVIDOKULIDSEARCH);

            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));
            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_OKULID, DbType.Guid, base.GuidIDConverter(okulID));
            base.AddInParameter(dbCommand, "ShowAll", DbType.Boolean, ShowAll);
            base.AddInParameter(dbCommand, "SearchStr", DbType.String, SearchStr);

            DataSet ds = base.ExecuteDataSet(dbCommand);
            return ds;
        }

        /// <summary>
        /// Same SinavOkulID and SinifKodu pair as DeleteBySinavOkulIDSinifKodu, here used to read
        /// the matching rows.
        /// </summary>
        public DataSet FindBySinavOkulIDSinifKodu(string sinavOkulID, string sinifKodu)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_BYSINAVOKULIDSINIFKODU);

            base.AddInParameter(dbCommand, FIELD_SINAVOKULID, DbType.Guid, base.GuidIDConverter(sinavOkulID));
            base.AddInParameter(dbCommand, FIELD_SINIFKODU, DbType.String, sinifKodu);

            DataSet ds = base.ExecuteDataSet(dbCommand);
            return ds;
        }

        /// <summary>
        /// Matches records from an XML document against SinavID, without a transaction. The
        /// four-argument overload below runs the same procedure with SinavOptikDosyaID inside a
        /// transaction.
        /// </summary>
        public DataSet FindByTcKimlikNoSaved(string xmlDoc, string sinavId)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_BYTCKIMLIKNOSAVED_XML);

            base.AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            base.AddInParameter(dbCommand, new SinavSiniflariDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavId));
          
            return base.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Returns only Tables[0] of the result, so any further result sets are dropped. EgitimYili
        /// is sent as Int32 alongside SinavID and KurumID.
        /// </summary>
        public DataTable FindByTcKimlikNoForOptikDosyaEditXml(string xmlDoc, string sinavId, string kurumId, EgitimYillari egitimYiliId)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FINDBYTCKIMLIKNO_FOROPTIKDOSYAEDIT_XML);

            base.AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            base.AddInParameter(dbCommand, new SinavSiniflariDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavId));
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int32, Convert.ToInt32((int)egitimYiliId));
            base.AddInParameter(dbCommand, new KurumDAL().FIELD_KURUM_ID, DbType.Guid, base.GuidIDConverter(kurumId));
                              
            
            return base.ExecuteDataSet(dbCommand).Tables[0];
        }

        /// <summary>
        /// Filters by the Seviyeler value instead of SinavID, sent as Int32, and also returns only
        /// the first table.
        /// </summary>
        public DataTable FindByOgrenciNoForOptikDosyaEditXml(string xmlDoc, Seviyeler seviyeId, string kurumId, EgitimYillari egitimYiliId)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FINDBYOGRENCINO_FOROPTIKDOSYAEDIT_XML);

            base.AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SEVIYEID, DbType.Int32, Convert.ToInt32((int)seviyeId));
            base.AddInParameter(dbCommand, new KurumDAL().FIELD_KURUM_ID, DbType.Guid, base.GuidIDConverter(kurumId));
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int32, Convert.ToInt32((int)egitimYiliId));

            return base.ExecuteDataSet(dbCommand).Tables[0];
        }

        /// <summary>
        /// Takes sinavId before xmlDoc, unlike the two methods above, and sends both SinavID and
        /// the Seviyeler value as filters. Only the first result table is returned.
        /// </summary>
        public DataTable FindByTcKimlikNoUseSinavOgrencileriForOptikDosyaEditXml(string sinavId, string xmlDoc, EgitimYillari egitimYiliId, string kurumId, Seviyeler seviyeId)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FINDBYTCKIMLIKNOUSESINAVOGRENCILERI_FOROPTIKDOSYAEDIT_XML);

            base.AddInParameter(dbCommand, new SinavSiniflariDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavId));
            base.AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SEVIYEID, DbType.Int32, Convert.ToInt32((int)seviyeId));
            base.AddInParameter(dbCommand, new KurumDAL().FIELD_KURUM_ID, DbType.Guid, base.GuidIDConverter(kurumId));
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int32, Convert.ToInt32((int)egitimYiliId));
            
            return base.ExecuteDataSet(dbCommand).Tables[0];
            
        }

        /// <summary>
        /// Same argument list and table handling as the TcKimlikNo variant above, but runs the
        /// OgrenciNo procedure.
        /// </summary>
        public DataTable FindByOgrenciNoUseSinavOgrencileriForOptikDosyaEditXml(string sinavId, string xmlDoc, EgitimYillari egitimYiliId, string kurumId, Seviyeler seviyeId)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FINDBYOGRENCINOUSESINAVOGRENCILERI_FOROPTIKDOSYAEDIT_XML);

            base.AddInParameter(dbCommand, new SinavSiniflariDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavId));
            base.AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SEVIYEID, DbType.Int32, Convert.ToInt32((int)seviyeId));
            base.AddInParameter(dbCommand, new KurumDAL().FIELD_KURUM_ID, DbType.Guid, base.GuidIDConverter(kurumId));
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int32, Convert.ToInt32((int)egitimYiliId));

            return base.ExecuteDataSet(dbCommand).Tables[0];

        }

        /// <summary>
        /// Lookup by UserID alone, across every SinavID the procedure covers.
        /// </summary>
        public DataSet FindByUserID(string userId)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_BYUSERID);
            base.AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, base.GuidIDConverter(userId));
            DataSet ds = base.ExecuteDataSet(dbCommand);
            return ds;
        }

        /// <summary>
        /// Same procedure as the two-argument overload, adding SinavOptikDosyaID. It runs inside
        /// the caller's transaction, so it can see rows written earlier in that transaction.
        /// </summary>
        public DataSet FindByTcKimlikNoSaved(string xmlDoc, string sinavId, string sinavOptikDosyaId, DbTransaction transaction)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_BYTCKIMLIKNOSAVED_XML);

            base.AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            base.AddInParameter(dbCommand, new SinavSiniflariDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavId));
            base.AddInParameter(dbCommand, new SinavOptikDosyalariDAL().FIELD_SINAVOPTIKDOSYAID, DbType.Guid, base.GuidIDConverter(sinavOptikDosyaId));

            return base.ExecuteDataSet(dbCommand, transaction);
        }

        /// <summary>
        /// Read counterpart of CsvSinavOgrencileriSaveXml, sending the same XMLData and SinavID.
        /// Here the OkulID name is taken from OkulSeviyeleriDAL instead of SP_FIELD_OKULID.
        /// </summary>
        public DataSet CsvSinavOgrencileriFindXml(string xmlDoc, string sinavId, string okulId)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_CSVOGRENCILERI_FIND_XML);

            base.AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavId));
            base.AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_OKULID, DbType.Guid, base.GuidIDConverter(okulId));

            return base.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Counterpart of FindByTcKimlikNoSaved that runs the UnSaved procedure with XMLData and
        /// SinavID, without a transaction.
        /// </summary>
        public DataSet FindByTcKimlikNoUnSaved(string xmlDoc, string sinavId)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_BYTCKIMLIKNOUNSAVED_XML);

            base.AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            base.AddInParameter(dbCommand, new SinavSiniflariDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavId));
            
            return base.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Transaction-bound overload of the UnSaved lookup. It adds SinavOptikDosyaID, just as the
        /// Saved overload does.
        /// </summary>
        public DataSet FindByTcKimlikNoUnSaved(string xmlDoc, string sinavId, string sinavOptikDosyaId, DbTransaction transaction)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_BYTCKIMLIKNOUNSAVED_XML);

            base.AddInParameter(dbCommand, "XMLData", DbType.Xml, xmlDoc);
            base.AddInParameter(dbCommand, new SinavSiniflariDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavId));
            base.AddInParameter(dbCommand, new SinavOptikDosyalariDAL().FIELD_SINAVOPTIKDOSYAID, DbType.Guid, base.GuidIDConverter(sinavOptikDosyaId));

            return base.ExecuteDataSet(dbCommand, transaction);
        }

        /// <summary>
        /// Runs the report procedure for one SinavID and KurumID pair.
        /// </summary>
        public DataSet FindBySinavIDKurumID_Rpt(string sinavID, string kurumID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_SINAVIDKURUMIDFORREPORT);

            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));
            base.AddInParameter(dbCommand, new KurumDAL().FIELD_KURUM_ID, DbType.Guid, base.GuidIDConverter(kurumID));

            return base.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Takes the same four arguments as FindBySinavIDOkulIDUserID_Rpt and differs only in the
        /// procedure it runs. KurumNitelikleri is sent as Int32, and the UserID name is taken from
        /// SinavlarDAL.
        /// </summary>
        public DataSet FindBySinavIDOkulIDUserIDOkulGrubu_Rpt(string sinavID, string okulID, string userID, KurumNitelikleri KurumNitelikID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_SINAVIDOKULIDUSERIDFORREPORTOKULGRUBU);

            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));
            base.AddInParameter(dbCommand, new OkulDAL().FIELD_OKUL_ID, DbType.Guid, base.GuidIDConverter(okulID));
            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_USERID, DbType.Guid, base.GuidIDConverter(userID));
            base.AddInParameter(dbCommand, new KurumDAL().FIELD_KURUMNITELIKID, DbType.Int32, (int)KurumNitelikID);
            DataSet ds =base.ExecuteDataSet(dbCommand);
            return ds;
        }
        /// <summary>
        /// Same parameters and conversions as the OkulGrubu variant above, but bound to the
        /// SinavSiniflari_Find procedure.
        /// </summary>
        public DataSet FindBySinavIDOkulIDUserID_Rpt(string sinavID, string okulID, string userID, KurumNitelikleri KurumNitelikID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FIND_SINAVIDOKULIDUSERIDFORREPORT);

            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));
            base.AddInParameter(dbCommand, new OkulDAL().FIELD_OKUL_ID, DbType.Guid, base.GuidIDConverter(okulID));            
            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_USERID, DbType.Guid, base.GuidIDConverter(userID));
            base.AddInParameter(dbCommand, new KurumDAL().FIELD_KURUMNITELIKID, DbType.Int32, (int)KurumNitelikID);            

            return base.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Returns the procedure's DataSet unchanged. Unlike Get_SinavDagitimiStatus, no flag is
        /// extracted here, so callers read the answer from the result rows.
        /// </summary>
        public DataSet FindIsSinaviCevaplamis(string sinavOgrenciID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_ISSINAVICEVAPLADI);

            base.AddInParameter(dbCommand, FIELD_SINAVOGRENCIID, DbType.Guid, base.GuidIDConverter(sinavOgrenciID));
            
            // Execute the stored procedure and return a DataSet
            DataSet ds = base.ExecuteDataSet(dbCommand);
            return ds;
        }
        /// <summary>
        /// Dersler başarı istatistikleri
        /// </summary>
        /// <returns>resultset</returns>
        public DataSet FindDersBasariIstatistikleri(string okulID, string userID, EgitimYillari egitimYilID)
        {
            // Statistics lookup by OkulID, UserID and EgitimYili. As in the GroupBySinavID
            // variant, the enum's int value is sent as Int16 and must fit 16 bits.
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FINDDERSBASARIISTATISTIKLERI);

            base.AddInParameter(dbCommand, new OkulDAL().FIELD_OKUL_ID, DbType.Guid, base.GuidIDConverter(okulID));
            base.AddInParameter(dbCommand, FIELD_USERID, DbType.Guid, base.GuidIDConverter(userID));
            base.AddInParameter(dbCommand, new EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int16, (int)egitimYilID);

            DataSet ds = base.ExecuteDataSet(dbCommand);

            return ds;
        }

        /// <summary>
        /// Lookup by SinavID through the ForSinavaGirenOgrenciler procedure, returning its DataSet
        /// as is.
        /// </summary>
        public DataSet FindBySinavIDForSinavaGirenOgrenciler(string sinavID)
        {
            DbCommand dbCommand = base.GetStoredProcCommand(PROCEDURE_FINDBYSINAVIDFORSINAVAGIRENOGRENCILER);

            base.AddInParameter(dbCommand, new SinavlarDAL().FIELD_SINAVID, DbType.Guid, base.GuidIDConverter(sinavID));

            DataSet ds = base.ExecuteDataSet(dbCommand);

            return ds;
        }
    }
       
}
