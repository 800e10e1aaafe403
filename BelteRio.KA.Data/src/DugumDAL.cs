using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Xml;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
namespace BelteRio.KA.Data
{
    /// <summary>
    /// DugumDAL veri erişim sınıfı
    /// </summary>
    public class DugumDAL : MaintainableDAL
    {
        #region Constant Variables
        /// <summary>
        /// Veritabanında doğrudan erişilen tabloların isimlerinin ifade edildiği değişkenlerin tanımlandığı bölüm
        /// </summary>
        private const string TABLE_NAME = "KA_Dugumler";
        #endregion

        #region Constant Variables
        /// <summary>
        /// KA_Dugumler stored procedure isimlerinin ifade edildiği değişkenlerin tanımlandığı bölüm
        /// </summary>

        //PRC_KA_Dugum_Delete stored procedure ismi
        private const string PROCEDURE_DELETE = "PRC_KA_Dugum_Delete";

        //PRC_KA_Dugum_Find stored procedure ismi
        private const string PROCEDURE_FIND = "PRC_KA_Dugum_Find";

        //PRC_KA_Dugum_Get stored procedure ismi
        private const string PROCEDURE_GET = "PRC_KA_Dugum_Get";

        //PRC_KA_Dugum_Save stored procedure ismi
        private const string PROCEDURE_SAVE = "PRC_KA_Dugum_Save";

        //PRC_KA_Dugum_Save_Xml stored procedure ismi
        private const string PROCEDURE_SAVE_XML = "PRC_KA_Dugum_Save_Xml";

        //PRC_KA_Dugum_FindByAnahtarKelime stored procedure ismi
        private const string PROCEDURE_FINDBYANAHTARKELIME = "PRC_KA_Dugum_FindByAnahtarKelime";

        //PRC_KA_Dugum_FindByDugumID stored procedure ismi
        private const string PROCEDURE_FINDBYDUGUMID = "PRC_KA_Dugum_FindByDugumID";

        //PRC_KA_Dugum_GetIslenmisDugum stored procedure ismi
        private const string PROCEDURE_ISLENMISDUGUM_GET = "PRC_KA_Dugum_GetIslenmisDugum";

        //PRC_KA_Dugum_FindByParentDugumID stored procedure ismi
        private const string PROCEDURE_FINDBYPARENTDUGUMID = "PRC_KA_Dugum_FindByParentDugumID";

        //PRC_KA_Dugum_FindByParentDugumIDOkulSoruBankaID stored procedure ismi
        private const string PROCEDURE_FINDBYPARENTDUGUMIDOKULSORUBANKAID = "PRC_KA_Dugum_FindByParentDugumIDOkulSoruBankaID";

        //PRC_KA_Dugum_FindByParentDugumIDOkulSoruBankaIDBaslangicTarihiBitisTarihi stored procedure ismi
        private const string PROCEDURE_FINDBYPARENTDUGUMIDOKULSORUBANKAIDBASLANGICBITISTARIHLERI = "PRC_KA_Dugum_FindByParentDugumIDOkulSoruBankaIDBaslangicTarihiBitisTarihi";

        //PRC_KA_Dugum_FindByKazanimID stored procedure ismi
        private const string PROCEDURE_FINDBYKAZANIMID = "PRC_KA_Dugum_FindByKazanimID";

        // PRC_KA_Dugum_FindByOgretimProgramiID stored procedure ismi
        private const string PROCEDURE_FINDBYOGRETIMPROGRAMIID = "PRC_KA_Dugum_FindByOgretimProgramiID";

        // PRC_KA_Dugum_FindRootDugum_ByOgretimProgramID stored procedure ismi
        private const string PROCEDURE_FINDROOTDUGUM_BYOGRETIMPROGRAMIID = "PRC_KA_Dugum_FindRootDugum_ByOgretimProgramID";

        //PRC_KA_RPT_Dugumler_FindForYillikOgretimProgrami stored procedure ismi
        private const string PROCEDURE_RPT_FINDFOROGRETIMPROGRAMI = "PRC_KA_RPT_Dugumler_FindForYillikOgretimProgrami";

        //PRC_KA_GetFullDugumName stored procedure ismi
        private const string PROCEDURE_FINDFULLDUGUMNAME = "PRC_KA_GetFullDugumName";

        //PRC_KA_Dugum_HasSoru stored procedure ismi
        private const string PROCEDURE_DUGUMHASSORU = "PRC_KA_Dugum_HasSoru";

        //PRC_KA_Dugum_Find_DegisiklikOncesiDugumler stored procedure ismi
        private const string PROCEDURE_FINDFORDEGISIKLIKONCESI = "PRC_KA_Dugum_Find_DegisiklikOncesiDugumler";

        //PRC_KA_Dugum_Find_DegisiklikSonrasindakiDugumler stored procedure ismi
        private const string PROCEDURE_FINDFORDEGISIKLIKSONRASI = "PRC_KA_Dugum_Find_DegisiklikSonrasindakiDugumler";

        //PRC_KA_Dugum_FindBySeviyeIDDersYiliID stored procedure ismi
        private const string PROCEDURE_FINDBYSEVIYEIDDERSYILIID = "PRC_KA_Dugum_FindBySeviyeIDDersYiliID";

        //PRC_KA_Dugum_Find_Kazanimlar stored procedure ismi
        private const string PROCEDURE_FIND_DUGUMKAZANIMLARI = "PRC_KA_Dugum_Find_Kazanimlar";

        //PRC_KA_Dugum_FindTopOfOgretimPlaniWithSoruSayilari stored procedure ismi
        private const string PROCEDURE_FIND_TOPOFOGRETIMPLANI = "PRC_KA_Dugum_FindTopOfOgretimPlaniWithSoruSayilari";

        //PRC_KA_Dugum_FindChildsByParentDugumIDWhereClause stored procedure ismi
        private const string PROCEDURE_FINDCHILDS_BYPARENTDUGUMIDWHERECLAUSE = "PRC_KA_Dugum_FindChildsByParentDugumIDWhereClause";

        //PRC_KA_Dugum_FindSoruSayilariForKonularWithZorlukDereceleri stored procedure ismi
        private const string PROCEDURE_FINDSORUSAYILARIFORKONULARWITHZORLUKDERECELERI = "PRC_KA_Dugum_FindSoruSayilariForKonularWithZorlukDereceleri";

        //PRC_KA_Dugum_FindDugumlerByDugumlerXMLSinavDersID stored procedure ismi
        private const string PROCEDURE_FINDBYDUGUMLERXMLSINAVDERSID = "PRC_KA_Dugum_FindDugumlerByDugumlerXMLSinavDersID";

        //PRC_KA_Dugum_FindLastUpdatedDugumlerByOgretimProgramiID stored procedure ismi
        private const string PROCEDURE_FINDLASTUPDATEDDUGUMLERBYOGRETIMPROGRAMIID = "PRC_KA_Dugum_FindLastUpdatedDugumlerByOgretimProgramiID";

        //PRC_KA_Dugum_FindByOgretimProgramiIDForXmlWebServices stored procedure ismi
        private const string PROCEDURE_FINDBYOGRETIMPROGRAMIIDFORXMLWEBSERVICES = "PRC_KA_Dugum_FindByOgretimProgramiIDForXmlWebServices";

        //PRC_KA_Dugum_FindUpdatedAndNewDugumlerByXml stored procedure ismi
        private const string PROCEDURE_FINDUPDATEDANDNEWDUGUMLERBYXML = "PRC_KA_Dugum_FindUpdatedAndNewDugumlerByXml";

        //PRC_KA_Dugum_UpdateAndInsertFromWebServices stored procedure ismi
        private const string PROCEDURE_UPDATEANDINSERTFROMWEBSERVICES = "PRC_KA_Dugum_UpdateAndInsertFromWebServices";

        //PRC_KA_Dugum_FindParentDugumlerByDugumID stored procedure ismi
        private const string PROCEDURE_FINDPARENTDUGUMLERBYDUGUMID = "PRC_KA_Dugum_FindParentDugumlerByDugumID";

        //PRC_KA_Dugum_FindExistOgretimProgramlariForWebServices stored procedure ismi
        private const string PROCEDURE_FINDEXISTOGRETIMPROGRAMLARIFORWEBSERVICES = "PRC_KA_Dugum_FindExistOgretimProgramlariForWebServices";

        //PRC_KA_Dugum_CreateNewDersHavuzuOgretimProgramiWithDugumleriFromWebServices
        private const string PROCEDURE_CREATENEWDERSHAVUZUOGRETIMPROGRAMIWITHDUGUMLERIFROMWEBSERVICES = "PRC_KA_Dugum_CreateNewDersHavuzuOgretimProgramiWithDugumleriFromWebServices";

        //XmlData Parametre field ismi
        private const string FIELD_XMLDATA = "XmlData";

        //ilkDugum Parametre field ismi
        private const string FIELD_ILKDUGUM = "ilkDugum";

        //HasSoru Parametre field ismi
        private const string FIELD_HASSORU = "HasSoru";

        //Tarih Parametre field ismi
        private const string FIELD_TARIH = "Tarih";

        //DerslerXML Parametre field ismi
        private const string SP_FIELD_DERSLERXML = "DerslerXML";

        //OkulSoruBankaID Parametre field ismi
        private const string SP_FIELD_OKULSORUBANKAID = "OkulSoruBankaID";

        //BaslangicTarihi Parametre field ismi
        private const string SP_FIELD_BASLANGICTARIHI = "BaslangicTarihi";

        //BitisTarihi Parametre field ismi
        private const string SP_FIELD_BITISTARIHI = "BitisTarihi";

        //SilinenleriGetir Parametre field ismi
        private const string SP_FIELD_SILINENLERIGETIR = "SilinenleriGetir";

        //Seviyeler Parametre field ismi
        private const string SP_FIELD_SEVIYELER = "Seviyeler";

        //SoruYazarlari Parametre field ismi
        private const string SP_FIELD_SORUYAZARLARI = "SoruYazarlari";

        //YillikPlanTarihiBaslangic Parametre field ismi
        private const string SP_FIELD_YILLIKPLANTARIHIBASLANGIC = "YillikPlanTarihiBaslangic";

        //YillikPlanTarihiBitis Parametre field ismi
        private const string SP_FIELD_YILLIKPLANTARIHIBITIS = "YillikPlanTarihiBitis";

        //SoruTarihiBaslangic Parametre field ismi
        private const string SP_FIELD_SORUTARIHIBASLANGIC = "SoruTarihiBaslangic";

        //SoruTarihiBitis Parametre field ismi
        private const string SP_FIELD_SORUTARIHIBITIS = "SoruTarihiBitis";

        //WhereClauseForSoru Parametre field ismi
        private const string SP_FIELD_WHERECLAUSEFORSORU = "WhereClauseForSoru";

        //DugumlerXML Parametre field ismi
        private const string SP_FIELD_DUGUMLERXML = "DugumlerXML";

        //SinavDersID Parametre field ismi
        private const string SP_FIELD_SINAVDERSID = "SinavDersID";
        #endregion

        #region Public Variables
        /// <summary>
        /// KA_Dugumler tablo field'larının ifade edildiği biolümdür
        /// </summary>
        public readonly string FIELD_DUGUMID = "DugumID";
        /// <summary>
        /// These names are public instance fields so other DAL classes can reach column names
        /// through a new instance. This class does the same with the other DALs.
        /// </summary>
        public readonly string FIELD_PARENTDUGUMID = "ParentDugumID";
        public readonly string FIELD_OGRETIMPROGRAMIID = "OgretimProgramiID";
        public readonly string FIELD_KAZANIMID = "KazanimID";
        public readonly string FIELD_DUGUMACIKLAMA = "DugumAciklama";
        public readonly string FIELD_DUGUMSIRA = "DugumSira";
        public readonly string FIELD_ISKAZANIM = "isKazanim";
        public readonly string FIELD_DUGUMSURE = "DugumSure";
        public readonly string FIELD_EGITIMBASLANGICTARIHI = "EgitimBaslangicTarihi";
        public readonly string FIELD_DUZEYID = "DuzeyID";
        public readonly string FIELD_ONCEKIDUGUMID = "OncekiDugumID";
        public readonly string FIELD_ISBILSA = "isFenrario";
        public readonly string FIELD_ISAKTIF = "isAktif";
        public readonly string FIELD_BILSADUGUMID = "FenrarioDugumID";
        #endregion

        #region Public Variables
        /// <summary>
        /// KA_Dugumler select stored procedure tarafından dönen outputların isimlerinin ifade edildiği değişkenlerin tanımlandığı bölüm
        /// </summary>
        public readonly string SP_FIELD_HASDIRECTSORU = "HasDirectSoru";
        #endregion

        #region Insert-Update.
        /// <summary>
        /// Veritabanındaki verilerin eklenmesi veya güncellenmesi işlermini içeren metot
        /// </summary>
        /// <param name="parameterArray">Eklenecek veya güncellenecek verilerin alacağı parametreleri içeren arraydir</param>
        /// <param name="transaction">Main transaction dir</param>
        public override string Save(IDictionary parameterArray, DbTransaction transaction)
        {
            // Dictionary-based saving is not supported for nodes. Any caller going through the
            // generic base save path gets NotSupportedException and has to use the XML overload
            // instead.
            throw new NotSupportedException();
        }

        /// <summary>
        /// PROCEDURE_DELETE property'si
        /// </summary>
        public override string GetDeleteProcedureName
        {
            // The base class uses this name for its generic delete of a node by id.
            get { return PROCEDURE_DELETE; }
        }

        /// <summary>
        /// PROCEDURE_GET property'si
        /// </summary>
        public override string GetGetProcedureName
        {
            // The base class uses this name for its generic single-node lookup.
            get { return PROCEDURE_GET; }
        }

        /// <summary>
        /// FIELD_DUGUMID property'si
        /// </summary>
        public override string GetIDFieldName
        {
            // The base class uses this column as the key parameter for generic get and delete.
            get { return FIELD_DUGUMID; }
        }

        /// <summary>
        /// TABLE_NAME property'si
        /// </summary>
        public override string GetTableName
        {
            // The base class uses this table name for operations it builds itself.
            get { return TABLE_NAME; }
        }

        /// <summary>
        /// Veritabanındaki DugumleriGuncelParam_Xml.xml yapısına göre eklenecek veya güncellenecek verilerin eklenmesi veya güncelenmesi işlermini içeren metot
        /// </summary>
        /// <param name="xmlDoc">Eklenecek verilerin alacağı parametreleri içeren değiskendir</param>
        /// <param name="transaction">Main transaction dir</param>
        public string Save(string xmlDoc, DbTransaction transaction)
        {
            try
            {
                // This overload is the only working save path for nodes. The dictionary overload
                // above throws NotSupportedException, so callers must build the XML and pass it
                // here.
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_SAVE_XML);
                AddInParameter(dbCommand, FIELD_XMLDATA, DbType.Xml, xmlDoc);
                // The output parameter is read back after execution as the id of the first node
                // the procedure saved. The value is returned as text, so a DBNull left by the
                // procedure comes back as an empty string rather than null.
                AddOutParameter(dbCommand, FIELD_ILKDUGUM, DbType.Guid, 16);
                ExecuteNonQuery(dbCommand, transaction);
                return GetParameterValue(dbCommand, FIELD_ILKDUGUM).ToString();
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        #endregion

        #region Find.
        /// <summary>
        /// Veritabanından rootDugumID değerine göre verileri çeken metot
        /// </summary>
        /// <param name="rootDugumID">Kriter parametresi</param>
        /// <returns>DataSet dir</returns>
        public DataSet Get(string rootDugumID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYDUGUMID);
            AddInParameter(dbCommand, FIELD_DUGUMID, DbType.Guid, GuidIDConverter(rootDugumID));
            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanından rootID değerine göre verileri çeken metot
        /// </summary>
        /// <param name="rootID">Kriter parametresi</param>
        /// <param name="modelID">Kriter parametresi</param>
        /// <returns>DataSet dir</returns>
        public DataSet Get(string rootID, string modelID, string dersSaati)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_ISLENMISDUGUM_GET);
            // The parameter names here are written inline and must match the procedure's parameter
            // names exactly.
            AddInParameter(dbCommand, "rootID", DbType.Guid, GuidIDConverter(rootID));
            AddInParameter(dbCommand, "modelID", DbType.Guid, GuidIDConverter(modelID));
            // Convert.ToInt32 turns a null string into 0 and throws FormatException for text that
            // is not a whole number, before the database is reached.
            AddInParameter(dbCommand, "dersSaati", DbType.Int32, Convert.ToInt32(dersSaati));
            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanından dugumID değerine göre veri çeken metot
        /// </summary>
        /// <param name="dugumID">Kriter Parametresi</param>
        public string GetFullDugumName(string dugumID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDFULLDUGUMNAME);
            AddInParameter(dbCommand, FIELD_DUGUMID, DbType.Guid, GuidIDConverter(dugumID));
            DataSet dataSet = this.ExecuteDataSet(dbCommand);

            // When the procedure returns no row, the result is an empty string rather than null.
            if (dataSet.Tables[0].Rows.Count < 1)
            {
                return string.Empty;
            }

            // Only the first column of the first row is used. It is trimmed, so any padding from a
            // fixed-width column does not reach callers.
            return dataSet.Tables[0].Rows[0][0].ToString().Trim();  
        }

        /// <summary>
        /// Veritabanındaki tüm verileri çeken metot
        /// </summary>
        /// <returns>DataSet dir</returns>
        public DataSet Find()
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND);
            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanından parentDugumID ve okulSoruBankaID değerlerine göre verileri çeken metot
        /// </summary>
        /// <param name="parentDugumID">Kriter parametresi</param>
        /// <param name="okulSoruBankaID">Kriter parametresi</param>
        /// <returns>DataSet dir</returns>
        public DataSet Find_ParentDugumIDOkulSoruBankaID(string parentDugumID, string okulSoruBankaID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYPARENTDUGUMIDOKULSORUBANKAID);
            AddInParameter(dbCommand, FIELD_PARENTDUGUMID, DbType.Guid, GuidIDConverter(parentDugumID));
            AddInParameter(dbCommand, SP_FIELD_OKULSORUBANKAID, DbType.Guid, GuidIDConverter(okulSoruBankaID));
            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanından parentDugumID, okulSoruBankaID, baslangicTarihi ve bitisTarihi değerlerine göre verileri çeken metot
        /// </summary>
        /// <param name="parentDugumID">Kriter parametresi</param>
        /// <param name="okulSoruBankaID">Kriter parametresi</param>
        /// <param name="baslangicTarihi">Kriter parametresi</param>
        /// <param name="bitisTarihi">Kriter parametresi</param>
        public DataSet Find_ParentDugumIDOkulSoruBankaIDBaslangicTarihiBitisTarihi(string parentDugumID, string okulSoruBankaID, DateTime? baslangicTarihi, DateTime? bitisTarihi)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYPARENTDUGUMIDOKULSORUBANKAIDBASLANGICBITISTARIHLERI);
            AddInParameter(dbCommand, FIELD_PARENTDUGUMID, DbType.Guid, GuidIDConverter(parentDugumID));
            AddInParameter(dbCommand, SP_FIELD_OKULSORUBANKAID, DbType.Guid, GuidIDConverter(okulSoruBankaID));
            // The end date is added only when a start date is present. A call with only an end
            // date sends neither, so the procedure's own defaults decide the range. When a start
            // date is given with a null end date, the end parameter is still added with no value.
            if (baslangicTarihi.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_BASLANGICTARIHI, DbType.DateTime, baslangicTarihi);
                AddInParameter(dbCommand, SP_FIELD_BITISTARIHI, DbType.DateTime, bitisTarihi);
            }
            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanından parentDugumID değerine göre verileri çeken metot
        /// </summary>
        /// <param name="parentDugumID">Kriter parametresi</param>
        /// <returns>DataSet dir</returns>
        public DataSet Find_ParentDugumID(string parentDugumID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYPARENTDUGUMID);
            AddInParameter(dbCommand, FIELD_PARENTDUGUMID, DbType.Guid, GuidIDConverter(parentDugumID));
            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanından AktifDugumID ve KazanimID değerlerine göre verileri çeken metot
        /// </summary>
        /// <param name="AktifDugumID">Kriter parametresi</param>
        /// <param name="KazanimID">Kriter parametresi</param>
        /// <returns>DataSet dir</returns>
        public DataSet Find_ByKazanimID(string AktifDugumID, string KazanimID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYKAZANIMID);
            AddInParameter(dbCommand, FIELD_DUGUMID, DbType.Guid, GuidIDConverter(AktifDugumID));
            AddInParameter(dbCommand, FIELD_KAZANIMID, DbType.Guid, GuidIDConverter(KazanimID));

            return this.ExecuteDataSet(dbCommand);
        }


        /// <summary>
        /// Veritabanından dugumID ve anahtarKelime değerlerine göre verileri çeken metot
        /// </summary>
        /// <param name="dugumID">Kriter parametresi</param>
        /// <param name="anahtarKelime">Kriter parametresi</param>
        /// <returns>DataSet dir</returns>
        public DataSet Find_ByParentID(string dugumID, string anahtarKelime)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYANAHTARKELIME);
            AddInParameter(dbCommand, FIELD_DUGUMID, DbType.Guid, GuidIDConverter(dugumID));
            // The keyword is sent as given. A null value reaches the procedure as a missing value,
            // not an empty string.
            AddInParameter(dbCommand, "anahtarKelime", DbType.String, anahtarKelime);

            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanından ogretimProgramiID değerine göre verileri çeken metot
        /// </summary>
        /// <param name="ogretimProgramiID">Kriter parametresi</param>
        /// <returns>DataSet dir</returns>
        public DataSet Find_ByOgretimProgramiID(string ogretimProgramiID, bool silinenleriGetir)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYOGRETIMPROGRAMIID);
            AddInParameter(dbCommand, FIELD_OGRETIMPROGRAMIID, DbType.Guid, GuidIDConverter(ogretimProgramiID));
            // When this flag is true, the procedure also returns nodes marked as deleted. When
            // false, only current ones are returned.
            AddInParameter(dbCommand, SP_FIELD_SILINENLERIGETIR, DbType.Boolean, silinenleriGetir);
            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanından ogretimProgramiID değerine göre verileri çeken metot
        /// </summary>
        /// <param name="ogretimOrogramiID">Kriter parametresi</param>
        /// <returns>DataSet dir</returns>
        public DataSet FindRootDugumByOgretimProgramiID(string ogretimOrogramiID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDROOTDUGUM_BYOGRETIMPROGRAMIID);
            AddInParameter(dbCommand, FIELD_OGRETIMPROGRAMIID, DbType.Guid, GuidIDConverter(ogretimOrogramiID));
            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanından ogretimProgramiID değerine göre verileri çeken metot
        /// Report lar için yazılmıştır.
        /// </summary>
        /// <param name="ogretimProgramiID">Kriter Parametresi</param>
        /// <returns>DataSet dir</returns>
        public DataSet FindFor_RPTOgretimProgrami(string ogretimProgramiID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_RPT_FINDFOROGRETIMPROGRAMI);
            AddInParameter(dbCommand, FIELD_OGRETIMPROGRAMIID, DbType.Guid, GuidIDConverter(ogretimProgramiID));
            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanından dugumID değerine göre verileri çeken metot
        /// </summary>
        /// <param name="dugumID">Kriter parametresi</param>
        /// <returns>bool dur</returns>
        public bool HasSoru(string dugumID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_DUGUMHASSORU);
            AddInParameter(dbCommand, FIELD_DUGUMID, DbType.Guid, GuidIDConverter(dugumID));
            // Size 1 is enough for a bit output.
            AddOutParameter(dbCommand, FIELD_HASSORU, DbType.Boolean, 1);
            this.ExecuteNonQuery(dbCommand);
            // The cast requires the procedure to always set the output. If it is left NULL, the
            // DBNull value cannot be cast to bool and an InvalidCastException is thrown.
            return (bool)GetParameterValue(dbCommand, FIELD_HASSORU);
        }

        /// <summary>
        /// Veritabanından ogretimProgramiID ve date değerlerine göre verileri çeken metot
        /// </summary>
        /// <param name="ogretimProgramiID">Kriter parametresi</param>
        /// <param name="date">Kriter parametresi</param>
        /// <returns>DataSet dir</returns>
        public DataSet FindDegisiklikOncesindekiler(string ogretimProgramiID, DateTime date)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDFORDEGISIKLIKONCESI);
            AddInParameter(dbCommand, FIELD_OGRETIMPROGRAMIID, DbType.Guid, GuidIDConverter(ogretimProgramiID));
            // The date marks the change point. The Oncesi and Sonrasindakiler procedures return
            // the nodes on each side of it.
            AddInParameter(dbCommand, FIELD_TARIH, DbType.DateTime, date);
            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanından ogretimProgramiID ve date değerlerine göre verileri çeken metot
        /// </summary>
        /// <param name="ogretimProgramiID">Kriter parametresi</param>
        /// <param name="date">Kriter parametresi</param>
        /// <returns>DataSet dir</returns>
        public DataSet FindDegisiklikSonrasindakiler(string ogretimProgramiID, DateTime date)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDFORDEGISIKLIKSONRASI);
            AddInParameter(dbCommand, FIELD_OGRETIMPROGRAMIID, DbType.Guid, GuidIDConverter(ogretimProgramiID));
            AddInParameter(dbCommand, FIELD_TARIH, DbType.DateTime, date);
            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanından seviyeID, dersYiliID, derslerXML ve okulSoruBankaID değerlerine göre verileri çeken metot
        /// </summary>
        /// <param name="seviye">Kriter parametresi</param>
        /// <param name="dersYiliID">Kriter parametresi</param>
        /// <param name="derslerXML">Kriter parametresi</param>
        /// <param name="okuSoruBankaID">Kriter parametresi</param>
        /// <returns>DataSet dir</returns>
        public DataSet Find_BySeviyeIDDersYiliIDDerslerXML(Seviyeler seviye, string dersYiliID, string derslerXML, string okuSoruBankaID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYSEVIYEIDDERSYILIID);
            // The Seviyeler enum value is sent as its underlying integer. Renumbering the enum
            // changes which level the procedure filters on.
            AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_SEVIYEID, DbType.Int32, Convert.ToInt32(seviye));
            AddInParameter(dbCommand, new DersYillariDAL().FIELD_DERSYILIID, DbType.Guid, GuidIDConverter(dersYiliID));
            AddInParameter(dbCommand, SP_FIELD_DERSLERXML, DbType.Xml, derslerXML);
            AddInParameter(dbCommand, SP_FIELD_OKULSORUBANKAID, DbType.Guid, GuidIDConverter(okuSoruBankaID));
            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanından seviyeler, derslerXML, dersYiliID, soruYazarlari, yillikPlanTarihiBaslangic, yillikPlanTarihiBitis, soruTarihiBaslangic, soruTarihiBitis ve whereClauseForSoru değerlerine göre verileri çeken metot
        /// </summary>
        /// <param name="seviyeler">Kriter parametresi</param>
        /// <param name="derslerXML">Kriter parametresi</param>
        /// <param name="dersYiliID">Kriter parametresi</param>
        /// <param name="soruYazarlari">Kriter parametresi</param>
        /// <param name="yillikPlanTarihiBaslangic">Kriter parametresi</param>
        /// <param name="yillikPlanTarihiBitis">Kriter parametresi</param>
        /// <param name="soruTarihiBaslangic">Kriter parametresi</param>
        /// <param name="soruTarihiBitis">Kriter parametresi</param>
        /// <param name="whereClauseForSoru">Kriter parametresi</param>
        /// <returns>DataSet dir</returns>
        public DataSet Find_TopOfOgretimPlani(string seviyeler, string derslerXML, string dersYiliID, string soruYazarlari, DateTime? yillikPlanTarihiBaslangic, DateTime? yillikPlanTarihiBitis, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_TOPOFOGRETIMPLANI);
            AddInParameter(dbCommand, SP_FIELD_SEVIYELER, DbType.String, seviyeler);
            AddInParameter(dbCommand, SP_FIELD_DERSLERXML, DbType.String, derslerXML);
            AddInParameter(dbCommand, new DersYillariDAL().FIELD_DERSYILIID, DbType.Guid, GuidIDConverter(dersYiliID));
            AddInParameter(dbCommand, SP_FIELD_SORUYAZARLARI, DbType.String, soruYazarlari);

            // Each plan and question date is added only when it has a value. An omitted one is
            // absent from the command rather than sent as null, so the procedure must declare
            // defaults for all four, or the call fails.
            if (yillikPlanTarihiBaslangic.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_YILLIKPLANTARIHIBASLANGIC, DbType.DateTime, yillikPlanTarihiBaslangic);
            }

            if (yillikPlanTarihiBitis.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_YILLIKPLANTARIHIBITIS, DbType.DateTime, yillikPlanTarihiBitis);
            }

            if (soruTarihiBaslangic.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_SORUTARIHIBASLANGIC, DbType.DateTime, soruTarihiBaslangic);
            }

            if (soruTarihiBitis.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_SORUTARIHIBITIS, DbType.DateTime, soruTarihiBitis);
            }

            AddInParameter(dbCommand, SP_FIELD_WHERECLAUSEFORSORU, DbType.String, whereClauseForSoru);

            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanından parentDugumID, soruYazarlari, yillikPlanTarihiBaslangic, yillikPlanTarihiBitis, soruTarihiBaslangic, soruTarihiBitis ve whereClauseForSoru değerlerine göre verileri çeken metot
        /// </summary>
        /// <param name="parentDugumID">Kriter parametresi</param>
        /// <param name="soruYazarlari">Kriter parametresi</param>
        /// <param name="yillikPlanTarihiBaslangic">Kriter parametresi</param>
        /// <param name="yillikPlanTarihiBitis">Kriter parametresi</param>
        /// <param name="soruTarihiBaslangic">Kriter parametresi</param>
        /// <param name="soruTarihiBitis">Kriter parametresi</param>
        /// <param name="whereClauseForSoru">Kriter parametresi</param>
        /// <returns>DataSet dir</returns>
        public DataSet FindChilds_ByParentgDugumIDWhereClause(string parentDugumID, string soruYazarlari, DateTime? yillikPlanTarihiBaslangic, DateTime? yillikPlanTarihiBitis, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDCHILDS_BYPARENTDUGUMIDWHERECLAUSE);
            // A new DugumDAL instance is used only to read the column name, which is the same as
            // this instance's field.
            AddInParameter(dbCommand, new DugumDAL().FIELD_PARENTDUGUMID, DbType.Guid, GuidIDConverter(parentDugumID));
            AddInParameter(dbCommand, SP_FIELD_SORUYAZARLARI, DbType.String, soruYazarlari);

            // Same rule as the other report queries: each missing date is left off the command and
            // falls to the procedure's default value.
            if (yillikPlanTarihiBaslangic.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_YILLIKPLANTARIHIBASLANGIC, DbType.DateTime, yillikPlanTarihiBaslangic);
            }

            if (yillikPlanTarihiBitis.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_YILLIKPLANTARIHIBITIS, DbType.DateTime, yillikPlanTarihiBitis);
            }

            if (soruTarihiBaslangic.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_SORUTARIHIBASLANGIC, DbType.DateTime, soruTarihiBaslangic);
            }

            if (soruTarihiBitis.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_SORUTARIHIBITIS, DbType.DateTime, soruTarihiBitis);
            }

            AddInParameter(dbCommand, SP_FIELD_WHERECLAUSEFORSORU, DbType.String, whereClauseForSoru);

            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanından soruYazarlari, yillikPlanTarihiBaslangic, yillikPlanTarihiBitis, soruTarihiBaslangic, soruTarihiBitis, whereClauseForSoru, dugumlerXML ve sinavDersID değerlerine göre verileri çeken metot
        /// </summary>
        /// <param name="soruYazarlari">Kriter parametresi</param>
        /// <param name="yillikPlanTarihiBaslangic">Kriter parametresi</param>
        /// <param name="yillikPlanTarihiBitis">Kriter parametresi</param>
        /// <param name="soruTarihiBaslangic">Kriter parametresi</param>
        /// <param name="soruTarihiBitis">Kriter parametresi</param>
        /// <param name="whereClauseForSoru">Kriter parametresi</param>
        /// <param name="dugumlerXML">Kriter parametresi</param>
        /// <param name="sinavDersID">Kriter parametresi</param>
        /// <returns>DataSet dir</returns>
        public DataSet FindSoruSayilari_WithZorlukDereceleri(string soruYazarlari, DateTime? yillikPlanTarihiBaslangic, DateTime? yillikPlanTarihiBitis, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru, string dugumlerXML, string sinavDersID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDSORUSAYILARIFORKONULARWITHZORLUKDERECELERI);
            AddInParameter(dbCommand, SP_FIELD_SORUYAZARLARI, DbType.String, soruYazarlari);

            // Same rule as the other report queries: each missing date is left off the command and
            // falls to the procedure's default value.
            if (yillikPlanTarihiBaslangic.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_YILLIKPLANTARIHIBASLANGIC, DbType.DateTime, yillikPlanTarihiBaslangic);
            }

            if (yillikPlanTarihiBitis.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_YILLIKPLANTARIHIBITIS, DbType.DateTime, yillikPlanTarihiBitis);
            }

            if (soruTarihiBaslangic.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_SORUTARIHIBASLANGIC, DbType.DateTime, soruTarihiBaslangic);
            }

            if (soruTarihiBitis.HasValue)
            {
                AddInParameter(dbCommand, SP_FIELD_SORUTARIHIBITIS, DbType.DateTime, soruTarihiBitis);
            }

            AddInParameter(dbCommand, SP_FIELD_WHERECLAUSEFORSORU, DbType.String, whereClauseForSoru);
            // The node list travels as XML, so the procedure can filter many nodes in a single
            // call.
            AddInParameter(dbCommand, SP_FIELD_DUGUMLERXML, DbType.Xml, dugumlerXML);
            AddInParameter(dbCommand, SP_FIELD_SINAVDERSID, DbType.Guid, GuidIDConverter(sinavDersID));

            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanından dugumlerXML ve sinavDersID değerlerine göre verileri çeken metot
        /// </summary>
        /// <param name="dugumlerXML">Kriter parametresi</param>
        /// <param name="sinavDersID">Kriter parametresi</param>
        /// <returns>DataSet dir</returns>
        public DataSet Find_ByDugumlerXMLSinavDersID(string dugumlerXML, string sinavDersID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYDUGUMLERXMLSINAVDERSID);
            AddInParameter(dbCommand, SP_FIELD_DUGUMLERXML, DbType.Xml, dugumlerXML);
            AddInParameter(dbCommand, SP_FIELD_SINAVDERSID, DbType.Guid, GuidIDConverter(sinavDersID));
            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanından ogretimProgramiID değerine göre verileri çeken metot
        /// </summary>
        /// <param name="ogretimProgramiId">Kriter parametresi</param>
        /// <returns>XmlDocument dir</returns>
        public XmlDocument FindLastUpdatedDugumlerByOgretimProgramiId(string ogretimProgramiId)
        {
            try
            {
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDLASTUPDATEDDUGUMLERBYOGRETIMPROGRAMIID);
                AddInParameter(dbCommand, FIELD_OGRETIMPROGRAMIID, DbType.Guid, GuidIDConverter(ogretimProgramiId));
                // The size Int32.MaxValue lets the procedure return an XML string of any length
                // through this output parameter without truncation.
                AddOutParameter(dbCommand, "Sonuc", DbType.String, Int32.MaxValue);
                ExecuteNonQuery(dbCommand);
                string xmlDugumlerStr = GetParameterValue(dbCommand, "Sonuc").ToString();
                XmlDocument xDoc = new XmlDocument();

                // When the procedure returns null or an empty string, the document is returned
                // with no root element. Callers must check DocumentElement before reading nodes.
                if (!string.IsNullOrEmpty(xmlDugumlerStr))
                {
                    xDoc.LoadXml(xmlDugumlerStr);
                }

                return xDoc;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Veritabanından ogretimProgramiID değerine göre verileri çeken metot
        /// </summary>
        /// <param name="ogretimProgramiId">Kriter parametresi</param>
        /// <returns>XmlDocument dir</returns>
        public XmlDocument FindNewOgretimProgramiBilgileriForXmlWebServices(string ogretimProgramiId)
        {
            try
            {
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDBYOGRETIMPROGRAMIIDFORXMLWEBSERVICES);
                AddInParameter(dbCommand, FIELD_OGRETIMPROGRAMIID, DbType.Guid, GuidIDConverter(ogretimProgramiId));
                // The size Int32.MaxValue lets the whole XML text come back through the output
                // parameter without truncation.
                AddOutParameter(dbCommand, "Sonuc", DbType.String, Int32.MaxValue);
                ExecuteNonQuery(dbCommand);
                string xmlDugumlerStr = GetParameterValue(dbCommand, "Sonuc").ToString();
                XmlDocument xDoc = new XmlDocument();

                // An empty result gives an empty XmlDocument rather than null. Callers must check
                // for a missing root.
                if (!string.IsNullOrEmpty(xmlDugumlerStr))
                {
                    xDoc.LoadXml(xmlDugumlerStr);
                }

                return xDoc;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Veritabanından xmlDoc değerine göre verileri çeken metot
        /// </summary>
        /// <param name="xmlDoc">Kriter parametresi</param>
        /// <returns>XmlDocument dir</returns>
        public XmlDocument FindUpdatedAndNewDugumlerByXml(string xmlDoc)
        {
            try
            {
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDUPDATEDANDNEWDUGUMLERBYXML);
                AddInParameter(dbCommand, FIELD_XMLDATA, DbType.Xml, xmlDoc);
                // The size Int32.MaxValue lets the whole XML text come back through the output
                // parameter without truncation.
                AddOutParameter(dbCommand, "Sonuc", DbType.String, Int32.MaxValue);
                ExecuteNonQuery(dbCommand);
                string xmlDugumlerStr = GetParameterValue(dbCommand, "Sonuc").ToString();
                XmlDocument xDoc = new XmlDocument();

                // An empty result gives an empty XmlDocument rather than null. Callers must check
                // for a missing root.
                if (!string.IsNullOrEmpty(xmlDugumlerStr))
                {
                    xDoc.LoadXml(xmlDugumlerStr);
                }

                return xDoc;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Veritabanında ders havuzu, öğretim programı ve düğümlerini xmlDoc değerine göre oluşturan metot
        /// </summary>
        /// <param name="xmlDoc">Kriter parametresi</param>
        public void CreateNewDersHavuzuOgretimProgramiWithDugumleriFromWebServices(decimal haftalikDersSaati,
                                                                                   string dersHavuzuDersAdi,
                                                                                   bool isWebServiceVisible,
                                                                                   string sureGirilenDuzeyId,
                                                                                   decimal toplamDersSaati,
                                                                                   bool isSecmeli,
                                                                                   string okulId,
                                                                                   string dersId,
                                                                                   int egitimYiliId,
                                                                                   int seviyeId,
                                                                                   string dersAdi,
                                                                                   string dersAciklama,
                                                                                   string dersKodu,
                                                                                   string xmlDoc)
        {
            try
            {
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_CREATENEWDERSHAVUZUOGRETIMPROGRAMIWITHDUGUMLERIFROMWEBSERVICES);
                // A timeout of 0 makes ADO.NET wait without limit. Creating the course pool, the
                // programme and all its nodes in one call can run longer than the default 30
                // seconds.
                dbCommand.CommandTimeout = 0;
                // Every parameter name comes from the DAL that owns that column, through a fresh
                // instance, because the names are instance fields. Each name must match the
                // procedure's parameter exactly.
                AddInParameter(dbCommand, new DersHavuzlariDAL().FIELD_HAFTALIKDERSSAATI, DbType.Decimal, haftalikDersSaati);
                AddInParameter(dbCommand, new DersHavuzlariDAL().FIELD_SP_DERSHAVUZUDERSADI, DbType.String, dersHavuzuDersAdi);
                AddInParameter(dbCommand, new DersHavuzlariDAL().FIELD_ISWEBSERVICEVISIBLE, DbType.Boolean, isWebServiceVisible);
                AddInParameter(dbCommand, new OgretimProgramiDAL().FIELD_SUREGIRILENDUZEYID, DbType.Guid, GuidIDConverter(sureGirilenDuzeyId));
                AddInParameter(dbCommand, new OgretimProgramiDAL().FIELD_TOPLAMDERSSAATI, DbType.Decimal, toplamDersSaati);
                AddInParameter(dbCommand, new OgretimProgramiDAL().FIELD_ISSECMELI, DbType.Boolean, isSecmeli);
                AddInParameter(dbCommand, new OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulId));
                AddInParameter(dbCommand, new DersDAL().FIELD_DERS_ID, DbType.Guid, GuidIDConverter(dersId));
                AddInParameter(dbCommand, new EgitimDonemleriDAL().FIELD_EGITIMYILIID, DbType.Int32, egitimYiliId);
                AddInParameter(dbCommand, new SeviyeDAL().FIELD_SEVIYE_ID, DbType.Int32, seviyeId);
                AddInParameter(dbCommand, new DersDAL().FIELD_DERSADI, DbType.String, dersAdi);
                AddInParameter(dbCommand, new DersDAL().FIELD_DERSACIKLAMA, DbType.String, dersAciklama);
                AddInParameter(dbCommand, new DersDAL().FIELD_DERSKODU, DbType.String, dersKodu);
                // The node tree XML is added last, but parameters bind by name, so the order of
                // these calls does not matter.
                AddInParameter(dbCommand, FIELD_XMLDATA, DbType.Xml, xmlDoc);
                ExecuteNonQuery(dbCommand);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Veritabanında ogretimProgramiId ve xmlDoc değerlerine göre düğümleri güncelleyen veya ekleyen metot
        /// </summary>
        /// <param name="xmlDoc">Kriter parametresi</param>
        public void UpdateAndInsertFromWebServices(string ogretimProgramiId, string xmlDoc)
        {
            try
            {
                DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_UPDATEANDINSERTFROMWEBSERVICES);
                // A timeout of 0 makes ADO.NET wait without limit. Updating and inserting a whole
                // programme's nodes from the service can exceed the default timeout.
                dbCommand.CommandTimeout = 0;
                AddInParameter(dbCommand, FIELD_OGRETIMPROGRAMIID, DbType.Guid, GuidIDConverter(ogretimProgramiId));
                AddInParameter(dbCommand, FIELD_XMLDATA, DbType.Xml, xmlDoc);
                ExecuteNonQuery(dbCommand);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Veritabanından dugumID değerine göre verileri çeken metot
        /// </summary>
        /// <param name="dugumId">Kriter parametresi</param>
        /// <returns>DataTable dir</returns>
        public DataTable FindParentDugumlerByDugumId(string dugumId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDPARENTDUGUMLERBYDUGUMID);
            AddInParameter(dbCommand, FIELD_DUGUMID, DbType.Guid, GuidIDConverter(dugumId));
            // Only the first result table is returned. ExecuteDataSet must produce at least one
            // table, or indexing Tables[0] throws.
            return this.ExecuteDataSet(dbCommand).Tables[0];
        }


        /// <summary>
        /// Veritabanından dugumID değerine göre verileri çeken metot
        /// </summary>
        /// <param name="dugumID">Kriter parametresi</param>
        /// <returns>DataSet dir</returns>
        public DataSet Find_Kazanimlar(string dugumID)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FIND_DUGUMKAZANIMLARI);
            AddInParameter(dbCommand, FIELD_DUGUMID, DbType.Guid, GuidIDConverter(dugumID));
            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Veritabanından okulId ve egitimYiliId değerlerine göre verileri çeken metot
        /// </summary>
        /// <param name="okulId">Kriter parametresi</param>
        /// <param name="egitimYiliId">Kriter parametresi</param>
        /// <returns>IDataReader objesi döner.</returns>
        public IDataReader FindExistOgretimProgramlari(string okulId, int egitimYiliId)
        {
            DbCommand dbCommand = GetStoredProcCommand(PROCEDURE_FINDEXISTOGRETIMPROGRAMLARIFORWEBSERVICES);
            AddInParameter(dbCommand, new OkulDAL().FIELD_OKUL_ID, DbType.Guid, GuidIDConverter(okulId));
            AddInParameter(dbCommand, new OkulSeviyeleriDAL().FIELD_EGITIMYILIID, DbType.Int32, egitimYiliId);
            // The reader is returned open. The caller owns it and must dispose it to release the
            // command's connection.
            return ExecuteReader(dbCommand);
        }
        #endregion
    }
}
