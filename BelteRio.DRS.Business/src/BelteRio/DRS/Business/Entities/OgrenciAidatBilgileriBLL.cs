/*
 * Mirrors a 25-column record keyed by OgrenciAidatBilgiID, converting it between a DataRow and a
 * dictionary of parameters keyed by column name. The record has three parallel discount amount and
 * type slots, a group of Pesinat fields and two enum-typed columns. Get and
 * GetByOgrenciIDUcretTurID ask the data layer for a row and load it through ConvertToEntity. Save
 * passes ConvertToParameterArray's dictionary to the data layer together with the caller's
 * transaction. The static DAL instance supplies only column names, each data method creates its
 * own data-access object, and Find, Get and Delete take no transaction argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BelteRio.GNL.Business;
using BelteRio.GNL.Data;
using BelteRio.DRS.Data;
using BelteRio.GNL.Enumeration;
using FENRARIO.WEBDershane.Enumaration;
using System.Data.Common;

namespace BelteRio.DRS.Business.Entities
{
    public class OgrenciAidatBilgileriBLL : Entity
    {
        /// <summary>
        /// Read only for FIELD_ constants in ConvertToEntity and ConvertToParameterArray; the data
        /// methods below create their own instances instead.
        /// </summary>
        public static OgrenciAidatBilgileriDAL DAL = new OgrenciAidatBilgileriDAL();

        /// <summary>
        /// TanzimTarihi, IsTekSenet, TekSenetVadeTarihi and KefilBilgileri sit outside the
        /// Properties region but are loaded and saved like every other column.
        /// </summary>
        public DateTime TanzimTarihi
        {
            get { return _TanzimTarihi; }
            set { _TanzimTarihi = value; }
        }

        public bool IsTekSenet
        {
            get { return _isTekSenet; }
            set { _isTekSenet = value; }
        }

        /// <summary>
        /// Nullable, unlike TanzimTarihi, so it can hold no date; ConvertToParameterArray then adds
        /// a null value for it.
        /// </summary>
        public DateTime? TekSenetVadeTarihi
        {
            get { return _TekSenetVadeTarihi; }
            set { _TekSenetVadeTarihi = value; }
        }

        public string KefilBilgileri
        {
            get { return _KefilBilgileri; }
            set { _KefilBilgileri = value; }
        }

        #region Constructors

        public OgrenciAidatBilgileriBLL()
        {
        }

        #endregion

        #region Properties
        public string OgrenciAidatBilgiID
        {
            get { return _OgrenciAidatBilgiID; }
            set { _OgrenciAidatBilgiID = value; }
        }
        public string OgrenciID
        {
            get { return _OgrenciID; }
            set { _OgrenciID = value; }
        }
        public string UcretTurID
        {
            get { return _UcretTurID; }
            set { _UcretTurID = value; }
        }
        public string SenetKesilenKisiID
        {
            get { return _SenetKesilenKisiID; }
            set { _SenetKesilenKisiID = value; }
        }
        public decimal Ucret
        {
            get { return _Ucret; }
            set { _Ucret = value; }
        }
        public bool IsIndirimAnaUcrettenYapilsin
        {
            get { return _isIndirimAnaUcrettenYapilsin; }
            set { _isIndirimAnaUcrettenYapilsin = value; }
        }
        /// <summary>
        /// The three IndirimTutari and IndirimTurID pairs are independent slots, and an unset
        /// amount is passed to the data layer as null rather than 0.
        /// </summary>
        public decimal? IndirimTutari1
        {
            get { return _IndirimTutari1; }
            set { _IndirimTutari1 = value; }
        }
        public decimal? IndirimTutari2
        {
            get { return _IndirimTutari2; }
            set { _IndirimTutari2 = value; }
        }
        public decimal? IndirimTutari3
        {
            get { return _IndirimTutari3; }
            set { _IndirimTutari3 = value; }
        }
        public string IndirimTurID1
        {
            get { return _IndirimTurID1; }
            set { _IndirimTurID1 = value; }
        }
        public string IndirimTurID2
        {
            get { return _IndirimTurID2; }
            set { _IndirimTurID2 = value; }
        }
        public string IndirimTurID3
        {
            get { return _IndirimTurID3; }
            set { _IndirimTurID3 = value; }
        }
        public decimal PesinatTutari
        {
            get { return _PesinatTutari; }
            set { _PesinatTutari = value; }
        }
        public AlacakTurleri PesinatTurID
        {
            get { return _PesinatTurID; }
            set { _PesinatTurID = value; }
        }
        public DateTime? PesinatOdemeTarihi
        {
            get { return _PesinatOdemeTarihi; }
            set { _PesinatOdemeTarihi = value; }
        }
        public string PesinatFaturaNo
        {
            get { return _PesinatFaturaNo; }
            set { _PesinatFaturaNo = value; }
        }
        public string PesinatMakbuzNo
        {
            get { return _PesinatMakbuzNo; }
            set { _PesinatMakbuzNo = value; }
        }
        public string PesinatKrediKartiTurID
        {
            get { return _PesinatKrediKartiTurID; }
            set { _PesinatKrediKartiTurID = value; }
        }
        public int YuvarlamaTutari
        {
            get { return _YuvarlamaTutari; }
            set { _YuvarlamaTutari = value; }
        }
        public VadeTurleri VadeTurID
        {
            get { return _VadeTurID; }
            set { _VadeTurID = value; }
        }
        public string OdemeYerID
        {
            get { return _OdemeYerID; }
            set { _OdemeYerID = value; }
        }
        #endregion

        #region Methods

        public override void ConvertToEntity(DataRow dataRow)
        {
            // A null row returns immediately and leaves all properties unchanged.
            if (dataRow == null) return;

            // Columns read with ToString turn a database null into an empty string. These are this
            // ID, OgrenciID, UcretTurID, the two Pesinat numbers, OdemeYerID and KefilBilgileri;
            // the nullable ones go through the base class helpers instead.
            this.OgrenciAidatBilgiID = dataRow[DAL.FIELD_OGRENCIAIDATBILGIID].ToString();
            this.OgrenciID = dataRow[DAL.FIELD_OGRENCIID].ToString();
            this.UcretTurID = dataRow[DAL.FIELD_UCRETTURID].ToString();
            this.SenetKesilenKisiID = DbNullToNullString(dataRow[DAL.FIELD_SENETKESILENKISIID]);
            // This direct unboxing cast, like those on the other non-nullable columns, needs a
            // non-null value of exactly that CLR type. A DBNull or a boxed value of another
            // numeric type throws InvalidCastException and stops the load partway, after earlier
            // properties have already been overwritten.
            this.Ucret = (decimal)dataRow[DAL.FIELD_UCRET];
            this.IsIndirimAnaUcrettenYapilsin = (bool)dataRow[DAL.FIELD_ISINDIRIMANAUCRETTENYAPILSIN];
            // DbNullToNull comes from the base Entity; because its result is cast to decimal?, it
            // must yield either null or a boxed decimal, or the cast throws.
            this.IndirimTutari1 = (decimal?)DbNullToNull(dataRow[DAL.FIELD_INDIRIMTUTARI1]); 
            this.IndirimTutari2 = (decimal?)DbNullToNull(dataRow[DAL.FIELD_INDIRIMTUTARI2]); 
            this.IndirimTutari3 = (decimal?)DbNullToNull(dataRow[DAL.FIELD_INDIRIMTUTARI3]);
            this.IndirimTurID1 = DbNullToNullString(dataRow[DAL.FIELD_INDIRIMTURID1]);
            this.IndirimTurID2 = DbNullToNullString(dataRow[DAL.FIELD_INDIRIMTURID2]);
            this.IndirimTurID3 = DbNullToNullString(dataRow[DAL.FIELD_INDIRIMTURID3]);
            this.PesinatTutari = (decimal)dataRow[DAL.FIELD_PESINATTUTARI];
            // The column is unboxed to int and then cast to the enum; an int that matches no
            // AlacakTurleri member is still accepted without error.
            this.PesinatTurID = (AlacakTurleri)(int)dataRow[DAL.FIELD_PESINATTURID];
            this.PesinatOdemeTarihi = (DateTime?)DbNullToNull(dataRow[DAL.FIELD_PESINATODEMETARIHI]);
            this.PesinatFaturaNo = dataRow[DAL.FIELD_PESINATFATURANO].ToString();
            this.PesinatMakbuzNo = dataRow[DAL.FIELD_PESINATMAKBUZNO].ToString();
            this.PesinatKrediKartiTurID = DbNullToNullString(dataRow[DAL.FIELD_PESINATKREDIKARTITURID]);
            // YuvarlamaTutari is an int, unlike the decimal amounts, so this column must hold a
            // boxed Int32.
            this.YuvarlamaTutari = (int)dataRow[DAL.FIELD_YUVARLAMATUTARI];
            this.VadeTurID = (VadeTurleri)(int)dataRow[DAL.FIELD_VADETURID];
            this.OdemeYerID = dataRow[DAL.FIELD_ODEMEYERID].ToString();
            this.TanzimTarihi = (DateTime)dataRow[DAL.FIELD_TANZIMTARIHI];
            this.IsTekSenet = (bool)dataRow[DAL.FIELD_ISTEKSENET];
            this.TekSenetVadeTarihi = (DateTime?)DbNullToNull(dataRow[DAL.FIELD_TEKSENETVADETARIHI]);
            this.KefilBilgileri = dataRow[DAL.FIELD_KEFILBILGILERI].ToString();
        }

        /// <summary>
        /// Builds a new dictionary on each call, keyed by the same column names ConvertToEntity
        /// reads, so a loaded record saved again sends back every column. Dictionary.Add throws
        /// ArgumentException if two FIELD_ constants ever share a value.
        /// </summary>
        public override IDictionary ConvertToParameterArray()
        {
            IDictionary dbParameters = new Dictionary<string, object>();
            dbParameters.Add(DAL.FIELD_OGRENCIAIDATBILGIID, this.OgrenciAidatBilgiID);
            dbParameters.Add(DAL.FIELD_OGRENCIID, this.OgrenciID);
            dbParameters.Add(DAL.FIELD_UCRETTURID, this.UcretTurID);
            dbParameters.Add(DAL.FIELD_SENETKESILENKISIID, this.SenetKesilenKisiID);
            dbParameters.Add(DAL.FIELD_UCRET, this.Ucret);
            dbParameters.Add(DAL.FIELD_ISINDIRIMANAUCRETTENYAPILSIN, this.IsIndirimAnaUcrettenYapilsin);
            dbParameters.Add(DAL.FIELD_INDIRIMTUTARI1, this.IndirimTutari1);
            dbParameters.Add(DAL.FIELD_INDIRIMTUTARI2, this.IndirimTutari2);
            dbParameters.Add(DAL.FIELD_INDIRIMTUTARI3, this.IndirimTutari3);
            dbParameters.Add(DAL.FIELD_INDIRIMTURID1, this.IndirimTurID1);
            dbParameters.Add(DAL.FIELD_INDIRIMTURID2, this.IndirimTurID2);
            dbParameters.Add(DAL.FIELD_INDIRIMTURID3, this.IndirimTurID3);
            dbParameters.Add(DAL.FIELD_PESINATTUTARI, this.PesinatTutari);
            // Enum properties are added as boxed enum values, not as ints, so the dictionary
            // carries the AlacakTurleri and VadeTurleri objects themselves.
            dbParameters.Add(DAL.FIELD_PESINATTURID, this.PesinatTurID);
            dbParameters.Add(DAL.FIELD_PESINATODEMETARIHI, this.PesinatOdemeTarihi);
            dbParameters.Add(DAL.FIELD_PESINATFATURANO, this.PesinatFaturaNo);
            dbParameters.Add(DAL.FIELD_PESINATMAKBUZNO, this.PesinatMakbuzNo);
            dbParameters.Add(DAL.FIELD_PESINATKREDIKARTITURID, this.PesinatKrediKartiTurID);
            dbParameters.Add(DAL.FIELD_YUVARLAMATUTARI, this.YuvarlamaTutari);
            dbParameters.Add(DAL.FIELD_VADETURID, this.VadeTurID);
            dbParameters.Add(DAL.FIELD_ODEMEYERID, this.OdemeYerID);
            dbParameters.Add(DAL.FIELD_TANZIMTARIHI, this.TanzimTarihi);
            dbParameters.Add(DAL.FIELD_ISTEKSENET, this.IsTekSenet);
            dbParameters.Add(DAL.FIELD_TEKSENETVADETARIHI, this.TekSenetVadeTarihi);
            dbParameters.Add(DAL.FIELD_KEFILBILGILERI, this.KefilBilgileri);

            return dbParameters;
        }

        public override Entity GetInstance()
        {
            return new OgrenciAidatBilgileriBLL();
        }

        /// <summary>
        /// Only this ID starts as an empty string; the other string fields start as null until they
        /// are set or loaded.
        /// </summary>
        private string _OgrenciAidatBilgiID = string.Empty;
        private string _OgrenciID;
        private string _UcretTurID;
        private string _SenetKesilenKisiID;
        private decimal _Ucret;
        private bool _isIndirimAnaUcrettenYapilsin;
        private decimal? _IndirimTutari1;
        private decimal? _IndirimTutari2;
        private decimal? _IndirimTutari3;
        private string _IndirimTurID1;
        private string _IndirimTurID2;
        private string _IndirimTurID3;
        private decimal _PesinatTutari;
        private AlacakTurleri _PesinatTurID;
        private DateTime? _PesinatOdemeTarihi;
        private string _PesinatFaturaNo;
        private string _PesinatMakbuzNo;
        private string _PesinatKrediKartiTurID;
        private int _YuvarlamaTutari;
        private VadeTurleri _VadeTurID;
        private string _OdemeYerID;
        private DateTime _TanzimTarihi;
        private bool _isTekSenet;
        private DateTime? _TekSenetVadeTarihi;
        private string _KefilBilgileri;

        /// <summary>
        /// Returns whatever the data layer's Find returns; no instance state is read.
        /// </summary>
        public DataSet Find()
        {
            return new OgrenciAidatBilgileriDAL().Find();
        }

        /// <summary>
        /// Looks up by the OgrenciID and UcretTurID pair rather than by the record's own ID. When
        /// no row comes back it returns false with nothing changed; otherwise it loads the row and
        /// returns true.
        /// </summary>
        public bool GetByOgrenciIDUcretTurID(string ogrenciID, string ucretTurID)
        {
            DataRow dataRow = new OgrenciAidatBilgileriDAL().GetByOgrenciIDUcretTurID(ogrenciID, ucretTurID);

            if (dataRow == null) return false;

            ConvertToEntity(dataRow);

            return true;
        }

        /// <summary>
        /// Same flow as GetByOgrenciIDUcretTurID, but keyed by OgrenciAidatBilgiID.
        /// </summary>
        public bool Get(string OgrenciAidatBilgiID)
        {
            DataRow dataRow = new OgrenciAidatBilgileriDAL().GetByID(OgrenciAidatBilgiID);

            if (dataRow == null) return false;

            ConvertToEntity(dataRow);

            return true;
        }

        /// <summary>
        /// The caller's transaction goes to the data layer with the parameters so the write can
        /// take part in it; the returned string comes directly from the data layer's Save.
        /// </summary>
        public string Save(DbTransaction transaction)
        {
            return new OgrenciAidatBilgileriDAL().Save(ConvertToParameterArray(), transaction);
        }

        /// <summary>
        /// Deletes by the argument, not by this instance's OgrenciAidatBilgiID, and leaves the
        /// in-memory properties untouched.
        /// </summary>
        public void Delete(string OgrenciAidatBilgiID)
        {
            new OgrenciAidatBilgileriDAL().Delete(OgrenciAidatBilgiID);
        }

        #endregion
    }
}
