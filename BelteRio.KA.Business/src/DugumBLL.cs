/*
 * Maps a node record between database rows and a parameter dictionary, and exposes node queries,
 * XML exchange and saving from DugumDAL as static and instance calls. ConvertToEntity and
 * ConvertToParameterArray both use the DAL's FIELD_ constants, so a row that is read and a
 * parameter set that is written share column names. Many query methods create a fresh DugumDAL per
 * call and return its DataSet unchanged. The XML, web-service and parent-lookup methods go through
 * the shared static DAL instead. Save wraps the XML save in a transaction and reports failure as
 * an empty string rather than an exception.
 */
using System;
using System.Collections.Generic;

using System.Collections;

using System.Xml;
using BelteRio.GNL.Business;
using BelteRio.GNL.Enumeration;
using System.Xml.Schema;
using BelteRio.GNL.Data;
using System.Data.Common;
using System.Data;
using BelteRio.KA.Data;
using BelteRio.Enumeration;

namespace BelteRio.KA.Business
{
    [Serializable]
    public class DugumBLL : Entity
    {
        /// <summary>
        /// Shared by every instance and by the static methods. Its FIELD_ constants supply the
        /// column and parameter names used throughout the class.
        /// </summary>
        public static DugumDAL DAL = new DugumDAL();

        public DugumBLL() { }

        #region Properties
        /// <summary>
        /// String fields start as string.Empty rather than null, so a node built without a row
        /// passes empty strings, not nulls, into ConvertToParameterArray.
        /// </summary>
        private string _DugumID = string.Empty;

        public string DugumID
        {
            get { return _DugumID; }
            set { _DugumID = value; }
        }
        private string _ParentDugumID = string.Empty;

        public string ParentDugumID
        {
            get { return _ParentDugumID; }
            set { _ParentDugumID = value; }
        }

        private string _OgretimProgramiID = string.Empty;

        public string OgretimProgramiID
        {
            get { return _OgretimProgramiID; }
            set { _OgretimProgramiID = value; }
        }

        private string _KazanimID = string.Empty;

        public string KazanimID
        {
            get { return _KazanimID; }
            set { _KazanimID = value; }
        }
        private string _DugumAciklama = string.Empty;

        public string DugumAciklama
        {
            get { return _DugumAciklama; }
            set { _DugumAciklama = value; }
        }
        private int _DugumSira;

        public int DugumSira
        {
            get { return _DugumSira; }
            set { _DugumSira = value; }
        }
        private bool _IsKazanim;

        public bool IsKazanim
        {
            get { return _IsKazanim; }
            set { _IsKazanim = value; }
        }
        private decimal _DugumSure;

        public decimal DugumSure
        {
            get { return _DugumSure; }
            set { _DugumSure = value; }
        }
        /// <summary>
        /// Nullable because ConvertToEntity stores null when the row's text cannot be parsed as a
        /// date (see TryParse). A null here is then passed as a null parameter value.
        /// </summary>
        private DateTime? _EgitimBaslangicTarihi;

        public DateTime? EgitimBaslangicTarihi
        {
            get { return _EgitimBaslangicTarihi; }
            set { _EgitimBaslangicTarihi = value; }
        }
        private string _DuzeyID = string.Empty;

        public string DuzeyID
        {
            get { return _DuzeyID; }
            set { _DuzeyID = value; }
        }
        private string _OncekiDugumID = string.Empty;

        public string OncekiDugumID
        {
            get { return _OncekiDugumID; }
            set { _OncekiDugumID = value; }
        }
        private bool _IsFenrario;

        public bool IsFenrario
        {
            get { return _IsFenrario; }
            set { _IsFenrario = value; }
        }
        /// <summary>
        /// Defaults to true, so a node created with the parameterless constructor is active until
        /// set otherwise. ConvertToEntity overwrites it from the row.
        /// </summary>
        private bool _IsAktif = true;

        public bool IsAktif
        {
            get { return _IsAktif; }
            set { _IsAktif = value; }
        }
        /// <summary>
        /// Set only by FindExistOgretimProgramlari. ConvertToEntity never reads it.
        /// </summary>
        private string _FenrarioDugumID = string.Empty;

        public string FenrarioDugumID
        {
            get { return _FenrarioDugumID; }
            set { _FenrarioDugumID = value; }
        }
        
        #endregion
        #region See Base

        /// <summary>
        /// Returns a blank node carrying the field defaults above, with IsAktif true and
        /// empty-string ids.
        /// </summary>
        public override Entity GetInstance()
        {
            return new DugumBLL();
        }

        /// <summary>
        /// Each column is looked up by name through DataRow's indexer, so a missing column throws
        /// ArgumentException. A null row leaves the object unchanged. Every value goes through
        /// ToString first, so DBNull becomes "". That is harmless for the string properties, but
        /// Convert.ToInt32, ToBoolean and ToDecimal throw FormatException on "". Booleans must
        /// arrive as text such as "True" or "False", which is what a bit column's ToString gives.
        /// </summary>
        public override void ConvertToEntity(System.Data.DataRow dataRow)
        {
            if (dataRow == null) return;

            DugumID = dataRow [DAL.FIELD_DUGUMID].ToString();
            ParentDugumID = dataRow [DAL.FIELD_PARENTDUGUMID].ToString();
            OgretimProgramiID = dataRow [DAL.FIELD_OGRETIMPROGRAMIID].ToString();
            KazanimID = dataRow [DAL.FIELD_KAZANIMID].ToString();
            DugumAciklama = dataRow [DAL.FIELD_DUGUMACIKLAMA].ToString();
            // The string conversion uses the current culture. For example, "3" gives 3, and a
            // decimal such as "1.5" in DugumSure parses only where '.' is that culture's decimal
            // separator.
            DugumSira = Convert.ToInt32(dataRow [DAL.FIELD_DUGUMSIRA].ToString());
            IsKazanim = Convert.ToBoolean(dataRow [DAL.FIELD_ISKAZANIM].ToString());
            DugumSure = Convert.ToDecimal(dataRow [DAL.FIELD_DUGUMSURE].ToString());
            // Routed through TryParse so that an empty (DBNull) or unparsable date yields null
            // instead of throwing like the numeric fields above.
            EgitimBaslangicTarihi = TryParse(dataRow [DAL.FIELD_EGITIMBASLANGICTARIHI].ToString());
            DuzeyID = dataRow [DAL.FIELD_DUZEYID].ToString();
            OncekiDugumID = dataRow [DAL.FIELD_ONCEKIDUGUMID].ToString();
            // IsFenrario is read from FIELD_ISBILSA, and ConvertToParameterArray writes it back
            // under the same key.
            IsFenrario = Convert.ToBoolean(dataRow [DAL.FIELD_ISBILSA].ToString());
            IsAktif = Convert.ToBoolean(dataRow[DAL.FIELD_ISAKTIF].ToString()); 
        }

        /// <summary>
        /// Wraps DateTime.TryParse with the current culture. "" fails and returns null, and any
        /// text that parses returns that DateTime, e.g. a row's "01.09.2020 00:00:00" under a
        /// culture that reads that format.
        /// </summary>
        private static DateTime? TryParse(string text)
        {
            DateTime result;
            if (!DateTime.TryParse(text, out result))
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// Keys are the DAL field names, and Dictionary.Add throws on a duplicate, so each field
        /// name must be distinct. A null EgitimBaslangicTarihi is passed as a null value.
        /// FenrarioDugumID is not included.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary array = new Dictionary<string, object>();

            array.Add(DAL.FIELD_DUGUMID, DugumID);
            array.Add(DAL.FIELD_PARENTDUGUMID, ParentDugumID);
            array.Add(DAL.FIELD_OGRETIMPROGRAMIID, OgretimProgramiID);
            array.Add(DAL.FIELD_KAZANIMID, KazanimID);
            array.Add(DAL.FIELD_DUGUMACIKLAMA, DugumAciklama);
            array.Add(DAL.FIELD_DUGUMSIRA, DugumSira);
            array.Add(DAL.FIELD_ISKAZANIM, IsKazanim);
            array.Add(DAL.FIELD_DUGUMSURE, DugumSure);
            array.Add(DAL.FIELD_EGITIMBASLANGICTARIHI, EgitimBaslangicTarihi);
            array.Add(DAL.FIELD_DUZEYID, DuzeyID);
            array.Add(DAL.FIELD_ONCEKIDUGUMID, OncekiDugumID);
            array.Add(DAL.FIELD_ISBILSA, IsFenrario);
            array.Add(DAL.FIELD_ISAKTIF, IsAktif);

            return array;
        }
        #endregion

        #region Static

        /// <summary>
        /// Builds lightweight nodes that carry only FenrarioDugumID. All other properties keep their
        /// defaults. An empty reader gives an empty list.
        /// </summary>
        public static List<DugumBLL> FindExistOgretimProgramlari(string okulId, int egitimYiliId)
        {
            List<DugumBLL> dugumsBLL = new List<DugumBLL>();
            // The using disposes the reader after the loop ends or throws. Only the
            // FIELD_BILSADUGUMID column is read from each row.
            using (IDataReader dr = DAL.FindExistOgretimProgramlari(okulId, egitimYiliId))
            while (dr.Read())
            {
                DugumBLL dugumBLL = new DugumBLL();
                dugumBLL.FenrarioDugumID = dr[DAL.FIELD_BILSADUGUMID].ToString();
                dugumsBLL.Add(dugumBLL);
            }

            return dugumsBLL;
        }

        public static DataSet Find_ByKazanimID(string AktifDugumID, string KazanimID)
        {
            return new DugumDAL().Find_ByKazanimID(AktifDugumID, KazanimID);
        }
     
        /// <summary>
        /// Queries by parent through Find_ByParentID, passing dugumID as the parent and
        /// anahtarKelime alongside it.
        /// </summary>
        public static DataSet Find(string dugumID, string anahtarKelime)
        {
            return new DugumDAL().Find_ByParentID(dugumID, anahtarKelime);
        }

        
        public static DataSet Find_ParentDugumID(string parentDugumID)
        {
            return new DugumDAL().Find_ParentDugumID(parentDugumID);
        }

        public static DataSet Find_ParentDugumIDOkulSoruBankaID(string parentDugumID, string okulSoruBankaID)
        {
            return new DugumDAL().Find_ParentDugumIDOkulSoruBankaID(parentDugumID, okulSoruBankaID);
        }

        public static DataSet Find_ParentDugumIDOkulSoruBankaIDBaslangicTarihiBitisTarihi(string parentDugumID, string okulSoruBankaID, DateTime? baslangicTarihi, DateTime? bitisTarihi)
        {
            return new DugumDAL().Find_ParentDugumIDOkulSoruBankaIDBaslangicTarihiBitisTarihi(parentDugumID, okulSoruBankaID, baslangicTarihi, bitisTarihi);
        }

        /// <summary>
        /// Uses the DAL's single-argument Get. The three-argument overload is exposed separately as
        /// the static Get below.
        /// </summary>
        public static DataSet FindByDugumID(string rootDugumID)
        {
            return new DugumDAL().Get(rootDugumID);
        }

        public static DataSet FindByOgretimProgramiID(string ogretimProgramiID, bool silinenleriGetir)
        {
            return new DugumDAL().Find_ByOgretimProgramiID(ogretimProgramiID, silinenleriGetir);
        }

        public static DataSet FindRootDugumByOgretimProgramiID(string ogretimProgramiID)
        {
            return new DugumDAL().FindRootDugumByOgretimProgramiID(ogretimProgramiID);
        }

        /// <summary>
        /// The instance methods from here on use none of the object's properties and each creates
        /// its own DugumDAL, so any instance, even a blank one, gives the same result for the same
        /// arguments.
        /// </summary>
        public DataSet FindDegisiklikOncesindekiler(string ogretimProgramiID, DateTime date)
        {
            return new DugumDAL().FindDegisiklikOncesindekiler(ogretimProgramiID, date);
        }

        public DataSet FindDegisiklikSonrasindakiler(string ogretimProgramiID, DateTime date)
        {
            return new DugumDAL().FindDegisiklikSonrasindakiler(ogretimProgramiID, date);
        }

        public DataSet Find_BySeviyeIDDersYiliIDDerslerXML(BelteRio.GNL.Enumeration.Seviyeler seviye, string dersYiliID, string derslerXML, string okulSoruBankaID)
        {
            return new DugumDAL().Find_BySeviyeIDDersYiliIDDerslerXML(seviye, dersYiliID, derslerXML, okulSoruBankaID);
        }

        public bool HasSoru(string dugumID)
        {
            return new DugumDAL().HasSoru(dugumID);
        }

        public DataSet Find_Kazanimlar(string dugumID)
        {
            return new DugumDAL().Find_Kazanimlar(dugumID);
        }

        /// <summary>
        /// Every filter, including whereClauseForSoru and the nullable date bounds, is forwarded to
        /// the DAL unchanged. Nulls are passed through as given.
        /// </summary>
        public DataSet Find_TopOfOgretimPlani(string seviyeler, string derslerXML, string dersYiliID, string soruYazarlari, DateTime? yillikPlanTarihiBaslangic, DateTime? yillikPlanTarihiBitis, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru)
        {
            return new DugumDAL().Find_TopOfOgretimPlani(seviyeler, derslerXML, dersYiliID, soruYazarlari, yillikPlanTarihiBaslangic, yillikPlanTarihiBitis, soruTarihiBaslangic, soruTarihiBitis, whereClauseForSoru);
        }

        public DataSet FindChilds_ByParentgDugumIDWhereClause(string parentDugumID, string soruYazarlari, DateTime? yillikPlanTarihiBaslangic, DateTime? yillikPlanTarihiBitis, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru)
        {
            return new DugumDAL().FindChilds_ByParentgDugumIDWhereClause(parentDugumID, soruYazarlari, yillikPlanTarihiBaslangic, yillikPlanTarihiBitis, soruTarihiBaslangic, soruTarihiBitis, whereClauseForSoru);
        }

        public DataSet FindSoruSayilari_WithZorlukDereceleri(string soruYazarlari, DateTime? yillikPlanTarihiBaslangic, DateTime? yillikPlanTarihiBitis, DateTime? soruTarihiBaslangic, DateTime? soruTarihiBitis, string whereClauseForSoru, string dugumlerXML, string sinavDersID)
        {
            return new DugumDAL().FindSoruSayilari_WithZorlukDereceleri(soruYazarlari, yillikPlanTarihiBaslangic, yillikPlanTarihiBitis, soruTarihiBaslangic, soruTarihiBitis, whereClauseForSoru, dugumlerXML, sinavDersID);
        }

        public DataSet Find_ByDugumlerXMLSinavDersID(string dugumlerXML, string sinavDersID)
        {
            return new DugumDAL().Find_ByDugumlerXMLSinavDersID(dugumlerXML, sinavDersID);
        }

        public string GetFullDugumName(string dugumID)
        {
            return new DugumDAL().GetFullDugumName(dugumID);
        }

        public static DataSet Get(string rootID, string modelID, string dersSaati)
        {
            return new DugumDAL().Get(rootID, modelID, dersSaati);
        }

        /// <summary>
        /// Any exception from dugumDal.Save or from Commit triggers Rollback and an empty result.
        /// The exception is not rethrown, so callers can tell failure only by checking for
        /// string.Empty.
        /// </summary>
        public static string Save(string xmlDocDugum)
        {
            DugumDAL dugumDal = new DugumDAL();
           string result;
            // The transaction comes from a general BelteRio.GNL.Data.DAL instance, not from
            // dugumDal. The using block disposes it after either the commit or the rollback.
            using (DbTransaction transaction = new BelteRio.GNL.Data.DAL().GetTransaction())
            {
                try
                {
                    result = dugumDal.Save(xmlDocDugum, transaction);
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    result = string.Empty;
                }
            }

            return result;
        }

        /// <summary>
        /// This method and the web-service methods below use the shared static DAL and open no
        /// transaction of their own.
        /// </summary>
        public static XmlDocument FindLastUpdatedDugumlerByOgretimProgramiId(string ogretimProgramiId)
        {
            return DAL.FindLastUpdatedDugumlerByOgretimProgramiId(ogretimProgramiId);
        }

        public static XmlDocument FindNewOgretimProgramiBilgileriForXmlWebServices(string ogretimProgramiId)
        {
            return DAL.FindNewOgretimProgramiBilgileriForXmlWebServices(ogretimProgramiId);
        }

        public static void CreateNewDersHavuzuOgretimProgramiWithDugumleriFromWebServices(decimal haftalikDersSaati, string dersHavuzuDersAdi, bool isWebServiceVisible, string sureGirilenDuzeyId, decimal toplamDersSaati, bool isSecmeli, string okulId, string dersId, int egitimYiliId, int seviyeId, string dersAdi, string dersAciklama, string dersKodu, string xmlDoc)
        {
            DAL.CreateNewDersHavuzuOgretimProgramiWithDugumleriFromWebServices(haftalikDersSaati, dersHavuzuDersAdi, isWebServiceVisible, sureGirilenDuzeyId, toplamDersSaati, isSecmeli, okulId, dersId, egitimYiliId, seviyeId, dersAdi, dersAciklama, dersKodu, xmlDoc);
        }

        public static XmlDocument FindUpdatedAndNewDugumlerByXml(string xmlDoc)
        {
            return DAL.FindUpdatedAndNewDugumlerByXml(xmlDoc);
        }

        public static void UpdateAndInsertFromWebServices(string ogretimProgramiId, string xmlDoc)
        {
            DAL.UpdateAndInsertFromWebServices(ogretimProgramiId, xmlDoc);
        }

        #endregion
        #region Methods

        /// <summary>
        /// Instance method that ignores the object's state and returns the shared DAL's DataTable
        /// of parent nodes for dugumId.
        /// </summary>
        public DataTable FindParentDugumlerByDugumId(string dugumId)
        {
            return DAL.FindParentDugumlerByDugumId(dugumId);
        }

        #endregion
    }
}
