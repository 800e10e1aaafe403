/*
 * Maps a 13-column record keyed by OgrenciID to an object and back to a dictionary of parameters
 * keyed by column name. Its columns are OgretmenID, OgrencininGeldigiOkulID, the Brans and
 * Referans enums, IsKayitSilindi with its date and reason, Aciklama, and four more flags. Field
 * initializers give every property a default, so a new instance saved without being filled sends
 * those defaults; only the school ID and deletion date default to null. Get loads through
 * ConvertToEntity, and Save hands ConvertToParameterArray's output and the caller's transaction to
 * a new data-access object. Find_OgrenciOdemeleri forwards its four arguments to the data layer
 * and reads no instance state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.DRS.Data;
using BelteRio.GNL.Enumeration;
using FENRARIO.WEBDershane.Data; 
using FENRARIO.WEBDershane.Enumaration;

namespace FENRARIO.WEBDershane.Business
{
    public class OgrenciBilgileriBLL : Entity
    {
        /// <summary>
        /// Used only for its FIELD_ column-name constants.
        /// </summary>
        public static OgrenciBilgileriDAL DAL = new OgrenciBilgileriDAL();

        #region Constructors

        public OgrenciBilgileriBLL()
        {
        }

        #endregion

        #region Properties

        public string OgrenciID
        {
            get { return _OgrenciID; }
            set { _OgrenciID = value; }
        }
        public string OgrencininGeldigiOkulID
        {
            get { return _OgrencininGeldigiOkulID; }
            // An empty string is stored as null. A database null, which ConvertToEntity reads
            // through ToString as "", therefore comes back as null and is saved as a null
            // parameter: DBNull becomes "", then null.
            set { _OgrencininGeldigiOkulID = (value == "") ? null : value; }
        }
        public string OgretmenID
        {
            get { return _OgretmenID; }
            set { _OgretmenID = value; }
        }
        /// <summary>
        /// Exposed as Brans and Referans but backed by _BransID and _ReferansID, and saved under
        /// FIELD_BRANSID and FIELD_REFERANSID.
        /// </summary>
        public Branslar Brans
        {
            get { return _BransID; }
            set { _BransID = value; }
        }
        public Referanslar Referans
        {
            get { return _ReferansID; }
            set { _ReferansID = value; }
        }
        public bool IsKayitSilindi
        {
            get { return _isKayitSilindi; }
            set { _isKayitSilindi = value; }
        }
        public DateTime? KayitSilinmeTarihi
        {
            get { return _KayitSilinmeTarihi; }
            set { _KayitSilinmeTarihi = value; }
        }
        public string KayitSilinmeNedeni
        {
            get { return _KayitSilinmeNedeni; }
            set { _KayitSilinmeNedeni = value; }
        }
        public string Aciklama
        {
            get { return _Aciklama; }
            set { _Aciklama = value; }
        }
        public bool IsYonetimeUgra
        {
            get { return _isYonetimeUgra; }
            set { _isYonetimeUgra = value; }
        }
        public bool IsEskiDonemden
        {
            get { return _isEskiDonemden; }
            set { _isEskiDonemden = value; }
        }
        public bool IsKontenjan
        {
            get { return _isKontenjan; }
            set { _isKontenjan = value; }
        }
        public bool isOdemeProblemli
        {
            get { return _isOdemeProblemli; }
            set { _isOdemeProblemli = value; }
        }

        #endregion

        #region Methods

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row returns immediately and nothing is changed.
            if (dataRow == null) return;

            this.OgrenciID = dataRow[DAL.FIELD_OGRENCIID].ToString();
            this.OgrencininGeldigiOkulID = dataRow[DAL.FIELD_OGRENCININGELDIGIOKULID].ToString();
            this.OgretmenID = dataRow[DAL.FIELD_OGRETMENID].ToString();
            // Both enum columns must hold boxed Int32 values. A DBNull throws
            // InvalidCastException, while an undefined number is accepted by the cast.
            this.Brans = (Branslar)(int)dataRow[DAL.FIELD_BRANSID];
            this.Referans = (Referanslar)(int)dataRow[DAL.FIELD_REFERANSID];
            this.IsKayitSilindi = (bool)dataRow[DAL.FIELD_ISKAYITSILINDI];
            // Compared against DBNull.Value first because unboxing DBNull straight to DateTime?
            // throws; a missing date loads as null.
            this.KayitSilinmeTarihi = dataRow[DAL.FIELD_KAYITSILINMETARIHI] == DBNull.Value ? (DateTime?)null : (DateTime?)dataRow[DAL.FIELD_KAYITSILINMETARIHI];
            // KayitSilinmeNedeni and Aciklama use ToString, so a database null loads as an empty
            // string. This differs from OgrencininGeldigiOkulID, whose setter turns "" into null.
            this.KayitSilinmeNedeni = dataRow[DAL.FIELD_KAYITSILINMENEDENI].ToString();
            this.Aciklama = dataRow[DAL.FIELD_ACIKLAMA].ToString();
            this.IsYonetimeUgra = (bool)dataRow[DAL.FIELD_ISYONETIMEUGRA];
            this.IsEskiDonemden = (bool)dataRow[DAL.FIELD_ISESKIDONEMDEN];
            this.IsKontenjan = (bool)dataRow[DAL.FIELD_ISKONTENJAN];
            this.isOdemeProblemli = (bool)dataRow[DAL.FIELD_ISODEMEPROBLEMLI];
        }

        /// <summary>
        /// Builds a new dictionary on each call, keyed like ConvertToEntity. A null
        /// KayitSilinmeTarihi or OgrencininGeldigiOkulID is added as a null value, and Add throws
        /// ArgumentException if two FIELD_ constants collide.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary dbParameters = new Dictionary<string, object>();

            dbParameters.Add(DAL.FIELD_OGRENCIID, this.OgrenciID);
            dbParameters.Add(DAL.FIELD_OGRENCININGELDIGIOKULID, this.OgrencininGeldigiOkulID);
            dbParameters.Add(DAL.FIELD_OGRETMENID, this.OgretmenID);
            // Brans and Referans are added as boxed enum values, not as ints.
            dbParameters.Add(DAL.FIELD_BRANSID, this.Brans);
            dbParameters.Add(DAL.FIELD_REFERANSID, this.Referans);
            dbParameters.Add(DAL.FIELD_ISKAYITSILINDI, this.IsKayitSilindi);
            dbParameters.Add(DAL.FIELD_KAYITSILINMETARIHI, this.KayitSilinmeTarihi);
            dbParameters.Add(DAL.FIELD_KAYITSILINMENEDENI, this.KayitSilinmeNedeni);
            dbParameters.Add(DAL.FIELD_ACIKLAMA, this.Aciklama);
            dbParameters.Add(DAL.FIELD_ISYONETIMEUGRA, this.IsYonetimeUgra);
            dbParameters.Add(DAL.FIELD_ISESKIDONEMDEN, this.IsEskiDonemden);
            dbParameters.Add(DAL.FIELD_ISKONTENJAN, this.IsKontenjan);
            dbParameters.Add(DAL.FIELD_ISODEMEPROBLEMLI, this.isOdemeProblemli);

            return dbParameters;
        }

        public override Entity GetInstance()
        {
            return new OgrenciBilgileriBLL();
        }

        private string _OgrenciID = string.Empty;
        private string _OgrencininGeldigiOkulID = null;
        private string _OgretmenID = string.Empty;
        /// <summary>
        /// These are the values a new instance saves when Brans and Referans are never set.
        /// </summary>
        private Branslar _BransID = Branslar.Sayisal;
        private Referanslar _ReferansID = Referanslar.Reklam;
        private bool _isKayitSilindi = false;
        private DateTime? _KayitSilinmeTarihi = null;
        private string _KayitSilinmeNedeni = string.Empty;
        private string _Aciklama = string.Empty;
        private bool _isYonetimeUgra = false;
        private bool _isEskiDonemden = false;
        private bool _isKontenjan = false;
        private bool _isOdemeProblemli = false;

        /// <summary>
        /// Returns false with nothing changed when no row comes back; otherwise it loads the row
        /// and returns true.
        /// </summary>
        public bool Get(string ogrenciID)
        {
            DataRow dataRow = new OgrenciBilgileriDAL().GetByID(ogrenciID);

            if (dataRow == null) return false;

            ConvertToEntity(dataRow);

            return true;
        }

        /// <summary>
        /// The transaction is passed along so the write can take part in the caller's transaction;
        /// whatever the data layer's Save returns is not passed back.
        /// </summary>
        public void Save(DbTransaction transaction)
        {
            new OgrenciBilgileriDAL().Save(ConvertToParameterArray(), transaction);
        }

        /// <summary>
        /// All four values are passed straight through, so the result depends only on the data
        /// layer and these arguments, not on any property of this instance.
        /// </summary>
        public DataSet Find_OgrenciOdemeleri(decimal tutar, int AySayisi, DateTime ilkVadeTarihi, int yuvarlamaTutari)
        {
            return new OgrenciBilgileriDAL().Find_OgrenciOdemeleri(tutar, AySayisi, ilkVadeTarihi, yuvarlamaTutari);
        }
        #endregion
    }
}
