/*
 * Turns a scanned optical answer file into per-question answer records and per-lesson scores for
 * an exam, and maps a single answer record to and from a database row. The file's bytes are
 * decoded with a single-byte code page, split into lines and cut into fixed-width fields, giving
 * one DataTable row per student. SaveForAllOgrenciSelectedOptikDosyaID then registers unknown
 * students in the portal, creates exam-student records, scores each answer and saves it all in one
 * transaction. Every call goes through the shared static DAL, and the static invalidTCKimlikNo is
 * overwritten on each run. Other helpers edit single lines of the stored file and convert between
 * bytes and strings.
 */
using System;
using System.Text;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using BelteRio.GNL.Business;
using BelteRio.GNL.Business.Entities;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;
using BelteRio.OD.Business;
using BelteRio.OD.Business.Entities;
using BelteRio.SNV.Data;
using BelteRio.SNV.Enumeration;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Data.Common;
using System.Globalization;

namespace BelteRio.SNV.Business.Entities
{
    /// <summary>
    /// Summary description for SinavOgrenciSoruCevaplariBLL.
    /// </summary>
    [Serializable()]
    public class SinavOgrenciSoruCevaplariBLL : Entity
    {
        /// <summary>
        /// SplitOptikDosya, FindOgrenciSoruCevaplari and SaveSinavOptikDosya look for CRLF first.
        /// Only when no CRLF occurs anywhere is the text split on LF. In a file that contains CRLF,
        /// a lone LF therefore stays inside its line.
        /// </summary>
        public const String seperatorRn = "\r\n";
        public const String seperatorN = "\n";

        /// <summary>
        /// Every optical-file conversion passes this name to Encoding.GetEncoding, as do the
        /// one-argument ByteArrayToString and StringToByteArray. It is a single-byte code page, so
        /// one character equals one byte. SaveSinavOptikDosya depends on that when it turns line
        /// lengths into byte offsets.
        /// </summary>
        public const String codepage = "iso-8859-9";
        /// <summary>
        /// Culture used by the row fillers to uppercase class-code and name slices. CultureInfo is
        /// created with useUserOverride false, so the machine's user settings cannot change the
        /// casing rules.
        /// </summary>
        public const String cultureName = "tr-TR";

        #region Constants -- SinavOgrenciSoruCevapKolonAdlari
        /// <summary>
        /// Column name read from the kisiler table that PortalUsersBLL.FindByTcKimlikNoUnSaved
        /// returns. The optical table's own row-number column is named by a resource string
        /// instead, and CreateListForNotRegisteredPortalUsers matches one against the other.
        /// </summary>
        public const String columnSira = "Sira";
        #endregion Constants -- SinavOgrenciSoruCevapKolonAdlari

        #region Constants -- CinsiyetKodlari
        /// <summary>
        /// Compared with the trimmed gender field of an optical row. Any other value, or a table
        /// without that column, is stored as Erkek.
        /// </summary>
        public const String cinsiyetErkek = "E";
        public const String cinsiyetKiz = "K";
        #endregion Constants -- CinsiyetKodlari

        #region Constants -- KitapcikNumaralari
        /// <summary>
        /// Matched against the trimmed booklet field in
        /// WillBeSavedSinavOgrencileriUseNrPortalUsers. An unmatched or blank letter falls back to
        /// the booklet of type A.
        /// </summary>
        public const String kitapcik_A = "A";
        public const String kitapcik_B = "B";
        public const String kitapcik_C = "C";
        public const String kitapcik_D = "D";
        #endregion Constants -- KitapcikNumaralari

        #region Constants -- OgrenciYaniti
        /// <summary>
        /// Marks read from an answer field. The scoring switch maps A to E onto indexes 0 to 4 of a
        /// question's answer-order list. A space, or any character without a case, leaves IsDogru
        /// null, so the question counts as blank unless its status overrides that.
        /// </summary>
        public const char ogrenciYaniti_Bos = ' ';
        public const char ogrenciYaniti_A = 'A';
        public const char ogrenciYaniti_B = 'B';
        public const char ogrenciYaniti_C = 'C';
        public const char ogrenciYaniti_D = 'D';
        public const char ogrenciYaniti_E = 'E';
        public const String OgrenciYaniti_E = "E";
        #endregion OgrenciYaniti

        #region Constants -- SinavSoruDurumlari
        public const char soruIptal = 'I';
        public const char soruHerkesIcinDogru = 'X';
        #endregion Constants -- SinavSoruDurumlari

        #region Constants -- Logical Operators and Characters
        public const String notEqual = "<>";
        public const String singleQuote = "'";
        #endregion Constants -- Logical Operators and Characters

        #region Constants -- SinifKodlari
        public const String sinif10 = "10";
        public const String sinif11 = "11";
        public const String sinif12 = "12";
        public const String sinifA = "A";
        public const String sinifB = "B";
        public const String sinifC = "C";
        #endregion Constants -- SinifKodlari

        /// <summary>
        /// The NUL character, and the space that replaces it. The bolum RowsAdd overload and
        /// DeleteLineFromSinavOptikDosya substitute it. The kurum RowsAddNonEmptyRecords uses
        /// oldChar[0] so that lines made only of NUL padding and spaces count as empty.
        /// </summary>
        public const String oldChar = "\0";
        public const String newChar = " ";

        /// <summary>
        /// One shared data-access object serves every instance and static method. Its FIELD_ names
        /// supply both the DataRow columns read by ConvertToEntity and the keys written by
        /// ConvertToParameterArray, so the two stay aligned.
        /// </summary>
        public static BelteRio.SNV.Data.SinavOgrenciSoruCevaplariDAL DAL = new BelteRio.SNV.Data.SinavOgrenciSoruCevaplariDAL();

        /// <summary>
        /// Reset at the start of SaveForAllOgrenciSelectedOptikDosyaID, then set to the first TC
        /// number that has no portal account. Because it is static, every caller shares it and it
        /// holds the result of the most recent run.
        /// </summary>
        public static String invalidTCKimlikNo = "";

        /// <summary>
        /// Filled once during type initialization. Each field holds the one-character string that
        /// ConvertAsciiToCharacter builds from the given code value.
        /// </summary>
        public static string harfC = ConvertAsciiToCharacter(199);
        public static string harfG = ConvertAsciiToCharacter(286);
        public static string harfI = ConvertAsciiToCharacter(304);
        public static string harfO = ConvertAsciiToCharacter(214);
        public static string harfS = ConvertAsciiToCharacter(350);
        public static string harfU = ConvertAsciiToCharacter(220);

        public static string sayi1 = "1";
        public static string sayi2 = "2";
        public static string sayi3 = "3";
        public static string sayi4 = "4";
        public static string sayi5 = "5";
        public static string sayi6 = "6";

        #region Class Helper
        /// <summary>
        /// Builds an identifier from the current clock. It keeps the last value it returned in two
        /// static fields, shared by all callers, so that consecutive calls differ.
        /// </summary>
        public class RandomTcKimlikNoGenerator
        {
            private static String _TcKimlikNo = String.Empty;
            private static String TcKimlikNo = String.Empty;

            /// <summary>
            /// The value is two digits each for day, hour, minute and second, followed by three for
            /// milliseconds, 11 digits in all. For example, the 5th at 14:07:09.042 gives
            /// "05140709042".
            /// </summary>
            public static String Get()
            {
                // The first call exits at once because the clock string differs from the empty
                // start value. A later call in the same millisecond keeps rebuilding the string
                // until the millisecond changes, so two consecutive results are never equal.
                while (_TcKimlikNo == TcKimlikNo)
                {
                    TcKimlikNo = DateTime.Now.Day.ToString("00") + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00") + DateTime.Now.Millisecond.ToString("000");
                }

                if (_TcKimlikNo != TcKimlikNo)
                {
                    _TcKimlikNo = TcKimlikNo;
                }

                return TcKimlikNo;
            }
        }
        #endregion

        private Decimal _AldigiPuan;
        /// <summary>
        /// Three states. True means correct (or forced correct by the question status), false means
        /// a wrong mark, and null means blank or cancelled. The per-lesson counts rely on exactly
        /// this split.
        /// </summary>
        private Boolean? _isDogru;
        /// <summary>
        /// Set only by ConvertToEntity when the column is not DBNull. The optical scoring path
        /// never fills it.
        /// </summary>
        private Byte[] _OgrenciYaniti;
        private Int32 _Sure;
        private SinavSoruDurumlari _SP_SinavSoruDurumu;

        /// <summary>
        /// ID fields start as String.Empty rather than null, so ConvertToParameterArray sends empty
        /// strings for IDs that were never set.
        /// </summary>
        private string _SinavOgrenciSoruCevapID = String.Empty;
        public string SinavOgrenciSoruCevapID
        {
            get { return ((System.String)(_SinavOgrenciSoruCevapID)); }
            set { _SinavOgrenciSoruCevapID = ((System.String)(value)); }
        }

        private string _SinavKitapcikSoruCevapSiraID = String.Empty;
        public string SinavKitapcikSoruCevapSiraID
        {
            get { return ((System.String)(_SinavKitapcikSoruCevapSiraID)); }
            set { _SinavKitapcikSoruCevapSiraID = ((System.String)(value)); }
        }

        private string _SinavOgrenciID = String.Empty;
        public string SinavOgrenciID
        {
            get { return ((System.String)(_SinavOgrenciID)); }
            set { _SinavOgrenciID = ((System.String)(value)); }
        }

        private string _SinavSoruID = String.Empty;
        public string SinavSoruID
        {
            get { return ((System.String)(_SinavSoruID)); }
            set { _SinavSoruID = ((System.String)(value)); }
        }

        public Decimal AldigiPuan
        {
            get { return ((System.Decimal)(_AldigiPuan)); }
            set { _AldigiPuan = ((System.Decimal)(value)); }
        }

        public Nullable<Boolean> IsDogru
        {
            get { return ((System.Nullable<Boolean>)(_isDogru)); }
            set { _isDogru = ((System.Nullable<Boolean>)(value)); }
        }

        public Byte[] OgrenciYaniti
        {
            get { return ((Byte[])(_OgrenciYaniti)); }
            set { _OgrenciYaniti = ((Byte[])(value)); }
        }

        public Int32 Sure
        {
            get { return ((System.Int32)(_Sure)); }
            set { _Sure = ((System.Int32)(value)); }
        }

        public SinavSoruDurumlari SP_SinavSoruDurumu
        {
            get { return ((BelteRio.SNV.Enumeration.SinavSoruDurumlari)(_SP_SinavSoruDurumu)); }
            set { _SP_SinavSoruDurumu = ((BelteRio.SNV.Enumeration.SinavSoruDurumlari)(value)); }
        }

        /// <summary>
        /// Used by GetInstance and by the static Find helpers, which need an instance to reach the
        /// instance split methods.
        /// </summary>
        public SinavOgrenciSoruCevaplariBLL()
        {
        }

        /// <summary>
        /// isDogru is non-nullable here, so an entity built this way always has a true or false
        /// result. SP_SinavSoruDurumu is not set and keeps its default.
        /// </summary>
        public SinavOgrenciSoruCevaplariBLL(String sinavOgrenciSoruCevapID, String sinavKitapcikSoruCevapSiraID, String sinavOgrenciID, String sinavSoruID, Decimal aldigiPuan, Boolean isDogru, Byte[] ogrenciYaniti, Int32 sure)
        {
            #region
            SinavOgrenciSoruCevapID = sinavOgrenciSoruCevapID;
            SinavKitapcikSoruCevapSiraID = sinavKitapcikSoruCevapSiraID;
            SinavOgrenciID = sinavOgrenciID;
            SinavSoruID = sinavSoruID;
            AldigiPuan = aldigiPuan;
            IsDogru = isDogru;
            OgrenciYaniti = ogrenciYaniti;
            Sure = sure;
            #endregion
        }

        /// <summary>
        /// A null row returns early and keeps the current values. ID columns go through ToString,
        /// so DBNull becomes an empty string. AldigiPuan is parsed from its text and so must hold a
        /// number: DBNull gives an empty string, which Convert.ToDecimal rejects.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            #region
            if (dataRow == null)
            {
                return;
            }
            else
            {
                //Entity properties
                SinavOgrenciSoruCevapID = dataRow[DAL.FIELD_SINAVOGRENCISORUCEVAPID].ToString();
                SinavKitapcikSoruCevapSiraID = dataRow[DAL.FIELD_SINAVKITAPCIKSORUCEVAPSIRAID].ToString();
                SinavOgrenciID = dataRow[DAL.FIELD_SINAVOGRENCIID].ToString();
                SinavSoruID = dataRow[DAL.FIELD_SINAVSORUID].ToString();
                AldigiPuan = Convert.ToDecimal(dataRow[DAL.FIELD_ALDIGIPUAN].ToString());
                // The three nullable columns are assigned only when they hold a value. If an
                // instance is reused with a row where they are NULL, the earlier values stay.
                if (dataRow[DAL.FIELD_ISDOGRU] != DBNull.Value)
                {
                    // Parsing ToString output works because a boolean column's text is "True" or
                    // "False", which Convert.ToBoolean accepts.
                    IsDogru = Convert.ToBoolean(dataRow[DAL.FIELD_ISDOGRU].ToString());
                }
                if (dataRow[DAL.FIELD_OGRENCIYANITI] != DBNull.Value)
                {
                    OgrenciYaniti = (Byte[])dataRow[DAL.FIELD_OGRENCIYANITI];
                }
                if (dataRow[DAL.FIELD_SURE] != DBNull.Value)
                {
                    Sure = Convert.ToInt32(dataRow[DAL.FIELD_SURE].ToString());
                }
            }
            #endregion
        }

        /// <summary>
        /// Builds eight entries keyed by DAL field name from the current property values. A null
        /// IsDogru is passed on as null, and the byte array is stored as the same reference. Save
        /// and SaveForOnlineSinav both send this dictionary.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            #region
            IDictionary parameters = new Dictionary<string, object>();

            parameters.Add(DAL.FIELD_SINAVOGRENCISORUCEVAPID, SinavOgrenciSoruCevapID);
            parameters.Add(DAL.FIELD_SINAVKITAPCIKSORUCEVAPSIRAID, SinavKitapcikSoruCevapSiraID);
            parameters.Add(DAL.FIELD_SINAVOGRENCIID, SinavOgrenciID);
            parameters.Add(DAL.FIELD_SINAVSORUID, SinavSoruID);
            parameters.Add(DAL.FIELD_ALDIGIPUAN, AldigiPuan);
            parameters.Add(DAL.FIELD_ISDOGRU, IsDogru);
            parameters.Add(DAL.FIELD_OGRENCIYANITI, OgrenciYaniti);
            parameters.Add(DAL.FIELD_SURE, Sure);

            return parameters;
            #endregion
        }

        #region ForClient
        /// <summary>
        /// Returns a fresh empty entity of this type for the Entity base class.
        /// </summary>
        public override Entity GetInstance()
        {
            #region
            return new SinavOgrenciSoruCevaplariBLL();
            #endregion
        }
        #endregion

        #region Methods -- Public (DataSet Returns)
        public DataSet Find(string sinavID)
        {
            return DAL.Find(sinavID);
        }

        public DataSet FindIstatistik_BySinavOgrenciID(string sinavOgrenciId, string sinavDersId)
        {
            return DAL.FindIstatistik_BySinavOgrenciID(sinavOgrenciId, sinavDersId);
        }
        #endregion

        #region Methods -- Public (With Entity Bindings)
        /// <summary>
        /// Fills this entity from the row DAL.GetByID returns. When that row is null,
        /// ConvertToEntity leaves every property unchanged.
        /// </summary>
        public void Get(string sinavOgrenciSoruCevapID)
        {
            ConvertToEntity(DAL.GetByID(sinavOgrenciSoruCevapID));
        }

        /// <summary>
        /// Binds only the first row of the first table. An empty result returns silently, so the
        /// entity keeps whatever values it already had.
        /// </summary>
        public void GetBy_SinavKitapcikSoruIDSinavOgrenciID(string sinavKitapcikSoruId, string sinavOgrenciId)
        {
            DataSet ds = DAL.GetBy_SinavKitapcikSoruIDSinavOgrenciID(sinavKitapcikSoruId, sinavOgrenciId);

            if (ds.Tables.Count <= 0) return;
            if (ds.Tables[0].Rows.Count <= 0) return;

            ConvertToEntity(ds.Tables[0].Rows[0]);
        }

        public void SinavOgrenciSoruCevaplari_UpdateFromCSV(string SinavID, string xmlData)
        {
            #region
            DAL.SinavOgrenciSoruCevaplari_UpdateFromCSV(SinavID, xmlData);
            #endregion
        }

        /// <summary>
        /// Both save methods send the same parameter dictionary. They differ only in which DAL
        /// routine receives it, and each returns that routine's string result.
        /// </summary>
        public string Save()
        {
            return DAL.Save(ConvertToParameterArray());
        }

        public string SaveForOnlineSinav()
        {
            return DAL.SaveForOnlineSinav(ConvertToParameterArray());
        }

        /// <summary>
        /// Optik dosyasýndan seçilen sýnava katýlan öðrenciler için öðrencilerin tüm cevap kayýtlarýný oluþturur.
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="transaction"></param>
        public static void Save4OptikForm(String xmlDoc, DbTransaction transaction)
        {
            DAL.Save4OptikForm(xmlDoc, transaction);
        }

        /// <summary>
        /// Online sýnav öðrencileri için öðrencilerin cevap kayýtlarýný günceller.
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="transaction"></param>
        public static void Save(String xmlDoc, DbTransaction transaction)
        {
            DAL.Save(xmlDoc, transaction);
        }

        /// <summary>
        /// Yazýlý sýnavlarýn cevaplarýný oluþturur.
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="transaction"></param>
        public static void SaveYaziliKlasik(String xmlDoc, DbTransaction transaction)
        {
            DAL.SaveYaziliKlasik(xmlDoc, transaction);
        }

        /// <summary>
        /// Like the three documented static savers above, this writes an XML batch on the caller's
        /// transaction. A failure can therefore be rolled back with the rest of the evaluation run.
        /// </summary>
        public static void SaveDersCevaplari(String xmlDoc, DbTransaction transaction)
        {
            DAL.SaveDersCevaplari(xmlDoc, transaction);
        }

        /// <summary>
        /// Sýnava ait optik dosyasýnda bulunan tüm öðrenciler için cevap, ders sonuçlarýný ve öðrenciye ait genel sonucu kaydeder.
        /// </summary>
        /// <param name="sinavId"></param>
        /// <param name="sinavOptikFormId"></param>
        /// <param name="sinavOptikDosyaId"></param>
        /// <param name="dogruSilenYanlisSayisi"></param>
        /// <param name="sinavUygulamaSekli"></param>
        public static void SaveForAllOgrenciSelectedOptikDosyaID(String sinavId, String sinavOptikFormId, List<SinavOptikFormlariBLL> sinavOptikFormlari, String sinavOptikDosyaId, int dogruSilenYanlisSayisi, SinavUygulamaSekilleri sinavUygulamaSekli, bool isSinavOgrencisiToOgrenciSave, out string SinavSeviyesindenFarkliOgrenciler)
        {

            // The lists hold entities for students who have no portal account.
            // CreateListForNotRegisteredPortalUsers fills them and they are saved first inside the
            // transaction. Reads and list building happen before the transaction opens. All
            // writes, the answer scoring and the evaluated flag follow inside it and are committed
            // together.
            List<KisilerBLL> nrKisiler = new List<KisilerBLL>();
            List<PortalUsersBLL> nrPortalUsers = new List<PortalUsersBLL>();
            List<PortalRolesBLL> nrPortalRoles = new List<PortalRolesBLL>();
            List<SinavOgrencileriBLL> sinavOgrencileri = new List<SinavOgrencileriBLL>();
            List<OgrencilerBLL> nrOgrenciler = new List<OgrencilerBLL>();
            List<OgrenciSonuclariBLL> ogrenciSonuclari = new List<OgrenciSonuclariBLL>();

            string sinavSinifID, tcKimlikNo;
            Dictionary<long, long> dict;
            DataTable dt, ogrenciler;
            SinavOptikFormlariBLL sinavOptikFormlariBll;

            // This setup phase runs outside any transaction. A failure here, such as a non-numeric
            // TC field, is rethrown before anything is written.
            try
            {
                invalidTCKimlikNo = "";
                // sinavOptikFormId must match an entry in the list. The form found here is
                // dereferenced later when its details are passed to
                // GetSinavOgrenciCevaplariUseOptikDosya.
                sinavOptikFormlariBll = sinavOptikFormlari.Find(delegate(SinavOptikFormlariBLL sinavOptikForm) { return sinavOptikForm.SinavOptikFormID == sinavOptikFormId; });
                // One row per non-blank line of the stored file. Each row holds Sira, KurumID,
                // SinavOkulID and one column per active form field. Lesson answer fields are named
                // by their SinavDersSabitID.
                ogrenciler = FindOgrencilerWithCevaplarForOptikDosyaID(sinavOptikFormlari, sinavOptikFormId, sinavOptikDosyaId);
                sinavSinifID = GetSinavSinifForMekanIdNull(sinavId);
                #region Create xml for TcKimlikNo
                // The dictionary maps row number to TC number and is turned into XML. That XML is
                // the lookup key for every query below that takes tcKimlikNo.
                dict = CreateTcKimlikNoDictionary(ogrenciler);
                tcKimlikNo = GetXmlForTcKimlikNo(dict);
                #endregion Create xml for TcKimlikNo

                //Sýnav için seçilen seviye ile öðrenciild destesi bir degil ise s/ouguencilerin
                //tcknler PortalUsers tabosuna s/o olarak eklenmemesi sadece kullanýcý uyarýlmasý lazým
                SinavSeviyesindenFarkliOgrenciler = "";

                // Collects the TC numbers the query reports for this exam, each followed by a
                // comma. Two rows for X and Y give "X,Y,". The value is only handed back through
                // the out parameter and does not stop processing.
                DataSet ds = SinavlarBLL.FindByTcKimlikNoDifferentSeviye(sinavId, tcKimlikNo);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    SinavSeviyesindenFarkliOgrenciler = SinavSeviyesindenFarkliOgrenciler + row[KisilerBLL.DAL.FIELD_TCKIMLIKNO].ToString() + ",";
                }

                #region Tüm öðrencilerin portala kayýtlýlýk kontrolü yap ve portalda kayýtlý olmayanlarý s/o et
                // Rows here are TC numbers from the file with no portal account. The first one is
                // kept in invalidTCKimlikNo. The whole table drives creation of the person, user,
                // role and student entities.
                dt = PortalUsersBLL.FindByTcKimlikNoUnSaved(tcKimlikNo);
                if (dt.Rows.Count != 0)
                {
                    invalidTCKimlikNo = dt.Rows[0][KisilerBLL.DAL.FIELD_TCKIMLIKNO].ToString();
                    CreateListForNotRegisteredPortalUsers(ogrenciler, dt, nrKisiler, nrPortalUsers, nrPortalRoles, nrOgrenciler);
                }
                #endregion Tüm öðrencilerin portala kayýtlýlýk kontrolü yap ve portalda kayýtlý olmayanlarý s/o et
            }
            catch
            {
                throw;
            }

            // The transaction opens only after all reads and list building. Every write below
            // commits or rolls back with it.
            DbTransaction transaction = DAL.GetTransaction();
            {
                try
                {
                    #region Register SinavOgrencileri to Portal
                    // dt still holds the unregistered-user table at this point. Records are saved
                    // in the order Kisiler, PortalUsers, PortalRoles, which follows the links set
                    // up earlier: each user carries its KisiID and each role carries its UserID.
                    if (dt.Rows.Count != 0)
                    {
                        KisilerBLL.Save(XMLConverter.MakeXmlForKisiler(nrKisiler), transaction);
                        PortalUsersBLL.Save(XMLConverter.MakeXmlForPortalUsers(nrPortalUsers), transaction);
                        PortalRolesBLL.Save(XMLConverter.MakeXmlForPortalUserRoles(nrPortalRoles), transaction);
                        // When the flag is false, new accounts get no Ogrenciler records or class
                        // assignments.
                        if (isSinavOgrencisiToOgrenciSave)
                            OgrencilerBLL.SaveWithSiniflar(sinavId, sinavOptikDosyaId, SNV_XMLConverter.MakeXmlForSaveOgrencilerWithSiniflar(nrOgrenciler), transaction);
                    }
                    #endregion

                    #region Create list for SinavOgrencileri
                    // First pass: students who already have an exam-student record for this exam
                    // and file, so their existing SinavOgrenciID is reused. The next query returns
                    // those without one, who get new IDs. Both run on the transaction, so accounts
                    // created just above are included.
                    dt = SinavOgrencileriFindByTcKimlikNoSaved(tcKimlikNo, sinavId, sinavOptikDosyaId, transaction);
                    if (dt.Rows.Count != 0)
                        WillBeSavedSinavOgrencileriUseNrPortalUsers(sinavOgrencileri, ogrenciler, dt, sinavId, sinavSinifID);

                    //Portalda kayýtlý olan ve diðer taraftan optikte kayýtlý olan öðrencilerin kayýtlarýný kaydet
                    dt = SinavOgrencileriFindByTcKimlikNoUnSaved(tcKimlikNo, sinavId, sinavOptikDosyaId, transaction);
                    if (dt.Rows.Count != 0)
                    {
                        WillBeSavedSinavOgrencileriUseNrPortalUsers(sinavOgrencileri, ogrenciler, dt, sinavId, sinavSinifID);
                    }

                    // The XML is built and saved only when at least one exam-student entity was
                    // produced.
                    if (sinavOgrencileri.Count != 0)
                        SinavOgrencileriBLL.Save(SNV_XMLConverter.MakeXmlForSinavOgrencileriOptikDosya(sinavOgrencileri), transaction);

                    // A fresh query after saving, so dt holds an exam-student row with its
                    // SinavOgrenciID for every registered student. Scoring pairs this table with
                    // ogrenciler by row position.
                    dt = SinavOgrencileriFindByTcKimlikNoSaved(tcKimlikNo, sinavId, sinavOptikDosyaId, transaction);

                    // Runs only when the counts differ. First, a TC number that appears twice in
                    // dt aborts with a message naming both institutions. Next, optical rows with
                    // no dt match are removed, then dt rows with no optical match. If the counts
                    // still differ, the run aborts.
                    if (dt.Rows.Count != ogrenciler.Rows.Count)//zaten optikde iki öðrenciye eklenen ayný tckmlý kontrolu var ama bu bir noyun oldu onu kontrol ediyorum.
                    {
                        for (int i = 0; i < dt.Rows.Count - 1; i++)
                        {
                            for (int j = i + 1; j < dt.Rows.Count; j++)
                            {
                                if (dt.Rows[i]["TCKIMLIKNO"].ToString() == dt.Rows[j]["TCKIMLIKNO"].ToString())
                                {
                                    string tckno = dt.Rows[i]["TCKIMLIKNO"].ToString();
                                    string userIdOne = dt.Rows[i][PortalUsersBLL.DAL.FIELD_USERID].ToString();
                                    PortalUsersBLL p1 = new PortalUsersBLL();
                                    p1.ConvertToEntity(PortalUsersBLL.Get(userIdOne));
                                    string userIdTwo = dt.Rows[j][PortalUsersBLL.DAL.FIELD_USERID].ToString();
                                    PortalUsersBLL p2 = new PortalUsersBLL();
                                    p2.ConvertToEntity(PortalUsersBLL.Get(userIdTwo));

                                    KurumBLL k1 = new KurumBLL();
                                    k1.KurumID = p1.KurumID;
                                    k1.Get();

                                    KurumBLL k2 = new KurumBLL();
                                    k2.KurumID = p2.KurumID;
                                    k2.Get();

                                    // The message fills a resource template with the TC number and
                                    // the AlriniaKodu of each institution. It is thrown inside the
                                    // try, so the catch below rolls back everything written so
                                    // far.
                                    string message = String.Format(ResourceManager.GetString("Optik_TCFarkliKurumlardaKayitli"), tckno, k1.AlriniaKodu.ToString(), k2.AlriniaKodu.ToString());

                                    throw (new Exception(message));
                                }
                            }
                        }
                        for (int i = 0; i < ogrenciler.Rows.Count; i++)
                        {
                            bool isFound = false;
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                // The two rows spell the column name in different letter cases.
                                // DataRow lookup by name falls back to a case-insensitive match,
                                // so both refer to the same column if only one such column exists.
                                if (ogrenciler.Rows[i]["TCKIMLIKNO"].ToString() == dt.Rows[j]["TCKimlikNO"].ToString())
                                {
                                    isFound = true;
                                    break;
                                }
                            }
                            if (!isFound)
                            {
                                // These rows were added with Rows.Add and never accepted, so
                                // Delete removes them from the collection at once. The i-- then
                                // re-reads the row that moved into this index.
                                ogrenciler.Rows[i].Delete();
                                i--;
                            }
                        }


                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            bool isFound = false;
                            for (int j = 0; j < ogrenciler.Rows.Count; j++)
                            {
                                if (dt.Rows[i]["TCKimlikNO"].ToString() == ogrenciler.Rows[j]["TCKIMLIKNO"].ToString())
                                {
                                    isFound = true;
                                    break;
                                }
                            }
                            if (!isFound)
                            {
                                // RemoveAt shifts later rows down one place, so i-- is needed to
                                // avoid skipping the next row.
                                dt.Rows.RemoveAt(i);
                                i--;
                            }
                        }

                        // After pruning, both tables must have the same length, because the
                        // scoring step reads dt row i together with ogrenciler row i.
                        if (dt.Rows.Count != ogrenciler.Rows.Count)
                        {
                            throw (new Exception("OptikDATERROR"));
                        }

                    }

                    #endregion Create list for SinavOgrencileri

                    #region Create list for SinavOgrenciSoruCevaplari
                    // Builds one entity per scored question and adds one OgrenciSonuclariBLL per
                    // student and lesson field to ogrenciSonuclari, which this method then saves.
                    List<SinavOgrenciSoruCevaplariBLL> sinavOgrenciSoruCevaplari = GetSinavOgrenciCevaplariUseOptikDosya(sinavId, dt, ogrenciler, sinavOptikFormlariBll.SinavOptikFormDetaylari, ogrenciSonuclari, dogruSilenYanlisSayisi, transaction);
                    #endregion Create list for SinavOgrenciSoruCevaplari

                    #region Save list for SinavOgrenciSoruCevaplari
                    // Optical exams use the optical-form XML builder and Save4OptikForm. Any other
                    // application type uses the general builder and the static Save.
                    if (sinavUygulamaSekli == SinavUygulamaSekilleri.Optik)
                    {
                        Save4OptikForm(
                            SNV_XMLConverter.MakeXmlForSinavOgrenciSoruCevaplari4OptikForm(
                                    sinavOgrenciSoruCevaplari,
                                    sinavUygulamaSekli),
                            transaction);
                    }
                    else
                    {
                        Save(
                            SNV_XMLConverter.MakeXmlForSinavOgrenciSoruCevaplari(
                                    sinavOgrenciSoruCevaplari,
                                    sinavUygulamaSekli),
                            transaction);
                    }
                    #endregion Save list for SinavOgrenciSoruCevaplari

                    #region Save list for OgrenciSonuclari
                    OgrenciSonuclariBLL.Save(OD_XMLConverter.MakeXmlForOgrenciSonuclari(ogrenciSonuclari), transaction);
                    #endregion Save list for OgrenciSonuclari

                    // The file is marked evaluated inside the same transaction, so a rollback
                    // leaves it unmarked. DeleteLineFromSinavOptikDosya and SaveSinavOptikDosya
                    // set the flag back to false.
                    SinavOptikDosyalariBLL sinavOptikDosyaBll = new SinavOptikDosyalariBLL();
                    sinavOptikDosyaBll.Get(sinavOptikDosyaId, transaction);
                    sinavOptikDosyaBll.IsDegerlendirildi = true;
                    sinavOptikDosyaBll.Save(transaction);

                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // Rollback runs before the exception goes up. The finally block disposes the
                    // transaction on both success and failure.
                    transaction.Rollback();
                    throw ex;
                }
                finally
                {
                    if (transaction != null)
                    {
                        transaction.Dispose();
                    }
                }
            }
        }
        #endregion

        #region Methods -- Public
        /// <summary>
        /// Casts the integer to a single char and round-trips it through UTF-32 bytes. For a value
        /// that is a valid non-surrogate code unit, the result is the one-character string of that
        /// char. For example, 65 yields "A".
        /// </summary>
        private static String ConvertAsciiToCharacter(Int32 asciiCode)
        {
            Encoding ascii7 = Encoding.UTF32;
            Char character = (char)asciiCode;
            Byte[] asciiByteArray = ascii7.GetBytes(character.ToString());
            String characterResult = ascii7.GetString(asciiByteArray);

            return characterResult;
        }

        /// <summary>
        /// Scores every student against the question list of their booklet. It first loads the
        /// exam's booklets and lessons, and keeps only form details with non-zero BolumSabitID and
        /// BolumKategoriID, which are the lesson answer fields. For each dtExistent row i it reads
        /// answers from ogrenciler row i, so both tables must list the same students in the same
        /// order. For each lesson field it creates one answer entity per position and one result
        /// entity holding correct, wrong, blank and net counts.
        /// </summary>
        public static List<SinavOgrenciSoruCevaplariBLL> GetSinavOgrenciCevaplariUseOptikDosya(String sinavID, DataTable dtExistent, DataTable ogrenciler, List<SinavOptikFormDetaylariBLL> sinavOptikFormDetaylariBLL, List<OgrenciSonuclariBLL> ogrenciSonuclari, int dogruSilenYanlisSayisi, DbTransaction transaction)
        {
            List<SinavOgrenciSoruCevaplariBLL> sinavOgrenciSoruCevaplari = new List<SinavOgrenciSoruCevaplariBLL>();
            SinavOgrenciSoruCevaplariBLL sinavOgrenciSoruCevaplariBll;

            List<SinavKitapciklariBLL> sinavKitapciklari = SinavKitapciklariBLL.FindBySinavIDUseList(sinavID, transaction);
            List<SinavOptikFormDetaylariBLL> sinavOptikFormDetail = sinavOptikFormDetaylariBLL.FindAll(delegate(SinavOptikFormDetaylariBLL sinavOptikFormDetaylari) { return sinavOptikFormDetaylari.BolumSabitID != 0 && sinavOptikFormDetaylari.BolumKategoriID != 0; });
            List<SinavDersleriBLL> sinavDersleri = SinavDersleriBLL.FindBySinavDersleriUseList(sinavID, transaction);

            for (int i = 0; i < dtExistent.Rows.Count; i++)
            {
                // The booklet ID must exist among this exam's booklets. A null result makes the
                // next lookup fail when it reads KitapcikTurID.
                SinavKitapciklariBLL ogrenciKitapcigi = sinavKitapciklari.Find(delegate(SinavKitapciklariBLL ogrSinavKitapcigi) { return ogrSinavKitapcigi.SinavKitapcikID == dtExistent.Rows[i][SinavKitapciklariBLL.DAL.FIELD_SINAVKITAPCIKID].ToString(); });
                // Picks the first booklet in the list with the same booklet type. Its
                // SinavKitapcikSorulari supply the question order and the answer-option order used
                // below.
                SinavKitapciklariBLL sinavKitapcigi = sinavKitapciklari.Find(delegate(SinavKitapciklariBLL sinavKitapciklariBll) { return sinavKitapciklariBll.KitapcikTurID == ogrenciKitapcigi.KitapcikTurID; });

                foreach (SinavOptikFormDetaylariBLL sinavOptikFormDetaylari in sinavOptikFormDetail)
                {
                    // A detail is skipped only when both Baslangic and Bitis are zero. A detail
                    // processed here must still have a column in ogrenciler, and CreateDataSet
                    // adds one only when both values are non-zero.
                    if (sinavOptikFormDetaylari.Baslangic != 0 || sinavOptikFormDetaylari.Bitis != 0)
                    {
                        List<SinavOgrenciSoruCevaplariBLL> ogrenciDereceSinav = new List<SinavOgrenciSoruCevaplariBLL>();
                        // PadRight makes the answer string at least Uzunluk long, so
                        // ogrenciYaniti[j] stays in range. A DBNull field becomes "" and is padded
                        // to all blanks. For example, Uzunluk 5 and "AB" give "AB   ": two marks
                        // and three blanks.
                        String ogrenciYaniti = ogrenciler.Rows[i][sinavOptikFormDetaylari.SinavDersSabitID.ToString()].ToString().PadRight(sinavOptikFormDetaylari.Uzunluk);
                        // The booklet must hold at least Uzunluk questions for this lesson.
                        // kitapcikSorulari[j] is read for every position up to Uzunluk.
                        List<SinavKitapcikSorulariBLL> kitapcikSorulari = sinavKitapcigi.SinavKitapcikSorulari.FindAll(delegate(SinavKitapcikSorulariBLL sinavKitapcikSorulari) { return sinavKitapcikSorulari.SP_SinavDersSabitID == sinavOptikFormDetaylari.SinavDersSabitID; });
                        for (int j = 0; j < sinavOptikFormDetaylari.Uzunluk; j++)
                        {
                            sinavOgrenciSoruCevaplariBll = new SinavOgrenciSoruCevaplariBLL();
                            sinavOgrenciSoruCevaplariBll.SinavOgrenciSoruCevapID = System.Guid.NewGuid().ToString();
                            sinavOgrenciSoruCevaplariBll.SinavOgrenciID = dtExistent.Rows[i][SinavOgrenciSoruCevaplariBLL.DAL.FIELD_SINAVOGRENCIID].ToString();
                            sinavOgrenciSoruCevaplariBll.SinavSoruID = kitapcikSorulari[j].SinavSoruID;
                            // The mark chooses an option position, A being 0 through E being 4.
                            // The answer is correct when that option's SoruCevaplariID equals the
                            // question's SP_SoruCevaplariID. For example, 'C' reads option 2, and
                            // a match sets IsDogru true. Lowercase or other characters match no
                            // case, so IsDogru stays null and the answer-order ID stays empty.
                            switch (ogrenciYaniti[j])
                            {
                                case ogrenciYaniti_A:
                                    sinavOgrenciSoruCevaplariBll.SinavKitapcikSoruCevapSiraID = kitapcikSorulari[j].SinavKitapcikSoruCevapSiralari[0].SinavKitapcikSoruCevapSiraID;
                                    sinavOgrenciSoruCevaplariBll.IsDogru = OgrenciYanitiIsDogru(kitapcikSorulari[j].SinavKitapcikSoruCevapSiralari[0].SoruCevaplariID, kitapcikSorulari[j].SP_SoruCevaplariID);
                                    break;
                                case ogrenciYaniti_B:
                                    sinavOgrenciSoruCevaplariBll.SinavKitapcikSoruCevapSiraID = kitapcikSorulari[j].SinavKitapcikSoruCevapSiralari[1].SinavKitapcikSoruCevapSiraID;
                                    sinavOgrenciSoruCevaplariBll.IsDogru = OgrenciYanitiIsDogru(kitapcikSorulari[j].SinavKitapcikSoruCevapSiralari[1].SoruCevaplariID, kitapcikSorulari[j].SP_SoruCevaplariID);
                                    break;
                                case ogrenciYaniti_C:
                                    sinavOgrenciSoruCevaplariBll.SinavKitapcikSoruCevapSiraID = kitapcikSorulari[j].SinavKitapcikSoruCevapSiralari[2].SinavKitapcikSoruCevapSiraID;
                                    sinavOgrenciSoruCevaplariBll.IsDogru = OgrenciYanitiIsDogru(kitapcikSorulari[j].SinavKitapcikSoruCevapSiralari[2].SoruCevaplariID, kitapcikSorulari[j].SP_SoruCevaplariID);
                                    break;
                                case ogrenciYaniti_D:
                                    sinavOgrenciSoruCevaplariBll.SinavKitapcikSoruCevapSiraID = kitapcikSorulari[j].SinavKitapcikSoruCevapSiralari[3].SinavKitapcikSoruCevapSiraID;
                                    sinavOgrenciSoruCevaplariBll.IsDogru = OgrenciYanitiIsDogru(kitapcikSorulari[j].SinavKitapcikSoruCevapSiralari[3].SoruCevaplariID, kitapcikSorulari[j].SP_SoruCevaplariID);
                                    break;
                                case ogrenciYaniti_E:
                                    sinavOgrenciSoruCevaplariBll.SinavKitapcikSoruCevapSiraID = kitapcikSorulari[j].SinavKitapcikSoruCevapSiralari[4].SinavKitapcikSoruCevapSiraID;
                                    sinavOgrenciSoruCevaplariBll.IsDogru = OgrenciYanitiIsDogru(kitapcikSorulari[j].SinavKitapcikSoruCevapSiralari[4].SoruCevaplariID, kitapcikSorulari[j].SP_SoruCevaplariID);
                                    break;
                                // Explicit no-op for a blank. It behaves the same as any character
                                // that matches no case.
                                case ' ':
                                    break;
                            }
                            // The question status is applied after the mark, so it overrides it.
                            // An everyone-correct question is true even when left blank. A
                            // cancelled question is null even when marked, and is then excluded
                            // from all three counts.
                            sinavOgrenciSoruCevaplariBll.SP_SinavSoruDurumu = (SinavSoruDurumlari)kitapcikSorulari[j].SP_SinavSoruDurumID;
                            switch ((SinavSoruDurumlari)kitapcikSorulari[j].SP_SinavSoruDurumID)
                            {
                                case SinavSoruDurumlari.HerkeseDogru:
                                    sinavOgrenciSoruCevaplariBll.IsDogru = true;
                                    break;
                                case SinavSoruDurumlari.IptalEdildi:
                                    sinavOgrenciSoruCevaplariBll.IsDogru = null;
                                    break;

                            }

                            // Only a true result earns the question's SP_SoruPuani. Wrong, blank
                            // and cancelled questions score 0, and any penalty for wrong answers
                            // comes only through Net.
                            sinavOgrenciSoruCevaplariBll.AldigiPuan = 0;
                            if (sinavOgrenciSoruCevaplariBll.IsDogru != null)
                            {
                                if ((bool)sinavOgrenciSoruCevaplariBll.IsDogru)
                                {
                                    sinavOgrenciSoruCevaplariBll.AldigiPuan = kitapcikSorulari[j].SP_SoruPuani;
                                }

                            }
                            sinavOgrenciSoruCevaplari.Add(sinavOgrenciSoruCevaplariBll);
                            ogrenciDereceSinav.Add(sinavOgrenciSoruCevaplariBll);
                        }
                        // The lesson must be registered for the exam. A null result would fail
                        // when its SinavDersID is read.
                        SinavDersleriBLL sinavDersleriBll = sinavDersleri.Find(delegate(SinavDersleriBLL sinavDersleri_bll) { return sinavDersleri_bll.SinavDersSabitID == sinavOptikFormDetaylari.SinavDersSabitID; });
                        OgrenciSonuclariBLL ogrencisonuc = new OgrenciSonuclariBLL();
                        ogrencisonuc.OgrenciSonucID = System.Guid.NewGuid().ToString();
                        ogrencisonuc.SinavOgrenciID = dtExistent.Rows[i][SinavOgrenciSoruCevaplariBLL.DAL.FIELD_SINAVOGRENCIID].ToString();
                        ogrencisonuc.SinavDersID = sinavDersleriBll.SinavDersID;
                        #region Doðru sayýsýnýn bulunmasý.
                        // Correct counts true, wrong counts false, and blank counts null excluding
                        // cancelled questions. For example, 10 questions with 6 true, 2 false, 1
                        // blank and 1 cancelled give 6, 2 and 1, and the cancelled one appears in
                        // none.
                        List<SinavOgrenciSoruCevaplariBLL> sayilanCevaplar = ogrenciDereceSinav.FindAll(delegate(SinavOgrenciSoruCevaplariBLL soscBll) { return soscBll.IsDogru == true; });
                        ogrencisonuc.DogruSayisi = (decimal)sayilanCevaplar.Count;
                        #endregion Doðru sayýsýnýn bulunmasý.
                        #region Yanlýþ sayýsýnýn bulunmasý
                        sayilanCevaplar = ogrenciDereceSinav.FindAll(delegate(SinavOgrenciSoruCevaplariBLL soscBll) { return soscBll.IsDogru == false; });
                        ogrencisonuc.YanlisSayisi = (decimal)sayilanCevaplar.Count;
                        #endregion Yanlýþ sayýsýnýn bulunmasý
                        #region Boþ sayýsýnýn bulunmasý.
                        sayilanCevaplar = ogrenciDereceSinav.FindAll(delegate(SinavOgrenciSoruCevaplariBLL soscBll) { return soscBll.IsDogru == null && soscBll.SP_SinavSoruDurumu != SinavSoruDurumlari.IptalEdildi; });
                        ogrencisonuc.BosSayisi = (decimal)sayilanCevaplar.Count;
                        #endregion Boþ sayýsýnýn bulunmasý.
                        #region Net sayýnýn bulunmasý
                        // Division runs before subtraction, in decimal. With
                        // dogruSilenYanlisSayisi 4, 6 correct and 2 wrong, Net is 6 - 2/4 = 5.5. A
                        // value of 0 means wrong answers deduct nothing and also avoids dividing
                        // by zero.
                        if (dogruSilenYanlisSayisi != 0)
                        {
                            ogrencisonuc.Net = ogrencisonuc.DogruSayisi - ogrencisonuc.YanlisSayisi / dogruSilenYanlisSayisi;
                        }

                        else
                        {
                            ogrencisonuc.Net = ogrencisonuc.DogruSayisi;
                        }
                        #endregion Net sayýnýn bulunmasý
                        ogrenciSonuclari.Add(ogrencisonuc);
                    }
                }
            }

            return sinavOgrenciSoruCevaplari;
        }

        /// <summary>
        /// Plain string equality of the two option IDs. Two null IDs also compare equal and return
        /// true.
        /// </summary>
        public static Boolean OgrenciYanitiIsDogru(String ogrenciYaniti, String soruDogruYaniti)
        {
            return ogrenciYaniti == soruDogruYaniti;
        }

        /// <summary>
        /// Both column names come from resources. Convert.ToInt64 throws on a missing (DBNull) or
        /// non-numeric TC field. The key is Sira, unique because the row fillers number rows
        /// consecutively. Equal TC numbers on different rows are allowed as values.
        /// </summary>
        private static Dictionary<Int64, Int64> CreateTcKimlikNoDictionary(DataTable ogrenciler)
        {
            String columnTCKimlikNo = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.TCKimlikNo);
            String columnSira = ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira");

            Dictionary<Int64, Int64> dict = new Dictionary<long, long>();

            foreach (DataRow row in ogrenciler.Rows)
            {
                dict.Add(Convert.ToInt64(row[columnSira]), Convert.ToInt64(row[columnTCKimlikNo]));
            }

            return dict;
        }

        /// <summary>
        /// The XML produced here is passed as the xmlDoc argument to the portal and exam-student
        /// lookups.
        /// </summary>
        public static String GetXmlForTcKimlikNo(Dictionary<Int64, Int64> dictionary)
        {
            return XMLConverter.MakeXmlForTcKimlikNo(dictionary);
        }

        public static String GetXmlForOgrenciNo(Dictionary<Int64, Int64> dictionary)
        {
            return SNV_XMLConverter.MakeXmlForOgrenciNo(dictionary);
        }

        /// <summary>
        /// The four wrappers each return only the first table of the result. The pipeline uses the
        /// overloads that take a transaction, so their queries run inside that transaction
        /// alongside the rows it has already written.
        /// </summary>
        private static DataTable SinavOgrencileriFindByTcKimlikNoSaved(String xmlDoc, String sinavId)
        {
            DataSet ds = SinavOgrencileriBLL.FindByTcKimlikNoSaved(xmlDoc, sinavId);
            DataTable dt = ds.Tables[0];

            return dt;
        }

        private static DataTable SinavOgrencileriFindByTcKimlikNoSaved(String xmlDoc, String sinavId, String sinavOptikDosyaId, DbTransaction transaction)
        {
            DataSet ds = SinavOgrencileriBLL.FindByTcKimlikNoSaved(xmlDoc, sinavId, sinavOptikDosyaId, transaction);
            DataTable dt = ds.Tables[0];

            return dt;
        }

        private static DataTable SinavOgrencileriFindByTcKimlikNoUnSaved(String xmlDoc, String sinavId)
        {
            DataSet ds = SinavOgrencileriBLL.FindByTcKimlikNoUnSaved(xmlDoc, sinavId);
            DataTable dt = ds.Tables[0];

            return dt;
        }

        private static DataTable SinavOgrencileriFindByTcKimlikNoUnSaved(String xmlDoc, String sinavId, String sinavOptikDosyaId, DbTransaction transaction)
        {
            DataSet ds = SinavOgrencileriBLL.FindByTcKimlikNoUnSaved(xmlDoc, sinavId, sinavOptikDosyaId, transaction);
            DataTable dt = ds.Tables[0];

            return dt;
        }

        /// <summary>
        /// For each person row, finds the optical row with the same TC number and builds an
        /// exam-student entity. Values already stored on the person row win. Otherwise the optical
        /// row or a default fills in. Person rows with no optical match are skipped.
        /// </summary>
        private static void WillBeSavedSinavOgrencileriUseNrPortalUsers(List<SinavOgrencileriBLL> sinavOgrencileri, DataTable ogrenciler, DataTable kisiler, string sinavID, string sinavSinifID)
        {
            SinavOgrencileriBLL sinavOgrencileriBll;
            string columnSira = ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira");
            string columnKitapcikTur = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.KitapcikTur);
            string columnOgrenciNumarasi = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.OgrenciNumarasi);
            string columnSinifKodu = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.SinifKodu);
            string columnSinifKoduRumuzu = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.SinifKoduRumuzu);
            string kitapcik;
            string kitapcikTurIdA = ((Int16)KitapcikTurleri.A).ToString();
            string kitapcikTurIdB = ((Int16)KitapcikTurleri.B).ToString();
            string kitapcikTurIdC = ((Int16)KitapcikTurleri.C).ToString();
            string kitapcikTurIdD = ((Int16)KitapcikTurleri.D).ToString();
            // Loaded once per call. Each booklet-type case takes element [0] of a Select, so the
            // exam must have a booklet of the chosen type, or of type A for the fallback.
            DataTable dtKitapcik = new SinavKitapciklariBLL().Find(sinavID).Tables[0];

            for (int i = 0; i < kisiler.Rows.Count; i++)
            {
                // The TC value is joined into the filter unquoted, so it must be numeric text.
                // When several optical rows match, only rows[0] is used below.
                DataRow[] rows = ogrenciler.Select("TCKIMLIKNO = " + kisiler.Rows[i]["TCKIMLIKNO"]);

                if (rows.Length != 0)
                {
                    sinavOgrencileriBll = new SinavOgrencileriBLL();
                    // An existing ID is reused. An empty column means the student has no
                    // exam-student record yet, so a new GUID is created.
                    if (kisiler.Rows[i][SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID].ToString() != string.Empty)
                    {
                        sinavOgrencileriBll.SinavOgrenciID = kisiler.Rows[i][SinavOgrencileriBLL.DAL.FIELD_SINAVOGRENCIID].ToString();
                    }
                    else
                    {
                        sinavOgrencileriBll.SinavOgrenciID = System.Guid.NewGuid().ToString();
                    }

                    // The fallback class comes from GetSinavSinifForMekanIdNull and is an empty
                    // string when the exam has no class with a null MekanID.
                    if (kisiler.Rows[i][SinavOgrencileriBLL.DAL.FIELD_SINAVSINIFID].ToString() != string.Empty)
                    {
                        sinavOgrencileriBll.SinavSinifID = kisiler.Rows[i][SinavOgrencileriBLL.DAL.FIELD_SINAVSINIFID].ToString();
                    }
                    else
                    {
                        sinavOgrencileriBll.SinavSinifID = sinavSinifID;
                    }

                    //PortalUsers tablosundan Tckimlik notan taranan öðrencinin UserID'sini alýyorum.
                    sinavOgrencileriBll.UserID = kisiler.Rows[i][PortalUsersBLL.DAL.FIELD_USERID].ToString();

                    // The letter is trimmed before matching. The default branch deliberately lands
                    // on the type A booklet.
                    kitapcik = rows[0][columnKitapcikTur].ToString().Trim();
                    switch (kitapcik)
                    {
                        case SinavOgrenciSoruCevaplariBLL.kitapcik_A:
                            sinavOgrencileriBll.SinavKitapcikID = dtKitapcik.Select(SinavKitapciklariBLL.DAL.FIELD_KITAPCIKTURID + " = " + kitapcikTurIdA)[0][SinavKitapciklariBLL.DAL.FIELD_SINAVKITAPCIKID].ToString();
                            break;
                        case SinavOgrenciSoruCevaplariBLL.kitapcik_B:
                            sinavOgrencileriBll.SinavKitapcikID = dtKitapcik.Select(SinavKitapciklariBLL.DAL.FIELD_KITAPCIKTURID + " = " + kitapcikTurIdB)[0][SinavKitapciklariBLL.DAL.FIELD_SINAVKITAPCIKID].ToString();
                            break;
                        case SinavOgrenciSoruCevaplariBLL.kitapcik_C:
                            sinavOgrencileriBll.SinavKitapcikID = dtKitapcik.Select(SinavKitapciklariBLL.DAL.FIELD_KITAPCIKTURID + " = " + kitapcikTurIdC)[0][SinavKitapciklariBLL.DAL.FIELD_SINAVKITAPCIKID].ToString();
                            break;
                        case SinavOgrenciSoruCevaplariBLL.kitapcik_D:
                            sinavOgrencileriBll.SinavKitapcikID = dtKitapcik.Select(SinavKitapciklariBLL.DAL.FIELD_KITAPCIKTURID + " = " + kitapcikTurIdD)[0][SinavKitapciklariBLL.DAL.FIELD_SINAVKITAPCIKID].ToString();
                            break;
                        default:
                            sinavOgrencileriBll.SinavKitapcikID = dtKitapcik.Select(SinavKitapciklariBLL.DAL.FIELD_KITAPCIKTURID + " = " + kitapcikTurIdA)[0][SinavKitapciklariBLL.DAL.FIELD_SINAVKITAPCIKID].ToString();
                            break;
                    }

                    if (kisiler.Rows[i][SinavOgrencileriBLL.DAL.FIELD_SINAVOKULID].ToString() != string.Empty)
                    {
                        sinavOgrencileriBll.SinavOkulID = kisiler.Rows[i][SinavOgrencileriBLL.DAL.FIELD_SINAVOKULID].ToString();
                    }
                    else
                    {
                        // The optical row's SinavOkulID column is filled by the row fillers from
                        // the file's own SinavOkulID.
                        sinavOgrencileriBll.SinavOkulID = rows[0][SinavOgrencileriBLL.DAL.FIELD_SINAVOKULID].ToString();
                    }

                    #region Öðrenci numarasý
                    // Priority: the stored number, then the optical field if the table has that
                    // column, then the TC number itself. The optical value must be numeric,
                    // because Convert.ToInt64 throws on an empty or DBNull field.
                    if (kisiler.Rows[i][SinavOgrencileriBLL.DAL.FIELD_OGRENCINUMARASI].ToString() != string.Empty)
                    {
                        sinavOgrencileriBll.OgrenciNumarasi = Convert.ToInt64(kisiler.Rows[i][SinavOgrencileriBLL.DAL.FIELD_OGRENCINUMARASI].ToString());
                    }
                    else
                    {
                        if (rows[0].Table.Columns.Contains(columnOgrenciNumarasi))
                        {
                            sinavOgrencileriBll.OgrenciNumarasi = Convert.ToInt64(rows[0][columnOgrenciNumarasi]);
                        }
                        else
                        {
                            sinavOgrencileriBll.OgrenciNumarasi = Convert.ToInt64(kisiler.Rows[i][KisilerBLL.DAL.FIELD_TCKIMLIKNO]);
                        }
                    }
                    #endregion Öðrenci numarasý

                    #region Sýnýf Kodu
                    // A stored class code wins. Otherwise the trimmed class field and suffix field
                    // are joined, so "10" and "A" give "10A". If neither column exists, SinifKodu
                    // keeps its default.
                    if (kisiler.Rows[i][SinavOgrencileriBLL.DAL.FIELD_SINIFKODU].ToString() != string.Empty)
                    {
                        sinavOgrencileriBll.SinifKodu = kisiler.Rows[i][SinavOgrencileriBLL.DAL.FIELD_SINIFKODU].ToString();
                    }
                    else
                    {
                        if (rows[0].Table.Columns.Contains(columnSinifKodu))
                        {
                            sinavOgrencileriBll.SinifKodu = rows[0][columnSinifKodu].ToString().Trim();
                        }
                        if (rows[0].Table.Columns.Contains(columnSinifKoduRumuzu))
                        {
                            sinavOgrencileriBll.SinifKodu += rows[0][columnSinifKoduRumuzu].ToString().Trim();
                        }
                    }
                    #endregion Sýnýf Kodu

                    sinavOgrencileri.Add(sinavOgrencileriBll);
                }
            }
        }

        /// <summary>
        /// For each unregistered person row, builds four linked entities with fresh GUIDs: a
        /// person, a portal user pointing to its KisiID, a student role pointing to the UserID, and
        /// a student record with the same UserID. The four output lists grow in step, one entry per
        /// input row.
        /// </summary>
        private static void CreateListForNotRegisteredPortalUsers(DataTable ogrenciler, DataTable kisiler, List<KisilerBLL> nrKisiler, List<PortalUsersBLL> nrPortalUsers, List<PortalRolesBLL> nrPortalRoles, List<OgrencilerBLL> nrOgrenciler)
        {
            KisilerBLL kisilerBll;
            PortalUsersBLL portalUserBll;
            PortalRolesBLL portalUserRoleBll;
            OgrencilerBLL ogrencilerBll;

            string columnSira = ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira");
            string columnTCKimlikNo = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.TCKimlikNo);
            string columnCinsiyet = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.Cinsiyet);
            string columnAdiSoyadi = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.AdiSoyadi);
            string columnOgrenciNumarasi = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.OgrenciNumarasi);
            string columnSinifKodu = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.SinifKodu);
            string columnSinifKoduRumuzu = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), OptikFormAlanDBKarsiliklari.SinifKoduRumuzu);

            for (int i = 0; i < kisiler.Rows.Count; i++)
            {
                kisilerBll = new KisilerBLL();
                portalUserBll = new PortalUsersBLL();
                ogrencilerBll = new OgrencilerBLL();

                kisilerBll.KisiID = System.Guid.NewGuid().ToString();

                // Links the person row's "Sira" value to the optical row number held in the
                // resource-named column. A match is required, because rows[0] is read without
                // checking.
                DataRow[] rows = ogrenciler.Select(columnSira.ToString() + " = " + kisiler.Rows[i][SinavOgrenciSoruCevaplariBLL.columnSira]);
                #region Cinsiyet
                if (rows[0].Table.Columns.Contains(columnCinsiyet))
                {
                    switch (rows[0][columnCinsiyet].ToString().Trim())
                    {
                        case SinavOgrenciSoruCevaplariBLL.cinsiyetErkek:
                            kisilerBll.CinsiyetID = (Int32)CinsiyetKodlari.Erkek;
                            break;
                        case SinavOgrenciSoruCevaplariBLL.cinsiyetKiz:
                            kisilerBll.CinsiyetID = (Int32)CinsiyetKodlari.Kiz;
                            break;
                        default:
                            kisilerBll.CinsiyetID = (Int32)CinsiyetKodlari.Erkek;
                            break;
                    }
                }
                else
                {
                    kisilerBll.CinsiyetID = (Int32)CinsiyetKodlari.Erkek;
                }
                #endregion
                #region Adi Soyadi
                if (rows[0].Table.Columns.Contains(columnAdiSoyadi))
                {
                    // An empty separator array splits on whitespace, and consecutive or trailing
                    // spaces produce empty tokens. Fixed-width name fields usually carry padding,
                    // so the branch for more than two tokens is the usual one.
                    string[] dizi = rows[0][columnAdiSoyadi].ToString().Split(new char[0]);
                    string addedToAdi = String.Empty;
                    if (dizi.Length == 2)
                    {
                        kisilerBll.Adi = dizi[0];
                        kisilerBll.Soyadi = dizi[1];
                    }
                    else if (dizi.Length > 2)
                    {
                        // Scanning the reversed tokens makes the last non-empty word the surname.
                        // This needs Soyadi to start out empty. The remaining words are reversed
                        // back and joined with single spaces. For example, "AD1 AD2 SOYAD   "
                        // gives surname SOYAD and first name "AD1 AD2".
                        Array.Reverse(dizi);
                        ArrayList securedArrayList = new ArrayList();
                        for (int j = 0; j < dizi.Length; j++)
                        {
                            if (dizi[j] != string.Empty)
                            {
                                if (kisilerBll.Soyadi == string.Empty)
                                {
                                    kisilerBll.Soyadi = dizi[j];
                                }
                                else
                                {
                                    securedArrayList.Add(dizi[j]);
                                }
                            }
                        }
                        securedArrayList.Reverse();
                        for (int j = 0; j < securedArrayList.Count; j++)
                        {
                            addedToAdi = addedToAdi + securedArrayList[j] + " ";
                        }
                        kisilerBll.Adi = addedToAdi.Trim();

                    }
                    else
                    {
                        // A single token becomes the first name and the surname stays unset. An
                        // empty token list sets neither.
                        if (dizi.Length == 1)
                        {
                            kisilerBll.Adi = dizi[0];
                        }
                    }
                }
                else
                {
                    kisilerBll.Adi = string.Empty;
                }
                #endregion
                // The TC number must be numeric. It also becomes the user name and, when the
                // student-number column is missing, the student number.
                kisilerBll.TCKimlikNo = Convert.ToInt64(rows[0][columnTCKimlikNo]);
                kisilerBll.EPosta = string.Empty;
                kisilerBll.Yasamiyor = false;
                nrKisiler.Add(kisilerBll);

                portalUserBll.UserID = System.Guid.NewGuid().ToString();
                portalUserBll.KurumID = rows[0][SinavOptikDosyalariBLL.DAL.SP_FIELD_KURUMID].ToString();
                portalUserBll.KisiID = kisilerBll.KisiID;
                portalUserBll.KullaniciTurID = KullaniciTuru.Ogrenci;
                portalUserBll.UserName = kisilerBll.TCKimlikNo.ToString();
                // The stored password is the first 8 hex characters of a new GUID, passed through
                // PortalSecurity.Encrypt.
                portalUserBll.Password = PortalSecurity.Encrypt(System.Guid.NewGuid().ToString("N").Substring(0, 8));
                portalUserBll.IsActive = true;
                nrPortalUsers.Add(portalUserBll);

                portalUserRoleBll = new PortalRolesBLL();
                portalUserRoleBll.UserRoleID = System.Guid.NewGuid().ToString();
                portalUserRoleBll.UserID = portalUserBll.UserID;
                // Every account created here gets the student role.
                portalUserRoleBll.RoleID = Convert.ToInt32(Roller.Öğrenci);
                nrPortalRoles.Add(portalUserRoleBll);

                ogrencilerBll.UserID = portalUserBll.UserID;
                if (rows[0].Table.Columns.Contains(columnOgrenciNumarasi))
                {
                    // This is a direct unboxing cast, so the column must be typed Int64, as
                    // CreateDataSet makes Tamsayi fields. A text-typed column throws
                    // InvalidCastException here, unlike the Convert.ToInt64 used elsewhere.
                    ogrencilerBll.OgrenciNumarasi = (Int64)rows[0][columnOgrenciNumarasi];
                }
                else
                {
                    ogrencilerBll.OgrenciNumarasi = kisilerBll.TCKimlikNo;
                }
                if (rows[0].Table.Columns.Contains(columnSinifKodu))
                {
                    ogrencilerBll.XmlField_SinifKodu = rows[0][columnSinifKodu].ToString().Trim();
                }
                if (rows[0].Table.Columns.Contains(columnSinifKoduRumuzu))
                {
                    ogrencilerBll.XmlField_SinifKodu += rows[0][columnSinifKoduRumuzu].ToString().Trim();
                }
                nrOgrenciler.Add(ogrencilerBll);
            }
        }

        /// <summary>
        /// Returns the SinavSinifID of the first class of the exam whose MekanID is null, or an
        /// empty string when there is none. The pipeline uses it as the fallback class for
        /// exam-student records.
        /// </summary>
        public static string GetSinavSinifForMekanIdNull(string sinavID)
        {
            string sinavSinifForMekanIdNull;
            DataSet ds = new SinavSiniflariBLL().Find(sinavID);
            DataRow[] rows = ds.Tables[0].Select((new SinavSiniflariDAL()).FIELD_MEKANID + " IS NULL");
            if (rows.Length != 0)
            {
                sinavSinifForMekanIdNull = rows[0][(new SinavSiniflariDAL()).FIELD_SINAVSINIFID].ToString();
            }
            else
            {
                sinavSinifForMekanIdNull = string.Empty;
            }
            return sinavSinifForMekanIdNull;
        }

        /// <summary>
        /// Builds a table with CreateDataTable, where every form column is text, and skips blank
        /// lines.
        /// </summary>
        public static DataTable FindOgrencilerWithCevaplar(SinavOptikFormlariBLL sinavOptikFormlariBll, string sinavOptikDosyaId)
        {
            return new SinavOgrenciSoruCevaplariBLL().SplitAllOgrenciSoruCevaplari(sinavOptikFormlariBll, sinavOptikDosyaId);
        }

        /// <summary>
        /// Returns the first table of CreateDataSet's result, whose columns are typed by field
        /// type. That table is the ogrenciler input for the whole evaluation pipeline.
        /// </summary>
        public static DataTable FindOgrencilerWithCevaplarForOptikDosyaID(List<SinavOptikFormlariBLL> sinavOptikFormlari, String sinavOptikFormId, string sinavOptikDosyaId)
        {
            return new SinavOgrenciSoruCevaplariBLL().SplitAllOgrenciSoruCevaplariUseSinavOptikDosyaID(sinavOptikFormlari, sinavOptikFormId, sinavOptikDosyaId).Tables[0];
        }

        public void Delete(String sinavOgrenciSoruCevapId)
        {
            #region
            DAL.Delete(sinavOgrenciSoruCevapId);
            #endregion
        }

        /// <summary>
        /// Returns the DAL's boolean result for deleting by exam student and question.
        /// </summary>
        public Boolean DeleteBySinavOgrenciIDSinavSoruID(String sinavOgrenciId, String sinavSoruId)
        {
            return DAL.Delete(sinavOgrenciId, sinavSoruId);
        }

        /// <summary>
        /// Loads the stored file with its institution and school IDs. The table gets one row per
        /// non-blank line, and those IDs are copied into every row.
        /// </summary>
        public DataTable SplitAllOgrenciSoruCevaplari(SinavOptikFormlariBLL sinavOptikFormlariBll, string sinavOptikDosyaId)
        {
            #region
            SinavOptikDosyalariBLL sinavOptikDosyalariBll = SinavOptikDosyalariBLL.FindSinavOptikDosyaBySinavOptikDosyaID(sinavOptikDosyaId);

            DataTable dt = CreateDataTable(sinavOptikFormlariBll);

            RowsAddNonEmptyRecords(dt, sinavOptikDosyalariBll.OptikDosya, sinavOptikFormlariBll, sinavOptikDosyalariBll.SP_KurumID, sinavOptikDosyalariBll.SinavOkulID);

            return dt;
            #endregion
        }

        /// <summary>
        /// The table is named after OptikFormKodu, so ds.Tables[name] retrieves the table
        /// CreateDataSet built. The form ID must be in the list, or the form lookup returns null.
        /// </summary>
        public DataSet SplitAllOgrenciSoruCevaplariUseSinavOptikDosyaID(List<SinavOptikFormlariBLL> sinavOptikFormlari, String sinavOptikFormId, string sinavOptikDosyaId)
        {
            #region
            SinavOptikDosyalariBLL sinavOptikDosyalariBll = SinavOptikDosyalariBLL.FindSinavOptikDosyaBySinavOptikDosyaID(sinavOptikDosyaId);

            SinavOptikFormlariBLL sinavOptikFormlariBll = sinavOptikFormlari.Find(delegate(SinavOptikFormlariBLL sinavOptikForm) { return sinavOptikForm.SinavOptikFormID == sinavOptikFormId; });
            DataSet ds = CreateDataSet(sinavOptikFormlariBll);

            RowsAddNonEmptyRecords(ds.Tables[sinavOptikFormlariBll.OptikFormKodu], sinavOptikDosyalariBll.OptikDosya, sinavOptikFormlariBll, sinavOptikDosyalariBll.SP_KurumID, sinavOptikDosyalariBll.SinavOkulID);

            return ds;
            #endregion
        }

        /// <summary>
        /// Appends every file for the form, exam and school to one table. Sira continues across
        /// files because RowsAdd starts at Rows.Count + 1. For example, 30 lines from the first
        /// file give rows 1 to 30, and the second file starts at 31. Blank lines become rows of
        /// empty fields.
        /// </summary>
        public DataSet SplitAllOgrenciSoruCevaplariUseSinavOptikFormID(List<SinavOptikFormlariBLL> sinavOptikFormlari, String sinavOptikFormId, String sinavId, String okulId)
        {
            #region
            List<SinavOptikDosyalariBLL> sinavOptikDosyalari = SinavOptikDosyalariBLL.FindBySinavOptikFormIDUseList(sinavOptikFormId, sinavId, okulId);
            SinavOptikFormlariBLL sinavOptikFormlariBll = sinavOptikFormlari.Find(delegate(SinavOptikFormlariBLL sinavOptikForm) { return sinavOptikForm.SinavOptikFormID == sinavOptikFormId; });
            DataSet ds = CreateDataSet(sinavOptikFormlariBll);

            foreach (SinavOptikDosyalariBLL sinavOptikDosyalariBll in sinavOptikDosyalari)
            {
                RowsAdd(ds.Tables[sinavOptikFormlariBll.OptikFormKodu], sinavOptikDosyalariBll.OptikDosya, sinavOptikFormlariBll, sinavOptikDosyalariBll.SP_KurumID, sinavOptikDosyalariBll.SinavOkulID);
            }

            return ds;
            #endregion
        }

        /// <summary>
        /// Same as the overload above, but only shared fields and the given section's fields become
        /// columns and are filled. There are no KurumID or SinavOkulID columns in this variant.
        /// </summary>
        public DataSet SplitAllOgrenciSoruCevaplariUseSinavOptikFormID(List<SinavOptikFormlariBLL> sinavOptikFormlari, String sinavOptikFormId, int bolumSabitId, int bolumKategoriId, String sinavId, String okulId)
        {
            #region
            List<SinavOptikDosyalariBLL> sinavOptikDosyalari = SinavOptikDosyalariBLL.FindBySinavOptikFormIDUseList(sinavOptikFormId, sinavId, okulId);
            SinavOptikFormlariBLL sinavOptikFormlariBll = sinavOptikFormlari.Find(delegate(SinavOptikFormlariBLL sinavOptikForm) { return sinavOptikForm.SinavOptikFormID == sinavOptikFormId; });
            DataSet ds = CreateDataSet(sinavOptikFormlariBll, bolumSabitId, bolumKategoriId);

            foreach (SinavOptikDosyalariBLL sinavOptikDosyalariBll in sinavOptikDosyalari)
            {
                RowsAdd(ds.Tables[sinavOptikFormlariBll.OptikFormKodu], sinavOptikDosyalariBll.OptikDosya, sinavOptikFormlariBll, bolumSabitId, bolumKategoriId);
            }

            return ds;
            #endregion
        }

        /// <summary>
        /// Processes a single file loaded with Get and keeps blank lines as rows. This differs from
        /// the split helpers that use RowsAddNonEmptyRecords.
        /// </summary>
        public DataSet SplitOgrenciSoruCevaplariUseSinavOptikFormDetaylari(List<SinavOptikFormlariBLL> sinavOptikFormlari, String sinavOptikDosyaId, String sinavOptikFormId)
        {
            #region
            SinavOptikDosyalariBLL sinavOptikDosyalariBll = new SinavOptikDosyalariBLL();
            sinavOptikDosyalariBll.Get(sinavOptikDosyaId);
            SinavOptikFormlariBLL sinavOptikFormlariBll = sinavOptikFormlari.Find(delegate(SinavOptikFormlariBLL sinavOptikForm) { return sinavOptikForm.SinavOptikFormID == sinavOptikFormId; });
            DataSet ds = CreateDataSet(sinavOptikFormlariBll);

            RowsAdd(ds.Tables[sinavOptikFormlariBll.OptikFormKodu], sinavOptikDosyalariBll.OptikDosya, sinavOptikFormlariBll, sinavOptikDosyalariBll.SP_KurumID, sinavOptikDosyalariBll.SinavOkulID);

            return ds;
            #endregion
        }

        public DataSet SplitOgrenciSoruCevaplariUseSinavOptikFormDetaylari(List<SinavOptikFormlariBLL> sinavOptikFormlari, String sinavOptikDosyaId, String sinavOptikFormId, int bolumSabitId, int bolumKategoriId)
        {
            #region
            SinavOptikDosyalariBLL sinavOptikDosyalariBll = new SinavOptikDosyalariBLL();
            sinavOptikDosyalariBll.Get(sinavOptikDosyaId);
            SinavOptikFormlariBLL sinavOptikFormlariBll = sinavOptikFormlari.Find(delegate(SinavOptikFormlariBLL sinavOptikForm) { return sinavOptikForm.SinavOptikFormID == sinavOptikFormId; });
            DataSet ds = CreateDataSet(sinavOptikFormlariBll, bolumSabitId, bolumKategoriId);

            RowsAdd(ds.Tables[sinavOptikFormlariBll.OptikFormKodu], sinavOptikDosyalariBll.OptikDosya, sinavOptikFormlariBll, bolumSabitId, bolumKategoriId);

            return ds;
            #endregion
        }
        #endregion

        #region

        /// <summary>
        /// Column order is Sira (Int64), KurumID, SinavOkulID, then one text column per detail with
        /// both Baslangic and Bitis non-zero, in list order. The row fillers write by position, so
        /// this order must match their loop. Shared fields are named by enum category, and lesson
        /// fields by SinavDersSabitID. A duplicate name makes Columns.Add throw.
        /// </summary>
        private static DataTable CreateDataTable(SinavOptikFormlariBLL sinavOptikFormlari)
        {
            #region
            DataTable dt = new DataTable(sinavOptikFormlari.OptikFormKodu);

            //Sira Sütunu Ekleme
            dt.Columns.Add(ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira"), System.Type.GetType("System.Int64"));
            dt.Columns.Add(SinavOptikDosyalariBLL.DAL.SP_FIELD_KURUMID, System.Type.GetType("System.String"));//KurumID sütunu ekleme
            dt.Columns.Add(SinavOptikDosyalariBLL.DAL.FIELD_SINAVOKULID, System.Type.GetType("System.String"));// SinavOkulID sütunu ekleme

            string field1;
            foreach (SinavOptikFormDetaylariBLL sinavOptikFormDetay in sinavOptikFormlari.SinavOptikFormDetaylari)
            {
                if (sinavOptikFormDetay.Baslangic == 0 || sinavOptikFormDetay.Bitis == 0)
                {
                    continue;
                }

                if (sinavOptikFormDetay.BolumSabitID == 0 && sinavOptikFormDetay.BolumKategoriID == 0)
                {
                    field1 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), (OptikFormAlanDBKarsiliklari)sinavOptikFormDetay.OptikFormAlanDBKarsilikID);
                }
                else
                {
                    field1 = sinavOptikFormDetay.SinavDersSabitID.ToString();
                }
                dt.Columns.Add(field1, System.Type.GetType("System.String"));
            }
            return dt;
            #endregion
        }

        /// <summary>
        /// Like CreateDataTable, but the column type follows the field type: text or Int64. Any
        /// other type adds no column while the row fillers still advance their position. Every
        /// active detail must be one of these two types for positions to line up. An Int64 column
        /// accepts only slices that parse as numbers.
        /// </summary>
        private static DataSet CreateDataSet(SinavOptikFormlariBLL sinavOptikFormlari)
        {
            #region
            DataSet ds = new DataSet();
            DataTable dt = new DataTable(sinavOptikFormlari.OptikFormKodu);

            //Sira Sütunu Ekleme
            dt.Columns.Add(ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira"), System.Type.GetType("System.Int64"));
            dt.Columns.Add(SinavOptikDosyalariBLL.DAL.SP_FIELD_KURUMID, System.Type.GetType("System.String"));
            dt.Columns.Add(SinavOptikDosyalariBLL.DAL.FIELD_SINAVOKULID, System.Type.GetType("System.String"));

            string field1;
            foreach (SinavOptikFormDetaylariBLL sinavOptikFormDetay in sinavOptikFormlari.SinavOptikFormDetaylari)
            {
                if (sinavOptikFormDetay.Baslangic == 0 || sinavOptikFormDetay.Bitis == 0)
                {
                    continue;
                }

                if (sinavOptikFormDetay.BolumSabitID == 0 && sinavOptikFormDetay.BolumKategoriID == 0)
                {
                    field1 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), (OptikFormAlanDBKarsiliklari)sinavOptikFormDetay.OptikFormAlanDBKarsilikID);
                }
                else
                {
                    field1 = sinavOptikFormDetay.SinavDersSabitID.ToString();
                }

                switch ((OptikFormAlanTurleri)sinavOptikFormDetay.OptikFormAlanTurID)
                {
                    case OptikFormAlanTurleri.Karakterdizisi:
                        dt.Columns.Add(field1, System.Type.GetType("System.String"));
                        break;
                    case OptikFormAlanTurleri.Tamsayi:
                        dt.Columns.Add(field1, System.Type.GetType("System.Int64"));
                        break;
                }
            }

            ds.Tables.Add(dt);
            return ds;
            #endregion
        }

        /// <summary>
        /// Has only the Sira column before the fields. It keeps details whose section matches the
        /// given IDs, plus shared (0/0) details. Lesson columns are named by AlanAdi here, not by
        /// SinavDersSabitID.
        /// </summary>
        private static DataSet CreateDataSet(SinavOptikFormlariBLL sinavOptikFormlari, int bolumSabitId, int bolumKategoriId)
        {
            #region
            DataSet ds = new DataSet();
            DataTable dt = new DataTable(sinavOptikFormlari.OptikFormKodu);

            //Sira Sütunu Ekleme
            dt.Columns.Add(ResourceManager.GetString("SinavOgrenciSoruCevaplari_Sira"), System.Type.GetType("System.Int64"));

            string field1;
            foreach (SinavOptikFormDetaylariBLL sinavOptikFormDetay in sinavOptikFormlari.SinavOptikFormDetaylari)
            {
                // && binds tighter than ||, so the test reads (same section) or (shared field).
                if (sinavOptikFormDetay.BolumSabitID == bolumSabitId && sinavOptikFormDetay.BolumKategoriID == bolumKategoriId || sinavOptikFormDetay.BolumSabitID == 0 && sinavOptikFormDetay.BolumKategoriID == 0)//ortak alanlarýn geleceði için
                {
                    if (sinavOptikFormDetay.Baslangic == 0 || sinavOptikFormDetay.Bitis == 0)
                    {
                        continue;
                    }

                    if (sinavOptikFormDetay.BolumSabitID == 0 && sinavOptikFormDetay.BolumKategoriID == 0)
                    {
                        field1 = ResourceManager.GetEnumCategory(typeof(OptikFormAlanDBKarsiliklari), (OptikFormAlanDBKarsiliklari)sinavOptikFormDetay.OptikFormAlanDBKarsilikID);
                    }
                    else
                    {
                        field1 = sinavOptikFormDetay.AlanAdi;
                    }
                    dt.Columns.Add(field1, System.Type.GetType("System.String"));
                }
            }

            ds.Tables.Add(dt);
            return ds;
            #endregion
        }


        /// <summary>
        /// Numbering continues from the table's current row count. Blank lines are skipped and do
        /// not use up a number. Each active detail's text starts at 1-based Baslangic and runs for
        /// Uzunluk characters. For example, Baslangic 11 and Uzunluk 10 take Substring(10, 10),
        /// characters 11 to 20, and need a line at least 20 long. A shorter line leaves the field
        /// DBNull, except the name field, which gets an empty string.
        /// </summary>
        private void RowsAddNonEmptyRecords(DataTable dt, byte[] optikDosya, SinavOptikFormlariBLL sinavOptikFormlariBll, string kurumId, string sinavOkulId)
        {
            #region
            try
            {
                #region
                int paymentSira;

                #region Start increments of column Sira with Last serie Sira Number
                paymentSira = dt.Rows.Count + 1;
                #endregion

                foreach (string record in SplitOptikDosya(optikDosya))
                {
                    #region
                    // oldChar[0] is the NUL character. Turning it into spaces before Trim makes
                    // NUL-padded lines count as empty, because Trim alone does not remove NUL.
                    if (record.Replace(oldChar[0], ' ').Trim() == string.Empty)
                    {
                        continue;
                    }

                    #region Create NewRow
                    DataRow dr = dt.NewRow();
                    // Y tracks the column position. KurumID and SinavOkulID are written by name
                    // but Y still advances, so the first form field lands at position 3, matching
                    // CreateDataSet's column order.
                    Int32 Y = 0; // Column counter
                    #endregion

                    #region Fill NewRow
                    //Sira Field
                    dr[Y] = paymentSira;
                    Y++;
                    //KurumID
                    dr[SinavOptikDosyalariBLL.DAL.SP_FIELD_KURUMID] = kurumId;
                    Y++;
                    //SinavOkulID
                    dr[SinavOptikDosyalariBLL.DAL.FIELD_SINAVOKULID] = sinavOkulId;
                    Y++;
                    foreach (SinavOptikFormDetaylariBLL sinavOptikFormDetay in sinavOptikFormlariBll.SinavOptikFormDetaylari)
                    {
                        if (sinavOptikFormDetay.Baslangic == 0 || sinavOptikFormDetay.Bitis == 0)
                        {
                            continue;
                        }

                        #region
                        // A field is recognized by its AlanAdi equal to the enum member name.
                        // Class code and suffix are uppercased with the configured culture so that
                        // letter case matches.
                        if (sinavOptikFormDetay.AlanAdi == OptikFormAlanDBKarsiliklari.SinifKodu.ToString() || sinavOptikFormDetay.AlanAdi == OptikFormAlanDBKarsiliklari.SinifKoduRumuzu.ToString())
                        {
                            if (record.Length >= sinavOptikFormDetay.Baslangic - 1 + sinavOptikFormDetay.Uzunluk)
                            {
                                dr[Y] = record.Substring(sinavOptikFormDetay.Baslangic - 1, sinavOptikFormDetay.Uzunluk).ToUpper(new CultureInfo(cultureName, false));
                            }
                        }
                        else if (sinavOptikFormDetay.AlanAdi == OptikFormAlanDBKarsiliklari.AdiSoyadi.ToString())
                        {
                            if (record.Length >= sinavOptikFormDetay.Baslangic - 1 + sinavOptikFormDetay.Uzunluk)
                            {
                                dr[Y] = record.Substring(sinavOptikFormDetay.Baslangic - 1, sinavOptikFormDetay.Uzunluk).ToUpper(new CultureInfo(cultureName, false));
                            }
                            else
                            {
                                dr[Y] = string.Empty;
                            }
                        }
                        else
                        {
                            if (record.Length >= sinavOptikFormDetay.Baslangic - 1 + sinavOptikFormDetay.Uzunluk)
                            {
                                dr[Y] = record.Substring(sinavOptikFormDetay.Baslangic - 1, sinavOptikFormDetay.Uzunluk);
                            }
                        }

                        Y++;
                        #endregion

                    }
                    //Add NewRow to DataTable
                    dt.Rows.Add(dr);
                    #endregion
                    //Start increments of Sira with next serie Sira Number
                    paymentSira++;
                    #endregion Not Empty Records Ends
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
            #endregion
        }

        /// <summary>
        /// Same slicing and numbering as RowsAddNonEmptyRecords, but every line becomes a row,
        /// including the empty last entry left by a trailing separator. Fields of a blank or
        /// too-short line are set to empty strings. The name field is not uppercased here.
        /// </summary>
        private void RowsAdd(DataTable dt, byte[] optikDosya, SinavOptikFormlariBLL sinavOptikFormlariBll, string kurumId, string sinavOkulId)
        {
            #region
            try
            {
                #region
                int paymentSira;

                #region Start increments of column Sira with Last serie Sira Number
                paymentSira = dt.Rows.Count + 1;
                #endregion

                foreach (string record in SplitOptikDosya(optikDosya))
                {
                    #region
                    #region Create NewRow
                    DataRow dr = dt.NewRow();
                    Int32 Y = 0; // Column counter
                    #endregion

                    #region Fill NewRow
                    //Sira Field
                    dr[Y] = paymentSira;
                    Y++;
                    //KurumID
                    dr[SinavOptikDosyalariBLL.DAL.SP_FIELD_KURUMID] = kurumId;
                    Y++;
                    //SinavOkulID
                    dr[SinavOptikDosyalariBLL.DAL.FIELD_SINAVOKULID] = sinavOkulId;
                    Y++;
                    foreach (SinavOptikFormDetaylariBLL sinavOptikFormDetay in sinavOptikFormlariBll.SinavOptikFormDetaylari)
                    {
                        if (sinavOptikFormDetay.Baslangic == 0 || sinavOptikFormDetay.Bitis == 0)
                        {
                            continue;
                        }

                        #region
                        if (sinavOptikFormDetay.AlanAdi == OptikFormAlanDBKarsiliklari.SinifKodu.ToString() || sinavOptikFormDetay.AlanAdi == OptikFormAlanDBKarsiliklari.SinifKoduRumuzu.ToString())
                        {
                            // Trim removes whitespace but not NUL, so a line made only of NUL
                            // characters counts as non-blank and is sliced normally.
                            if (record.Trim() == string.Empty)
                            {
                                dr[Y] = string.Empty;
                            }
                            else if (record.Length >= sinavOptikFormDetay.Baslangic - 1 + sinavOptikFormDetay.Uzunluk)
                            {
                                dr[Y] = record.Substring(sinavOptikFormDetay.Baslangic - 1, sinavOptikFormDetay.Uzunluk).ToUpper(new CultureInfo(cultureName, false));
                            }
                            else
                            {
                                dr[Y] = string.Empty;
                            }
                        }
                        else
                        {
                            if (record.Trim() == string.Empty)
                            {
                                dr[Y] = string.Empty;
                            }
                            else if (record.Length >= sinavOptikFormDetay.Baslangic - 1 + sinavOptikFormDetay.Uzunluk)
                            {
                                dr[Y] = record.Substring(sinavOptikFormDetay.Baslangic - 1, sinavOptikFormDetay.Uzunluk);
                            }
                            else
                            {
                                dr[Y] = string.Empty;
                            }
                        }

                        Y++;
                        #endregion

                    }
                    // Add NewRow to DataTable
                    dt.Rows.Add(dr);
                    #endregion

                    //Start increments of Sira with next serie Sira Number
                    paymentSira++;
                    #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }

            #endregion
        }


        /// <summary>
        /// Section-filtered variant with no KurumID or SinavOkulID columns. It skips lines that
        /// Trim leaves empty, and a line too short for a field leaves that field DBNull.
        /// </summary>
        private void RowsAddNonEmptyRecords(DataTable dt, byte[] optikDosya, SinavOptikFormlariBLL sinavOptikFormlariBll, int bolumSabitId, int bolumKategoriId)
        {
            #region
            #region
            int paymentSira;

            //Start increments of column Sira with Last serie Sira Number
            paymentSira = dt.Rows.Count + 1;

            foreach (string record in SplitOptikDosya(optikDosya))
            {
                if (record.Trim() == string.Empty)
                {
                    continue;
                }

                #region Create NewRow
                DataRow dr = dt.NewRow();
                Int32 Y = 0; // Column counter
                #endregion



                #region Fill NewRow
                //Sira Field
                dr[Y] = paymentSira;
                Y++;

                foreach (SinavOptikFormDetaylariBLL sinavOptikFormDetay in sinavOptikFormlariBll.SinavOptikFormDetaylari)
                {
                    if (sinavOptikFormDetay.BolumSabitID == bolumSabitId && sinavOptikFormDetay.BolumKategoriID == bolumKategoriId || sinavOptikFormDetay.BolumSabitID == 0 && sinavOptikFormDetay.BolumKategoriID == 0)//ortak alanlarýn geleceði için
                    {
                        if (sinavOptikFormDetay.Baslangic == 0 || sinavOptikFormDetay.Bitis == 0)
                        {
                            continue;
                        }

                        #region
                        if (sinavOptikFormDetay.AlanAdi == OptikFormAlanDBKarsiliklari.SinifKodu.ToString() || sinavOptikFormDetay.AlanAdi == OptikFormAlanDBKarsiliklari.SinifKoduRumuzu.ToString())
                        {
                            if (record.Length >= sinavOptikFormDetay.Baslangic - 1 + sinavOptikFormDetay.Uzunluk)
                            {
                                dr[Y] = record.Substring(sinavOptikFormDetay.Baslangic - 1, sinavOptikFormDetay.Uzunluk).ToUpper(new CultureInfo(cultureName, false));
                            }
                        }
                        else
                        {
                            if (record.Length >= sinavOptikFormDetay.Baslangic - 1 + sinavOptikFormDetay.Uzunluk)
                            {
                                dr[Y] = record.Substring(sinavOptikFormDetay.Baslangic - 1, sinavOptikFormDetay.Uzunluk);
                            }
                        }

                        Y++;
                        #endregion
                    }
                }

                // Add NewRow to DataTable
                dt.Rows.Add(dr);
                #endregion

                //Start increments of Sira with next serie Sira Number
                paymentSira++;
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// Section-filtered variant that keeps every line as a row. In each slice, NUL characters
        /// become spaces, so padding from the scanner does not reach the table.
        /// </summary>
        private void RowsAdd(DataTable dt, byte[] optikDosya, SinavOptikFormlariBLL sinavOptikFormlariBll, int bolumSabitId, int bolumKategoriId)
        {
            #region
            #region
            int paymentSira;

            //Start increments of column Sira with Last serie Sira Number
            paymentSira = dt.Rows.Count + 1;

            foreach (string record in SplitOptikDosya(optikDosya))
            {
                #region Create NewRow
                DataRow dr = dt.NewRow();
                Int32 Y = 0; // Column counter
                #endregion



                #region Fill NewRow
                //Sira Field
                dr[Y] = paymentSira;
                Y++;

                foreach (SinavOptikFormDetaylariBLL sinavOptikFormDetay in sinavOptikFormlariBll.SinavOptikFormDetaylari)
                {
                    if (sinavOptikFormDetay.BolumSabitID == bolumSabitId && sinavOptikFormDetay.BolumKategoriID == bolumKategoriId || sinavOptikFormDetay.BolumSabitID == 0 && sinavOptikFormDetay.BolumKategoriID == 0)//ortak alanlarýn geleceði için
                    {
                        if (sinavOptikFormDetay.Baslangic == 0 || sinavOptikFormDetay.Bitis == 0)
                        {
                            continue;
                        }

                        #region
                        if (sinavOptikFormDetay.AlanAdi == OptikFormAlanDBKarsiliklari.SinifKodu.ToString() || sinavOptikFormDetay.AlanAdi == OptikFormAlanDBKarsiliklari.SinifKoduRumuzu.ToString())
                        {
                            if (record.Trim() == string.Empty)
                            {
                                dr[Y] = string.Empty;
                            }
                            else if (record.Length >= sinavOptikFormDetay.Baslangic - 1 + sinavOptikFormDetay.Uzunluk)
                            {
                                dr[Y] = record.Substring(sinavOptikFormDetay.Baslangic - 1, sinavOptikFormDetay.Uzunluk).ToUpper(new CultureInfo(cultureName, false)).Replace(oldChar, newChar);

                            }
                            else
                            {
                                dr[Y] = string.Empty;
                            }
                        }
                        else if (sinavOptikFormDetay.AlanAdi == OptikFormAlanDBKarsiliklari.AdiSoyadi.ToString())
                        {
                            if (record.Trim() == string.Empty)
                            {
                                dr[Y] = string.Empty;
                            }
                            else if (record.Length >= sinavOptikFormDetay.Baslangic - 1 + sinavOptikFormDetay.Uzunluk)
                            {
                                dr[Y] = record.Substring(sinavOptikFormDetay.Baslangic - 1, sinavOptikFormDetay.Uzunluk).ToUpper(new CultureInfo(cultureName, false)).Replace(oldChar, newChar);
                            }
                            else
                            {
                                dr[Y] = string.Empty;
                            }
                        }
                        else
                        {
                            if (record.Trim() == string.Empty)
                            {
                                dr[Y] = string.Empty;
                            }
                            else if (record.Length >= sinavOptikFormDetay.Baslangic - 1 + sinavOptikFormDetay.Uzunluk)
                            {
                                dr[Y] = record.Substring(sinavOptikFormDetay.Baslangic - 1, sinavOptikFormDetay.Uzunluk).Replace(oldChar, newChar);
                            }
                            else
                            {
                                dr[Y] = string.Empty;
                            }
                        }

                        Y++;
                        #endregion
                    }
                }

                // Add NewRow to DataTable
                dt.Rows.Add(dr);
                #endregion

                //Start increments of Sira with next serie Sira Number
                paymentSira++;
            }
            #endregion
            #endregion
        }


        #region

        /// <summary>
        /// Splits the stored file the same way SplitOptikDosya does, first loading it by ID.
        /// </summary>
        public String[] FindOgrenciSoruCevaplari(string sinavOptikDosyaId)
        {
            SinavOptikDosyalariBLL sinavOptikDosyalariBll = new SinavOptikDosyalariBLL();
            sinavOptikDosyalariBll.Get(sinavOptikDosyaId);

            Encoding encoding = Encoding.GetEncoding(codepage);

            //Dosyadaki kaç satýr olduðuna bak eðer r n karakteri yoksa n karakterine göre parse et koy str arrayýna
            string[] postOptikStringArr = null;
            if (encoding.GetString(sinavOptikDosyalariBll.OptikDosya).IndexOf(seperatorRn) != -1)
            {
                postOptikStringArr = new string[] { seperatorRn };
            }
            else
            {
                postOptikStringArr = new string[] { seperatorN };
            }

            string[] satirArr = encoding.GetString(sinavOptikDosyalariBll.OptikDosya).Split(postOptikStringArr, StringSplitOptions.None);

            return satirArr;
        }

        /// <summary>
        /// sira is 1-based. The length counts characters, which equals bytes under the single-byte
        /// code page. A sira of 0 or past the last line throws, and the exception is passed on.
        /// </summary>
        public Int32 GetRecordSize(string sinavOptikDosyaId, int sira)
        {
            #region
            try
            {
                SinavOptikDosyalariBLL sinavOptikDosyalariBll = new SinavOptikDosyalariBLL();
                sinavOptikDosyalariBll.Get(sinavOptikDosyaId);

                String[] dizi = SplitOptikDosya(sinavOptikDosyalariBll.OptikDosya);
                return dizi[sira - 1].Length;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            #endregion
        }

        /// <summary>
        /// Rewrites the stored file without the element at zero-based index sira. Each kept line is
        /// checked against the line after it, and joins always use CRLF. For example, lines L0 to
        /// L3 with sira 1 give "L0\r\nL2\r\nL3". The evaluated flag is cleared so the file must be
        /// evaluated again.
        /// </summary>
        public void DeleteLineFromSinavOptikDosya(string sinavOptikDosyaId, Int32 sira)
        {
            SinavOptikDosyalariBLL sinavOptikDosyalariBll = new SinavOptikDosyalariBLL();
            sinavOptikDosyalariBll.Get(sinavOptikDosyaId);

            Byte[] optikDosya = sinavOptikDosyalariBll.OptikDosya;

            Encoding encoding = Encoding.GetEncoding(codepage);

            string[] stringArray = SplitOptikDosya(optikDosya);

            string changedString = "";

            // In this first loop, line i is written only when line i+1 is not blank after NUL
            // replacement. The array must hold at least sira+1 entries.
            for (int i = 0; i < sira; i++)
            {
                if (stringArray[i + 1].Replace(oldChar, newChar).Trim() != "")
                    changedString += stringArray[i] + seperatorRn;
            }

            for (int i = sira; i < stringArray.Length - 1; i++)
            {
                if (stringArray[i + 1].Replace(oldChar, newChar).Trim() != "")
                    changedString += stringArray[i + 1] + seperatorRn;
            }

            // Removes the CRLF appended after the last kept line. If no line was kept, the string
            // is empty and Substring throws.
            changedString = changedString.Substring(0, changedString.Length - 2);

            sinavOptikDosyalariBll.OptikDosya = encoding.GetBytes(changedString);
            sinavOptikDosyalariBll.IsDegerlendirildi = false;
            sinavOptikDosyalariBll.Save();
        }

        /// <summary>
        /// Overwrites bytes in place, starting at the first byte of 1-based line sira. The file
        /// keeps its length, and changed must fit within the remaining bytes or SetValue throws.
        /// </summary>
        public void SaveSinavOptikDosya(string sinavOptikDosyaId, Int32 sira, Int32 ogrenciCevaplariUzunluk, Byte[] changed)
        {
            try
            {
                #region AFter load
                SinavOptikDosyalariBLL sinavOptikDosyalariBll = new SinavOptikDosyalariBLL();
                sinavOptikDosyalariBll.Get(sinavOptikDosyaId);

                Byte[] optikDosya = sinavOptikDosyalariBll.OptikDosya;

                Encoding encoding = Encoding.GetEncoding(codepage);

                // The separator length comes from the same CRLF-first test SplitOptikDosya uses,
                // so the offsets match the split lines.
                int seperatorLength = encoding.GetString(sinavOptikDosyalariBll.OptikDosya).IndexOf(seperatorRn) != -1 ? seperatorRn.Length : seperatorN.Length;

                int prevLineLength = 0;
                string[] optikSatirArr = SplitOptikDosya(optikDosya);
                // The offset is the sum of each earlier line's length plus one separator. For
                // example, 50-character lines with CRLF and sira 3 give 2 × (50 + 2) = 104.
                for (int i = 0; i < sira - 1; i++)
                {
                    prevLineLength = prevLineLength + optikSatirArr[i].Length + seperatorLength;
                }

                #endregion

                for (int i = 0; i < changed.Length; i++)
                {
                    optikDosya.SetValue(changed[i], i + prevLineLength);
                }

                sinavOptikDosyalariBll.OptikDosya = optikDosya;
                sinavOptikDosyalariBll.IsDegerlendirildi = false;

                sinavOptikDosyalariBll.Save();
            }
            catch
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// If any CRLF exists, the decoded text is split on CRLF only, otherwise on LF.
        /// StringSplitOptions.None keeps empty entries, so "a\r\nb\r\n" gives "a", "b" and "".
        /// RowsAdd turns that last entry into a row and the non-empty fillers skip it.
        /// </summary>
        public static String[] SplitOptikDosya(Byte[] optikDosya)
        {
            #region
            Encoding encoding = Encoding.GetEncoding(codepage);
            String[] dizi;
            if (encoding.GetString(optikDosya).IndexOf(seperatorRn) != -1)
            {
                string[] stringSeperaters = new string[] { seperatorRn };
                dizi = encoding.GetString(optikDosya).Split(stringSeperaters, StringSplitOptions.None);
            }
            else
            {
                string[] stringSeperaters = new string[] { seperatorN };
                dizi = encoding.GetString(optikDosya).Split(stringSeperaters, StringSplitOptions.None);
            }

            return dizi;
            #endregion
        }

        /// <summary>
        /// Decodes with the configured single-byte code page, matching how the optical file is
        /// split.
        /// </summary>
        public static String ByteArrayToString(Byte[] arr)
        {
            #region
            Encoding encoding = Encoding.GetEncoding(codepage);

            return encoding.GetString(arr);
            #endregion
        }

        /// <summary>
        /// Selects the encoder in the two-argument conversion overloads. Unicode here means the
        /// UTF-16 little-endian UnicodeEncoding.
        /// </summary>
        public enum EncodingType : int
        {
            ASCII = 0,
            Unicode = 1,
            UTF7 = 2,
            UTF8 = 3
        }

        /// <summary>
        /// A value outside the four members leaves encoding null, and GetString then throws
        /// NullReferenceException.
        /// </summary>
        public static String ByteArrayToString(Byte[] arr, EncodingType encodingType)
        {
            #region
            Encoding encoding = null;
            switch (encodingType)
            {
                case EncodingType.ASCII:
                    encoding = new ASCIIEncoding();
                    break;
                case EncodingType.Unicode:
                    encoding = new UnicodeEncoding();
                    break;
                case EncodingType.UTF7:
                    encoding = new UTF7Encoding();
                    break;
                case EncodingType.UTF8:
                    encoding = new UTF8Encoding();
                    break;
            }
            return encoding.GetString(arr);
            #endregion
        }

        /// <summary>
        /// Encodes with the configured code page. Characters it cannot represent become the default
        /// replacement character.
        /// </summary>
        public static Byte[] StringToByteArray(String str)
        {
            #region
            Encoding encoding = Encoding.GetEncoding(codepage);

            return encoding.GetBytes(str);
            #endregion
        }

        /// <summary>
        /// Mirrors the decoding overload. An undefined EncodingType value leaves encoding null and
        /// GetBytes throws.
        /// </summary>
        public static Byte[] StringToByteArray(String str, EncodingType encodingType)
        {
            #region
            Encoding encoding = null;
            switch (encodingType)
            {
                case EncodingType.ASCII:
                    encoding = new ASCIIEncoding();
                    break;
                case EncodingType.Unicode:
                    encoding = new UnicodeEncoding();
                    break;
                case EncodingType.UTF7:
                    encoding = new UTF7Encoding();
                    break;
                case EncodingType.UTF8:
                    encoding = new UTF8Encoding();
                    break;
            }
            return encoding.GetBytes(str);
            #endregion
        }
        #endregion
    }
}
