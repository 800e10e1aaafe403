/*
 * Holds one school record and maps it between a DataRow, a data reader and a parameter dictionary,
 * all keyed by the column-name constants of a static OkulDAL. The static Find, FindBy and Get
 * methods forward to that DAL and return its DataSet, DataRow or string as is. The two
 * FindBy...AlriniaKodu methods instead build an OkulBLL from reader rows. Save packs the current
 * properties with ConvertToParameterArray and passes them to the DAL, optionally on a caller-owned
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;


namespace BelteRio.GNL.Business
{
	/// <summary>
	/// Summary description for OkulBLL.
	/// </summary>
    public class OkulBLL : Entity
    {
        #region Definitions
        /// <summary>
        /// One OkulDAL shared by all instances and static methods, used both for data calls and for
        /// column names.
        /// </summary>
        public static OkulDAL DAL = new OkulDAL();

        /// <summary>
        /// String fields start as string.Empty and numbers as 0, which is what the reader-based
        /// lookups return when no row matches.
        /// </summary>
        private string okulID = string.Empty;
        private string kurumID = string.Empty;
        private string okulAdi = string.Empty;
        private string iletisimBilgiID = string.Empty;
        private int ogretimSuresi;
        private int kurumTurID;
        private int alriniaKurumTurID;
        private Int64 alriniaKodu;

        #endregion

        #region Properties
        public string OkulID
        {
            get { return okulID; }
            set { okulID = value; }
        }
        public int OgretimSuresi
        {
            get { return ogretimSuresi; }
            set { ogretimSuresi = value; }
        }
        public string KurumID
        {
            get { return kurumID; }
            set { kurumID = value; }
        }
        public int KurumTurID
        {
            get { return kurumTurID; }
            set { kurumTurID = value; }
        }
        public int AlriniaKurumTurID
        {
            get { return alriniaKurumTurID; }
            set { alriniaKurumTurID = value; }
        }
        public string OkulAdi
        {
            get { return okulAdi; }
            set { okulAdi = value; }
        }
        public Int64 ALRINIAKodu
        {
            get { return alriniaKodu; }
            set { alriniaKodu = value; }
        }
        public string IletisimBilgiID
        {
            get { return iletisimBilgiID; }
            set { iletisimBilgiID = value; }
        }
        #endregion

        #region Constructors
        public OkulBLL() { }
        /// <summary>
        /// Copies each argument to its property with no checks.
        /// </summary>
        public OkulBLL(string okulID, string kurumID, int kurumTurID, int alriniaKurumTurID, string okulAdi, Int64 alriniaKodu, int ogretimSuresi, string iletisimBilgiID)
        {
            this.OkulID = okulID;
            this.KurumID = kurumID;
            this.KurumTurID = kurumTurID;
            this.AlriniaKurumTurID = alriniaKurumTurID;
            this.OkulAdi = okulAdi;
            this.ALRINIAKodu = alriniaKodu;
            this.OgretimSuresi = ogretimSuresi;
            this.IletisimBilgiID = iletisimBilgiID;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns a new empty OkulBLL for the base class.
        /// </summary>
        public override Entity GetInstance()
        {
            return new OkulBLL();
        }
        #region Entity Valeues
        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row leaves the properties unchanged.
            if (dataRow == null) return;
            this.OkulID = dataRow[DAL.FIELD_OKUL_ID].ToString();
            // OgretimSuresi converts the object directly, so DBNull throws InvalidCastException,
            // while the other numeric columns go through ToString first, so DBNull becomes an
            // empty string and throws FormatException; all of them must hold values.
            this.OgretimSuresi = Convert.ToInt32(dataRow[DAL.FIELD_OGRETIMSURESI]);
            this.KurumID = dataRow[DAL.FIELD_KURUM_ID].ToString();
            this.KurumTurID = Convert.ToInt32(dataRow[DAL.FIELD_KURUMTUR_ID].ToString());
            // FIELD_MEBKURUMTUR_ID feeds AlriniaKurumTurID and FIELD_MEBKODU feeds ALRINIAKodu;
            // ConvertToParameterArray writes them back under the same keys.
            this.AlriniaKurumTurID = Convert.ToInt32(dataRow[DAL.FIELD_MEBKURUMTUR_ID].ToString());
            this.IletisimBilgiID = dataRow[DAL.FIELD_ILETISIMBILGI_ID].ToString();
            this.ALRINIAKodu = Convert.ToInt64(dataRow[DAL.FIELD_MEBKODU].ToString());
            this.OkulAdi = dataRow[DAL.FIELD_OKULADI].ToString();
        }
        /// <summary>
        /// One entry per property under the same keys as ConvertToEntity, so a row read in and
        /// saved back sends each value to its own column.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary hashTable = new Dictionary<string, object>();
            hashTable.Add(DAL.FIELD_OKUL_ID, this.OkulID);
            hashTable.Add(DAL.FIELD_OGRETIMSURESI, this.OgretimSuresi);
            hashTable.Add(DAL.FIELD_KURUM_ID, this.KurumID);
            hashTable.Add(DAL.FIELD_KURUMTUR_ID, this.KurumTurID);
            hashTable.Add(DAL.FIELD_MEBKURUMTUR_ID, this.AlriniaKurumTurID);
            hashTable.Add(DAL.FIELD_ILETISIMBILGI_ID, this.IletisimBilgiID);
            hashTable.Add(DAL.FIELD_MEBKODU, this.ALRINIAKodu);
            hashTable.Add(DAL.FIELD_OKULADI, this.OkulAdi);

            return hashTable;
        }
        #endregion
        /// <returns>DataSet</returns>
        public static DataSet Find()
        {
            // Returns the DAL's DataSet unchanged.
            return DAL.Find();
        }

        /// <summary>
        /// KurumTur ID ye göre Okullari getirir.
        /// </summary>
        /// <returns>DataSet</returns>
        public static DataSet Find(string kurumTurID)
        {
            // The argument here is a kurumTurID string, not a kurum ID; Find_ByKurumID takes the
            // kurum ID.
            return OkulBLL.DAL.Find(kurumTurID);
        }

        /// <summary>
        /// Uses only its arguments and reads no instance state, so any OkulBLL can call it.
        /// </summary>
        public DataSet FindIstatistik(string OkulID, EgitimYillari egitimYiliID)
        {
            return OkulBLL.DAL.FindIstatistik(OkulID, egitimYiliID);
        }
        /// <summary>
        /// KurumID ve Mebkodu ile Okul bilgilerini bulur.
        /// document no: P1100036
        /// </summary>
        /// <returns>OkulBLL</returns>
        public static OkulBLL FindByKurumIDAlriniaKodu(string kurumId, long alriniaKodu)
        {
            // When no row matches, this empty instance is returned.
            OkulBLL okulBLL = new OkulBLL();
            // The lookup goes by alriniaKodu alone, through the same DAL call as
            // FindByAlriniaKodu, so both methods return the same data; the using covers the loop
            // and disposes the reader before return.
            using (IDataReader dr = OkulBLL.DAL.FindByAlriniaKodu(alriniaKodu))
            while (dr.Read())
            {
                // With several rows, the last row's values remain.
                okulBLL.OkulID = dr[OkulBLL.DAL.FIELD_OKUL_ID].ToString();
                okulBLL.IletisimBilgiID = dr[OkulBLL.DAL.FIELD_ILETISIMBILGI_ID].ToString();
                okulBLL.KurumID = dr[OkulBLL.DAL.FIELD_KURUM_ID].ToString();
                // Convert.ToInt32 and Convert.ToInt64 accept any convertible numeric column type
                // but throw InvalidCastException on DBNull, so a matching row must have these
                // columns filled.
                okulBLL.KurumTurID = Convert.ToInt32(dr[OkulBLL.DAL.FIELD_KURUMTUR_ID]);
                okulBLL.AlriniaKurumTurID = Convert.ToInt32(dr[OkulBLL.DAL.FIELD_MEBKURUMTUR_ID]);
                okulBLL.OkulAdi = dr[OkulBLL.DAL.FIELD_OKULADI].ToString();
                okulBLL.ALRINIAKodu = Convert.ToInt64(dr[OkulBLL.DAL.FIELD_MEBKODU]);
                okulBLL.OgretimSuresi = Convert.ToInt32(dr[OkulBLL.DAL.FIELD_OGRETIMSURESI]);
                
            }
            return okulBLL;
        }

        /// <summary>
        /// Mebkodu ile Okul bilgilerini bulur.
        /// </summary>
        /// <returns>OkulBLL</returns>
        public static OkulBLL FindByAlriniaKodu(long alriniaKodu)
        {
            // When nothing matches, an empty instance comes back (OkulID is string.Empty, ALRINIAKodu
            // is 0).
            OkulBLL okulBLL = new OkulBLL();
            // The using statement covers the following while loop, so the reader is closed before
            // okulBLL is returned.
            using (IDataReader dr = OkulBLL.DAL.FindByAlriniaKodu(alriniaKodu))
            // Same mapping as FindByKurumIDAlriniaKodu. Each row overwrites the previous one.
            while (dr.Read())
            {
                okulBLL.OkulID = dr[OkulBLL.DAL.FIELD_OKUL_ID].ToString();
                okulBLL.IletisimBilgiID = dr[OkulBLL.DAL.FIELD_ILETISIMBILGI_ID].ToString();
                okulBLL.KurumID = dr[OkulBLL.DAL.FIELD_KURUM_ID].ToString();
                okulBLL.KurumTurID = Convert.ToInt32(dr[OkulBLL.DAL.FIELD_KURUMTUR_ID]);
                okulBLL.AlriniaKurumTurID = Convert.ToInt32(dr[OkulBLL.DAL.FIELD_MEBKURUMTUR_ID]);
                okulBLL.OkulAdi = dr[OkulBLL.DAL.FIELD_OKULADI].ToString();
                okulBLL.ALRINIAKodu = Convert.ToInt64(dr[OkulBLL.DAL.FIELD_MEBKODU]);
                okulBLL.OgretimSuresi = Convert.ToInt32(dr[OkulBLL.DAL.FIELD_OGRETIMSURESI]);

            }
            return okulBLL;
        }
        /// <summary>
        /// Kurumu Gönderilmiş Okulun kurum Turunu Dönderir
        /// </summary>
        public static string FindKurumTurID(string kurumID)
        {
            // Returns the DAL's string as is.
            return OkulBLL.DAL.FindKurumTurID(kurumID);
        }

        /// <summary>
        /// Okul göre KurumID döndürür.
        /// </summary>
        public static string FindKurumID(string okulID)
        {
            // Returns the DAL's kurum ID for the given okulID unchanged.
            return OkulBLL.DAL.FindKurumID(okulID);
        }
        /// <summary>
        /// KurumID ye göre Okullari getirir.
        /// </summary>
        /// <returns>DataSet</returns>
        public static DataSet Find_ByKurumID(string kurumID)
        {
            return OkulBLL.DAL.Find_ByKurumID(kurumID);
        }
        /// <summary>
        /// OkulID ye göre Okul bilgilerini bulur.
        /// </summary>
        /// <returns>DataRow</returns>
        public static DataRow FindByOkulID(string okulID)
        {
            // Returns the row only; pass it to ConvertToEntity to fill an instance.
            return OkulBLL.DAL.FindByOkulID(okulID);
        }
        /// <summary>
        /// OkulID ye göre Okul kimlik bilgilerini getirir..
        /// </summary>
        /// <returns>DataRow</returns>
        public static DataRow Get(string okulID)
        {
            // Like FindByOkulID, returns a DataRow without filling any instance.
            return OkulBLL.DAL.Get(okulID);
        }

        /// <summary>
        /// Okul bilgilerini kaydeder
        /// </summary>
        /// <param name="dbTransaction">DbTransaction</param>
        /// <returns>string</returns>
        public string Save(System.Data.Common.DbTransaction dbTransaction)
        {
            // Runs inside the caller's transaction, which the caller commits or rolls back; the
            // DAL's string result is returned unchanged.
            return DAL.Save(this.ConvertToParameterArray(), dbTransaction);
        }

        /// <summary>
        /// Okul bilgilerini kaydeder
        /// </summary>
        /// <returns>string</returns>
        public string Save()
        {
            // Same packing as the transaction overload, but without a transaction argument.
            return DAL.Save(this.ConvertToParameterArray());
        }

        #endregion

    }
}
