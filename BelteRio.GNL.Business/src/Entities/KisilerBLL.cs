/*
 * Maps one person record between a DataRow, a keyed parameter dictionary and typed properties, and
 * forwards lookups, saves and deletes to a static KisilerDAL. That DAL also supplies the
 * column-name constants used as keys everywhere here. An instance is filled either by
 * ConvertToEntity on a DataRow the caller gets from Get, or by FindByTcKimlikNo, which builds a
 * fresh instance from a data reader and is the only path that sets the two SP_FIELD properties.
 * Saving packs the properties with ConvertToParameterArray and hands them to DAL.Save, optionally
 * on a caller-owned transaction.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Xml;
using BelteRio.GNL.Data;
using BelteRio.GNL.Enumeration;

namespace BelteRio.GNL.Business.Entities
{
	/// <summary>
	/// Summary description for PersonBLL.
	/// </summary>
	public class KisilerBLL : Entity
	{
        #region Definitions
        /// <summary>
        /// String fields start as string.Empty, so a fresh or partly filled instance returns empty
        /// text, not null, from those getters.
        /// </summary>
        private string _KisiID = string.Empty;
        private int _CinsiyetID;
        private string _Adi = string.Empty;
        private string _Soyadi = string.Empty;
        private long _TCKimlikNo;
        private string _EPosta = string.Empty;
        private bool _Yasamiyor;
        private string _CepTelefonu = string.Empty;
        /// <summary>
        /// Stays null until a row with a non-DBNull photo is mapped or the property is set.
        /// </summary>
        private byte[] _Photo;
        /// <summary>
        /// Nullable so that a missing birth date is kept as null instead of DateTime.MinValue.
        /// </summary>
        private DateTime? _DogumTarihi = null;
        /// <summary>
        /// The two SP_FIELD values are set only by FindByTcKimlikNo; ConvertToEntity and
        /// ConvertToParameterArray leave them out.
        /// </summary>
        private long _SP_FIELD_OGRENCINUMARASI;
        private string _SP_FIELD_SINIFI = string.Empty;

        /// <summary>
        /// One KisilerDAL shared by every instance and by the static methods; besides the data
        /// calls it provides the FIELD_ names used as row and dictionary keys.
        /// </summary>
        public static KisilerDAL DAL = new KisilerDAL();
        #endregion

        #region Properties
        public string KisiID
        {
            get { return _KisiID; }
            set { _KisiID = value; }
        }

        public int CinsiyetID
        {
            get { return _CinsiyetID; }
            set { _CinsiyetID = value; }
        }

        public string Adi
        {
            get { return _Adi; }
            set { _Adi = value; }
        }

        public string Soyadi
        {
            get { return _Soyadi; }
            set { _Soyadi = value; }
        }

        public long TCKimlikNo
        {
            get { return _TCKimlikNo; }
            set { _TCKimlikNo = value; }
        }

        public string EPosta
        {
            get { return _EPosta; }
            set { _EPosta = value; }
        }

        public bool Yasamiyor
        {
            get { return _Yasamiyor; }
            set { _Yasamiyor = value; }
        }

        public string CepTelefonu
        {
            get { return _CepTelefonu; }
            set { _CepTelefonu = value; }
        }

        public byte[] Photo
        {
            get { return _Photo; }
            set { _Photo = value; }
        }

        public DateTime? DogumTarihi
        {
            get { return _DogumTarihi; }
            set { _DogumTarihi = value; }
        }

        public long SP_FIELD_OGRENCINUMARASI
        {
            get { return _SP_FIELD_OGRENCINUMARASI; }
            set { _SP_FIELD_OGRENCINUMARASI = value; }
        }

        public string SP_FIELD_SINIFI
        {
            get { return _SP_FIELD_SINIFI; }
            set { _SP_FIELD_SINIFI = value; }
        }
        #endregion

        #region Constructors
        public KisilerBLL()
        {
        }
        #endregion

        #region Methods

        #region Entity Valeues
        /// <summary>
        /// Fills this instance from a row whose columns are named by the DAL FIELD_ constants; a
        /// null row leaves every property as it was.
        /// </summary>
        public override void ConvertToEntity(DataRow dataRow)
        {
            if (dataRow == null) return;
            this.KisiID = dataRow[DAL.FIELD_KISI_ID].ToString();
            // Numeric and boolean columns go through ToString before conversion, so a DBNull value
            // becomes an empty string and Convert throws FormatException; these columns must hold
            // values.
            this.CinsiyetID = Convert.ToInt32(dataRow[DAL.FIELD_CINSIYET_ID].ToString());
            this.Adi = dataRow[DAL.FIELD_ADI].ToString();
            this.Soyadi = dataRow[DAL.FIELD_SOYADI].ToString();
            this.TCKimlikNo = Convert.ToInt64(dataRow[DAL.FIELD_TCKIMLIKNO].ToString());
            this.EPosta = dataRow[DAL.FIELD_EPOSTA].ToString();
            // Convert.ToBoolean on a string accepts "True" or "False" in any case, which is what a
            // boxed bool gives from ToString.
            this.Yasamiyor = Convert.ToBoolean(dataRow[DAL.FIELD_YASAMIYOR].ToString());
            this.CepTelefonu = dataRow[DAL.FIELD_CEPTELEFONU].ToString();

            // When the photo column is DBNull, Photo is not touched, so a reused instance keeps
            // its previous photo.
            if (dataRow[DAL.FIELD_PHOTO] != DBNull.Value)
                this.Photo = (byte[])dataRow[DAL.FIELD_PHOTO];

            // The cast needs DbNullToNull to return either null or a boxed DateTime.
            this.DogumTarihi = (DateTime?)DbNullToNull(dataRow[DAL.FIELD_DOGUMTARIHI]);
        }

        /// <summary>
        /// Builds the save parameters keyed by the same FIELD_ names, one entry per mapped
        /// property; Photo and DogumTarihi may go in as null values.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary hashTable = new Dictionary<string, object>();
            hashTable.Add(DAL.FIELD_KISI_ID, this.KisiID);
            hashTable.Add(DAL.FIELD_CINSIYET_ID, this.CinsiyetID);
            hashTable.Add(DAL.FIELD_ADI, this.Adi);
            hashTable.Add(DAL.FIELD_SOYADI, this.Soyadi);
            hashTable.Add(DAL.FIELD_TCKIMLIKNO, this.TCKimlikNo);
            hashTable.Add(DAL.FIELD_EPOSTA, this.EPosta);
            hashTable.Add(DAL.FIELD_YASAMIYOR, this.Yasamiyor);
            hashTable.Add(DAL.FIELD_CEPTELEFONU, this.CepTelefonu);
            hashTable.Add(DAL.FIELD_PHOTO, this.Photo);
            hashTable.Add(DAL.FIELD_DOGUMTARIHI, this.DogumTarihi);
            return hashTable;
        }
        #endregion

        /// <summary>
        /// Hands the base class a new empty KisilerBLL; no state is copied.
        /// </summary>
        public override Entity GetInstance()
        {
            return new KisilerBLL();
        }

        /// <summary>
        /// Personel bilgilerini getirir.
        /// </summary>
        /// <param name="kisiID">Personele ait kisi Alan&#305; #1</param>
        /// <returns>DataRow</returns>
        public DataRow Get(string kisiID)
        {
            // Returns the row only; pass it to ConvertToEntity to fill an instance.
            return DAL.GetByID(kisiID);
        }

        /// <summary>
        /// Personel bilgilerini getirir.
        /// </summary>
        /// <param name="kisiID">Personele ait kisi Alan&#305; #1</param>
        /// <param name="dbtransaction">DataBase Transaction</param>
        /// <returns>DataRow</returns>
        public DataRow Get(string kisiID, DbTransaction dbtransaction)
        {
            return DAL.GetByID(kisiID, dbtransaction);
        }

        /// <summary>
        /// Eski TC kimlik numara, yeni tc kimlik numara ile degistirilir.
        /// </summary>
        /// <param name="oldTCKimlikNo">Eski TC kimlik numara</param>
        /// <param name="newTCKimlikNo">Yeni TC Kimlik numarasi</param>
        /// <param name="KurumID">Kurum Alan&#305;</param>
        public void ChangeTCKimlikNo(long oldTCKimlikNo, long newTCKimlikNo, string KurumID, DbTransaction dbtransaction)
        {
            // Runs on the given transaction, so the caller commits or rolls back.
            DAL.ChangeTCKimlikNo(oldTCKimlikNo, newTCKimlikNo, KurumID, dbtransaction);
        }

        public void UpdateAdiSoyadiXml(string xml)
        {
            DAL.UpdateAdiSoyadiXml(xml);
        }

        public string Save()
        {
            // Packs the current properties with ConvertToParameterArray and returns the string
            // from DAL.Save unchanged.
            return DAL.Save(this.ConvertToParameterArray());
        }

        public string Save(DbTransaction transaction)
        {
            return DAL.Save(this.ConvertToParameterArray(), transaction);
        }
        /// <summary>
        /// XML tabanlı Kisiler kaydetme işlemlerinin yapıldığı proximity.
        /// edited by 25.09.2010
        /// document No :P1110095
        /// </summary>
        /// <param name="xmlDoc">xml tabanlı kayıt işlemleri </param>
        /// <param name="transaction">Transaction boş olmamalı.</param>
        public static void Save(string xmlDoc, DbTransaction transaction)
        {
            // Static, so no instance state is used; the XML text goes straight to the DAL.
            DAL.Save(xmlDoc, transaction);
        }

        /// <summary>
        /// TC kimlik nosuna göre kişi bilgilerini bulur.
        /// </summary>
        /// <param name="tcKimlikNo">Aranacak Tc kimlik numarası </param>
        public static KisilerBLL FindByTcKimlikNo(long tcKimlikNo)
        {
            // When the reader returns no rows, this empty instance comes back, with KisiID empty
            // and TCKimlikNo 0.
            KisilerBLL kisilerBLL = new KisilerBLL();
            // The using covers the whole while loop, so the reader is disposed before the result
            // is returned.
            using (IDataReader dr = DAL.FindByTcKimlikNo(tcKimlikNo))
            while (dr.Read())
            {
                // Each row overwrites the previous one, so with several matches the last row wins.
                kisilerBLL.KisiID = dr[DAL.FIELD_KISI_ID].ToString();
                // Direct casts need the reader to give exactly an Int32, Int64 and Boolean for
                // these columns; any other type, or DBNull, throws InvalidCastException.
                kisilerBLL.CinsiyetID = (int)dr[DAL.FIELD_CINSIYET_ID];
                kisilerBLL.Adi = dr[DAL.FIELD_ADI].ToString();
                kisilerBLL.Soyadi = dr[DAL.FIELD_SOYADI].ToString();
                kisilerBLL.TCKimlikNo = (long)dr[DAL.FIELD_TCKIMLIKNO];
                kisilerBLL.EPosta = dr[DAL.FIELD_EPOSTA].ToString();
                kisilerBLL.Yasamiyor = (bool)dr[DAL.FIELD_YASAMIYOR];
                kisilerBLL.CepTelefonu = dr[DAL.FIELD_CEPTELEFONU].ToString();

                // OgrencilerDAL and SiniflarDAL are created on each row only to read their
                // column-name constants, so the reader's result must include those columns.
                OgrencilerDAL ogrencilerDAL = new OgrencilerDAL();
                // A DBNull student number leaves the property at 0, and a DBNull class code leaves
                // it empty.
                if(dr[ogrencilerDAL.FIELD_OGRENCINUMARASI]!=DBNull.Value)
                    kisilerBLL.SP_FIELD_OGRENCINUMARASI = Convert.ToInt64(dr[ogrencilerDAL.FIELD_OGRENCINUMARASI]);

                SiniflarDAL siniflarDAL = new SiniflarDAL();
                if (dr[siniflarDAL.FIELD_SINIFKODU] != DBNull.Value)
                    kisilerBLL.SP_FIELD_SINIFI = dr[siniflarDAL.FIELD_SINIFKODU].ToString();
            }
            return kisilerBLL;
        }

        /// <summary>
        /// XML döküman aktarımındaki tc kimlik numaralarına göre kişileri getiren proximitydir.
        /// edited by 25.09.2010
        /// document No :P1110096
        /// </summary>
        /// <param name="xmlDoc">Xml Tabanlı dokuman gönderilecek.</param>
        /// <returns>Arama sonucuna göre datatset geri dönecektir.</returns>
        public static DataSet FindByTcKimlikNo(string xmlDoc)
        {
            // Returns the DAL's DataSet as is.
            return DAL.FindByTcKimlikNo(xmlDoc);
        }
        /// <summary>
        /// XML döküman aktarımındaki tc kimlik numaralarına göre kaydedilmiş kişileri getiren proximitydir.
        /// document No :P1110170
        /// </summary>
        /// <param name="xmlDoc">Xml Tabanlı dokuman gönderilecek.</param>
        /// <returns>Arama sonucuna göre datatset geri dönecektir.</returns>
        public static DataSet FindByTcKimlikNoSaved(string xmlDoc)
        {
            return DAL.FindByTcKimlikNoSaved(xmlDoc);
        }

        public void Delete(string kisiId, DbTransaction transaction)
        {
            // Deletes by the kisiId argument, not by this instance's KisiID.
            DAL.Delete(kisiId, transaction);
        }

        #region Find
        public DataSet Find(KisiAramaTipleri aramaTipi, KisiAramaKriterleri aramaKriteri, string arananDeger, string kurumId, EgitimYillari egitimYili, bool isSadeceAktifOgrenciler, bool isAltKurumlar)
        {
            // All search options pass unchanged to DAL.Find, and its DataSet is returned as is.
            return DAL.Find(aramaTipi, aramaKriteri, arananDeger, kurumId, egitimYili, isSadeceAktifOgrenciler, isAltKurumlar);
        }
        #endregion

        #endregion
	}
}
